/*
 * Code-behind for a page that loads, saves or deletes one note text through the spNote stored
 * procedure. The text is keyed by company, client, financial year, consolidation flag, form and
 * tag. The year, form and tag keys are read from the query string at each use, so every postback
 * must still carry frmId, tagId and year. GetValueFromDatabase refreshes the hfId hidden field
 * with the stored row's nId. The Save and Delete handlers call it first so the id they send
 * matches the database row.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI;

public partial class Forms_popup : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    clsGeneralInfo objGen = new clsGeneralInfo();
    /// <summary>
    /// Shared parameter table for every spNote call; each caller clears it before adding keys,
    /// since Hashtable.Add throws on a key that is already present.
    /// </summary>
    Hashtable hst = new Hashtable();
    protected void Page_Load(object sender, EventArgs e)
    {

        // With no company in session the page registers only the SendBack script and returns
        // before touching the form.
        if (Session["CompID"] == null || Session["CompID"] == null || Session["CompID"] == null || Session["CompID"] == null )
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }

        if (Request.QueryString["frmId"] == null || Request.QueryString["tagId"] == null || Request.QueryString["year"] == null  )
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        

        if(Request.QueryString["title"] != null)
        {
        this.Page.Title = "dalsaNex : " + CheckHtml(Request.QueryString["title"].ToString());
         }

        // First load shows insert mode (Save, Delete hidden, hfId "0"), then switches to Update
        // and shows Delete only when the stored note text is non-empty.
        if (!IsPostBack)
        {
            txtBody.Text = "";
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            hfId.Value = "0";
     
            string body = GetValueFromDatabase();

            if (!string.IsNullOrEmpty(body))
            {
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtBody.Text = body;
            }
            
        }
        
    }

    /// <summary>
    /// Gives the first row's TagValue or "" when no row matches, and copies that row's nId into
    /// hfId; with no row hfId keeps its previous value.
    /// </summary>
    private string GetValueFromDatabase()
    {
        string sRValue = "";

        hst.Clear();
        hst.Add("Action", "GetNoteDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Request.QueryString["year"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", Request.QueryString["frmId"].ToString());
        hst.Add("TagID", Request.QueryString["tagId"].ToString());

         DataSet dsType = objMain.GetDataSet("spNote", CommandType.StoredProcedure, hst);

         if (dsType.Tables[0].Rows.Count > 0)
         {
             hfId.Value = dsType.Tables[0].Rows[0]["nId"].ToString();
             sRValue = dsType.Tables[0].Rows[0]["TagValue"].ToString();
         }

         return sRValue;
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // The reset makes nId reflect the current database row instead of the posted hidden value,
        // falling back to "0" when no row exists.
        hfId.Value = "0";
        GetValueFromDatabase();

        hst.Clear();
        hst.Add("Action", "DeleteNoteDetail");
        hst.Add("nId", hfId.Value);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Request.QueryString["year"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", Request.QueryString["frmId"].ToString());
        hst.Add("TagID", Request.QueryString["tagId"].ToString());
        hst.Add("TagValue", txtBody.Text);

         objMain.ExecuteNonQuery("spNote", CommandType.StoredProcedure, hst);

        ScriptManager.RegisterStartupScript(this, GetType(), "343", "SendBack(this);", true);
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
            return;
        hfId.Value = "0";
        GetValueFromDatabase();

        // Sends the save when text is present or a row already exists: "" with hfId "0" sends
        // nothing, but "" with hfId "7" sends an empty TagValue for row 7.
        if (!(txtBody.Text == "") || (hfId.Value != "0"))
        {
            hst.Clear();
            hst.Add("Action", "SaveNoteDetail");
            hst.Add("nId", hfId.Value);
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sFinYear", Request.QueryString["year"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            hst.Add("FormId", Request.QueryString["frmId"].ToString());
            hst.Add("TagID", Request.QueryString["tagId"].ToString());
            hst.Add("TagValue", txtBody.Text);
            hst.Add("InsertUserId", Session["UserId"].ToString());

            objMain.GetDataSet("spNote", CommandType.StoredProcedure, hst);
        }

        ScriptManager.RegisterStartupScript(this, GetType(), "343", "SendBack(this);", true);
    }

    /// <summary>
    /// Swaps &lt;, &gt; and ; for fixed three-character tokens before the title is shown, turning
    /// "x&gt;y" into "x%40y".
    /// </summary>
    private string CheckHtml(string p)
    {
        p = p.Replace("<", "%30");
        p = p.Replace(">", "%40");
        p = p.Replace(";", "%50");

        return p;
    }
}
