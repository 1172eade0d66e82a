/*
 * Edits one text-block value for a form tag, shown in a popup. The query string names the form,
 * tag, year and template id, while the session supplies company, client, consolidation flag and
 * financial year. Page_Load copies these into fields on every request, so the button handlers,
 * which run after it, reuse them. On first load it fetches any stored value and switches to update
 * mode with delete enabled, or else may prefill from previous-year data. Save and delete send the
 * same keys to spSYTextBlock and then register the client SendBack script.
 */
using System;
using System.Data;
using System.Collections;
using System.Web.UI;
using BLayer;
using System.Data.SqlClient;
public partial class Forms_frmSYTextBlock : System.Web.UI.Page
{
    private clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Shared parameter table, cleared before each stored-procedure call. Every call adds "Action"
    /// again, and Hashtable.Add throws on a duplicate key.
    /// </summary>
    private Hashtable hst = new Hashtable();
    private clsImportPyear objImportPYear = new clsImportPyear();
    private clsGeneralInfo objGenInfo = new clsGeneralInfo();
    string sYear = "";
    string stagid = "";
    string sFormName = "";
    string sPTempID = "";
    protected void Page_Load(object sender, EventArgs e)
    {       
        // Without this context, the page asks the client to go back and stops, so the query-string
        // fields stay empty.
        if (Session["CompID"] == null || Session["ClientID"] == null || Session["IsConsolidated"] == null || Session["finyear"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        if (Request.QueryString["frmId"] == null || Request.QueryString["tagid"] == null || Request.QueryString["year"] == null || Request.QueryString["PTempID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        // These are read on postbacks too, because field values do not survive between requests.
        sFormName = Request.QueryString["frmId"].ToString();
        stagid = Request.QueryString["tagid"].ToString();
        sYear = Request.QueryString["year"].ToString();
        sPTempID = Request.QueryString["PTempID"].ToString();
        if (Request.QueryString["title"] != null)
        {
            // Angle brackets and semicolons in the title are replaced, so "<b>" becomes "%30b%40".
            this.Page.Title = "dalsaNex : " + CheckHtml(Request.QueryString["title"].ToString());
        }
        string syear="";
        syear = objGenInfo.getPreviousYear(Session["finyear"].ToString());
        // The import button appears only when the query year equals the year before the session
        // year and the ISTuppleCheck query returns IsTupple "0". With no row returned, it keeps
        // its markup setting.
        if (syear == sYear && sFormName != "")
        {
            hst.Clear();
            hst.Add("Action", "ISTuppleCheck");
            hst.Add("FormId", sFormName);
            DataTable dtName = objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
            if (dtName.Rows.Count > 0)
            {
                if (dtName.Rows[0]["IsTupple"].ToString() == "0")
                {
                    btnImportpYear.Visible = true;
                }
            }
        }
        if (!IsPostBack)
        {
            txtBody.Text = "";
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            // "0" marks a new record. GetValueFromDatabase overwrites it with the stored nId, and
            // the hidden field carries that id to the save and delete postbacks.
            hfId.Value = "0";
            string Value = GetValueFromDatabase();
            if (!string.IsNullOrEmpty(Value))
            {
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtBody.Text = Value;
                // Returning here skips the previous-year prefill whenever a stored value exists.
                return;
            }
            if (syear == sYear)
            {
                // The prefill only fills the text box; nothing is written until Save is clicked.
                bool type = objImportPYear.GetImportPYearStatus(Session["CompID"].ToString(), Session["ClientID"].ToString(), syear, sFormName);
                if (type)
                {
                    txtBody.Text = objImportPYear.getValueFromPYearTextBlock(Session["CompID"].ToString(), Session["ClientID"].ToString(), stagid, syear, sFormName, Session["IsConsolidated"].ToString());
                }
            }           
        }
    }
    private string CheckHtml(string p)
    {
        p = p.Replace("<", "%30");
        p = p.Replace(">", "%40");
        p = p.Replace(";", "%50");
        return p;
    }
    /// <summary>
    /// Reads only the first row of the first result table and sets hfId as a side effect. It
    /// returns "" when no row matches, which Page_Load treats as a new record.
    /// </summary>
    private string GetValueFromDatabase()
    {
        string sValue="";
        hst.Clear();
        hst.Add("Action", "GetSYTextBlockDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagId", stagid);
        hst.Add("nPID", sPTempID);
        DataSet ds = objMain.GetDataSet("spSYTextBlock", CommandType.StoredProcedure, hst);
        if (ds.Tables[0].Rows.Count > 0)
        {
            hfId.Value = ds.Tables[0].Rows[0]["nId"].ToString();
            sValue= ds.Tables[0].Rows[0]["TagValue"].ToString();
        }
        return sValue;
    }
    protected void btnImportpYear_Click(object sender, EventArgs e)
    {
        hst.Clear();
        hst.Add("Action", "ImportPyearTextBlock");
        hst.Add("cYearTagId", stagid);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientID", Session["ClientID"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("FormNameID", sFormName);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        // Shows the Value column of the first returned row, and leaves the text box unchanged when
        // the procedure returns no row.
        DataTable dt = objMain.GetDataTable("spSYPyearImport", CommandType.StoredProcedure, hst);
        if (dt != null && dt.Rows.Count > 0)
        {
            txtBody.Text = dt.Rows[0]["Value"].ToString();
        }
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // The delete button is visible only after a stored value was found, so hfId then holds
        // that record's id.
        hst.Clear();
        hst.Add("Action", "DeleteSYTextBlockDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagId", stagid);
        hst.Add("TagValue", txtBody.Text);
        hst.Add("nPID", sPTempID);
        objMain.ExecuteNonQuery("spSYTextBlock", CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Checked again because Page_Load's early return does not stop the click event from
        // running. The procedure receives hfId, either "0" or the stored id, and its returned data
        // set is not used.
        if (Session["CompID"] == null || Session["ClientID"] == null || Session["IsConsolidated"] == null || Session["finyear"] == null)
            return;
        string tagValue = txtBody.Text;
        hst.Clear();
        hst.Add("Action", "SaveSYTextBlockDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagId", stagid);
        hst.Add("TagValue", tagValue);
        hst.Add("InsertUserId", Session["UserId"].ToString());
        hst.Add("nPID", sPTempID);
        objMain.GetDataSet("spSYTextBlock", CommandType.StoredProcedure, hst);        
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }
}
