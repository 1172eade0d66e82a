/*
 * Builds letterhead paragraphs for a Word report from splaterHeadMaster, reading company, year,
 * user, consolidation flag and client from the current ASP.NET session. GenerateReport calls
 * checkTemplate for the report's template id, loads that template's row and walks its nine text
 * lines in a fixed order. Each tag in a line costs one more procedure call through FindFieldValue,
 * and each line becomes one w:p on the caller's XmlTextWriter. Every session key getParam reads
 * must be set, or ToString throws NullReferenceException before any query runs.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

/// <summary>
/// Writes the letterhead template set for a report (FrmLaterHeadSetting) at the top of a Word
/// report, for the session's company, client, year and user.
/// </summary>
public class ClsLaterHeadMaster
{
    clsDBOperation objMain = new clsDBOperation();

    private Hashtable getParam(string sAction)
    {
        System.Web.SessionState.HttpSessionState Session = HttpContext.Current.Session;
        Hashtable hst = new Hashtable();
        hst.Add("Action", sAction);
        hst.Add("CompID", Session["CompID"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("USerID", Session["UserID"].ToString());
        hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        hst.Add("ClientID", Session["ClientID"].ToString());
        return hst;
    }

    /// <summary>The template id set for the report, 0 when none is set.</summary>
    public int checkTemplate(int ReportID)
    {
        Hashtable hst = getParam("FilldataForTemplateSetting");
        hst.Add("ReportID", ReportID);
        DataSet ds = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, hst);
        // Tables.Count is tested first so Tables[0] is never indexed on an empty set; no row and a
        // null TemplateID both give 0.
        if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0]["TemplateID"] == DBNull.Value)
        {
            return 0;
        }
        return Convert.ToInt32(ds.Tables[0].Rows[0]["TemplateID"]);
    }

    /// <summary>
    /// Writes the template's non-empty lines (top, mid, bottom) as paragraphs, each tag &lt;!name!&gt;
    /// replaced by the client's value. Returns whether an image was written; the lines hold text only.
    /// </summary>
    public bool GenerateReport(XmlTextWriter writer, int ReportID)
    {
        Hashtable hst = getParam("FillDataForReport");
        hst.Add("TemplateID", checkTemplate(ReportID));
        DataSet ds = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, hst);
        if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
        {
            return false;
        }
        DataRow dr = ds.Tables[0].Rows[0];
        // Each of these columns must exist in the row, or the indexer throws ArgumentException;
        // this order fixes the paragraph order.
        foreach (string sLine in new string[] { "txttop1", "txttop2", "txttop3", "txtmid1", "txtmid2", "txtmid3", "txtbot1", "txtbot2", "txtbot3" })
        {
            string sText = dr[sLine].ToString();
            if (sText == "")
            {
                continue;
            }
            // Matches come from the line as read, so a value that itself holds a tag is not
            // expanded again; the lazy pattern splits "<!a!> x <!b!>" into tags a and b.
            foreach (Match matchTag in Regex.Matches(sText, "<!(.*?)!>"))
            {
                sText = sText.Replace(matchTag.Groups[0].Value, FindFieldValue(matchTag.Groups[1].Value));
            }
            // Style as the letterhead page stores it: size@align@font@weight.
            string[] style = (dr[sLine + "style"].ToString() + "@@@").Split('@');
            writer.WriteStartElement("w:p");
            writer.WriteStartElement("w:pPr");
            writer.WriteStartElement("w:jc");
            // Word names full justification "both"; an empty alignment falls back to left and any
            // other value, such as center, is written as is.
            writer.WriteAttributeString("w:val", style[1] == "justify" ? "both" : (style[1] == "" ? "left" : style[1]));
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("w:r");
            writer.WriteStartElement("w:rPr");
            if (style[2] != "")
            {
                writer.WriteStartElement("w:rFonts");
                writer.WriteAttributeString("w:ascii", style[2]);
                writer.WriteAttributeString("w:hAnsi", style[2]);
                writer.WriteEndElement();
            }
            if (style[3] == "bold")
            {
                writer.WriteElementString("w:b", "");
            }
            int nSize;
            // w:sz counts half-points, so a stored size of 12 is written as 24; a size that is not
            // a whole number writes no w:sz.
            if (int.TryParse(style[0], out nSize))
            {
                writer.WriteStartElement("w:sz");
                writer.WriteAttributeString("w:val", (nSize * 2).ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteStartElement("w:t");
            writer.WriteAttributeString("xml:space", "preserve");
            writer.WriteString(sText);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        return false;
    }

    /// <summary>
    /// One query per tag, keyed by company, client and tag name; a tag with no row is replaced by
    /// an empty string.
    /// </summary>
    private string FindFieldValue(string Tagname)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "FindFieldValue");
        hst.Add("CompID", HttpContext.Current.Session["CompID"].ToString());
        hst.Add("ClientID", Convert.ToInt32(HttpContext.Current.Session["ClientID"]));
        hst.Add("txtvalue", Tagname);
        DataSet ds = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, hst);
        return ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["tagvalue"].ToString() : "";
    }
}
