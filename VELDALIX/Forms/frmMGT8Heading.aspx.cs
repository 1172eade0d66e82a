/*
 * Lets a user write suggestion text for each heading of one MGT8 report per company, client and
 * financial year, and store it as a single row in tblMGT8SuggestionReport. Page_Load checks the
 * session and copies the company, client, year and user ids into fields that every handler's SQL
 * uses; on first load BindGrid fills the heading grid, either from the saved report or blank. A
 * popup for each heading lists reusable suggestions from tblMGT8SuggestionMaster, where the user
 * can add, edit or delete one, or copy it into that heading's text box. Writes go through the
 * spRunQuery stored procedure, which takes the complete SQL text built on the page as its Query
 * parameter.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;


public partial class Forms_frmMGT8Heading : System.Web.UI.Page
{
    /// <summary>
    /// Data helper used for every read and write; GetDataTable runs either literal SQL or a stored
    /// procedure with a Hashtable of parameters.
    /// </summary>
    clsDBOperation obj = new clsDBOperation();
    BLayer.clsFrmClientMaster frmCM = new BLayer.clsFrmClientMaster();
    /// <summary>
    /// Shared scratch table that BindGrid and the handlers overwrite in turn; no handler reads a
    /// value that another one left in it.
    /// </summary>
    DataTable dt = new DataTable();
    DataSet ds = new DataSet();
    /// <summary>
    /// Parameter bag for spRunQuery, rebuilt before each call with the single key "Query".
    /// </summary>
    Hashtable hst = new Hashtable();
    string uInsertBy = "";
    /// <summary>
    /// Filled by Page_Load on every request, including postbacks, before any click handler runs, so
    /// the handlers' SQL can always use these values.
    /// </summary>
    string nClientId;
    string nIsconsolidate;
    string uCompID;
    string sFinYear;
    protected void Page_Load(object sender, EventArgs e)
    {

        // The checks run in order: a missing company or user sends the parent window back to the
        // start page; a missing client goes to client selection; a missing year or consolidation
        // flag goes to year selection.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;

        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        nClientId = Session["ClientID"].ToString();
        // The consolidation flag is always "0" here, whatever the session holds, so every query on
        // this page uses nIsConsolidate = 0.
        nIsconsolidate = "0";
        uCompID = Session["CompID"].ToString();
        sFinYear = Session["finyear"].ToString();
        uInsertBy = Session["UserID"].ToString();
        // The grid is bound only on first load; on postbacks the typed suggestion text comes back
        // from view state and is not reloaded.
        if (!IsPostBack)
        {
            BindGrid();
            txtsuggestion.Text = "";
            txtsuggestion.ReadOnly = true;

        }
    }
    /// <summary>
    /// Locks every row control in both grids plus the report fields. It casts each FindControl
    /// result, so a row template without one of these controls raises a NullReferenceException.
    /// </summary>
    private void DisableAllControl()
    {
        foreach (GridViewRow gr in grdeGalvevia1.Rows)
        {
            Label lnkHeading = (Label)gr.FindControl("lnkHeading");
            TextBox txtSuggestions = (TextBox)gr.FindControl("txtSuggestions");
            ImageButton imgDeleteQuestion = (ImageButton)gr.FindControl("imgDeletetext");
            ImageButton imgSelectQuestion = (ImageButton)gr.FindControl("imgSelectQuestion");

            lnkHeading.Enabled = false;
            txtSuggestions.Enabled = false;
            imgDeleteQuestion.Enabled = false;
            imgSelectQuestion.Enabled = false;

        }
        foreach (GridViewRow gr1 in GrdSuggestions.Rows)
        {
            LinkButton lnkSuggestions = (LinkButton)gr1.FindControl("lnkSuggestions");
            ImageButton imgCopy = (ImageButton)gr1.FindControl("imgCopyData");
            ImageButton imgDelete = (ImageButton)gr1.FindControl("imgDeleteSuggestions");

            lnkSuggestions.Enabled = false;
            imgCopy.Enabled = false;
            imgDelete.Enabled = false;

        }
        rdbSelectedCompany.Enabled = false;
        rdbAllCompany.Enabled = false;
        btnNew.Enabled = false;
        btnsave.Enabled = false;
        TextBox1.Enabled = false;
        Image1.Visible = false;
        txtPlace.Enabled = false;
        txtfirmname.Enabled = false;
        txtCSname.Enabled = false;
        ddlStatus.Enabled = false;
        txtCPNo.Enabled = false;
    }
    /// <summary>
    /// Mirror of DisableAllControl, except that the popup's suggestion box stays read-only until
    /// New or a selection unlocks it.
    /// </summary>
    private void EnableAllControl()
    {
        foreach (GridViewRow gr in grdeGalvevia1.Rows)
        {
            Label lnkHeading = (Label)gr.FindControl("lnkHeading");
            TextBox txtSuggestions = (TextBox)gr.FindControl("txtSuggestions");
            ImageButton imgDeleteQuestion = (ImageButton)gr.FindControl("imgDeletetext");
            ImageButton imgSelectQuestion = (ImageButton)gr.FindControl("imgSelectQuestion");

            lnkHeading.Enabled = true;
            txtSuggestions.Enabled = true;
            imgDeleteQuestion.Enabled = true;
            imgSelectQuestion.Enabled = true;

        }
        foreach (GridViewRow gr1 in GrdSuggestions.Rows)
        {
            LinkButton lnkSuggestions = (LinkButton)gr1.FindControl("lnkSuggestions");
            ImageButton imgCopy = (ImageButton)gr1.FindControl("imgCopyData");
            ImageButton imgDelete = (ImageButton)gr1.FindControl("imgDeleteSuggestions");

            lnkSuggestions.Enabled = true;
            imgCopy.Enabled = true;
            imgDelete.Enabled = true;

        }
        rdbSelectedCompany.Enabled = true;
        rdbAllCompany.Enabled = true;
        txtsuggestion.ReadOnly = true;
        btnNew.Enabled = true;
        btnsave.Enabled = true;
        TextBox1.Enabled = true;
        Image1.Visible = true;
        txtPlace.Enabled = true;
        txtfirmname.Enabled = true;
        txtCSname.Enabled = true;
        ddlStatus.Enabled = true;
        txtCPNo.Enabled = true;
    }
    /// <summary>
    /// Exactly one saved report row loads that report and switches the button to "Update". Zero
    /// rows, or more than one, shows the bare heading list with an empty Suggestion column and
    /// "Save".
    /// </summary>
    private void BindGrid()
    {
        DataTable dtrecord = new DataTable();
        dtrecord = obj.GetDataTable("SELECT * from tblMGT8SuggestionReport  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dtrecord.Rows.Count == 1)
        {
            dt = gettableforreport(dtrecord);
            // An empty DateOfSubmit (NULL comes back as "") leaves the box blank; otherwise the
            // date is shown as day/abbreviated month/year, the same format that
            // btnSavereport_Click writes.
            TextBox1.Text = (dtrecord.Rows[0]["DateOfSubmit"].ToString() == "") ? "" : Convert.ToDateTime(dtrecord.Rows[0]["DateOfSubmit"].ToString()).ToString("dd/MMM/yyyy");
            txtPlace.Text = dtrecord.Rows[0]["PlaceOfSubmit"].ToString();
            txtfirmname.Text = dtrecord.Rows[0]["NameOfFirm"].ToString();
            txtCSname.Text = dtrecord.Rows[0]["NameOfCS"].ToString();
            // When no status item has the stored text, the lookup gives -1 and the selection is
            // cleared.
            ddlStatus.SelectedIndex = ddlStatus.Items.IndexOf(ddlStatus.Items.FindByText(dtrecord.Rows[0]["Status"].ToString()));
            txtCPNo.Text = dtrecord.Rows[0]["CPNO"].ToString();
            btnSavereport.Text = "Update";
        }
        else
        {
            dt = obj.GetDataTable("SELECT *,NULL AS Suggestion FROM tblMGT8HeadingMaster order by HeadingId");
            btnSavereport.Text = "Save";
        }
        grdeGalvevia1.DataSource = dt;
        grdeGalvevia1.DataBind();
    }
    /// <summary>
    /// Pairs heading rows, ordered by HeadingId, with the report's numbered columns by position:
    /// row index j reads column "Suggestion" + (j+1), so the third heading takes Suggestion3.
    /// btnSavereport_Click writes those columns in the same order.
    /// </summary>
    private DataTable gettableforreport(DataTable dtrecord)
    {
        DataTable dtReturn = new DataTable();
        dtReturn = obj.GetDataTable("SELECT * FROM tblMGT8HeadingMaster order by HeadingId");
        dtReturn.Columns.Add("Suggestion", typeof(string));
        for (int j = 0; j < dtReturn.Rows.Count; j++)
        {
            dtReturn.Rows[j]["Suggestion"] = dtrecord.Rows[0]["Suggestion" + (j + 1)].ToString();

        }
        return dtReturn;
    }

    /// <summary>
    /// Opens the suggestion popup for the clicked heading, loads that heading's suggestion list,
    /// and resets the editor so that only New is offered.
    /// </summary>
    protected void imgSelectQuestion_Click(object sender, ImageClickEventArgs e)
    {
        if (Session["CompID"] == null || Session["UserID"] == null)
            return;
        mpesuggestions.Show();
        lnkClose.Focus();
        // The heading id comes from the button's CommandArgument through Convert.ToInt16, so an id
        // above 32767 throws OverflowException.
        int HeadingsnId = Convert.ToInt16(((ImageButton)sender).CommandArgument.ToString());

        lblQuestionId.Text = Convert.ToString(HeadingsnId);
        dt = BindSuggestionGrid(HeadingsnId);
        GrdSuggestions.DataSource = dt;
        GrdSuggestions.DataBind();
        txtsuggestion.Text = "";
        txtsuggestion.ReadOnly = true;
        btnNew.Visible = true;
        btnsave.Visible = false;
        btnCancelSuggestion.Visible = false;
        rdbAllCompany.Enabled = false;
        rdbSelectedCompany.Enabled = false;
        rdbSelectedCompany.Checked = true;

    }
    protected void lnkClosePopup_Click(object sender, EventArgs e)
    {
        mpesuggestions.Hide();
    }

    /// <summary>
    /// Clears one heading's text box on the client page only; nothing is saved until Save Report.
    /// The row is found as heading id minus one (id 4 is row 3), which assumes heading ids run 1,
    /// 2, 3 in grid order.
    /// </summary>
    protected void imgDeletetext_Click(object sender, ImageClickEventArgs e)
    {
        int HeadingsnId = Convert.ToInt16(((ImageButton)sender).CommandArgument.ToString());
        ((TextBox)grdeGalvevia1.Rows[HeadingsnId - 1].FindControl("txtSuggestions")).Text = "";

    }
    /// <summary>
    /// Loads one suggestion into the editor and sets the scope radios from its IsForAll flag.
    /// Default suggestions stay read-only with Save disabled. The radios are locked, so an update
    /// keeps the suggestion's original scope.
    /// </summary>
    protected void imgSelectSuggestion_click(object sender, ImageClickEventArgs e)
    {
        int nSuggestionId = Convert.ToInt32(((ImageButton)sender).CommandArgument.ToString());

        dt = obj.GetDataTable("SELECT * FROM tblMGT8suggestionMaster where suggestionnId=" + nSuggestionId + " ");
        txtsuggestion.Text = dt.Rows[0]["Suggestions"].ToString();
        hfdSuggestionId.Value = Convert.ToString(nSuggestionId);
        // The flags are parsed as text, then Int16, then bool, so stored values such as "0" and
        // "1" become false and true.
        Boolean IsDefault = Convert.ToBoolean(Convert.ToInt16(dt.Rows[0]["IsDefault"].ToString()));
        Boolean IsForAll = Convert.ToBoolean(Convert.ToInt16(dt.Rows[0]["IsForAll"].ToString()));
        if (IsForAll)
        {
            rdbSelectedCompany.Checked = false;
            rdbAllCompany.Checked = true;
        }
        else
        {
            rdbAllCompany.Checked = false;
            rdbSelectedCompany.Checked = true;
        }
        if (IsDefault)
        {
            btnsave.Enabled = false;
        }
        else
        {
            txtsuggestion.ReadOnly = false;
            btnsave.Enabled = true;
        }
        rdbAllCompany.Enabled = false;
        rdbSelectedCompany.Enabled = false;
        txtsuggestion.Focus();
        btnNew.Visible = false;
        btnsave.Visible = true;
        btnsave.Text = "Update";
        btnCancelSuggestion.Visible = true;

    }
    /// <summary>
    /// Copies the chosen suggestion into the heading's text box, using the HeadingsId attribute set
    /// on the button, with the same id-minus-one row mapping as imgDeletetext_Click, then closes
    /// the popup.
    /// </summary>
    protected void imgCopyData_click(object sender, ImageClickEventArgs e)
    {

        int Headingsid = Convert.ToInt16(((ImageButton)sender).Attributes["HeadingsId"]);

        int nSuggestionId = Convert.ToInt32(((ImageButton)sender).CommandArgument.ToString());

        dt = obj.GetDataTable("SELECT Suggestions FROM tblMGT8suggestionMaster where suggestionnId=" + nSuggestionId + " ");
        ((TextBox)grdeGalvevia1.Rows[Headingsid - 1].FindControl("txtSuggestions")).Text = dt.Rows[0]["Suggestions"].ToString();
        ((TextBox)grdeGalvevia1.Rows[Headingsid - 1].FindControl("txtSuggestions")).Focus();
        mpesuggestions.Hide();

    }
    /// <summary>
    /// Deletes by both suggestion id and heading id, then reloads the list and resets the editor to
    /// its idle state.
    /// </summary>
    protected void imgDeleteSuggestions_click(object sender, ImageClickEventArgs e)
    {
        if (Session["CompID"] == null || Session["UserID"] == null)
            return;
        int Headingsid = Convert.ToInt16(((ImageButton)sender).Attributes["HeadingsId"]);
        int IsForAll = Convert.ToInt16(((ImageButton)sender).Attributes["IsForAll"]);


        int nSuggestionId = Convert.ToInt32(((ImageButton)sender).CommandArgument.ToString());


        obj.ExecuteNonQuery("DELETE FROM tblMGT8suggestionMaster where suggestionnId=" + nSuggestionId + " AND HeadingId= " + Headingsid + " ");
        dt = BindSuggestionGrid(Headingsid);
        GrdSuggestions.DataSource = dt;
        GrdSuggestions.DataBind();

        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record Delete successfully');", true);
        txtsuggestion.Text = "";
        txtsuggestion.ReadOnly = true;
        btnNew.Visible = true;
        btnsave.Visible = false;
        btnCancelSuggestion.Visible = false;
    }



    /// <summary>
    /// Returns three kinds of row for one heading: default rows from any company; this company,
    /// client, year and consolidation's own rows (IsForAll=0); and rows shared across the company
    /// and year (IsForAll=1). Display is false for default rows and true for all others. Rows are
    /// sorted by suggestion id.
    /// </summary>
    private DataTable BindSuggestionGrid(int Headingnid)
    {
        DataTable dt = new DataTable();
        dt = obj.GetDataTable("SELECT CASE WHEN IsDefault ='1' THEN CONVERT(BIT,0) ELSE CONVERT(BIT,1) END AS Display,* from tblMGT8SuggestionMaster where (IsDefault=1 AND HeadingId="
                    + Headingnid + ") OR (uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND HeadingId=" + Headingnid + " AND IsForAll=0)"
                    + " OR (uCompId='" + uCompID + "' AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND HeadingId=" + Headingnid + " AND IsForAll=1)"
                    + " order by suggestionnid");
        return dt;

    }
    /// <summary>
    /// Clearing hfdSuggestionId is what makes btnsave_Click take the INSERT path rather than the
    /// UPDATE path.
    /// </summary>
    protected void btnNew_Click(object sender, EventArgs e)
    {
        btnNew.Visible = false;
        btnCancelSuggestion.Visible = true;
        txtsuggestion.Text = "";
        txtsuggestion.ReadOnly = false;
        btnsave.Visible = true;
        btnsave.Enabled = true;
        rdbAllCompany.Enabled = true;
        rdbSelectedCompany.Enabled = true;
        rdbAllCompany.Checked = false;
        rdbSelectedCompany.Checked = true;
        hfdSuggestionId.Value = "";
        btnsave.Text = "Save";
    }
    /// <summary>
    /// Returns the editor to its idle state: text cleared, read-only, scope locked to the selected
    /// company, and only New shown.
    /// </summary>
    protected void btnCancelSuggestion_Click(object sender, EventArgs e)
    {
        btnNew.Visible = true;
        btnsave.Text = "Save";
        btnsave.Visible = false;
        btnCancelSuggestion.Visible = false;
        txtsuggestion.Text = "";
        txtsuggestion.ReadOnly = true;
        rdbAllCompany.Enabled = false;
        rdbSelectedCompany.Enabled = false;
        rdbSelectedCompany.Checked = true;
    }
    protected void btnExit_Click(object sender, EventArgs e)
    {
        Response.Redirect("Home.aspx", false);
    }
    /// <summary>
    /// The heading id is read from the first listed suggestion's copy button, so when a heading has
    /// no suggestions listed, HeadingsId stays 0 and the save is refused with the "select a
    /// heading" message.
    /// </summary>
    protected void btnsave_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["UserID"] == null)
            return;
        string strQuery = "";
        int HeadingsId = 0;
        string suggestion = txtsuggestion.Text;
        foreach (GridViewRow gr in GrdSuggestions.Rows)
        {
            ImageButton imgCopy = (ImageButton)gr.FindControl("imgCopyData");
            HeadingsId = Convert.ToInt16(imgCopy.Attributes["HeadingsId"]);
            break;
        }
        if (txtsuggestion.Text.Trim() != "" && HeadingsId != 0)
        {
            // A filled hfdSuggestionId means an existing suggestion was selected, so the record is
            // updated; an empty one, set by New, means a new row is inserted.
            if (hfdSuggestionId.Value != "")
            {
                if (rdbSelectedCompany.Checked)
                {
                    strQuery = "Update tblMGT8SuggestionMaster SET Suggestions='" + checkstring(suggestion)
                            + "', nClientId='" + nClientId + "'  , IsForAll=0 WHERE SuggestionnID='" + checkstring(hfdSuggestionId.Value) + "' ";
                }
                else
                {
                    strQuery = "Update tblMGT8SuggestionMaster SET Suggestions='" + checkstring(suggestion)
                        + "' , nClientId='" + nClientId + "' , IsForAll=1 WHERE SuggestionnID='" + checkstring(hfdSuggestionId.Value) + "' ";
                }
                // The added conditions limit the update to non-default rows of this company, year
                // and consolidation that are either shared or owned by this client, so default
                // rows and other clients' private rows are left unchanged.
                strQuery = strQuery + " AND IsDefault=0 AND uCompId='" + uCompID + "' AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND (IsForAll=1 OR nClientId=" + nClientId + ")";
            }
            else
            {
                if (rdbSelectedCompany.Checked)
                {
                    // New suggestions are always stored with IsDefault 0; IsForAll is 0 for
                    // "selected company" and 1 for "all companies". The insert date is written as
                    // day/abbreviated month/year.
                    strQuery = "INSERT [dbo].[tblMGT8SuggestionMaster] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [HeadingId], [Suggestions], [IsDefault], [IsForAll]) VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + Convert.ToDateTime(DateTime.Now).ToString("dd/MMM/yyyy") + "', " + HeadingsId + ", '" + checkstring(suggestion) + "', N'0', N'0')";
                }
                else
                {
                    strQuery = "INSERT [dbo].[tblMGT8SuggestionMaster] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [HeadingId], [Suggestions], [IsDefault], [IsForAll]) VALUES ( '" + uCompID + "',  " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + Convert.ToDateTime(DateTime.Now).ToString("dd/MMM/yyyy") + "', " + HeadingsId + ", '" + checkstring(suggestion) + "', N'0', N'1')";
                }
            }
            txtsuggestion.Text = "";
            hst = new Hashtable();
            hst.Clear();
            hst.Add("Query", strQuery);
            // The SQL text is handed to spRunQuery as a parameter; the returned table is ignored.
            obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
            dt = BindSuggestionGrid(HeadingsId);
            GrdSuggestions.DataSource = dt;
            GrdSuggestions.DataBind();
            // The button caption, "Save" after New or "Update" after a selection, decides which
            // message is shown.
            if (btnsave.Text == "Save")
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record Updated successfully');", true);
            }
        }
        else if (txtsuggestion.Text.Trim() == "")
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Can not save blank suggestion !');", true);
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please select a heading first!');", true);
        }
        // Whatever the outcome, the editor returns to its idle state, so a refused save also
        // discards the typed text.
        btnNew.Visible = true;
        btnsave.Text = "Save";
        btnsave.Visible = false;
        txtsuggestion.Text = "";
        txtsuggestion.ReadOnly = true;
        btnCancelSuggestion.Visible = false;
    }
    /// <summary>
    /// Doubles each apostrophe so the text stays inside a single-quoted SQL literal; for example,
    /// it's becomes it''s.
    /// </summary>
    private string checkstring(string sValue)
    {
        sValue = sValue.Replace("'", "''");
        return sValue;
    }
    /// <summary>
    /// Redirecting to the same URL makes a fresh GET request, so Page_Load rebinds from the
    /// database and discards unsaved edits.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    /// <summary>
    /// Writes the whole report in one statement: an UPDATE when a row exists for this company,
    /// client, year and consolidation, otherwise an INSERT. When several rows match, the first
    /// row's ReportId is used.
    /// </summary>
    protected void btnSavereport_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["UserID"] == null)
            return;
        int ReportId = 0;
        int count = 0;
        string sugestion;
        string strQuery = "";
        string strInsertCol = "";
        dt = obj.GetDataTable("SELECT * FROM tblMGT8SuggestionReport WHERE uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " ");
        if (dt.Rows.Count > 0)
        {
            ReportId = Convert.ToInt32(dt.Rows[0]["ReportId"].ToString());
        }
        // count numbers the columns by grid row, so the nth row writes Suggestion{n}, the same
        // order that gettableforreport reads. A blank box is stored as NULL.
        foreach (GridViewRow gr in grdeGalvevia1.Rows)
        {
            count++;
            HiddenField hfHeadingId = (HiddenField)gr.FindControl("hfHeadingId");
            Convert.ToInt32(hfHeadingId.Value);
            TextBox txtSuggestions = (TextBox)gr.FindControl("txtSuggestions");
            sugestion = txtSuggestions.Text;
            if (ReportId != 0)
            {
                strInsertCol = strInsertCol + "[Suggestion" + count + "] =" + ((sugestion.Trim() == "") ? "NULL" : "'" + checkstring(sugestion) + "'") + ",";
            }
            else
            {
                // On insert, the column list and value list grow in step; with three headings and
                // the second one blank they become "[Suggestion1],[Suggestion2],[Suggestion3],"
                // and "'a',NULL,'c',". Both trailing commas are followed by the fixed columns
                // added below.
                strInsertCol = strInsertCol + "[Suggestion" + count + "],";

                strQuery = strQuery + ((sugestion.Trim() == "") ? "NULL" : "'" + checkstring(sugestion) + "'") + ",";
            }
        }
        if (ReportId != 0)
        {
            // The date box is parsed with Convert.ToDateTime under the server's culture; text it
            // cannot parse throws FormatException before anything is saved.
            strInsertCol = strInsertCol + "[DateOfSubmit]=" + ((TextBox1.Text.Trim() == "") ? "NULL" : "'" + Convert.ToDateTime(TextBox1.Text).ToString("dd/MMM/yyyy") + "'") + ",";
            strInsertCol = strInsertCol + "[NameOfFirm]=" + ((txtfirmname.Text.Trim() == "") ? "NULL" : "'" + checkstring(txtfirmname.Text.Trim()) + "'") + ",";
            strInsertCol = strInsertCol + "[PlaceOfSubmit]=" + ((txtPlace.Text.Trim() == "") ? "NULL" : "'" + checkstring(txtPlace.Text.Trim()) + "'") + ",";
            strInsertCol = strInsertCol + "[NameOfCS]=" + ((txtCSname.Text.Trim() == "") ? "NULL" : "'" + checkstring(txtCSname.Text.Trim()) + "'") + ",";
            strInsertCol = strInsertCol + "[Status]=" + ((ddlStatus.SelectedItem.Text == "") ? "NULL" : "'" + ddlStatus.SelectedItem.Text + "'") + ",";
            strInsertCol = strInsertCol + "[CPNO]=" + ((txtCPNo.Text.Trim() == "") ? "NULL" : "'" + checkstring(txtCPNo.Text.Trim()) + "'");
            // The SET list ends at CPNO without a trailing comma, and the WHERE clause repeats the
            // lookup keys along with ReportId.
            strInsertCol = "UPDATE [tblMGT8SuggestionReport] SET " + strInsertCol + " WHERE uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND ReportId =" + ReportId + "";
        }
        else
        {
            strQuery = strQuery + ((TextBox1.Text.Trim() == "") ? "NULL" : "'" + Convert.ToDateTime(TextBox1.Text).ToString("dd/MMM/yyyy") + "'") + ",";
            strQuery = strQuery + ((txtfirmname.Text.Trim() == "") ? "NULL" : "'" + checkstring(txtfirmname.Text.Trim()) + "'") + ",";
            strQuery = strQuery + ((txtPlace.Text.Trim() == "") ? "NULL" : "'" + checkstring(txtPlace.Text.Trim()) + "'") + ",";
            strQuery = strQuery + ((txtCSname.Text.Trim() == "") ? "NULL" : "'" + checkstring(txtCSname.Text.Trim()) + "'") + ",";
            strQuery = strQuery + ((ddlStatus.SelectedItem.Text == "") ? "NULL" : "'" + ddlStatus.SelectedItem.Text + "'") + ",";
            strQuery = strQuery + ((txtCPNo.Text.Trim() == "") ? "NULL" : "'" + checkstring(txtCPNo.Text.Trim()) + "'");

            // The value list must match the column order exactly: the six key and audit columns,
            // then Suggestion1..N, then the six report fields.
            strInsertCol = "INSERT INTO [tblMGT8SuggestionReport] ([uCompId],[nClientId],[sFinYear],[nIsConsolidate],[uInsertBy],[dInsertdate],"
                        + strInsertCol + "[DateOfSubmit],[NameOfFirm],[PlaceOfSubmit],[NameOfCS],[Status],[CPNO])     VALUES('" + uCompID + "',"
                        + nClientId + ",'" + sFinYear + "'," + nIsconsolidate + "," + uInsertBy + ",'" + Convert.ToDateTime(DateTime.Now).ToString("dd/MMM/yyyy") + "'," + strQuery + ")";
        }
        hst = new Hashtable();
        hst.Clear();
        hst.Add("Query", strInsertCol);
        obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
        txtsuggestion.Text = "";
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Report saved successfully');", true);
    }
    /// <summary>
    /// Opens the report view page.
    /// </summary>
    protected void btnReport_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmReportMGT8.aspx");
    }
}
