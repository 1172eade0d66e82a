/*
 * A popup page for viewing, saving or deleting one text block. The block is keyed by the session
 * company, client and consolidation values plus the query-string form id, tag name and year.
 * Page_Load checks the session and query string on every request and stops early if anything is
 * missing. On the first request it loads any existing row into the text box and hidden id. Save
 * and Delete send the same key set to "spRunQuery", where the "Action" entry selects the
 * operation, then run SendBack in the browser.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Forms_popup : System.Web.UI.Page
{
    protected ScriptManager ScriptManagerPop;
    protected TextBox txtBody;
    protected Button btnSave;
    protected Button btnDelete;
    protected Button btnClose;
    protected HiddenField hfId;
    protected UpdatePanel update;
    protected HtmlForm form1;

    /// <summary>
    /// One Hashtable serves every query on the request, so each builder clears it before adding
    /// parameters.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    Hashtable hst = new Hashtable();
    System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("ru-RU");
    /// <summary>
    /// These are set in Page_Load on every request, postbacks included, so the click handlers,
    /// which run after Page_Load, can read them.
    /// </summary>
    string sYear = "", sTagName = "", sFormName = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // All four session values must exist; otherwise only the SendBack startup script is
        // registered and the page does nothing else.
        if (Session["CompID"] == null || Session["ClientID"] == null || Session["IsConsolidated"] == null || Session["finyear"] == null)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        if (Request.QueryString["frmId"] == null || Request.QueryString["tagName"] == null || Request.QueryString["year"] == null)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        sFormName = Request.QueryString["frmId"].ToString();
        sTagName = Request.QueryString["tagName"].ToString();
        sYear = Request.QueryString["year"].ToString();
        // The title is optional; CheckHtml turns "a<b>" into "a%30b%40" before it is shown.
        if (Request.QueryString["title"] != null)
        {
            Page.Title = "dalsaNex : " + (CheckHtml(Request.QueryString["title"].ToString()));
        }
        // On postback the text box and hfId keep their posted values instead of being reloaded.
        if (!IsPostBack)
        {
            //Bind data.
            hst.Clear();
            hst.Add("Action", "GetTextBlockDetail");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sFinYear", sYear);
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            hst.Add("FormId", sFormName);
            hst.Add("TagName", sTagName);
            DataSet dsBind = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
            // Defaults describe a new entry: hfId "0", a "Save" caption and a hidden Delete
            // button.
            txtBody.Text = "";
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            hfId.Value = "0";
            // Only the first row is used; its nId goes into hfId, so a later Save or Delete names
            // that row.
            if (dsBind.Tables[0].Rows.Count > 0)
            {
                hfId.Value = dsBind.Tables[0].Rows[0]["nId"].ToString();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtBody.Text = dsBind.Tables[0].Rows[0]["TagValue"].ToString();
            }
        }
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        hst.Clear();
        // The delete request carries nId and the full key set plus the current text, with
        // "DeleteTextBlockDetail" choosing the operation.
        hst.Add("Action", "DeleteTextBlockDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagName", sTagName);
        hst.Add("TagValue", txtBody.Text);
        objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, GetType(), "343", "SendBack(this);", true);
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        string tagValue = txtBody.Text;
        hst.Clear();
        // hfId holds "0" if no row was found at load, otherwise the loaded nId; the user id is
        // taken from the "UserId" session value.
        hst.Add("Action", "SaveTextBlockDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagName", sTagName);
        hst.Add("TagValue", tagValue);
        hst.Add("InsertUserId", Session["UserId"].ToString());
        DataSet dsBind = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, GetType(), "343", "SendBack(this);", true);
    }

    private string CheckHtml(string p)
    {
        p = p.Replace("<", "%30");
        p = p.Replace(">", "%40");
        p = p.Replace(";", "%50");
        return p;
    }
}
