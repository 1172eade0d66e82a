/*
 * Code-behind for the footnote popup. It reads the form id, tag id, year and tempID from the query
 * string, and the company, client and consolidation values from session. It then loads, saves,
 * deletes or imports one footnote through stored procedures called via clsDBOperation. Each
 * handler clears the shared hst table and refills it, with an Action key that selects the
 * operation. Save and delete close the window with a SendBack startup script when done. Page_Load
 * runs before the click handlers on every request and sets the fields they rely on.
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

public class Forms_frmCAFootnote1415 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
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
    /// Parameter table reused by every database call. Each call clears it first, so keys from a
    /// previous call are not carried over and Hashtable.Add does not throw on a repeated key.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsImportPyear objImportPYear = new clsImportPyear();
    clsGeneralInfo objGenInfo = new clsGeneralInfo();
    /// <summary>
    /// These fields are not kept between requests. Page_Load fills them from the query string on
    /// every request, postbacks included.
    /// </summary>
    string sYear = "";
    string sTagID;
    string sFormName;
    string nPId;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing CompID in session closes the popup and returns before any field is read.
        if ((Session["CompID"] == null) || (Session["CompID"] == null) || Session["CompID"] == null || (Session["CompID"] == null))
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        // A missing frmId, tagid or year likewise closes the popup and returns.
        if (Request.QueryString["frmId"] == null || Request.QueryString["tagid"] == null || Request.QueryString["year"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        sFormName = Request.QueryString["frmId"].ToString();
        sTagID = Request.QueryString["tagid"].ToString();
        sYear = Request.QueryString["year"].ToString();
        nPId = Request.QueryString["tempID"];
        // An empty or missing tempID registers an alert and a close script, but the method goes on
        // with loading.
        if (nPId == null || nPId == "")
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Stop", "alert('Footnote cannot be saved without saving table !');", true);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
        }

        if (Request.QueryString["title"] != null)
        {
            // The title query value has each <, > and ; replaced by CheckHtml before it is
            // appended to the fixed prefix.
            Page.Title = "dalsaNex : " + CheckHtml(Request.QueryString["title"].ToString());
        }
       
        // First load only. The page resets to the Save state with hfId "0", then switches to
        // Update with Delete shown if the database returns a non-empty value. An empty stored
        // value keeps the Save state even when GetValueFromDatabase has set hfId.
        if (!IsPostBack)
        {
            txtFootNote.Text = "";
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            hfId.Value = "0";
            string sValue = GetValueFromDatabase();
            if (!String.IsNullOrEmpty(sValue))
            {
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtFootNote.Text = sValue;
            }
        }       
    }

    /// <summary>
    /// Runs spCAFootNote1415 with action GetCAFootNoteDetail and reads only the first row of the
    /// first table. That row sets hfId to nId and supplies TagValue as the result. With no rows,
    /// the method returns "" and leaves hfId unchanged.
    /// </summary>
    private string GetValueFromDatabase()
    {
        string sValue = "";

        hst.Clear();
        hst.Add("Action", "GetCAFootNoteDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagID", sTagID);
        hst.Add("nPId", nPId);
        DataSet dsFootNote = objMain.GetDataSet("spCAFootNote1415", CommandType.StoredProcedure, hst);

        if (dsFootNote.Tables[0].Rows.Count > 0)
        {
            hfId.Value = dsFootNote.Tables[0].Rows[0]["nId"].ToString();
            sValue = dsFootNote.Tables[0].Rows[0]["TagValue"].ToString();
        }

        return sValue;
    }
    /// <summary>
    /// Fills the text box from the Value column of the first row returned by spCAPyearImport1415.
    /// Nothing is stored until Save is clicked, and a null or empty result leaves the text box as
    /// it was.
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
        DataTable dt = objMain.GetDataTable("spCAPyearImport1415", CommandType.StoredProcedure, hst);
        if (dt != null && dt.Rows.Count > 0)
        {
            txtFootNote.Text = dt.Rows[0]["Value"].ToString();
        }
           
    }
    /// <summary>
    /// Sends the loaded hfId along with the same identifying keys and text the save uses, runs the
    /// procedure without reading a result, then closes the popup.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        hst.Clear();

        hst.Add("Action", "DeleteCAFootNoteDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagID", sTagID);
        hst.Add("TagValue", txtFootNote.Text);
        hst.Add("nPId", nPId);

        objMain.ExecuteNonQuery("spCAFootNote1415", CommandType.StoredProcedure, hst);

        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Without a company id in session, the handler returns without saving or closing the
        // popup.
        if (Session["CompID"] == null)
            return;
        // Save is skipped only when the box is empty and no id is loaded. For example, text ""
        // with hfId "12" still calls the procedure, while text "" with hfId "0" does not. The
        // popup closes in both cases.
        if (!(txtFootNote.Text == "" && hfId.Value == "0"))
        {
            hst.Clear();
            hst.Add("Action", "SaveCAFootNoteDetail");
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
            objMain.GetDataSet("spCAFootNote1415", CommandType.StoredProcedure, hst);
        }
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }
    /// <summary>
    /// Replaces each &lt;, &gt; and ; with the fixed strings "%30", "%40" and "%50" and leaves
    /// other characters unchanged. For example, "a&lt;b&gt;" becomes "a%30b%40".
    /// </summary>
    private string CheckHtml(String sText)
    {
        sText = sText.Replace("<", "%30");
        sText = sText.Replace(">", "%40");
        sText = sText.Replace(";", "%50");
        return sText;
    }
}
