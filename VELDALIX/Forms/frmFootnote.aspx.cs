/*
 * Edits one footnote on a popup page, keyed by form, tag name, year and a parent id from the query
 * string, plus company, client and consolidation values from the session. Loading, saving and
 * deleting go through spFootNote with an Action key, using the shared Hashtable cleared before
 * each call. Page_Load must run first on every request because it fills the key fields the click
 * handlers send. hfId holds the stored row id, with "0" meaning none yet.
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


public partial class Forms_frmFootnote : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();    
    Hashtable hst = new Hashtable();
    System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("ru-RU");

    string sYear = "";  
    string sTagName = "";
    string sFormName = "";
    /// <summary>
    /// Starts as "-1" and is also set to "-1" when PId arrives as an empty string, so the procedure
    /// never receives an empty parent id.
    /// </summary>
    string nPId      = "-1";    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Unlike the text-block page, this does not require finyear in the session; the year comes
        // from the query string.
        if (Session["CompID"] == null || Session["ClientID"] == null || Session["IsConsolidated"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }

        if (Request.QueryString["PId"] == null || Request.QueryString["frmId"] == null || Request.QueryString["tagName"] == null || Request.QueryString["year"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        sFormName = Request.QueryString["frmId"].ToString();
        sTagName  = Request.QueryString["tagName"].ToString();
        sYear     = Request.QueryString["year"].ToString();
        // Example: an empty PId value gives nPId "-1", while PId=12 gives "12".
        nPId      = Request.QueryString["PId"].ToString() == "" ? "-1" : Request.QueryString["PId"].ToString();

        if (Request.QueryString["title"] != null)
        {
            this.Page.Title = "dalsaNex : " + CheckHtml(Request.QueryString["title"].ToString());
        }

        // On the first request the stored footnote, if any, sets the row id, switches the button
        // to Update and shows Delete.
        if (!IsPostBack)
        {
            hst.Clear();
            hst.Add("Action", "GetFootNoteDetail");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sFinYear", sYear);
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            hst.Add("FormId", sFormName);
            hst.Add("TagName", sTagName);
            hst.Add("nPId", nPId);
            DataSet ds = objMain.GetDataSet("spFootNote", CommandType.StoredProcedure, hst);
            txtFootNote.Text = "";
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            hfId.Value = "0";
            if (ds.Tables[0].Rows.Count > 0)
            {
                hfId.Value = ds.Tables[0].Rows[0]["nId"].ToString();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtFootNote.Text = ds.Tables[0].Rows[0]["TagValue"].ToString();
            }    
        }
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        hst.Clear();
        hst.Add("Action", "DeleteFootNoteDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagName", sTagName);
        hst.Add("TagValue", txtFootNote.Text);
        hst.Add("nPId", nPId);       
        objMain.ExecuteNonQuery("spFootNote", CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["ClientID"] == null || Session["IsConsolidated"] == null)
            return;
        // Skips the database when there is nothing to store and nothing stored, so empty text with
        // hfId "0" saves nothing. Empty text with an existing id is still sent: hfId "7" with
        // blank text calls SaveFootNoteDetail with TagValue "".
        if (txtFootNote.Text != "" || hfId.Value != "0")
        {
            hst.Clear();
            hst.Add("Action", "SaveFootNoteDetail");
            hst.Add("nId", hfId.Value);
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sFinYear", sYear);
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            hst.Add("FormId", sFormName);
            hst.Add("TagName", sTagName);
            hst.Add("TagValue", txtFootNote.Text);
            hst.Add("InsertUserId", Session["UserId"].ToString());
            hst.Add("nPId", nPId);            
            objMain.GetDataSet("spFootNote", CommandType.StoredProcedure, hst);
        }
        // SendBack is registered whether or not a save ran.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "SendBack(this);", true);
    }

    /// <summary>
    /// Replaces &lt;, &gt; and ; with fixed placeholder text; applied only to the page title.
    /// </summary>
    private string CheckHtml(string sValue)
    {
        sValue = sValue.Replace("<", "%30");
        sValue = sValue.Replace(">", "%40");
        sValue = sValue.Replace(";", "%50");
        return sValue;
    }
}
