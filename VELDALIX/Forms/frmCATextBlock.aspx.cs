/*
 * Edits one text value in the spCATextBlock stored procedure, keyed by company, client, financial
 * year, consolidation flag, form, tag and PTempID. Page_Load needs four session values and four
 * query-string values; if any is missing, it runs the client SendBack script and stops. Otherwise
 * it keeps the query values in fields for the button handlers. On first load GetValueFromDatabase
 * fills the text box and hidden record id, and switches the page to Update mode when a value
 * exists. Save and Delete send the same keys plus the hidden id, then run SendBack.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;

public partial class Forms_frmCATextBlock : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Parameter table shared by every call; each method clears it before adding keys, since
    /// Hashtable.Add throws on a duplicate key.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsImportPyear objImportPYear = new clsImportPyear();
    clsGeneralInfo objGenInfo = new clsGeneralInfo();
    string sYear = "";
    string stagid = "";
    string sFormName = "";
    string sPTempID = "";
    protected void Page_Load(object sender, EventArgs e)
    {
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
        sFormName = Request.QueryString["frmId"].ToString();
        stagid = Request.QueryString["tagid"].ToString();
        sYear = Request.QueryString["year"].ToString();
        sPTempID = Request.QueryString["PTempID"].ToString();
        if (Request.QueryString["title"] != null)
        {
            // The title from the query string goes through CheckHtml before it is shown as the
            // page title.
            Page.Title = "dalsaNex : " + CheckHtml(Request.QueryString["title"].ToString());
        }

        if (!IsPostBack)
        {
            txtBody.Text = "";
            
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            // hfId holds 0 for a new record; GetValueFromDatabase overwrites it with the stored
            // nId when a row is found, and Save and Delete send it back.
            hfId.Value = "0";

            string sValue = GetValueFromDatabase();

            // An empty stored value is treated like no row, so the page stays in Save mode with
            // Delete hidden.
            if (!string.IsNullOrEmpty(sValue))
            {
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtBody.Text = sValue;
            }
        }
    }

    private string GetValueFromDatabase()
    {
        string sStoreVal = "";
        hst.Clear();
        hst.Add("Action", "GetCATextBlockDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagId", stagid);
        hst.Add("nPID", sPTempID);
        DataSet ds = objMain.GetDataSet("spCATextBlock", System.Data.CommandType.StoredProcedure, hst);
        // Only the first row of the first table is read; any further rows are ignored.
        if (ds.Tables[0].Rows.Count > 0)
        {
            hfId.Value = ds.Tables[0].Rows[0]["nId"].ToString();
            sStoreVal = ds.Tables[0].Rows[0]["TagValue"].ToString();
        }
        return sStoreVal;

    }

    protected void btnImportpYear_Click(object sender, EventArgs e)
    {
    }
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
        objMain.ExecuteNonQuery("spCATextBlock", System.Data.CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Unlike Page_Load, this returns silently without running SendBack when a session value is
        // missing.
        if (Session["CompID"] == null || Session["ClientID"] == null || Session["IsConsolidated"] == null || Session["finyear"] == null)
            return;
        string sStoreVal = txtBody.Text;
        hst.Clear();
        hst.Add("Action", "SaveCATextBlockDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagId", stagid);
        hst.Add("TagValue", sStoreVal);
        hst.Add("InsertUserId", Session["UserId"].ToString());
        hst.Add("nPID", sPTempID);
        // The save goes through GetDataSet and its result is discarded, whereas Delete uses
        // ExecuteNonQuery.
        objMain.GetDataSet("spCATextBlock", System.Data.CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }
    protected void txtBody_TextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Replaces each &lt;, &gt; and ; in the text with fixed tokens and returns the result; all
    /// other characters pass through unchanged.
    /// </summary>
    private string CheckHtml(string sText)
    {
        sText = sText.Replace("<", "%30");
        sText = sText.Replace(">", "%40");
        sText = sText.Replace(";", "%50");
        return sText;
    }
}
