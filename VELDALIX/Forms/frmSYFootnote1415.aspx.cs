/*
 * Edits one footnote through the spFootNote1415 stored procedure, keyed by company, client, year,
 * consolidation flag, form, tag and parent id. Page_Load checks the session and query string and
 * fills the key fields on every request. On first load it shows any saved footnote and records
 * that row's nId in hfId. Save, Delete and Import then reuse those fields. Each database call
 * refills the shared hst table after clearing it, and Save and Delete finish by registering the
 * SendBack startup script.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Forms_frmSYFootnote1415 : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected ScriptManager ScriptManagerPop;
    protected Literal ltCaption;
    protected TextBox txtFootNote;
    protected Button btnImportpYear;
    protected Button btnSave;
    protected Button btnDelete;
    protected Button btnClose;
    protected HiddenField hfId;
    protected UpdatePanel update;
    protected HtmlForm form1;

    clsDBOperation objMain = new clsDBOperation();
    clsGeneralInfo objGen = new clsGeneralInfo();
    /// <summary>
    /// One parameter table is shared by every stored-procedure call. It is cleared before each use
    /// because Hashtable.Add throws on a key that is already present.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsImportPyear1415 objImportPYear1415 = new clsImportPyear1415();
    


    clsGeneralInfo objGenInfo = new clsGeneralInfo();
    /// <summary>
    /// These are set from the query string on every request, including postbacks, because page
    /// fields don't survive between requests.
    /// </summary>
    string sYear = "";
    string sTagID;
    string sFormName;
    string nPId;

    /// <summary>
    /// Button handlers run after Page_Load, so the key fields are already filled when Save, Delete
    /// or Import read them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["CompID"] == null || Session["CompID"] == null || Session["CompID"] == null || Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        // frmId, tagid and year are required. If any is missing, the page is sent back before any
        // of them is read.
        if (Request.QueryString["frmId"] == null || Request.QueryString["tagid"] == null || Request.QueryString["year"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        sFormName = Request.QueryString["frmId"].ToString();
        sTagID = Request.QueryString["tagid"].ToString();
        sYear = Request.QueryString["year"].ToString();
        nPId = Request.QueryString["tempID"].ToString();

        // An empty tempID means the parent table has no saved id yet, so the user is alerted and
        // the page is sent back.
        if (nPId == "")
        { 
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Stop", "alert('Footnote cannot be saved without saving table !');", true);                
            ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
        }

        if (Request.QueryString["title"] != null)
        {
            // The title text passes through CheckHtml before it is shown.
            this.Page.Title = "dalsaNex : " + CheckHtml(Request.QueryString["title"].ToString());
        }

        // The import-button check runs only when the requested year equals the year
        // getPreviousYear derives from the session's financial year.
        string ReportingStartDate = objGenInfo.getPreviousYear(Session["finyear"].ToString());

        if (ReportingStartDate == sYear)
        {
            if (sFormName != "")
            {
                hst.Clear();
                hst.Add("Action", "ISTuppleCheck");
                hst.Add("FormId", sFormName);

                DataTable dt = objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);

                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["IsTupple"].ToString() == "0")
                    {
                        btnImportpYear.Visible = true;
                    }
                    btnImportpYear.Visible = false;
                }
            }
        }

        // This runs only on first load, so on later postbacks the user's edits in the text box are
        // kept rather than reloaded.
        if (!IsPostBack)
        {
            txtFootNote.Text = "";
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            // "0" means no saved footnote. GetValueFromDatabase replaces it with the stored nId
            // when a row exists, and Save and Delete send that value as nId.
            hfId.Value = "0";
            string footNoteValue = GetValueFromDatabase();
            if (!string.IsNullOrEmpty(footNoteValue))
            {
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtFootNote.Text = footNoteValue;
            }
        }
    }

    /// <summary>
    /// Takes nId and TagValue from the first row of the first result table. It returns an empty
    /// string when there is no row, which leaves the page in Save mode.
    /// </summary>
    private string GetValueFromDatabase()
    {
        string sdata = "";
        
        hst.Clear();
        hst.Add("Action", "GetSYFootNoteDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagID", sTagID);
        hst.Add("nPId", nPId);

        DataSet dsFootNote = objMain.GetDataSet("spFootNote1415", CommandType.StoredProcedure, hst);
        if (dsFootNote.Tables[0].Rows.Count > 0)
        {
            hfId.Value = dsFootNote.Tables[0].Rows[0]["nId"].ToString();
            sdata = dsFootNote.Tables[0].Rows[0]["TagValue"].ToString();

        }
        return sdata;
    }




    /// <summary>
    /// Only copies the previous year's Value into the text box; nothing is stored until Save is
    /// clicked.
    /// </summary>
    protected void btnImportpYear_Click(object sender, EventArgs e)
    {
       

        hst.Clear();
        hst.Add("Action", "ImportPyearFootNote");
        hst.Add("cYearTagId", sTagID);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientID", Session["ClientID"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("FormNameID", sFormName);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        DataTable dtPrev = objMain.GetDataTable("spSYPyearImport1415", CommandType.StoredProcedure, hst);
        if (dtPrev != null && dtPrev.Rows.Count > 0)
        {

            txtFootNote.Text = dtPrev.Rows[0]["Value"].ToString();
        }

    }


    /// <summary>
    /// Sends the same key fields as Save, plus the nId kept in hfId, then sends the page back.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        hst.Clear();
        hst.Add("Action", "DeleteSYFootNoteDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagID", sTagID);
        hst.Add("TagValue", txtFootNote.Text);
        hst.Add("nPId", nPId);
        objMain.ExecuteNonQuery("spFootNote1415", CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
            return;
        // The call is skipped only for a new footnote left empty. For example, text "" with hfId
        // "0" sends nothing, while text "" with hfId "12" still sends the save with an empty
        // TagValue.
        if (!(txtFootNote.Text == "") || !(hfId.Value == "0"))
        {
            hst.Clear();
            hst.Add("Action", "SaveSYFootNoteDetail");
            hst.Add("nId", hfId.Value);
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sFinYear", sYear);
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            hst.Add("FormId", sFormName);
            hst.Add("TagID", sTagID);
            hst.Add("TagValue", txtFootNote.Text);
            hst.Add("InsertUserId", Session["UserId"].ToString());
            hst.Add("nPId", nPId);

            objMain.GetDataSet("spFootNote1415", CommandType.StoredProcedure, hst);
        }

        

        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }

    /// <summary>
    /// Replaces &lt;, &gt; and ; with fixed percent codes, so "a&lt;b&gt;;" becomes "a%30b%40%50".
    /// </summary>
    private string CheckHtml(string p)
    {
        p = p.Replace("<", "%30");
        p = p.Replace(">", "%40");
        p = p.Replace(";", "%50");

        return p;
    }
}
