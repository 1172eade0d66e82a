/*
 * Edits one text block on a popup page. The query string picks the form, tag, year and template,
 * and the session supplies the company, client and consolidation values. Loading, saving and
 * deleting go through spCATextBlock1415 with an Action key choosing the operation, while copying
 * the prior year's value uses spCAPyearImport1415. Page_Load reads the key fields on every request
 * so the click handlers, which run after it, see them. hfId carries the loaded record id between
 * postbacks.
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

public partial class Forms_frmCATextBlock1415 : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
   
    /// <summary>
    /// Shared parameter table reused by every database call; each method clears it first so keys
    /// from an earlier call on the same request are not sent along.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsImportPyear objImportPYear = new clsImportPyear();
    clsGeneralInfo objGenInfo = new clsGeneralInfo();
    /// <summary>
    /// These fields start empty on every request and are filled only by Page_Load; if it returns
    /// early they stay empty.
    /// </summary>
    string sYear = "";
    string stagid = "";
    string sFormName = "";
    string sPTempID = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing session value stops the page before any query-string or database work, since
        // the later Session[...].ToString() calls would throw on null.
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
         sFormName     = Request.QueryString["frmId"].ToString();
        stagid        = Request.QueryString["tagid"].ToString();
        sYear         = Request.QueryString["year"].ToString();
        sPTempID      = Request.QueryString["PTempID"].ToString();
     
        if (Request.QueryString["title"] != null)
        {
            // CheckHtml rewrites angle brackets and semicolons in the caller-supplied title before
            // it is shown.
            this.Page.Title = "dalsaNex : " + CheckHtml(Request.QueryString["title"].ToString());
        }

        // Only the first request loads from the database; on postbacks the text box keeps what the
        // user typed.
        if (!IsPostBack)
        {
            txtBody.Text = "";
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            // hfId "0" marks a block with no stored row yet; GetValueFromDatabase overwrites it
            // when a row comes back.
            hfId.Value = "0";
            string sValue = GetValueFromDatabase();
            // A found row with an empty value keeps the Save label and hidden Delete, although
            // hfId already holds that row's id.
            if (!string.IsNullOrEmpty(sValue))
            {
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtBody.Text = sValue;
            }
        }
    }

    /// <summary>
    /// Returns TagValue from the first row for the current keys, or an empty string when no row
    /// comes back. It sets hfId as a side effect, so hfId must be read after calling it.
    /// </summary>
    private String GetValueFromDatabase()
    {
        String sValue = "";
        hst.Clear();
        
        hst.Add("Action", "GetCATextBlockDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagId", stagid);
        hst.Add("nPID", sPTempID);
        DataSet ds = objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, hst);
        if (ds.Tables[0].Rows.Count > 0)
        {
            hfId.Value = ds.Tables[0].Rows[0]["nId"].ToString();
            sValue = ds.Tables[0].Rows[0]["TagValue"].ToString();
        }
        return sValue;
    }
    /// <summary>
    /// Copies the prior-year value into the text box only; nothing is stored until Save is clicked,
    /// and an empty result leaves the current text unchanged.
    /// </summary>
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
        var dtTable = objMain.GetDataTable("spCAPyearImport1415", CommandType.StoredProcedure, hst);
        if (dtTable != null && dtTable.Rows.Count > 0)
        {
            txtBody.Text = dtTable.Rows[0]["Value"].ToString();
        }
      
    }
    /// <summary>
    /// Deletes the row by hfId together with the page keys, then registers the client SendBack
    /// script.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        hst.Clear();
        hst.Add("Action", "DeleteCATextBlockDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagId", stagid);
        hst.Add("TagValue", txtBody.Text);
        hst.Add("nPID", sPTempID);
      
        
        objMain.ExecuteNonQuery("spCATextBlock1415", CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }
    /// <summary>
    /// Sends the current text even when it is empty. hfId, either "0" or the loaded id, tells the
    /// procedure which record is meant. The returned DataSet is not read.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["ClientID"] == null || Session["IsConsolidated"] == null || Session["finyear"] == null)
            return;
        string sValue = txtBody.Text;       
        hst.Clear();
        hst.Add("Action", "SaveCATextBlockDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagId", stagid);
        hst.Add("TagValue", sValue);
        hst.Add("InsertUserId", Session["UserId"].ToString());
        hst.Add("nPID", sPTempID);
       
       
        objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }
    protected void txtBody_TextChanged(object sender, EventArgs e)
    {

    }
    private string CheckHtml(string sText)
    {
        sText = sText.Replace("<", "%30");
        sText = sText.Replace(">", "%40");
        sText = sText.Replace(";", "%50");
        return sText;
    }
    
}
