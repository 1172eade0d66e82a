/*
 * Lets a user fill in answers to a list of report questions for one company, client, financial
 * year and consolidation flag, which Page_Load reads from session on every request before any
 * handler runs. Answers are stored as one wide row whose Answer1, Answer2, … columns line up by
 * position with the questions in QuestionID order, and are written as SQL text run through the
 * spRunQuery procedure. A modal popup lists suggested answers per question (default, per client,
 * or company-wide); these can be added, edited, deleted or copied into the answer grid. Two more
 * popups edit Annexure 7(a) and 7(b) rows, whose unsaved state lives only in the posted grid
 * controls and is rebuilt into the dts table on every add or delete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

public partial class Forms_frmCAROreport : System.Web.UI.Page 
{
    /// <summary>
    /// Shared scratch table that several handlers overwrite; it holds nothing between postbacks.
    /// </summary>
    DataTable dt = new DataTable();
    clsDBOperation obj = new clsDBOperation();
    Hashtable hst = new Hashtable();
    /// <summary>
    /// In-memory table behind whichever annexure grid is being edited, rebuilt on each postback
    /// from the database or the posted grid; the RowDataBound handlers check it to decide whether
    /// to turn the row image into a delete button.
    /// </summary>
    DataTable dts;
    DataRow dr;
    /// <summary>
    /// Scope values that every query filters on, refilled from session in Page_Load; nIsconsolidate
    /// is always set to "0" here, whatever the session holds.
    /// </summary>
    string nClientId, nIsconsolidate, uCompID, sFinYear, uInsertBy = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Checks run in order: login first, then client, then year, so each redirect leaves before
        // a later step reads a missing session value.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            // Sends the parent frame to the start page with a session-expired flag; the return
            // keeps the rest of Page_Load from reading null session entries.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx"); return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx"); return;
        }
        nClientId = Session["ClientID"].ToString();
        nIsconsolidate = "0";
        uCompID = Session["CompID"].ToString();
        sFinYear = Session["finyear"].ToString();
        uInsertBy = Session["UserID"].ToString();

        // The answer grid is bound only on first load, so on postbacks the posted textbox values
        // survive for the save and copy handlers.
        if (!IsPostBack)
        {
            BindGridQuestions();
        }
    }
    
    /// <summary>
    /// Fills the answer grid: when exactly one saved row exists for the current scope its answers
    /// are merged into the questions and the button reads Update; with zero rows (or more than one)
    /// the plain question list with an empty Answers column is shown and the button reads Save.
    /// </summary>
    private void BindGridQuestions()
    {
        DataTable dtrecord = new DataTable();
        dtrecord = obj.GetDataTable("SELECT * from tblCAROAnswersReport  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dtrecord.Rows.Count == 1)
        {
            dt = gettableforreport(dtrecord);
            btnSavereport.Text = "Update";
        }
        else
        {
            dt = obj.GetDataTable("SELECT *,NULL AS Answers FROM tblCAROQuestionMaster order by QuestionID");
            btnSavereport.Text = "Save";
        }
        grdeGalvevia1.DataSource = dt;
        grdeGalvevia1.DataBind();
    }

    /// <summary>
    /// Maps answers by position, not by key: the question at index i (ordered by QuestionID) gets
    /// column Answer(i+1), so the third question takes Answer3. Adding or reordering questions
    /// shifts every later answer, and the saved row needs an Answer column for each question.
    /// </summary>
    private DataTable gettableforreport(DataTable dtrecord)
    {
        DataTable dt1 = new DataTable();
        dt1 = obj.GetDataTable("SELECT * FROM tblCAROQuestionMaster order by QuestionID");
        dt1.Columns.Add("Answers", typeof(string));
        for (int i = 0; i < dt1.Rows.Count; i++)
        {
            dt1.Rows[i]["Answers"] = dtrecord.Rows[0]["Answer" + (i + 1)].ToString();
        }
        return dt1;
    }

    /// <summary>
    /// Redirecting to the same URL throws away posted values so the page reloads as a first
    /// request; true ends the current response at once.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        //Reset Form
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    /// <summary>
    /// Passing false lets the current request finish instead of aborting it.
    /// </summary>
    protected void btnExit_Click(object sender, EventArgs e)
    {
        //Close Form
        Response.Redirect("Home.aspx", false);
    }
    /// <summary>
    /// Saves the answer grid as one row: if a row already exists for the scope it is updated by
    /// ReportId, otherwise a new row is inserted. The choice comes from this lookup, not from the
    /// button text.
    /// </summary>
    protected void btnSavereport_Click(object sender, EventArgs e)
    {
        //check for record id
        Int32 nReportid = 0;
        dt = new DataTable();
        dt = obj.GetDataTable("SELECT * FROM tblCAROAnswersReport WHERE uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " ");
        if (dt.Rows.Count > 0)
        {
            // nReportid stays 0 when no row exists, and that 0 selects the insert branch below.
            nReportid = Convert.ToInt32(dt.Rows[0]["ReportId"].ToString());
        }
        Int32 i = 0;
        String sAnswers = "";
        String sInsertCols = "";
        foreach (GridViewRow row in grdeGalvevia1.Rows)
        {
            // i is the 1-based grid position, so grid row i writes column Answer i, the same
            // mapping gettableforreport reads back.
            i = i + 1;
            HiddenField hfHeadingId = (HiddenField)row.FindControl("hfHeadingId");
            Int32 nHeadingId = Convert.ToInt32(hfHeadingId.Value);
            TextBox txtSuggestions = (TextBox)row.FindControl("txtSuggestions");
            String sSuggestions = txtSuggestions.Text;
            if (nReportid != 0)
            {
                // Update form: blank or whitespace answers become NULL, others are quoted with
                // single quotes doubled. With answers "a", "" and "b'c" this builds "[Answer1]
                // ='a',[Answer2] =NULL,[Answer3] ='b''c',".
                sAnswers = sAnswers + "[Answer" + i + "] =" + (sSuggestions.Trim() == "" ? "NULL" : "'" + checkstring(sSuggestions) + "'") + ",";
            }
            else
            {
                // Insert form collects the column list and the value list side by side, giving
                // "[Answer1],[Answer2],[Answer3]," and "'a',NULL,'b''c',".
                sInsertCols = sInsertCols + "[Answer" + i + "],";
                sAnswers = sAnswers + (sSuggestions.Trim() == "" ? "NULL" : "'" + checkstring(sSuggestions) + "'") + ",";
            }
        }
        // sInsertCols is filled only on the insert path, so it is trimmed only when not empty.
        if (sInsertCols != "")
        {
            sInsertCols = sInsertCols.Substring(0, sInsertCols.Length - 1);
        }
        // Drops the trailing comma left by the loop.
        sAnswers = sAnswers.Substring(0, sAnswers.Length - 1);
        String sQuery = "";
        if (nReportid != 0)
        {
            sQuery = "UPDATE [tblCAROAnswersReport] SET " + sAnswers + " WHERE uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND ReportId =" + nReportid + "";
        }
        else
        {
            // The insert date is the server's current date formatted dd/MMM/yyyy, and uInsertBy is
            // written unquoted.
            sQuery = "INSERT INTO [tblCAROAnswersReport] ([uCompId],[nClientId],[sFinYear],[nIsConsolidate],[uInsertBy],[dInsertdate]," + sInsertCols + ")     VALUES('" + uCompID + "'," + nClientId + ",'" + sFinYear + "'," + nIsconsolidate + "," + uInsertBy + ",'" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "'," + sAnswers + ")";
        }
        hst = new Hashtable();
        hst.Clear();
        hst.Add("Query", sQuery);
        // The whole statement is passed as the Query parameter of spRunQuery; the returned table
        // is not used.
        obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Report saved successfully');", true);
        // After the first save the row exists, so the next save updates it.
        btnSavereport.Text = "Update";
    }
    protected void btnReport_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmReportCAROreport.aspx");
    }
    /// <summary>
    /// Opens the suggestion popup for the question whose ID is in the button's CommandArgument and
    /// puts the popup into view mode.
    /// </summary>
    protected void imgSelectQuestion_Click(object sender, ImageClickEventArgs e)
    {
        mpesuggestions.Show();
        lnkClose.Focus();

        Int32 nQuestionId = Convert.ToInt16(((ImageButton)sender).CommandArgument.ToString());
        // The question ID is kept in a hidden field so btnsave_Click can still find it when the
        // question has no suggestions yet.
        hfdQuestionIdFornull.Value = Convert.ToString(nQuestionId);

        DataTable dt = obj.GetDataTable("SELECT QuestionShowNo FROM tblCAROQuestionMaster where QuestionId='" + nQuestionId + "' ");
        // Shows the question's display number, taken from the first row of the lookup.
        lblQuestionId.Text = dt.Rows[0][0].ToString();

        dt = BindSuggestionGrid(nQuestionId);
        GrdCaroSuggestions.DataSource = dt;
        GrdCaroSuggestions.DataBind();

        txtsuggestion.Text = "";

        // View mode: scope defaults to the selected company, the text is read-only and only New is
        // shown until New or a suggestion's edit image is clicked.
        rdbSelectedCompany.Checked = true;
        rdbAllCompany.Checked = false;
        rdbSelectedCompany.Enabled = true;
        rdbAllCompany.Enabled = true;

        txtsuggestion.ReadOnly = true;
        btnNew.Visible = true;
        btnsave.Visible = false;
        btnCancelSuggestion.Visible = false;

    }
    protected void lnkClosePopup_Click(object sender, EventArgs e)
    {
        mpesuggestions.Hide();
    }
    /// <summary>
    /// Clears one answer textbox, using the CommandArgument as a 1-based grid position: an argument
    /// of 4 clears grid row 3. This relies on question IDs following grid order with no gaps.
    /// </summary>
    protected void imgDeletetext_Click(object sender, ImageClickEventArgs e)
    {
        int HeadingsId = Convert.ToInt16(((ImageButton)sender).CommandArgument.ToString());
        TextBox txtSuggestions = (TextBox)grdeGalvevia1.Rows[HeadingsId - 1].FindControl("txtSuggestions");
        txtSuggestions.Text = "";
    }

    /// <summary>
    /// Loads one suggestion into the popup editor for editing; the suggestion ID goes into
    /// hfdSuggestionId, which is what makes btnsave_Click update rather than insert.
    /// </summary>
    protected void imgSelectSuggestion_click(object sender, ImageClickEventArgs e)
    {
        btnsave.Text = "Update";
        Int32 SuggestionsId = Convert.ToInt32(((ImageButton)sender).CommandArgument.ToString());
        Int16 IsNotDefault = Convert.ToInt16(((ImageButton)sender).Attributes["IsForAll"]);
        dt = obj.GetDataTable("SELECT * FROM tblCAROSuggestionmaster where suggestionnId=" + SuggestionsId + " ");
        txtsuggestion.Text = dt.Rows[0]["Answers"].ToString();

        hfdSuggestionId.Value = Convert.ToString(SuggestionsId);
        bool isdefalt = Convert.ToBoolean(Convert.ToInt16(dt.Rows[0]["IsDefault"].ToString()));
        bool isforall = Convert.ToBoolean(Convert.ToInt16(dt.Rows[0]["IsForAll"].ToString()));

        // The scope radios mirror the stored IsForAll flag and are then disabled, so the user sees
        // the scope but cannot change it here.
        if (isforall)
        {
            rdbSelectedCompany.Checked = false;
            rdbAllCompany.Checked = true;
        }
        else
        {
            rdbAllCompany.Checked = false;
            rdbSelectedCompany.Checked = true;
        }




        rdbSelectedCompany.Enabled = false;
        rdbAllCompany.Enabled = false;



        // Edit mode: the text becomes editable, Save shows with the Update caption, and New is
        // hidden.
        txtsuggestion.ReadOnly = false;
        btnNew.Visible = false;
        btnsave.Visible = true;
        btnsave.Text = "Update";

        btnCancelSuggestion.Visible = true;
        txtsuggestion.Focus();
    }
    /// <summary>
    /// Switches the popup to add mode; clearing hfdSuggestionId makes btnsave_Click insert a new
    /// suggestion, and the Save caption chooses the "saved" message.
    /// </summary>
    protected void btnNew_Click(object sender, EventArgs e)
    {
        btnNew.Visible = false;
        btnCancelSuggestion.Visible = true;
        txtsuggestion.Text = "";
        txtsuggestion.ReadOnly = false;
        btnsave.Visible = true;

        rdbAllCompany.Enabled = true;
        rdbSelectedCompany.Enabled = true;

        rdbAllCompany.Checked = false;
        rdbSelectedCompany.Checked = true;

        hfdSuggestionId.Value = "";
        btnsave.Text = "Save";
    }
    /// <summary>
    /// Returns the popup to view mode without touching the database.
    /// </summary>
    protected void btnCancelSuggestion_Click(object sender, EventArgs e)
    {
        btnNew.Visible = true;
        btnsave.Text = "Save";
        btnsave.Visible = false;
        btnCancelSuggestion.Visible = false;
        txtsuggestion.Text = "";
        txtsuggestion.ReadOnly = true;
    }
    /// <summary>
    /// Inserts or updates a suggestion for the current question, reloads the suggestion grid and
    /// always leaves the popup in view mode.
    /// </summary>
    protected void btnsave_Click(object sender, EventArgs e)
    {
        String sSQL = "";
        Int32 nHeadingsId = 0;
        String txtsuggestionval = txtsuggestion.Text;

        // The question ID is read from the HeadingsId attribute of the first suggestion row only;
        // the loop breaks after one row.
        foreach (GridViewRow row in GrdCaroSuggestions.Rows)
        {
            ImageButton imgCopyData = (ImageButton)row.FindControl("imgCopyData");
            nHeadingsId = Convert.ToInt16(imgCopyData.Attributes["HeadingsId"]);
            break;
        }
        // With no suggestion rows the ID falls back to the hidden field set by
        // imgSelectQuestion_Click.
        if (GrdCaroSuggestions.Rows.Count == 0)
        {
            nHeadingsId = Convert.ToInt32(hfdQuestionIdFornull.Value);
        }
        // Needs non-empty text (not trimmed, so spaces alone pass) and a non-zero question ID; the
        // two else branches report which of these was missing.
        if (txtsuggestionval != "" && nHeadingsId != 0)
        {
            // A filled hfdSuggestionId means edit mode from imgSelectSuggestion_click.
            if (hfdSuggestionId.Value != "")
            {
                if (rdbSelectedCompany.Checked)
                {
                    // The update touches only a default suggestion or one owned by the current
                    // company, and sets IsForAll from the radio: 0 for the selected company, 1 for
                    // all.
                    sSQL = "Update tblCAROSuggestionMaster SET Answers='" + checkstring(txtsuggestionval) + "',  IsForAll=0 WHERE SuggestionnID='" + checkstring(hfdSuggestionId.Value) + "' AND (IsDefault=1 OR uCompId='" + checkstring(uCompID) + "') ";
                }
                else
                {
                    sSQL = "Update tblCAROSuggestionMaster SET Answers='" + checkstring(txtsuggestionval) + "' ,  IsForAll=1 WHERE SuggestionnID='" + checkstring(hfdSuggestionId.Value) + "' AND (IsDefault=1 OR uCompId='" + checkstring(uCompID) + "') ";
                }

            }
            else
            {
                if (rdbSelectedCompany.Checked)
                {
                    // New suggestions are never default; IsForAll is 0 when limited to this client
                    // and 1 when shared across the company's clients.
                    sSQL = "INSERT [dbo].[tblCAROSuggestionMaster] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [QuestionId], [Answers], [IsDefault], [IsForAll]) " +
                                       "VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "', " + nHeadingsId + ", '" + checkstring(txtsuggestionval) + "', N'0', N'0')";
                }
                else
                {
                    sSQL = "INSERT [dbo].[tblCAROSuggestionMaster] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [QuestionId], [Answers], [IsDefault], [IsForAll]) " +
                                    "VALUES ( '" + uCompID + "',  " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "', " + nHeadingsId + ", '" + checkstring(txtsuggestionval) + "', N'0', N'1')";

                }

            }
            txtsuggestion.Text = "";
            hst = new Hashtable();
            hst.Clear();
            hst.Add("Query", sSQL);
            obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
            // Reloads the suggestion list for the same question so the change shows at once.
            dt = BindSuggestionGrid(nHeadingsId);
            GrdCaroSuggestions.DataSource = dt;
            GrdCaroSuggestions.DataBind();

            // The caption set by btnNew_Click or imgSelectSuggestion_click picks the message text.
            if (btnsave.Text == "Save")
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record Updated successfully');", true);
            }
        }
        else if (txtsuggestionval == "")
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Can not save blank Answer !');", true);
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please select a Question first!');", true);
        }

        // Runs on every path, including the error ones, so the popup always ends in view mode.
        btnNew.Visible = true;
        btnsave.Text = "Save";
        btnsave.Visible = false;
        txtsuggestion.Text = "";
        txtsuggestion.ReadOnly = true;
        btnCancelSuggestion.Visible = false;
    }
    /// <summary>
    /// Copies a suggestion's text into the answer textbox at grid row HeadingsId - 1 (question 5
    /// fills row index 4) and closes the popup; the same position rule as imgDeletetext_Click
    /// applies.
    /// </summary>
    protected void imgCopyData_click(object sender, ImageClickEventArgs e)
    {
        int HeadingsId = Convert.ToInt16(((ImageButton)sender).Attributes["HeadingsId"]);
        Int32 SuggestionsId = Convert.ToInt32(((ImageButton)sender).CommandArgument.ToString());
        Int16 IsNotDefault = Convert.ToInt16(((ImageButton)sender).Attributes["IsForAll"]);

        dt = obj.GetDataTable("SELECT * FROM tblCAROSuggestionmaster where suggestionnId=" + SuggestionsId + " ");

        TextBox txtSuggestions = (TextBox)grdeGalvevia1.Rows[HeadingsId - 1].FindControl("txtSuggestions");
        txtSuggestions.Text = dt.Rows[0]["Answers"].ToString();
        txtSuggestions.Focus();
        mpesuggestions.Hide();
    }

    /// <summary>
    /// Doubles each single quote so the text can sit inside a quoted SQL literal: O'Neil becomes
    /// O''Neil. No other characters are changed.
    /// </summary>
    private String checkstring(String p)
    {
        p = p.Replace("'", "''");
        return p;
    }

    /// <summary>
    /// Deletes a suggestion matched by both its ID and its question ID, then reloads that
    /// question's list and resets the popup to view mode.
    /// </summary>
    protected void imgDeleteSuggestions_click(object sender, ImageClickEventArgs e)
    {
        int HeadingsId = Convert.ToInt16(((ImageButton)sender).Attributes["HeadingsId"]);
        Int16 IsNotDefault = Convert.ToInt16(((ImageButton)sender).Attributes["IsForAll"]);
        Int32 SuggestionsId = Convert.ToInt32(((ImageButton)sender).CommandArgument.ToString());
        obj.ExecuteNonQuery("DELETE FROM tblCAROSuggestionMaster where suggestionnId=" + SuggestionsId + " AND QuestionId= " + HeadingsId + " ");

        dt = BindSuggestionGrid(HeadingsId);
        GrdCaroSuggestions.DataSource = dt;
        GrdCaroSuggestions.DataBind();
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record Delete successfully');", true);

        txtsuggestion.Text = "";
        txtsuggestion.ReadOnly = true;
        btnNew.Visible = true;
        btnsave.Visible = false;
        btnCancelSuggestion.Visible = false;
    }

    /// <summary>
    /// Returns a question's suggestions in three groups: every default row, rows for this exact
    /// company, client, year and consolidation flag with IsForAll=0, and company-wide rows
    /// (IsForAll=1) for this company, year and flag from any client. The Display column is 0 for
    /// default rows and 1 for the rest; rows are sorted by suggestion ID.
    /// </summary>
    private DataTable BindSuggestionGrid(Int32 Headingnid)
    {
        DataTable dt = new DataTable();
        dt = obj.GetDataTable("SELECT CASE WHEN IsDefault ='1' THEN CONVERT(BIT,0) ELSE CONVERT(BIT,1) END AS Display,* from tblCAROSuggestionMaster where (IsDefault=1 AND QuestionId=" + Headingnid + ") OR (uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND QuestionId=" + Headingnid + " AND IsForAll=0) OR (uCompId='" + uCompID + "' AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND QuestionId=" + Headingnid + " AND IsForAll=1) order by suggestionnid");
        return dt;
    }
    #region Annexure 7(a) 7(b)

    /// <summary>
    /// Opens the annexure popup named by the link text: "Annexure 7(a)" opens the 7(a) editor, and
    /// any other non-empty text opens 7(b).
    /// </summary>
    protected void lnkAnnexure_Click(object sender, EventArgs e)
    {
        string sAnnexure = ((LinkButton)sender).Text;
        if (sAnnexure != "")
        {
            if (sAnnexure == "Annexure 7(a)")
            {
                dts = new DataTable();
                mpdaddSlab.Show();

                DataTable dtb = new DataTable();
                // SRNo starts as the record ID and is renumbered below, because the delete
                // handlers find rows by SRNo.
                dtb = obj.GetDataTable("SELECT recordid as SRNo,* from [tblCAROAnnexure7a]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
                // With no saved rows the editor starts with one blank row so there is something to
                // type into.
                if (dtb.Rows.Count == 0)
                {
                    dts = create();
                    dts.Rows.Add(AddBlankRecord(dts));
                }
                else
                {
                    // Renumbers saved rows 1, 2, 3 … in the order returned; AcceptChanges only
                    // commits these in-memory edits.
                    int ncount = 1;
                    foreach (DataRow dr in dtb.Rows)
                    {
                        dr["SRNo"] = ncount;
                        dtb.AcceptChanges();
                        ncount++;
                    }
                    dts = dtb;
                }
                BindGrid(dts);
            }
            else
            {
                dts = new DataTable();
                mpslabtwo.Show();
                DataTable dt = new DataTable();
                dt = obj.GetDataTable("SELECT recordid as SRNo,* from [tblCAROAnnexure7b]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
                if (dt.Rows.Count == 0)
                {
                    dts = createtwo();
                    dts.Rows.Add(AddBlankRecordtwo(dts));
                }
                else
                {
                    int ncount = 1;
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["SRNo"] = ncount;
                        dt.AcceptChanges();
                        ncount++;
                    }
                    dts = dt;
                }
                BindGridtwo(dts);
            }
        }
    }
    /// <summary>
    /// Reloads the 7(a) grid from the database, dropping unsaved edits; btnsave7a_Click also calls
    /// it after a save.
    /// </summary>
    protected void btnReset7a_Click(object sender, EventArgs e)
    {
        dts = new DataTable();
        mpdaddSlab.Show();

        DataTable dtb = new DataTable();
        dtb = obj.GetDataTable("SELECT recordid as SRNo,* from [tblCAROAnnexure7a]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dtb.Rows.Count == 0)
        {
            dts = create();
            dts.Rows.Add(AddBlankRecord(dts));
        }
        else
        {
            int ncount = 1;
            foreach (DataRow dr in dtb.Rows)
            {
                dr["SRNo"] = ncount;
                dtb.AcceptChanges();
                ncount++;
            }
            dts = dtb;
        }
        BindGrid(dts);
    }
    /// <summary>
    /// Reloads the 7(b) grid from the database the same way, dropping unsaved edits.
    /// </summary>
    protected void btnReset7b_Click(object sender, EventArgs e)
    {
        dts = new DataTable();
        mpslabtwo.Show();
        DataTable dtb = new DataTable();
        dtb = obj.GetDataTable("SELECT recordid as SRNo,* from [tblCAROAnnexure7b]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dtb.Rows.Count == 0)
        {
            dts = createtwo();
            dts.Rows.Add(AddBlankRecordtwo(dts));
        }
        else
        {
            int ncount = 1;
            foreach (DataRow dr in dtb.Rows)
            {
                dr["SRNo"] = ncount;
                dtb.AcceptChanges();
                ncount++;
            }
            dts = dtb;
        }
        BindGridtwo(dts);

    }
    /// <summary>
    /// Writes each non-empty 7(a) grid row: rows without a record ID are inserted, the rest updated
    /// in place within the current scope.
    /// </summary>
    protected void btnsave7a_Click(object sender, EventArgs e)
    {
        bool bSaved = false;
        foreach (GridViewRow rowitem in GrdSourceCompanies.Rows)
        {

            string recordID = ((HiddenField)rowitem.FindControl("hfdAnnexure7a")).Value;
            string strRelated = ((TextBox)rowitem.FindControl("txtRelatedTo7a")).Text;
            string strAuthority = ((TextBox)rowitem.FindControl("txtAuthority7a")).Text;
            string strfinyear = ((DropDownList)rowitem.FindControl("ddlFinYear7a")).SelectedItem.Text;
            string strAmount = ((TextBox)rowitem.FindControl("txtAmount7a")).Text;
            string strRemarks = ((TextBox)rowitem.FindControl("txtRemarks7a")).Text;
            // A row is skipped only when all four text boxes are blank and the year still reads
            // "Select One", which is how the blank row from AddBlankRecord looks.
            if (!((strRelated.Trim() == "") && (strAuthority.Trim() == "") && (strfinyear == "Select One") && (strAmount.Trim() == "") && (strRemarks.Trim() == "")))
            {
                string sQuery;
                if (recordID == "")
                {
                    // Empty text fields are stored as NULL; other values are quoted with single
                    // quotes doubled.
                    sQuery = "INSERT [dbo].[tblCAROAnnexure7a] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [RelatedTo], [Authority], [Finyear], [Amount],[Remarks]) " +
                                      "VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "', " + (strRelated == "" ? "NULL" : "'" + checkstring(strRelated) + "'") + ", " + (strAuthority == "" ? "NULL" : "'" + checkstring(strAuthority) + "'") + ", " + (strfinyear == "" ? "NULL" : "'" + checkstring(strfinyear) + "'") + "," + (strAmount == "" ? "NULL" : "'" + checkstring(strAmount) + "'") + "," + (strRemarks == "" ? "NULL" : "'" + checkstring(strRemarks) + "'") + ")";
                }
                else
                {
                    // The update is limited to the row's record ID inside the current company,
                    // client, year and consolidation scope.
                    sQuery = "UPDATE [tblCAROAnnexure7a] SET [RelatedTo]=" + (strRelated == "" ? "NULL" : "'" + checkstring(strRelated) + "'") + ", [Authority]=" + (strAuthority == "" ? "NULL" : "'" + checkstring(strAuthority) + "'") + ", [Finyear]=" + (strfinyear == "" ? "NULL" : "'" + checkstring(strfinyear) + "'") + ", [Amount]=" + (strAmount == "" ? "NULL" : "'" + checkstring(strAmount) + "'") + ",[Remarks]=" + (strRemarks == "" ? "NULL" : "'" + checkstring(strRemarks) + "'") + " WHERE recordID='" + checkstring(recordID) + "' AND ucompid='" + checkstring(uCompID) + "' AND nclientid='" + checkstring(nClientId) + "' AND sfinyear='" + checkstring(sFinYear) + "' AND nisconsolidate='" + checkstring(nIsconsolidate) + "' ";

                }
                hst = new Hashtable();
                hst.Clear();
                hst.Add("Query", sQuery);
                obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                bSaved = true;
            }
        }
        // The grid is reloaded only after at least one write, so newly inserted rows pick up their
        // record IDs.
        if (bSaved)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
            btnReset7a_Click(sender, e);
        }

    }
    /// <summary>
    /// Same save logic as btnsave7a_Click for 7(b), writing AuthorityWhereCasePending and
    /// DisputedAmount instead of Authority and Amount.
    /// </summary>
    protected void btnsave7b_Click(object sender, EventArgs e)
    {
        bool bSaved = false;
        foreach (GridViewRow rowitem in GridView1.Rows)
        {
            string recordID = ((HiddenField)rowitem.FindControl("hfdAnnexure7b")).Value;
            string strRelated = ((TextBox)rowitem.FindControl("txtRelatedTo7b")).Text;
            string strAuthority = ((TextBox)rowitem.FindControl("txtAuthority7b")).Text;
            string strfinyear = ((DropDownList)rowitem.FindControl("ddlFinYear7b")).SelectedItem.Text;
            string strAmount = ((TextBox)rowitem.FindControl("txtAmount7b")).Text;
            string strRemarks = ((TextBox)rowitem.FindControl("txtRemarks7b")).Text;
            if (!((strRelated.Trim() == "") && (strAuthority.Trim() == "") && (strfinyear == "Select One") && (strAmount.Trim() == "") && (strRemarks.Trim() == "")))
            {
                string sQuery;
                if (recordID == "")
                {
                    sQuery = "INSERT [dbo].[tblCAROAnnexure7b] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [RelatedTo], [AuthorityWhereCasePending], [Finyear], [DisputedAmount],[Remarks]) " +
                                      "VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "'," + (strRelated == "" ? "NULL" : "'" + checkstring(strRelated) + "'") + ", " + (strAuthority == "" ? "NULL" : "'" + checkstring(strAuthority) + "'") + ", " + (strfinyear == "" ? "NULL" : "'" + checkstring(strfinyear) + "'") + "," + (strAmount == "" ? "NULL" : "'" + checkstring(strAmount) + "'") + "," + (strRemarks == "" ? "NULL" : "'" + checkstring(strRemarks) + "'") + ")";
                }
                else
                {
                    sQuery = "UPDATE [tblCAROAnnexure7b] SET [RelatedTo]=" + (strRelated == "" ? "NULL" : "'" + checkstring(strRelated) + "'") + ", [AuthorityWhereCasePending]=" + (strAuthority == "" ? "NULL" : "'" + checkstring(strAuthority) + "'") + ", [Finyear]=" + (strfinyear == "" ? "NULL" : "'" + checkstring(strfinyear) + "'") + ", [DisputedAmount]=" + (strAmount == "" ? "NULL" : "'" + checkstring(strAmount) + "'") + ",[Remarks]=" + (strRemarks == "" ? "NULL" : "'" + checkstring(strRemarks) + "'") + " WHERE recordID='" + checkstring(recordID) + "' AND ucompid='" + checkstring(uCompID) + "' AND nclientid='" + checkstring(nClientId) + "' AND sfinyear='" + checkstring(sFinYear) + "' AND nisconsolidate='" + checkstring(nIsconsolidate) + "' ";

                }
                hst = new Hashtable();
                hst.Clear();
                hst.Add("Query", sQuery);
                obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                bSaved = true;
            }
        }
        if (bSaved)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
            btnReset7b_Click(sender, e);
        }

    }

    protected void lnkCloseannexure7a_Click(object sender, EventArgs e)
    {
        mpdaddSlab.Hide();
    }
    protected void lnkCloseannexure7b_Click(object sender, EventArgs e)
    {
        mpslabtwo.Hide();
    }
    /// <summary>
    /// Rebuilds dts from the posted 7(a) grid, since the controls are the only copy of unsaved
    /// edits, keeping each RecordId so later saves still update. It then appends one blank row and
    /// shows the popup again after the postback.
    /// </summary>
    protected void btnAddRow7a_Click(object sender, EventArgs e)
    {
        this.dts = create();
        for (int count = 0; count < GrdSourceCompanies.Rows.Count; count++)
        {
            this.dr = this.dts.NewRow();

            // Rows are renumbered 1..n from grid position, and the blank row added next gets n+1.
            this.dr["SRNo"] = count + 1;
            this.dr["RecordId"] = ((HiddenField)GrdSourceCompanies.Rows[count].FindControl("hfdAnnexure7a")).Value;
            this.dr["RelatedTO"] = ((TextBox)GrdSourceCompanies.Rows[count].FindControl("txtRelatedTo7a")).Text;
            this.dr["Authority"] = ((TextBox)GrdSourceCompanies.Rows[count].FindControl("txtAuthority7a")).Text;
            this.dr["FinYear"] = ((DropDownList)GrdSourceCompanies.Rows[count].FindControl("ddlFinYear7a")).SelectedItem.Text;
            this.dr["Amount"] = ((TextBox)GrdSourceCompanies.Rows[count].FindControl("txtAmount7a")).Text;
            this.dr["Remarks"] = ((TextBox)GrdSourceCompanies.Rows[count].FindControl("txtRemarks7a")).Text;

            this.dts.Rows.Add(this.dr);
        }
        this.dts.Rows.Add(AddBlankRecord(this.dts));
        BindGrid(dts);
        mpdaddSlab.Show();
    }
    /// <summary>
    /// 7(b) version of btnAddRow7a_Click, copying the 7(b) controls into the 7(b) schema.
    /// </summary>
    protected void btnAddRow7b_Click(object sender, EventArgs e)
    {
        this.dts = createtwo();
        for (int count = 0; count < GridView1.Rows.Count; count++)
        {
            this.dr = this.dts.NewRow();

            this.dr["SRNo"] = count + 1;
            this.dr["RecordId"] = ((HiddenField)GridView1.Rows[count].FindControl("hfdAnnexure7b")).Value;
            this.dr["RelatedTo"] = ((TextBox)GridView1.Rows[count].FindControl("txtRelatedTo7b")).Text;
            this.dr["AuthorityWhereCasePending"] = ((TextBox)GridView1.Rows[count].FindControl("txtAuthority7b")).Text;
            this.dr["FinYear"] = ((DropDownList)GridView1.Rows[count].FindControl("ddlFinYear7b")).SelectedItem.Text;
            this.dr["DisputedAmount"] = ((TextBox)GridView1.Rows[count].FindControl("txtAmount7b")).Text;
            this.dr["Remarks"] = ((TextBox)GridView1.Rows[count].FindControl("txtRemarks7b")).Text;

            this.dts.Rows.Add(this.dr);
        }
        this.dts.Rows.Add(AddBlankRecordtwo(this.dts));
        BindGridtwo(dts);
        mpslabtwo.Show();
    }
    /// <summary>
    /// Turns each data row's image into a confirmed delete button; imgAction_Click matches its
    /// CommandArgument against SRNo.
    /// </summary>
    protected void GrdSourceCompanies_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if ((e.Row.RowType == DataControlRowType.DataRow && dts != null) && (dts.Rows.Count > 0))
        {
            ((ImageButton)e.Row.FindControl("imgAction")).ToolTip = "Delete Record";
            ((ImageButton)e.Row.FindControl("imgAction")).ImageUrl = ("../Images/delete.png");
            ((ImageButton)e.Row.FindControl("imgAction")).CommandName = "deletetemp";
            ((ImageButton)e.Row.FindControl("imgAction")).OnClientClick = "return confirm('Are you sure you want to Delete?');";
        }
    }
    /// <summary>
    /// Rebuilds the 7(a) grid into dts, removes the row whose SRNo matches the clicked button, and
    /// deletes it from the database at once if it was already saved.
    /// </summary>
    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {
        dts = create();
        if (((ImageButton)sender).CommandName.ToString().ToLower() == "deletetemp")
        {
            string selvalue = ((ImageButton)sender).CommandArgument.ToString();
            for (int j = 0; j < GrdSourceCompanies.Rows.Count; j++)
            {
                dr = dts.NewRow();
                dr["SRNo"] = j + 1;
                dr["RecordId"] = ((HiddenField)GrdSourceCompanies.Rows[j].FindControl("hfdAnnexure7a")).Value;
                dr["RelatedTO"] = ((TextBox)GrdSourceCompanies.Rows[j].FindControl("txtRelatedTo7a")).Text;
                dr["Authority"] = ((TextBox)GrdSourceCompanies.Rows[j].FindControl("txtAuthority7a")).Text;
                dr["FinYear"] = ((DropDownList)GrdSourceCompanies.Rows[j].FindControl("ddlFinYear7a")).SelectedItem.Text;
                dr["Amount"] = ((TextBox)GrdSourceCompanies.Rows[j].FindControl("txtAmount7a")).Text;
                dr["Remarks"] = ((TextBox)GrdSourceCompanies.Rows[j].FindControl("txtRemarks7a")).Text;
                dts.Rows.Add(dr);
            }
            // With rows 1, 2, 3 and argument "2", row 2 is removed and rows 1 and 3 are bound; the
            // next rebuild renumbers them 1 and 2.
            DataRow[] rows = dts.Select("SRNo='" + selvalue.ToString() + "'");
            if (rows.Length > 0)
            {
                string tempid = rows[0]["recordID"].ToString();
                // An empty record ID means the row was never saved, so it is removed only from
                // memory.
                if (tempid != "")
                    obj.ExecuteNonQuery("DELETE FROM [tblCAROAnnexure7a] WHERE recordID='" + checkstring(tempid) + "'");

                dts.Rows.Remove(rows[0]);
                dts.AcceptChanges();
            }
        }
        // If the last row was deleted, BindGrid adds a blank one before binding.
        BindGrid(dts);
        mpdaddSlab.Show();
    }
    /// <summary>
    /// In-memory schema for the 7(a) grid; the column names must match the rebuild code and the
    /// grid's bindings. Amount is kept as text.
    /// </summary>
    public DataTable create()
    {
        DataTable created = new DataTable();
        created.Columns.Add("SRNo", typeof(int));
        created.Columns.Add("RecordId", typeof(string));
        created.Columns.Add("RelatedTo", typeof(string));
        created.Columns.Add("Authority", typeof(string));
        created.Columns.Add("FinYear", typeof(string));
        created.Columns.Add("Amount", typeof(string));
        created.Columns.Add("Remarks", typeof(string));
        return created;
    }
    /// <summary>
    /// Binds the 7(a) grid; when the table is empty a blank row goes into the dts field, which is
    /// the same table because every caller passes dts.
    /// </summary>
    private void BindGrid(DataTable dt)
    {
        if (dt.Rows.Count == 0)
            dts.Rows.Add(AddBlankRecord(dt));
        GrdSourceCompanies.DataSource = dt;
        GrdSourceCompanies.DataBind();
    }
    /// <summary>
    /// Returns a blank 7(a) row without adding it: SRNo is the current count plus one (4 when three
    /// rows exist), and FinYear is "Select One", the value the save skip test looks for.
    /// </summary>
    public DataRow AddBlankRecord(DataTable dts)
    {
        DataRow dr = dts.NewRow();
        dr["SRNo"] = dts.Rows.Count + 1;
        dr["RecordId"] = "";
        dr["RelatedTo"] = "";
        dr["Authority"] = "";
        dr["FinYear"] = "Select One";
        dr["Amount"] = null;
        dr["Remarks"] = "";
        return dr;
    }
    /// <summary>
    /// 7(b) version of GrdSourceCompanies_RowDataBound, applied to imgActiontwo.
    /// </summary>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if ((e.Row.RowType == DataControlRowType.DataRow && dts != null) && (dts.Rows.Count > 0))
        {
            ((ImageButton)e.Row.FindControl("imgActiontwo")).ToolTip = "Delete Record";
            ((ImageButton)e.Row.FindControl("imgActiontwo")).ImageUrl = ("../Images/delete.png");
            ((ImageButton)e.Row.FindControl("imgActiontwo")).CommandName = "deletetemp";
            ((ImageButton)e.Row.FindControl("imgActiontwo")).OnClientClick = "return confirm('Are you sure you want to Delete?');";
        }
    }
    /// <summary>
    /// 7(b) version of imgAction_Click; it adds the blank row itself when the table ends up empty.
    /// </summary>
    protected void imgActiontwo_Click(object sender, ImageClickEventArgs e)
    {
        dts = createtwo();
        if (((ImageButton)sender).CommandName.ToString().ToLower() == "deletetemp")
        {
            string selvalue = ((ImageButton)sender).CommandArgument.ToString();
            for (int j = 0; j < GridView1.Rows.Count; j++)
            {
                dr = dts.NewRow();
                dr["SRNo"] = j + 1;
                dr["RecordId"] = ((HiddenField)GridView1.Rows[j].FindControl("hfdAnnexure7b")).Value;
                dr["RelatedTo"] = ((TextBox)GridView1.Rows[j].FindControl("txtRelatedTo7b")).Text;
                dr["AuthorityWhereCasePending"] = ((TextBox)GridView1.Rows[j].FindControl("txtAuthority7b")).Text;
                dr["FinYear"] = ((DropDownList)GridView1.Rows[j].FindControl("ddlFinYear7b")).SelectedItem.Text;
                dr["DisputedAmount"] = ((TextBox)GridView1.Rows[j].FindControl("txtAmount7b")).Text;
                dr["Remarks"] = ((TextBox)GridView1.Rows[j].FindControl("txtRemarks7b")).Text;
                dts.Rows.Add(dr);
            }
            DataRow[] rows = dts.Select("SRNo='" + selvalue.ToString() + "'");
            if (rows.Length > 0)
            {
                string tempid = rows[0]["recordID"].ToString();
                if (tempid != "")
                    obj.ExecuteNonQuery("DELETE FROM [tblCAROAnnexure7b] WHERE recordID='" + checkstring(tempid) + "'");
                dts.Rows.Remove(rows[0]);
                dts.AcceptChanges();
            }
        }
        if (dts.Rows.Count == 0)
            dts.Rows.Add(AddBlankRecordtwo(dts));

        BindGridtwo(dts);
        mpslabtwo.Show();
    }
    /// <summary>
    /// In-memory schema for the 7(b) grid, differing from create only in AuthorityWhereCasePending
    /// and DisputedAmount.
    /// </summary>
    public DataTable createtwo()
    {
        DataTable createdtwo = new DataTable();
        createdtwo.Columns.Add("SRNo", typeof(int));
        createdtwo.Columns.Add("RecordId", typeof(string));
        createdtwo.Columns.Add("RelatedTo", typeof(string));
        createdtwo.Columns.Add("AuthorityWhereCasePending", typeof(string));
        createdtwo.Columns.Add("FinYear", typeof(string));
        createdtwo.Columns.Add("DisputedAmount", typeof(string));
        createdtwo.Columns.Add("Remarks", typeof(string));
        return createdtwo;
    }
    /// <summary>
    /// Binds the 7(b) grid, GridView1, to the given table.
    /// </summary>
    private void BindGridtwo(DataTable dtt)
    {
        if (dtt.Rows.Count == 0)
            dts.Rows.Add(AddBlankRecord(dtt));
        GridView1.DataSource = dtt;
        GridView1.DataBind();
    }
    /// <summary>
    /// Returns a blank 7(b) row without adding it, numbered one past the current row count, with
    /// FinYear set to the "Select One" placeholder.
    /// </summary>
    public DataRow AddBlankRecordtwo(DataTable dts)
    {
        DataRow dr = dts.NewRow();
        dr["SRNo"] = dts.Rows.Count + 1;
        dr["RecordId"] = "";
        dr["RelatedTo"] = "";
        dr["AuthorityWhereCasePending"] = "";
        dr["FinYear"] = "Select One";
        dr["DisputedAmount"] = null;
        dr["Remarks"] = "";
        return dr;
    }
    #endregion
}
