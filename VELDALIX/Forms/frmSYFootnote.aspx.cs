/*
 * Edits one footnote value for the session's company and client, keyed by the form id, tag id,
 * year and tempID taken from the query string. Page_Load checks the session and query string,
 * shows the previous-year import button for non-tuple forms, and on first load fills the text box
 * from the saved row or from an earlier-year import. The hidden field hfId carries the saved row
 * id across postbacks, where "0" means no saved row yet. The save and delete handlers send hfId
 * back to spFootNote. Page_Load runs before each click handler, so the query-string fields are
 * already set when a handler uses them.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Forms_frmSYFootnote : System.Web.UI.Page
{
    #region File Variables
    // ============================================================================
    // <Data Members>
    // ============================================================================
    clsDBOperation objMain = new clsDBOperation();
    clsGeneralInfo objGen = new clsGeneralInfo();
    /// <summary>
    /// One Hashtable is reused for every stored procedure call, so each call clears it first to
    /// keep earlier parameters from leaking into the next call.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsImportPyear objImportPYear = new clsImportPyear();
    clsGeneralInfo objGenInfo = new clsGeneralInfo();
    string sTagID;
    string sFormName;
    string sYear = "";
    string nPId;


    // ============================================================================
    // </Data Members>
    // ============================================================================
    #endregion

    // ============================================================================
    // <Methods>
    // ============================================================================
    #region _PAGE LEVEL METHODS_
    // ============================================================================
    // <PAGE LEVEL METHODS>
    // ============================================================================
    protected void Page_Load(object sender, EventArgs e)
    {
        // When CompID is missing, the page registers the client SendBack script and stops loading.
        if (Session["CompID"] == null || Session["CompID"] == null || Session["CompID"] == null || Session["CompID"] == null)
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
        nPId = Request.QueryString["tempID"].ToString();

        // for SngleYear
        if (nPId == "")
        {
            // An empty tempID registers an alert and SendBack, but loading continues past this
            // point because there is no return.
            ScriptManager.RegisterStartupScript(this, GetType(), "Stop", "alert('Footnote cannot be saved without saving table !');", true);
            ScriptManager.RegisterStartupScript(this, GetType(), "343", "SendBack(this);", true);
        }

        if (Request.QueryString["title"] != null)
        {
            // The title passes through CheckHtml before being placed in the page title.
            Page.Title = "dalsaNex : " + CheckHtml(Request.QueryString["title"].ToString());
        }

        string sPYear = objGenInfo.getPreviousYear(Session["finyear"].ToString());

        // The tuple check runs only when the requested year equals the previous financial year and
        // a form id is present. The button is shown only when IsTupple is "0"; otherwise its
        // visibility is left unchanged.
        if (sPYear == sYear && sFormName != "")
        {
            hst.Clear();
            hst.Add("Action", "ISTuppleCheck");
            hst.Add("FormId", sFormName);

            DataTable dtIStup = objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);

            if (dtIStup.Rows.Count > 0)
            {
                if (dtIStup.Rows[0]["IsTupple"].ToString() == "0")
                {
                    // show only if table is not Tupple type
                    btnImportpYear.Visible = true;
                }
            }
        }

        // On postbacks the text box keeps its posted value, so these defaults and the database
        // read happen only on the first load.
        if (!IsPostBack)
        {
            txtFootNote.Text = "";
            btnSave.Text = "Save";
            btnDelete.Visible = false;
            hfId.Value = "0";

            string sValuefromDB = GetValueFromDatabase();

            // A saved value switches the page into update mode and shows the delete button.
            if (!string.IsNullOrEmpty(sValuefromDB))
            {
                btnSave.Text = "Update";
                btnDelete.Visible = true;
                txtFootNote.Text = sValuefromDB;
                return;
            }

            else
            {
                // When there is no saved value and the year is the previous year, the text is
                // prefilled from the imported footnote. Nothing is stored until Save is clicked.
                if (sPYear == sYear)
                {
                    bool bImportPYear = objImportPYear.GetImportPYearStatus(Session["CompID"].ToString(),
                        Session["ClientID"].ToString(), sPYear, sFormName);

                    if (bImportPYear == true)
                    {
                        txtFootNote.Text = objImportPYear.getValueFromPYearFootNote(Session["CompID"].ToString(),
                            Session["ClientID"].ToString(), sTagID, sPYear, sFormName, Session["IsConsolidated"].ToString());

                    }
                }


            }

        }
    }

    /// <summary>
    /// Calls spFootNote with GetSYFootNoteDetail and returns the first row's TagValue, or "" when
    /// there are no rows. As a side effect it stores that row's nId in hfId, which later makes save
    /// and delete target that row.
    /// </summary>
    private string GetValueFromDatabase()
    {
        string sValue = "";

        hst.Clear();
        hst.Add("Action", "GetSYFootNoteDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", sFormName);
        hst.Add("TagID", sTagID);
        hst.Add("nPId", nPId); 

        DataSet dsAuditClear = objMain.GetDataSet("spFootNote", CommandType.StoredProcedure, hst);

        if (dsAuditClear.Tables[0].Rows.Count > 0)
        {
            hfId.Value = dsAuditClear.Tables[0].Rows[0]["nId"].ToString();
            sValue = dsAuditClear.Tables[0].Rows[0]["TagValue"].ToString();
        }


        return sValue;
    }
    #endregion

    #region _EVENT METHODS_
    // ============================================================================
    // <EVENT METHODS>
    // ============================================================================
    protected void btnImportpYear_Click(object sender, EventArgs e)
    {
        // Fills the text box with the first row's Value from spSYPyearImport. A null or empty
        // result leaves the text unchanged, and the value is stored only when the user later
        // clicks Save.
        hst.Clear();
        hst.Add("Action", "ImportPyearFootNote");
        hst.Add("cYearTagId", sTagID);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientID", Session["ClientID"].ToString());
        hst.Add("sFinYear", sYear);
        hst.Add("FormNameID", sFormName);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());

        DataTable dtPyear = objMain.GetDataTable("spSYPyearImport", CommandType.StoredProcedure, hst);

        if (dtPyear != null)
        {
            if (dtPyear.Rows.Count > 0)
            {
                txtFootNote.Text = dtPyear.Rows[0]["Value"].ToString();
            }
        }
    }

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

        // The delete action uses the id held in hfId, then the page registers SendBack.
        objMain.ExecuteNonQuery("spFootNote", CommandType.StoredProcedure, hst);

        ScriptManager.RegisterStartupScript(this, GetType(), "343", "SendBack(this);", true);

    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
            return;
        // The footnote is sent when there is text or a saved row already exists. For example, hfId
        // "12" with empty text still sends an empty TagValue, while hfId "0" with empty text sends
        // nothing.
        if (txtFootNote.Text != "" || hfId.Value != "0")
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

            objMain.GetDataSet("spFootNote", CommandType.StoredProcedure, hst);
        }
        // SendBack is registered whether or not anything was sent.
        ScriptManager.RegisterStartupScript(this, GetType(), "343", "SendBack(this);", true);

    }

    /// <summary>
    /// Replaces each "&lt;", "&gt;" and ";" with the strings shown, so "a&lt;b&gt;" becomes
    /// "a%30b%40". None of the replacement strings contain those characters, so the order of the
    /// replacements does not affect the result.
    /// </summary>
    private string CheckHtml(string p)
    {
        p = p.Replace("<", "%30");
        p = p.Replace(">", "%40");
        p = p.Replace(";", "%50");
        return p;
    }

    #endregion
}
