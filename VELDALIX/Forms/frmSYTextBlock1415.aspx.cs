/*
 * Code-behind for a page that edits one stored text block, identified by form, tag, year and
 * template id from the query string, for the company, client and consolidation flag held in
 * session. Page_Load checks the session and query values and copies them into fields. On first
 * load it reads any existing text from spSYTextBlock1415 and switches the page to update mode.
 * Save and Delete both reload the record id through GetValueFromDatabase before calling the same
 * procedure with a different Action. Import only fills the text box from the prior year and leaves
 * saving to the user.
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

public partial class Forms_frmSYTextBlock1415 : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    Hashtable hst = new Hashtable();
    clsImportPyear1415 objImportPYear1415 = new clsImportPyear1415();
    clsGeneralInfo objGenInfo = new clsGeneralInfo();

    /// <summary>
    /// These fields are filled from the query string in Page_Load on every request, because each
    /// postback builds a new page instance, and the click handlers read them afterwards.
    /// </summary>
    string sYear = "";
    string stagid = "";
    string sFormName = "";
    string sPTempID = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // If any required session value is missing, the page registers a client call to SendBack
        // and stops loading.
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
            // The title text passes through CheckHtml so that markup characters from the query
            // string do not reach the page title as written.
            this.Page.Title = "dalsaNex : " + CheckHtml(Request.QueryString["title"].ToString());
        }

        if (!IsPostBack)
        {
            // Defaults give the insert state: "Save", no Delete button and record id 0; an
            // existing non-empty value below switches to update mode.
            txtBody.Text = "";
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            hfId.Value = "0";

            String sValue = GetValueFromDatabase();
            if (!String.IsNullOrEmpty(sValue))
            {
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtBody.Text = sValue;
            }
        }
    }

    /// <summary>
    /// Replaces each angle bracket and semicolon with a fixed token, so "a&lt;b&gt;;" becomes
    /// "a%30b%40%50".
    /// </summary>
    private string CheckHtml(string p)
    {
        p = p.Replace("<", "%30");
        p = p.Replace(">", "%40");
        p = p.Replace(";", "%50");
        return p;
    }

    /// <summary>
    /// Returns the stored text, or "" when no row matches. It sets hfId only when a row exists, so
    /// callers reset hfId to "0" first, and a missing record then keeps id 0.
    /// </summary>
    string GetValueFromDatabase()
    {
        String sValue = "";

        hst.Clear();
        hst.Add("Action", "GetSYTextBlockDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagId", stagid);
        hst.Add("nPID", this.sPTempID);
        DataSet ds = objMain.GetDataSet("spSYTextBlock1415", CommandType.StoredProcedure, hst);
        // Only the first returned row is used.
        if (ds.Tables[0].Rows.Count > 0)
        {
            hfId.Value = ds.Tables[0].Rows[0]["nId"].ToString();
            sValue = ds.Tables[0].Rows[0]["TagValue"].ToString();
        }
        return sValue;
    }

    /// <summary>
    /// Loads the prior-year value for this tag into the text box without saving it, and leaves the
    /// box unchanged when no table or row is returned.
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
        DataTable dt = objMain.GetDataTable("spSYPyearImport1415", CommandType.StoredProcedure, hst);
        if (dt != null)
        {
                if (dt.Rows.Count > 0)
                {
                    txtBody.Text = dt.Rows[0]["Value"].ToString();
                }
         }
            }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Resetting and reloading the id takes the record id from the database instead of the
        // hidden field posted back by the browser.
        hfId.Value = "0";
        GetValueFromDatabase();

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
        hst.Add("nPID", this.sPTempID);
        objMain.ExecuteNonQuery("spSYTextBlock1415", CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["ClientID"] == null || Session["IsConsolidated"] == null || Session["finyear"] == null)
            return;
        // The edited text is captured before the lookup because it is sent as TagValue.
        string sValue = txtBody.Text;

        // As in delete, the id is refreshed from the database, so a matching row is sent with its
        // id and a new one with 0.
        hfId.Value = "0";
        GetValueFromDatabase();

        hst.Clear();
        hst.Add("Action", "SaveSYTextBlockDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagId", stagid);
        hst.Add("TagValue", sValue);
        hst.Add("InsertUserId", Session["UserId"].ToString());
        hst.Add("nPID", this.sPTempID);
        objMain.GetDataSet("spSYTextBlock1415", CommandType.StoredProcedure, hst);

        // After saving, the page calls SendBack on the client, as it does after delete.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);

    }
    
   
}
