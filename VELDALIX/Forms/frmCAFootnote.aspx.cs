/*
 * Code-behind for a page that loads, saves or deletes one footnote text through the spCAFootNote
 * stored procedure. The text is keyed by company, client, financial year, consolidation flag,
 * form, tag and the tempID value. Page_Load checks the session and query string and copies the
 * keys into fields. ASP.NET runs Load before postback click handlers, so the Save and Delete
 * handlers rely on those fields already being set. Each database call refills the shared hst
 * hashtable with an Action name plus the keys. GetValueFromDatabase also writes the stored row's
 * nId into the hfId hidden field, which the save and delete calls then send.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI;

public partial class Forms_frmCAFootnote : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    clsGeneralInfo objGen = new clsGeneralInfo();
    /// <summary>
    /// Parameter table reused by every stored-procedure call on the page; each caller clears it
    /// first so keys from an earlier call are not sent again and Hashtable.Add does not throw on a
    /// duplicate key.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsImportPyear objImportPYear = new clsImportPyear();
    clsGeneralInfo objGenInfo = new clsGeneralInfo();
    /// <summary>
    /// These four are filled from the query string on every request, postbacks included, before any
    /// click handler reads them.
    /// </summary>
    string sTagID;
    string sFormName;
    string sYear = "";
    string nPId;

    protected void Page_Load(object sender, EventArgs e)
    {

        // Without a company in session no parameters can be built, so the page only registers the
        // SendBack script and stops.
        if (Session["CompID"] == null || Session["CompID"] == null || Session["CompID"] == null || Session["CompID"] == null )
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }

        if (Request.QueryString["frmId"] == null || Request.QueryString["tagid"] == null || Request.QueryString["year"] == null)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        
        sFormName = Request.QueryString["frmId"].ToString();
        sTagID = Request.QueryString["tagid"].ToString();
        sYear = Request.QueryString["year"].ToString();

        nPId = Convert.ToString(Request.QueryString["tempID"]);
        if (nPId == null || nPId == "")
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Stop", "alert('Footnote cannot be saved without saving table !');", true);
            ScriptManager.RegisterStartupScript(this, GetType(), "343", "SendBack(this);", true);
            
        }

        if (Request.QueryString["title"] != null)
        {
            this.Page.Title = "dalsaNex : " + CheckHtml(Request.QueryString["title"].ToString());
        }

        

        // On first load the form starts in insert mode (Save, Delete hidden, hfId "0") and
        // switches to Update with Delete shown only when a non-empty footnote is already stored.
        if (!IsPostBack)
        {
            txtFootNote.Text = "";
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            hfId.Value = "0";

            string body = GetValueFromDatabase();

            if (!string.IsNullOrEmpty(body))
            {
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtFootNote.Text = body;
            }
            
        }
        
    }




    /// <summary>
    /// Returns the first row's TagValue, or "" when no row matches; as a side effect it puts that
    /// row's nId into hfId, leaving hfId unchanged when there is no row.
    /// </summary>
    private string GetValueFromDatabase()
    {


        string sRValue = "";

        hst.Clear();
        hst.Add("Action", "GetCAFootNoteDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagID", sTagID);
        hst.Add("nPId", nPId);

         DataSet dsFootNote = objMain.GetDataSet("spCAFootNote", CommandType.StoredProcedure, hst);

         if (dsFootNote.Tables[0].Rows.Count > 0)
         {
             hfId.Value = dsFootNote.Tables[0].Rows[0]["nId"].ToString();

             sRValue = dsFootNote.Tables[0].Rows[0]["TagValue"].ToString();
         }

         return sRValue;
    }
    protected void btnImportpYear_Click(object sender, EventArgs e)
    {
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Resetting hfId before the lookup makes the sent nId come from the current stored row
        // rather than the posted hidden field; with no row it stays "0".
        hfId.Value = "0";
        GetValueFromDatabase();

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

         objMain.ExecuteNonQuery("spCAFootNote", CommandType.StoredProcedure, hst);

        ScriptManager.RegisterStartupScript(this, GetType(), "343", "SendBack(this);", true);
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
            return;
        hfId.Value = "0";
        GetValueFromDatabase();

        // The procedure runs when there is text or an existing row: text "" with hfId "0" skips
        // the call, while text "" with hfId "12" still sends an empty TagValue for row 12.
        if (!(txtFootNote.Text == "") || (hfId.Value != "0"))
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

            objMain.GetDataSet("spCAFootNote", CommandType.StoredProcedure, hst);
        }

        // SendBack is registered whether or not the save call was made.
        ScriptManager.RegisterStartupScript(this, GetType(), "343", "SendBack(this);", true);
    }


    /// <summary>
    /// Replaces each &lt;, &gt; and ; with a fixed three-character token before the title goes into
    /// Page.Title, so "A&lt;B;" becomes "A%30B%50".
    /// </summary>
    private string CheckHtml(string sText)
    {
        sText = sText.Replace("<", "%30");
        sText = sText.Replace(">", "%40");
        sText = sText.Replace(";", "%50");

        return sText;
    }
}
