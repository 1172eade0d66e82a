/*
 * Runs one web page where a user answers a fixed, ordered list of questions for the company,
 * client and financial year held in session, and edits six annexure tables in pop-up grids. The
 * main grid is filled from tblCAROQuestionMasterNew and, once a report row exists, from the
 * AnswerN columns of that single row in tblCAROAnswersReportNew. Saving writes all answers back
 * into that row by position. A second pop-up lists reusable suggestion texts for one question,
 * lets the user add, edit or delete them, and copies one into an answer box. Each write builds a
 * SQL string from the session scope and escaped user text and sends it to spRunQuery or
 * ExecuteNonQuery; because a new page object serves every request, grid handlers rebuild their
 * DataTables from the posted grid or the database before rebinding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
public partial class Forms_frmCAROreport1415 : System.Web.UI.Page
{
    /// <summary>
    /// Working table shared by the Annexure 7(a) and 7(b) grids; whichever handler ran last in this
    /// request sets it, and it is null at the start of every request until then, which is why the
    /// RowDataBound handlers test it before touching the row.
    /// </summary>
    DataTable dts;
    /// <summary>
    /// Working tables for Annexures 1(c), 4, 8 and 10, one per grid, each assigned by that
    /// annexure's load, reset, add-row or delete handler before its grid is bound.
    /// </summary>
    DataTable dts1c;
    DataTable dts4;
    DataTable dts8;
    DataTable dts10;
    /// <summary>
    /// Scratch table reassigned by several handlers for question lists, report rows and suggestion
    /// rows; nothing in it lasts past the current request.
    /// </summary>
    DataTable dt = new DataTable();
    /// <summary>
    /// Row builder reused by the add-row and delete handlers while they copy the posted grid rows
    /// into a fresh table.
    /// </summary>
    DataRow dr;
    /// <summary>
    /// Database helper: reads and most writes go through GetDataTable, and suggestion and annexure
    /// deletes go through ExecuteNonQuery.
    /// </summary>
    clsDBOperation obj = new clsDBOperation();
    /// <summary>
    /// Parameter set for the spRunQuery call; it only ever holds one entry, the statement text
    /// under the key Query.
    /// </summary>
    System.Collections.Hashtable hst = new System.Collections.Hashtable();
    /// <summary>
    /// Scope values copied from session in Page_Load and pasted into every query on the page, so
    /// reads and writes stay within the current company, client, year and consolidation flag.
    /// </summary>
    string nClientId;
    /// <summary>
    /// nIsconsolidate is always set to "0" in Page_Load, so every query here works on the
    /// non-consolidated set; uInsertBy becomes the inserting user of a new report row.
    /// </summary>
    string nIsconsolidate; string uInsertBy = "";
    string uCompID, sFinYear;
    protected void Page_Load(object sender, EventArgs e)
    {
        // The checks run in a fixed order: no login sends the parent window to the default page
        // through a startup script, then a missing client goes to client selection, then a missing
        // year or consolidation flag goes to year selection. Each branch returns so no field below
        // is read from an absent session value.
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
        // Fixed at 0 whatever Session["IsConsolidated"] holds; that session value only has to
        // exist for the page to open.
        nIsconsolidate = "0";
        uCompID = Session["CompID"].ToString();
        sFinYear = Session["finyear"].ToString();
        uInsertBy = Session["UserID"].ToString();       
        // The question grid is bound only on the first GET; on postbacks it keeps its rows and the
        // typed answers through view state and posted values, which btnSavereport_Click reads
        // back.
        if (!(IsPostBack))
        {                       
            BindGridQuestions();
        }
    }
    /// <summary>
    /// Fills the main grid. With exactly one saved report row for the scope, the answers are merged
    /// into the question list and the save button reads Update; with none, or with more than one,
    /// the plain question list is shown with empty answers and the button reads Save.
    /// btnSavereport_Click makes its own insert-or-update choice, so the button text only tells the
    /// user what will happen.
    /// </summary>
    private void BindGridQuestions()
    {
        DataTable dt1 = new DataTable();
        dt1 = obj.GetDataTable("SELECT * from tblCAROAnswersReportNew  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dt1.Rows.Count == 1)
        {
            dt = gettableforreport(dt1);
            btnSavereport.Text = "Update";
        }
        else
        {
            // NULL AS Answers gives this table the same Answers column that gettableforreport
            // adds, so one grid template serves both the new and the saved case.
            dt = obj.GetDataTable("SELECT *,NULL AS Answers FROM tblCAROQuestionMasterNew order by QuestionID");
            btnSavereport.Text = "Save";
        }
        grdeGalvevia1.DataSource = dt;
        grdeGalvevia1.DataBind();
    }

    /// <summary>
    /// Pairs questions with answers by position: the question at index i in QuestionID order takes
    /// column Answer(i + 1) of the single saved row, so the third question reads Answer3. The
    /// answer table therefore needs an AnswerN column for every question, and the question order
    /// must be the same when saving and loading, or answers land on the wrong question.
    /// </summary>
    private DataTable gettableforreport(DataTable dtrecord)
    {
        DataTable dtreport = new DataTable();
        dtreport = obj.GetDataTable("SELECT * FROM tblCAROQuestionMasterNew order by QuestionID");
        // Answers is added here because the question table has none; each value is copied as a
        // string, and a NULL answer becomes an empty string through DBNull.ToString.
        dtreport.Columns.Add("Answers", typeof(string));
        for (int i = 0; i < dtreport.Rows.Count; i++)
        {
            dtreport.Rows[i]["Answers"] = dtrecord.Rows[0]["Answer" + (i + 1)].ToString();
        }
        return dtreport;
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {

        // Redirecting to the current URL with endResponse true starts a fresh GET, so IsPostBack
        // is false, the grid reloads from the database and any unsaved answers on screen are
        // dropped.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }

    protected void btnExit_Click(object sender, EventArgs e)
    {
        // Passing false lets the current request finish normally instead of ending the response at
        // once.
        Response.Redirect("Home.aspx", false);
    }
    /// <summary>
    /// Writes every answer box of the main grid into one row of tblCAROAnswersReportNew. Grid rows
    /// are counted 1, 2, 3 in display order and row n goes into column Answer n, the same numbering
    /// gettableforreport uses to read them back. An existing row for the scope makes this an UPDATE
    /// of its ReportId; otherwise it is an INSERT stamped with the session user and the server
    /// date.
    /// </summary>
    protected void btnSavereport_Click(object sender, EventArgs e)
    {
        int reportId = 0;
        int count = 0;
        string finalquery = "";
        string insertquery = "";
        dt = obj.GetDataTable("SELECT * FROM tblCAROAnswersReportNew WHERE uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " ");
        if (dt.Rows.Count > 0)
        {
            // A non-zero ReportId selects the update path below; if the scope matches several
            // rows, the first one returned is the one updated.
            reportId = Convert.ToInt32(dt.Rows[0]["ReportId"].ToString());
        }
        foreach (GridViewRow grd in grdeGalvevia1.Rows)
        {
            count = count + 1;
            HiddenField hfHeadingId = ((HiddenField)(grd.FindControl("hfHeadingId")));
            Int32 Headingid = Convert.ToInt32(hfHeadingId.Value);            
            TextBox txtSuggestions = ((TextBox)(grd.FindControl("txtSuggestions")));
            string sAnswer = txtSuggestions.Text.Trim();           
            // Example with three rows holding A, a blank and O'Neil: the update path builds
            // [Answer1] ='A',[Answer2] =NULL,[Answer3] ='O''Neil', while the insert path builds
            // the column list [Answer1],[Answer2],[Answer3] and the value list 'A',NULL,'O''Neil'.
            // Blank answers are stored as SQL NULL, not as empty strings.
            if (reportId != 0)
            {               
                finalquery = finalquery + "[Answer" + count +"] =" + (sAnswer.Trim() == "" ? "NULL" : "'" + checkstring(sAnswer) + "'") + ",";
            }
            else
            {                
                insertquery = insertquery + "[Answer" + count + "],";
                finalquery = finalquery + (sAnswer.Trim() == "" ? "NULL" : "'" + checkstring(sAnswer) + "'") + ",";
            }
        }
        // The loop leaves a trailing comma on each list; cutting the last character makes the list
        // fit inside the SET clause or the parentheses. insertquery stays empty on the update
        // path, hence the check.
        if (insertquery != "")
        {
            insertquery = insertquery.Substring(0, insertquery.Length - 1);
        }
        finalquery = finalquery.Substring(0, finalquery.Length - 1);

        if (reportId != 0)
        {           
            // The WHERE repeats the full scope together with the ReportId, so the statement only
            // touches the row found above.
            finalquery = "UPDATE [tblCAROAnswersReportNew] SET " + finalquery + " WHERE uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND ReportId =" + reportId + "";
        }
        else
        {                   
            // The insert date is sent as text in the dd/MMM/yyyy pattern from the server's local
            // clock, and the fixed columns come first, followed by the AnswerN list built in the
            // loop.
            finalquery = "INSERT INTO [tblCAROAnswersReportNew] ([uCompId],[nClientId],[sFinYear],[nIsConsolidate],[uInsertBy],[dInsertdate]," + insertquery + ")     VALUES('" + uCompID + "'," + nClientId + ",'" + sFinYear + "'," + nIsconsolidate + "," + uInsertBy + ",'" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "'," + finalquery + ")";
        }
        hst = new System.Collections.Hashtable();
        hst.Clear();
        // The finished statement is the only parameter passed to spRunQuery; the table
        // GetDataTable returns is not used.
        hst.Add("Query", finalquery);
        obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Report saved successfully');", true);
        // After a first save the row exists, so the button now reads Update to match what the next
        // click will do.
        btnSavereport.Text = "Update";
    }
    protected void btnReport_Click(object sender, EventArgs e)
    {
        // Navigates to frmReportCAROreport1415.aspx without saving; answers typed but not saved
        // are not carried over.
        Response.Redirect("frmReportCAROreport1415.aspx");
    }
    /// <summary>
    /// Opens the suggestion pop-up for the question whose image was clicked. CommandArgument
    /// carries the QuestionID, which is kept in hfdQuestionIdFornull for btnsave_Click when the
    /// list is empty, shown to the user as its QuestionShowNo, and used to load the list. The
    /// pop-up starts in browse mode: text read-only, New visible, Save and Cancel hidden, and the
    /// scope radios enabled with this-client-only chosen.
    /// </summary>
    protected void imgSelectQuestion_Click(object sender, ImageClickEventArgs e)
    {
        mpesuggestions.Show();
        lnkClose.Focus();
        // Convert.ToInt16 limits the id to 32767; a larger value throws OverflowException.
        int QuestionID = Convert.ToInt16(((ImageButton)(sender)).CommandArgument.ToString());
        hfdQuestionIdFornull.Value = Convert.ToString(QuestionID);
        DataTable dtqno = obj.GetDataTable("SELECT QuestionShowNo FROM tblCAROQuestionMasterNew where QuestionId='" + QuestionID + "' ");
        // The question must exist; an empty result makes Rows[0] throw before the list is bound.
        lblQuestionId.Text = dtqno.Rows[0][0].ToString();
        dt = BindSuggestionGrid(QuestionID);
        GrdCaroSuggestions.DataSource = dt;
        GrdCaroSuggestions.DataBind();
        txtsuggestion.Text = "";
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
        // Closes the pop-up; any suggestion text still being typed is not saved.
        mpesuggestions.Hide();
    }

    protected void imgDeletetext_Click(object sender, ImageClickEventArgs e)
    {
        // Clears one answer box on screen only. CommandArgument is the 1-based grid row number, so
        // argument 4 clears row index 3; the database keeps the old text until the report is
        // saved.
        int indexId = Convert.ToInt16(((ImageButton)(sender)).CommandArgument.ToString());
        TextBox txtext = ((TextBox)(grdeGalvevia1.Rows[indexId - 1].FindControl("txtSuggestions")));
        txtext.Text = "";
    }

    /// <summary>
    /// Switches the pop-up to edit mode for one suggestion: its text is loaded, its id goes to
    /// hfdSuggestionId so btnsave_Click updates rather than inserts, and the scope radios show its
    /// stored IsForAll value but are disabled so the choice is not changed while editing.
    /// </summary>
    protected void imgSelectSuggestion_click(object sender, ImageClickEventArgs e)
    {        
        btnsave.Text = "Update";        
        int SuggestionId = Convert.ToInt32(((ImageButton)(sender)).CommandArgument.ToString());
        int forAll = Convert.ToInt16(((ImageButton)(sender)).Attributes["IsForAll"]);
        // The row is re-read by id so the text shown is the stored one, not what the grid
        // displayed.
        dt = obj.GetDataTable("SELECT * FROM tblCAROSuggestionmasterNew where suggestionnId=" + SuggestionId + " ");
        txtsuggestion.Text = dt.Rows[0]["Answers"].ToString();
        hfdSuggestionId.Value = Convert.ToString(SuggestionId);
        // Both flags are stored as numbers; after Convert.ToInt16, zero reads as false and any
        // other value as true.
        Boolean isdefault = Convert.ToBoolean(Convert.ToInt16(dt.Rows[0]["IsDefault"].ToString()));
        Boolean isforall = Convert.ToBoolean(Convert.ToInt16(dt.Rows[0]["IsForAll"].ToString()));
        if (isforall == true)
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
        txtsuggestion.ReadOnly = false;        
        btnNew.Visible = false;
        btnsave.Visible = true;
        btnsave.Text = "Update";
        btnCancelSuggestion.Visible = true;
        txtsuggestion.Focus();
    }

    /// <summary>
    /// Prepares a new suggestion. Emptying hfdSuggestionId is what makes btnsave_Click insert
    /// instead of update, and the radios are enabled again with this-client-only preselected.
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
    /// Returns to browse mode without saving. hfdSuggestionId is left as it is; the next edit can
    /// only begin through btnNew_Click or imgSelectSuggestion_click, and both of them set it.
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
    /// Saves the pop-up text as a suggestion for the current question. The question id comes from
    /// the HeadingsId attribute of the first listed suggestion, since every listed row belongs to
    /// the one question BindSuggestionGrid loaded, or from hfdQuestionIdFornull when the list is
    /// empty. A filled hfdSuggestionId means update, otherwise insert; the radio choice sets
    /// IsForAll to 0 for this client only or to 1 for every client of the company. The list is then
    /// reloaded, and the pop-up returns to browse mode whatever the outcome.
    /// </summary>
    protected void btnsave_Click(object sender, EventArgs e)
    {
        string query = ""; 
        int headingIdValue = 0;
        string suggestion = txtsuggestion.Text.Trim();
        foreach (GridViewRow grd in GrdCaroSuggestions.Rows)
        {
            ImageButton img1 = (ImageButton)grd.FindControl("imgCopyData");
            headingIdValue = Convert.ToInt16(img1.Attributes["HeadingsId"]);
            // Only the first row is needed, so the loop stops after reading it.
            break;
        }
        if (GrdCaroSuggestions.Rows.Count == 0)
        {
            headingIdValue = Convert.ToInt32(hfdQuestionIdFornull.Value);
        }

        // Both a non-blank text and a question id are required; a zero id falls to the last branch
        // and its message below.
        if (suggestion != "" && headingIdValue != 0)
        {
            if (hfdSuggestionId.Value != "")
            {
                if (rdbSelectedCompany.Checked == true)
                {
                    // suggestionScope limits the update to the rows this list can show, so an id
                    // typed for another company's private suggestion matches nothing.
                    query = "Update tblCAROSuggestionMasterNew SET Answers='" + checkstring(suggestion) + "',  IsForAll=0 WHERE SuggestionnID='" + checkstring(hfdSuggestionId.Value) + "' " + suggestionScope();
                }
                else
                {
                    query = "Update tblCAROSuggestionMasterNew SET Answers='" + checkstring(suggestion) + "' ,  IsForAll=1 WHERE SuggestionnID='" + checkstring(hfdSuggestionId.Value) + "' " + suggestionScope();
                }
            }
            else
            {
                if (rdbSelectedCompany.Checked == true)
                {
                    // New rows always get IsDefault 0; this branch stores IsForAll 0 and the next
                    // one stores 1, so only the radio choice differs between them.
                    query = "INSERT [dbo].[tblCAROSuggestionMasterNew] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [QuestionId], [Answers], [IsDefault], [IsForAll]) VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "', " + headingIdValue + ", '" + checkstring(suggestion) + "', N'0', N'0')";
                }
                else
                {
                    query = "INSERT [dbo].[tblCAROSuggestionMasterNew] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [QuestionId], [Answers], [IsDefault], [IsForAll]) VALUES ( '" + uCompID + "',  " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "', " + headingIdValue + ", '" + checkstring(suggestion) + "', N'0', N'1')";
                }
            }

            txtsuggestion.Text = "";
            hst = new System.Collections.Hashtable();
            hst.Clear();
            hst.Add("Query", query);
            obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);

            // The list is reloaded for the same question so the new or changed text appears at
            // once.
            dt = BindSuggestionGrid(headingIdValue);
            GrdCaroSuggestions.DataSource = dt;
            GrdCaroSuggestions.DataBind();
            // The button text still holds what imgSelectSuggestion_click or btnNew_Click set, so
            // it tells whether this click was an update or an insert.
            if (btnsave.Text == "Save")
            {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record Updated successfully');", true);
            }
        }
        else if (suggestion == "")
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Can not save blank Answer !');", true);
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please select a Question first!');", true);
        }
        // Runs after every outcome, including the two error messages, so the pop-up always returns
        // to browse mode and rejected text is cleared.
        btnNew.Visible = true;
        btnsave.Text = "Save";
        btnsave.Visible = false;
        txtsuggestion.Text = "";
        txtsuggestion.ReadOnly = true;
        btnCancelSuggestion.Visible = false;
    }

    /// <summary>
    /// Copies a suggestion into the main grid: the suggestion is re-read by its id from
    /// CommandArgument, and its text goes into the answer box of grid row HeadingsId - 1. This
    /// relies on question ids running 1, 2, 3 in grid order, so QuestionId 5 fills row index 4. The
    /// text is only on screen until the report is saved, and the pop-up closes.
    /// </summary>
    protected void imgCopyData_click(object sender, ImageClickEventArgs e)
    {
        int SuggestionId;
        int HeadingsId = Convert.ToInt16(((ImageButton)(sender)).Attributes["HeadingsId"]);
        SuggestionId = Convert.ToInt32(((ImageButton)(sender)).CommandArgument.ToString());
        Int16 forAll = Convert.ToInt16(((ImageButton)(sender)).Attributes["IsForAll"]);
        Int16 Myname = Convert.ToInt16(((ImageButton)(sender)).Attributes["myname"]);
        dt = obj.GetDataTable("SELECT * FROM tblCAROSuggestionmasterNew where suggestionnId=" + SuggestionId + " ");
        TextBox txtext = ((TextBox)(grdeGalvevia1.Rows[HeadingsId - 1].FindControl("txtSuggestions")));
        txtext.Text = dt.Rows[0]["Answers"].ToString();
        txtext.Focus();
        mpesuggestions.Hide();
    }

    private string checkstring(string p)
    {
        // Doubles each single quote so the text stays one SQL string literal: O'Neil becomes
        // O''Neil. Other characters pass through unchanged.
        p = p.Replace("'", "''");
        return p;
    }

    /// <summary>
    /// Suffix for annexure UPDATE and DELETE statements that ties a recordID to the current
    /// company, client, year and consolidation flag. It begins with AND, so it must follow a WHERE
    /// condition.
    /// </summary>
    private string annexureScope()
    {
        return " AND uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " ";
    }

    /// <summary>
    /// Suffix for suggestion UPDATE and DELETE statements matching the same three groups
    /// BindSuggestionGrid lists, without the question filter: default rows, this client's private
    /// rows (IsForAll 0), and this company's shared rows for the year (IsForAll 1) whatever the
    /// client. The outer parentheses keep the ORs from overriding the id condition placed before
    /// them.
    /// </summary>
    private string suggestionScope()
    {
        return " AND ((IsDefault=1) OR (uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND IsForAll=0) OR (uCompId='" + uCompID + "' AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND IsForAll=1)) ";
    }

    /// <summary>
    /// Deletes one suggestion matched by id, question and suggestionScope, then reloads the list
    /// for that question and returns the pop-up to browse mode. The alert does not depend on how
    /// many rows were removed.
    /// </summary>
    protected void imgDeleteSuggestions_click(object sender, ImageClickEventArgs e)
    {
        int SuggestionId;
        int HeadingsId = Convert.ToInt16(((ImageButton)(sender)).Attributes["HeadingsId"]);
        int forAll = Convert.ToInt16(((ImageButton)(sender)).Attributes["IsForAll"]);
        SuggestionId = Convert.ToInt32(((ImageButton)(sender)).CommandArgument.ToString());
        obj.ExecuteNonQuery("DELETE FROM tblCAROSuggestionMasterNew where suggestionnId=" + SuggestionId + " AND QuestionId= " + HeadingsId + " " + suggestionScope());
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
    /// Loads the suggestions offered for one question: default rows for everyone, this client's
    /// private rows, and this company's shared rows for the year, in suggestionnid order. Display
    /// is false for default rows and true for the rest, giving the grid a per-row flag to bind to.
    /// </summary>
    private DataTable BindSuggestionGrid(int Headingnid)
    {
        DataTable dt1 = new DataTable();
        dt1 = obj.GetDataTable("SELECT CASE WHEN IsDefault ='1' THEN CONVERT(BIT,0) ELSE CONVERT(BIT,1) END AS Display,* from tblCAROSuggestionMasterNew where (IsDefault=1 AND QuestionId=" + Headingnid + ") OR (uCompId='" + uCompID + "' AND nClientId=" + nClientId + " AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND QuestionId=" + Headingnid + " AND IsForAll=0) OR (uCompId='" + uCompID + "' AND sFinYear='" + sFinYear + "' AND nIsConsolidate = " + nIsconsolidate + " AND QuestionId=" + Headingnid + " AND IsForAll=1) order by suggestionnid");
        return dt1;
    }

    /// <summary>
    /// Opens the pop-up of the annexure whose link was clicked, chosen by exact link text; any
    /// other text does nothing. Each branch loads the saved rows for the current scope, or builds
    /// an empty table with one blank input row, stores the table in that annexure's field so its
    /// RowDataBound handler sees it, binds the grid and shows the pop-up. The btnResetN handlers
    /// repeat the same loading steps.
    /// </summary>
    protected void lnkAnnexure_Click(object sender, EventArgs e)
    {
        string linknm = ((LinkButton)(sender)).Text;
        if (linknm != "")
        {
            if (linknm == "Annexure 7(a)")
            {
                dts = new DataTable();
                mpdaddSlab.Show();
                DataTable dt = new DataTable();
                // recordid is selected twice, once as SRNo and once inside *, so each row keeps
                // its recordid for later updates and deletes while SRNo is replaced below by a
                // display number.
                dt = obj.GetDataTable("SELECT recordid as SRNo,* from [tblCAROAnnexure7aNew]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
                if (dt.Rows.Count == 0)
                {
                    dts = create();
                    dts.Rows.Add(AddBlankRecord(dts));
                }
                else
                {
                    // SRNo is renumbered 1, 2, 3 so it matches the i + 1 numbering the add-row and
                    // delete handlers rebuild with; records 14, 20 and 31 show as 1, 2 and 3.
                    // AcceptChanges only resets the row state; nothing is written back.
                    int counter = 1;
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["SRNo"] = counter;
                        dt.AcceptChanges();
                        counter++;
                    }
                    dts = dt;
                }
                BindGrid(dts);
            }
            else if (linknm == "Annexure 7(b)")
            {
                // Annexure 7(b) uses the same dts field as 7(a), so whichever of the two was
                // opened last owns it during this request.
                dts = new DataTable();
                mpslabtwo.Show();
                DataTable dt = new DataTable();
                dt = obj.GetDataTable("SELECT recordid as SRNo,* from [tblCAROAnnexure7bnew]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
                if (dt.Rows.Count == 0)
                {
                    dts = createtwo();
                    dts.Rows.Add(AddBlankRecordtwo(dts));
                }
                else
                {
                    int counter = 1;
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["SRNo"] = counter;
                        dt.AcceptChanges();
                        counter++;
                    }
                    dts = dt;
                }
                BindGridtwo(dts);
            }
            else if (linknm == "Annexure 1(c)")
            {
                // Annexure 1(c) follows the same load-or-blank steps with its own table, field and
                // pop-up.
                dts1c = new DataTable();
                ModalPopupExtender1c.Show();
                DataTable dt1c = new DataTable();
                dt1c = obj.GetDataTable("SELECT recordid as SRNo,* from [tblCAROAnnexure1cNew]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
                if (dt1c.Rows.Count == 0)
                {
                    dts1c = create1c();
                    dts1c.Rows.Add(AddBlankRecord1c(dts1c));
                }
                else
                {
                    int counter = 1;
                    foreach (DataRow dr in dt1c.Rows)
                    {
                        dr["SRNo"] = counter;
                        dt1c.AcceptChanges();
                        counter++;
                    }
                    dts1c = dt1c;
                }
                BindGrid1c(dts1c);
            }
            else if (linknm == "Annexure 4")
            {
                // Annexure 4 follows the same steps with tblcaroannexure4new and dts4.
                dts4 = new DataTable();
                ModalPopupExtender4.Show();
                DataTable dt4 = new DataTable();
                dt4 = obj.GetDataTable("SELECT recordid as SRNo,* from [tblcaroannexure4new]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
                if (dt4.Rows.Count == 0)
                {
                    dts4 = create4();
                    dts4.Rows.Add(AddBlankRecord4(dts4));
                }
                else
                {
                    int counter = 1;
                    foreach (DataRow dr in dt4.Rows)
                    {
                        dr["SRNo"] = counter;
                        dt4.AcceptChanges();
                        counter++;
                    }
                    dts4 = dt4;
                }
                BindGrid4(dts4);
            }
            else if (linknm == "Annexure 8")
            {
                // Annexure 8 follows the same steps with tblcaroannexure8new and dts8.
                dts8 = new DataTable();
                ModalPopupExtender8.Show();
                DataTable dt8 = new DataTable();
                dt8 = obj.GetDataTable("SELECT recordid as SRNo,* from [tblcaroannexure8new]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
                if (dt8.Rows.Count == 0)
                {
                    dts8 = create8();
                    dts8.Rows.Add(AddBlankRecord8(dts8));
                }
                else
                {
                    int counter = 1;
                    foreach (DataRow dr in dt8.Rows)
                    {
                        dr["SRNo"] = counter;
                        dt8.AcceptChanges();
                        counter++;
                    }
                    dts8 = dt8;
                }
                BindGrid8(dts8);
            }
            else if (linknm == "Annexure 10")
            {
                // Annexure 10 follows the same steps with tblcaroannexure10new and dts10.
                dts10 = new DataTable();
                ModalPopupExtender10.Show();
                DataTable dt10 = new DataTable();
                dt10 = obj.GetDataTable("SELECT recordid as SRNo,* from [tblcaroannexure10new]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
                if (dt10.Rows.Count == 0)
                {
                    dts10 = create10();
                    dts10.Rows.Add(AddBlankRecord10(dts10));
                }
                else
                {
                    int counter = 1;
                    foreach (DataRow dr in dt10.Rows)
                    {
                        dr["SRNo"] = counter;
                        dt10.AcceptChanges();
                        counter++;
                    }
                    dts10 = dt10;
                }
                BindGrid10(dts10);
            }
        }
    }

    /// <summary>
    /// Reloads Annexure 7(a) from the database, dropping unsaved grid edits. btnsave7a_Click also
    /// calls it after saving, so newly inserted rows get their recordid into the hidden fields and
    /// a second save updates them instead of inserting them again.
    /// </summary>
    protected void btnReset7a_Click(object sender, EventArgs e)
    {
        dts = new DataTable();
        mpdaddSlab.Show();
        DataTable dt = new DataTable();
        dt = obj.GetDataTable("SELECT recordid as SRNo,* from [tblCAROAnnexure7aNew]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dt.Rows.Count == 0)
        {
            dts = create();
            dts.Rows.Add(AddBlankRecord(dts));
        }
        else
        {
            int counter = 1;
            foreach (DataRow dr in dt.Rows)
            {
                dr["SRNo"] = counter;
                dt.AcceptChanges();
                counter++;
            }
            dts = dt;
        }
        BindGrid(dts);
    }

    /// <summary>
    /// Same reload for Annexure 7(b), called by btnsave7b_Click after a save for the same reason.
    /// </summary>
    protected void btnReset7b_Click(object sender, EventArgs e)
    {
        dts = new DataTable();
        mpslabtwo.Show();
        DataTable dt = new DataTable();
        dt = obj.GetDataTable("SELECT recordid as SRNo,* from [tblCAROAnnexure7bNew]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dt.Rows.Count == 0)
        {
            dts = createtwo();
            dts.Rows.Add(AddBlankRecordtwo(dts));
        }
        else
        {
            int counter = 1;
            foreach (DataRow dr in dt.Rows)
            {
                dr["SRNo"] = counter;
                dt.AcceptChanges();
                counter++;
            }
            dts = dt;
        }
        BindGridtwo(dts);
    }

    /// <summary>
    /// Saves each row of the Annexure 7(a) grid as its own statement. A row whose text fields are
    /// all blank and whose year is still Select One is skipped; a row without a recordid is
    /// inserted, and a row with one is updated within annexureScope. Empty text fields are stored
    /// as SQL NULL.
    /// </summary>
    protected void btnsave7a_Click(object sender, EventArgs e)
    {
        bool issavedrecords = false;
        string query;
        foreach (GridViewRow grd in GrdSourceCompanies.Rows)
        {
            string recordID = ((HiddenField)(grd.FindControl("hfdAnnexure7a"))).Value;
            string RelatedTo = ((TextBox)(grd.FindControl("txtRelatedTo7a"))).Text.Trim();
            string Authority = ((TextBox)(grd.FindControl("txtAuthority7a"))).Text.Trim();
            string Finyear = ((DropDownList)(grd.FindControl("ddlFinYear7a"))).SelectedItem.Text;
            string Amount = ((TextBox)(grd.FindControl("txtAmount7a"))).Text;
            
            // The blank test trims each field, so a row holding only spaces counts as empty and is
            // skipped.
            if (!(RelatedTo.Trim() == "" && Authority.Trim() == "" && Finyear == "Select One" && Amount.Trim() == ""))
            {
                if (recordID == "")
                {
                    query = "INSERT [dbo].[tblCAROAnnexure7aNew] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [RelatedTo], [Authority], [Finyear], [Amount]) VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "', " + (RelatedTo == "" ? "NULL" : "'" + checkstring(RelatedTo) + "'") + ", " + (Authority == "" ? "NULL" : "'" + checkstring(Authority) + "'") + ", " + (Finyear == "" ? "NULL" : "'" + checkstring(Finyear) + "'") + "," + (Amount == "" ? "NULL" : "'" + checkstring(Amount) + "'") + ")";
                }
                else
                {
                    query = "UPDATE [tblCAROAnnexure7aNew] SET [RelatedTo]=" + (RelatedTo == "" ? "NULL" : "'" + checkstring(RelatedTo) + "'") + ", [Authority]=" + (Authority == "" ? "NULL" : "'" + checkstring(Authority) + "'") + ", [Finyear]=" + (Finyear == "" ? "NULL" : "'" + checkstring(Finyear) + "'") + ", [Amount]=" + (Amount == "" ? "NULL" : "'" + checkstring(Amount) + "'") + " WHERE recordID='" + checkstring(recordID) + "' " + annexureScope();
                }
                hst = new System.Collections.Hashtable();
                hst.Clear();
                hst.Add("Query", query);
                obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                issavedrecords = true;
            }
            
        }
        // Only when at least one row was written does the page alert and reload the grid; an
        // all-blank grid produces no message.
        if (issavedrecords)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
            btnReset7a_Click(sender, e);
        }
    }

    /// <summary>
    /// Same save flow as btnsave7a_Click for GridView1, writing the authority into
    /// AuthorityWhereCasePending and the amount into DisputedAmount.
    /// </summary>
    protected void btnsave7b_Click(object sender, EventArgs e)
    {
        bool issavedrecords = false;
        string query;
        foreach (GridViewRow grd in GridView1.Rows)
        {
            string recordID = ((HiddenField)(grd.FindControl("hfdAnnexure7b"))).Value;
            string RelatedTo = ((TextBox)(grd.FindControl("txtRelatedTo7b"))).Text.Trim();
            string Authority = ((TextBox)(grd.FindControl("txtAuthority7b"))).Text.Trim();
            string Finyear = ((DropDownList)(grd.FindControl("ddlFinYear7b"))).SelectedItem.Text;
            string Amount = ((TextBox)(grd.FindControl("txtAmount7b"))).Text;
            
            if (!(RelatedTo.Trim() == "" && Authority.Trim() == "" && Finyear == "Select One" && Amount.Trim() == ""))
            {
                if (recordID == "")
                {
                    query = "INSERT [dbo].[tblCAROAnnexure7bNew] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [RelatedTo], [AuthorityWhereCasePending], [Finyear], [DisputedAmount]) VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "'," + (RelatedTo == "" ? "NULL" : "'" + checkstring(RelatedTo) + "'") + ", " + (Authority == "" ? "NULL" : "'" + checkstring(Authority) + "'") + ", " + (Finyear == "" ? "NULL" : "'" + checkstring(Finyear) + "'") + "," + (Amount == "" ? "NULL" : "'" + checkstring(Amount) + "'") + ")";
                }
                else
                {
                    query = "UPDATE [tblCAROAnnexure7bNew] SET [RelatedTo]=" + (RelatedTo == "" ? "NULL" : "'" + checkstring(RelatedTo) + "'") + ", [AuthorityWhereCasePending]=" + (Authority == "" ? "NULL" : "'" + checkstring(Authority) + "'") + ", [Finyear]=" + (Finyear == "" ? "NULL" : "'" + checkstring(Finyear) + "'") + ", [DisputedAmount]=" + (Amount == "" ? "NULL" : "'" + checkstring(Amount) + "'") + " WHERE recordID='" + checkstring(recordID) + "' " + annexureScope();
                }
                hst = new System.Collections.Hashtable();
                hst.Clear();
                hst.Add("Query", query);
                obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                issavedrecords = true;
            }            
        }
        if (issavedrecords)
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
    /// Adds an input row to Annexure 7(a). No table survives between requests, so one is rebuilt
    /// from the posted grid, numbering rows 1..n and keeping each hidden recordid so saved rows
    /// still update later; a blank row numbered n + 1 is then appended. With two rows on screen the
    /// new row gets SRNo 3. Typed text is kept on screen, but nothing is saved.
    /// </summary>
    protected void btnAddRow7a_Click(object sender, EventArgs e)
    {
        dts = create();
        for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
        {
            dr = dts.NewRow();
            dr["SRNo"] = i + 1;
            dr["RecordId"] = ((HiddenField)(GrdSourceCompanies.Rows[i].FindControl("hfdAnnexure7a"))).Value;
            dr["RelatedTO"] = ((TextBox)(GrdSourceCompanies.Rows[i].FindControl("txtRelatedTo7a"))).Text;
            dr["Authority"] = ((TextBox)(GrdSourceCompanies.Rows[i].FindControl("txtAuthority7a"))).Text;
            dr["FinYear"] = ((DropDownList)(GrdSourceCompanies.Rows[i].FindControl("ddlFinYear7a"))).SelectedItem.Text;
            dr["Amount"] = ((TextBox)(GrdSourceCompanies.Rows[i].FindControl("txtAmount7a"))).Text;
            dts.Rows.Add(dr);
        }
        dts.Rows.Add(AddBlankRecord(dts));
        BindGrid(dts);
        // Show is called again so the pop-up stays open after this postback.
        mpdaddSlab.Show();
    }

    /// <summary>
    /// Same rebuild-and-append as btnAddRow7a_Click for Annexure 7(b), using its own column names.
    /// </summary>
    protected void btnAddRow7b_Click(object sender, EventArgs e)
    {
        dts = createtwo();
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            dr = dts.NewRow();
            dr["SRNo"] = i + 1;
            dr["RecordId"] = ((HiddenField)(GridView1.Rows[i].FindControl("hfdAnnexure7b"))).Value;
            dr["RelatedTo"] = ((TextBox)(GridView1.Rows[i].FindControl("txtRelatedTo7b"))).Text;
            dr["AuthorityWhereCasePending"] = ((TextBox)(GridView1.Rows[i].FindControl("txtAuthority7b"))).Text;
            dr["FinYear"] = ((DropDownList)(GridView1.Rows[i].FindControl("ddlFinYear7b"))).SelectedItem.Text;
            dr["DisputedAmount"] = ((TextBox)(GridView1.Rows[i].FindControl("txtAmount7b"))).Text;
            dts.Rows.Add(dr);
        }
        dts.Rows.Add(AddBlankRecordtwo(dts));
        BindGridtwo(dts);
        mpslabtwo.Show();
    }
    /// <summary>
    /// Turns each data row's action image into a delete button with a confirmation prompt; its
    /// CommandName deletetemp is what imgAction_Click checks. Every handler that binds this grid
    /// sets dts first, so the condition holds whenever the grid has rows.
    /// </summary>
    protected void GrdSourceCompanies_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && dts != null && dts.Rows.Count > 0)
        {
            ((ImageButton)(e.Row.FindControl("imgAction"))).ToolTip = "Delete Record";
            ((ImageButton)(e.Row.FindControl("imgAction"))).ImageUrl = "../Images/delete.png";
            ((ImageButton)(e.Row.FindControl("imgAction"))).CommandName = "deletetemp";
            ((ImageButton)(e.Row.FindControl("imgAction"))).OnClientClick = "return confirm('Are you sure you want to Delete?');";
        }
    }
    /// <summary>
    /// Deletes one Annexure 7(a) row. The grid is copied into a fresh table numbered 1..n, the row
    /// whose SRNo equals the button's CommandArgument is found, its database record is deleted
    /// within annexureScope if it has a recordid, and the row is removed before the table is
    /// rebound. A row never saved is only dropped from the screen, and edits in the other rows stay
    /// on screen but unsaved.
    /// </summary>
    protected void imgAction_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        dts = create();
        // Any other CommandName leaves dts empty, so the rebind below shows a single blank row.
        if (((ImageButton)(sender)).CommandName.ToString().ToLower() == "deletetemp")
        {
            string rowid = ((ImageButton)(sender)).CommandArgument.ToString();
            for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
            {
                dr = dts.NewRow();
                dr["SRNo"] = i + 1;
                dr["RecordId"] = ((HiddenField)(GrdSourceCompanies.Rows[i].FindControl("hfdAnnexure7a"))).Value;
                dr["RelatedTO"] = ((TextBox)(GrdSourceCompanies.Rows[i].FindControl("txtRelatedTo7a"))).Text;
                dr["Authority"] = ((TextBox)(GrdSourceCompanies.Rows[i].FindControl("txtAuthority7a"))).Text;
                dr["FinYear"] = ((DropDownList)(GrdSourceCompanies.Rows[i].FindControl("ddlFinYear7a"))).SelectedItem.Text;
                dr["Amount"] = ((TextBox)(GrdSourceCompanies.Rows[i].FindControl("txtAmount7a"))).Text;
                dts.Rows.Add(dr);
            }
            // No match leaves the table unchanged. Example: removing SRNo 2 of 1, 2 and 3 leaves 1
            // and 3 bound now, and the next rebuild renumbers them 1 and 2 from their grid
            // positions.
            DataRow[] deleterow = dts.Select("SRNo='" + rowid.ToString() + "'");
            if (deleterow.Length > 0)
            {
                string recordID = deleterow[0]["recordID"].ToString();
                if (recordID != "")
                {
                    obj.ExecuteNonQuery("DELETE FROM [tblCAROAnnexure7aNew] WHERE recordID='" + checkstring(recordID) + "'" + annexureScope());
                }
                dts.Rows.Remove(deleterow[0]);
                dts.AcceptChanges();
            }
        }
        BindGrid(dts);
        mpdaddSlab.Show();
    }
    /// <summary>
    /// Schema for Annexure 7(a) rows; the names match the database columns, so rows loaded with
    /// SELECT * and rows built here bind to the same grid controls.
    /// </summary>
    public DataTable create()
    {
        DataTable dts = new DataTable();
        dts.Columns.Add("SRNo", typeof(int));
        dts.Columns.Add("RecordId", typeof(string));
        dts.Columns.Add("RelatedTo", typeof(string));
        dts.Columns.Add("Authority", typeof(string));
        dts.Columns.Add("FinYear", typeof(string));
        dts.Columns.Add("Amount", Type.GetType("System.String"));
        return dts;
    }
    /// <summary>
    /// Every caller passes the dts field itself, so the blank row added to dts for an empty table
    /// is the one that gets bound and the grid always shows at least one input line.
    /// </summary>
    private void BindGrid(DataTable dt)
    {
        if (dt.Rows.Count == 0)
        {
            dts.Rows.Add(AddBlankRecord(dt));
        }
        GrdSourceCompanies.DataSource = dt;
        GrdSourceCompanies.DataBind();       
    }
    /// <summary>
    /// Builds, but does not add, a blank row numbered one past the current count, so the caller
    /// must add it to the same table for the number to fit. Its year reads Select One, the text the
    /// save handler treats as no year chosen.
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
        return dr;
    }

    /// <summary>
    /// Same delete-button setup as GrdSourceCompanies_RowDataBound, for the Annexure 7(b) grid and
    /// its imgActiontwo images.
    /// </summary>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && dts != null && dts.Rows.Count > 0)
        {
            ((ImageButton)(e.Row.FindControl("imgActiontwo"))).ToolTip = "Delete Record";
            ((ImageButton)(e.Row.FindControl("imgActiontwo"))).ImageUrl = "../Images/delete.png";
            ((ImageButton)(e.Row.FindControl("imgActiontwo"))).CommandName = "deletetemp";
            ((ImageButton)(e.Row.FindControl("imgActiontwo"))).OnClientClick = "return confirm('Are you sure you want to Delete?');";
        }
    }
    /// <summary>
    /// Same delete flow as imgAction_Click for Annexure 7(b): rebuild from the posted grid, delete
    /// the database record if the row has a recordid, remove the row and rebind.
    /// </summary>
    protected void imgActiontwo_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        dts = createtwo();
        if (((ImageButton)(sender)).CommandName.ToString().ToLower() == "deletetemp")
        {
            string rowid = ((ImageButton)(sender)).CommandArgument.ToString();
            for (int i = 0; i < GridView1.Rows.Count; i++)
            {
                dr = dts.NewRow();
                dr["SRNo"] = i + 1;
                dr["RecordId"] = ((HiddenField)(GridView1.Rows[i].FindControl("hfdAnnexure7b"))).Value;
                dr["RelatedTo"] = ((TextBox)(GridView1.Rows[i].FindControl("txtRelatedTo7b"))).Text;
                dr["AuthorityWhereCasePending"] = ((TextBox)(GridView1.Rows[i].FindControl("txtAuthority7b"))).Text;
                dr["FinYear"] = ((DropDownList)(GridView1.Rows[i].FindControl("ddlFinYear7b"))).SelectedItem.Text;
                dr["DisputedAmount"] = ((TextBox)(GridView1.Rows[i].FindControl("txtAmount7b"))).Text;
                dts.Rows.Add(dr);
            }
            DataRow[] deleterow = dts.Select("SRNo='" + rowid.ToString() + "'");
            if (deleterow.Length > 0)
            {
                string recordID = deleterow[0]["recordID"].ToString();
                if (recordID != "")
                {
                    obj.ExecuteNonQuery("DELETE FROM [tblCAROAnnexure7bNew] WHERE recordID='" + checkstring(recordID) + "'" + annexureScope());
                }
                dts.Rows.Remove(deleterow[0]);
                dts.AcceptChanges();
            }
        }
        // When the last row was deleted, a blank 7(b) row is added here so the grid still shows
        // one input line.
        if (dts.Rows.Count == 0)
        {
            dts.Rows.Add(AddBlankRecordtwo(dts));
        }
        BindGridtwo(dts);
        mpslabtwo.Show();
    }
    /// <summary>
    /// Schema for Annexure 7(b) rows, named after its database columns so loaded and rebuilt rows
    /// bind alike.
    /// </summary>
    public DataTable createtwo()
    {
        DataTable dts = new DataTable();
        dts.Columns.Add("SRNo", typeof(int));
        dts.Columns.Add("RecordId", typeof(string));
        dts.Columns.Add("RelatedTo", typeof(string));
        dts.Columns.Add("AuthorityWhereCasePending", typeof(string));
        dts.Columns.Add("FinYear", typeof(string));
        dts.Columns.Add("DisputedAmount", Type.GetType("System.String"));
        return dts;
    }
    private void BindGridtwo(DataTable dtt)
    {
        if (dtt.Rows.Count == 0)
        {
            dts.Rows.Add(AddBlankRecord(dtt));
        }
        GridView1.DataSource = dtt;
        GridView1.DataBind();        
    }
    /// <summary>
    /// Blank 7(b) row numbered one past the current count; the caller adds it to the same table.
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
        return dr;
    }

    /// <summary>
    /// Reloads Annexure 1(c) from the database, dropping unsaved edits; btnsave1c_Click calls it
    /// after saving so new rows pick up their recordid.
    /// </summary>
    protected void btnReset1c_Click(object sender, EventArgs e)
    {
        dts1c = new DataTable();
        ModalPopupExtender1c.Show();
        DataTable dt1c = new DataTable();
        dt1c = obj.GetDataTable("SELECT recordid as SRNo,* from [tblCAROAnnexure1cNew]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dt1c.Rows.Count == 0)
        {
            dts1c = create1c();
            dts1c.Rows.Add(AddBlankRecord1c(dts1c));
        }
        else
        {
            int counter = 1;
            foreach (DataRow dr in dt1c.Rows)
            {
                dr["SRNo"] = counter;
                dt1c.AcceptChanges();
                counter++;
            }
            dts1c = dt1c;
        }
        BindGrid1c(dts1c);
    }

    /// <summary>
    /// Saves Annexure 1(c) rows the same way as Annexure 7(a): a row with both text fields blank is
    /// skipped, a row without a recordid is inserted, and one with a recordid is updated within
    /// annexureScope.
    /// </summary>
    protected void btnsave1c_Click(object sender, EventArgs e)
    {
        bool issavedrecords = false;
        string query;
        foreach (GridViewRow grd in GridView1c.Rows)
        {
            string recordID = ((HiddenField)(grd.FindControl("hfdAnnexure1c"))).Value;
            string DetailofImmovableProperty = ((TextBox)(grd.FindControl("txtDetailofImmovableProperty"))).Text.Trim();
            string NameinwhichTitleDeedisRegistered = ((TextBox)(grd.FindControl("txtNameinwhichTitleDeedisRegistered"))).Text.Trim();

            if (!(DetailofImmovableProperty.Trim() == "" && NameinwhichTitleDeedisRegistered.Trim() == ""))
            {
                if (recordID == "")
                {
                    query = "INSERT [dbo].[tblCAROAnnexure1cNew] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [DetailofImmovableProperty], [NameinwhichTitleDeedisRegistered]) VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "', " + (DetailofImmovableProperty == "" ? "NULL" : "'" + checkstring(DetailofImmovableProperty) + "'") + ", " + (NameinwhichTitleDeedisRegistered == "" ? "NULL" : "'" + checkstring(NameinwhichTitleDeedisRegistered) + "'") + ")";
                }
                else
                {
                    query = "UPDATE [tblCAROAnnexure1cNew] SET [DetailofImmovableProperty]=" + (DetailofImmovableProperty == "" ? "NULL" : "'" + checkstring(DetailofImmovableProperty) + "'") + ", [NameinwhichTitleDeedisRegistered]=" + (NameinwhichTitleDeedisRegistered == "" ? "NULL" : "'" + checkstring(NameinwhichTitleDeedisRegistered) + "'") + " WHERE recordID='" + checkstring(recordID) + "' " + annexureScope();
                }
                hst = new System.Collections.Hashtable();
                hst.Clear();
                hst.Add("Query", query);
                obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                issavedrecords = true;
            }

        }
        // Alert and reload happen only when at least one row was written.
        if (issavedrecords)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
            btnReset1c_Click(sender, e);
        }
    }

    protected void lnkCloseannexure1c_Click(object sender, EventArgs e)
    {
        ModalPopupExtender1c.Hide();
    }

    /// <summary>
    /// Rebuilds Annexure 1(c) from the posted grid with SRNo 1..n, keeping each recordid, then
    /// appends a blank row; with one row on screen the new row is numbered 2.
    /// </summary>
    protected void btnAddRow1c_Click(object sender, EventArgs e)
    {
        dts1c = create1c();
        for (int i = 0; i < GridView1c.Rows.Count; i++)
        {
            dr = dts1c.NewRow();
            dr["SRNo"] = i + 1;
            dr["RecordId"] = ((HiddenField)(GridView1c.Rows[i].FindControl("hfdAnnexure1c"))).Value;
            dr["DetailofImmovableProperty"] = ((TextBox)(GridView1c.Rows[i].FindControl("txtDetailofImmovableProperty"))).Text;
            dr["NameinwhichTitleDeedisRegistered"] = ((TextBox)(GridView1c.Rows[i].FindControl("txtNameinwhichTitleDeedisRegistered"))).Text;
            dts1c.Rows.Add(dr);
        }
        dts1c.Rows.Add(AddBlankRecord1c(dts1c));
        BindGrid1c(dts1c);
        ModalPopupExtender1c.Show();
    }
    /// <summary>
    /// Delete-button setup for Annexure 1(c); the CommandName deletetemp is what
    /// imgActiontwo1c_Click checks.
    /// </summary>
    protected void GridView1c_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && dts1c != null && dts1c.Rows.Count > 0)
        {
            ((ImageButton)(e.Row.FindControl("imgActiontwo1c"))).ToolTip = "Delete Record";
            ((ImageButton)(e.Row.FindControl("imgActiontwo1c"))).ImageUrl = "../Images/delete.png";
            ((ImageButton)(e.Row.FindControl("imgActiontwo1c"))).CommandName = "deletetemp";
            ((ImageButton)(e.Row.FindControl("imgActiontwo1c"))).OnClientClick = "return confirm('Are you sure you want to Delete?');";
        }
    }
    /// <summary>
    /// Deletes one Annexure 1(c) row by SRNo: the database record goes only when the row has a
    /// recordid, and the row is then removed from the rebuilt table before rebinding.
    /// </summary>
    protected void imgActiontwo1c_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        dts1c = create1c();
        if (((ImageButton)(sender)).CommandName.ToString().ToLower() == "deletetemp")
        {
            string rowid = ((ImageButton)(sender)).CommandArgument.ToString();
            for (int i = 0; i < GridView1c.Rows.Count; i++)
            {
                dr = dts1c.NewRow();
                dr["SRNo"] = i + 1;
                dr["RecordId"] = ((HiddenField)(GridView1c.Rows[i].FindControl("hfdAnnexure1c"))).Value;
                dr["DetailofImmovableProperty"] = ((TextBox)(GridView1c.Rows[i].FindControl("txtDetailofImmovableProperty"))).Text;
                dr["NameinwhichTitleDeedisRegistered"] = ((TextBox)(GridView1c.Rows[i].FindControl("txtNameinwhichTitleDeedisRegistered"))).Text;
                dts1c.Rows.Add(dr);
            }
            DataRow[] deleterow = dts1c.Select("SRNo='" + rowid.ToString() + "'");
            if (deleterow.Length > 0)
            {
                string recordID = deleterow[0]["recordID"].ToString();
                if (recordID != "")
                {
                    obj.ExecuteNonQuery("DELETE FROM [tblCAROAnnexure1cNew] WHERE recordID='" + checkstring(recordID) + "'" + annexureScope());
                }
                dts1c.Rows.Remove(deleterow[0]);
                dts1c.AcceptChanges();
            }
        }
        BindGrid1c(dts1c);
        ModalPopupExtender1c.Show();
    }
    /// <summary>
    /// Schema for Annexure 1(c) rows, named after its database columns.
    /// </summary>
    public DataTable create1c()
    {
        DataTable dts1c = new DataTable();
        dts1c.Columns.Add("SRNo", typeof(int));
        dts1c.Columns.Add("RecordId", typeof(string));
        dts1c.Columns.Add("DetailofImmovableProperty", typeof(string));
        dts1c.Columns.Add("NameinwhichTitleDeedisRegistered", typeof(string));
        return dts1c;
    }
    /// <summary>
    /// Callers pass the dts1c field itself, so a blank row is added to the bound table when it is
    /// empty.
    /// </summary>
    private void BindGrid1c(DataTable dt)
    {
        if (dt.Rows.Count == 0)
        {
            dts1c.Rows.Add(AddBlankRecord1c(dt));
        }
        GridView1c.DataSource = dt;
        GridView1c.DataBind();
    }
    /// <summary>
    /// Blank 1(c) row numbered one past the current count; the caller adds it to the same table.
    /// </summary>
    public DataRow AddBlankRecord1c(DataTable dts1c)
    {
        DataRow dr = dts1c.NewRow();
        dr["SRNo"] = dts1c.Rows.Count + 1;
        dr["RecordId"] = "";
        dr["DetailofImmovableProperty"] = "";
        dr["NameinwhichTitleDeedisRegistered"] = "";
        return dr;
    }

    /// <summary>
    /// Reloads Annexure 4 from the database, dropping unsaved edits; btnsave4_Click calls it after
    /// saving so inserted rows get their recordid.
    /// </summary>
    protected void btnReset4_Click(object sender, EventArgs e)
    {
        dts4 = new DataTable();
        ModalPopupExtender4.Show();
        DataTable dt4 = new DataTable();
        dt4 = obj.GetDataTable("SELECT recordid as SRNo,* from [tblcaroannexure4new]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dt4.Rows.Count == 0)
        {
            dts4 = create4();
            dts4.Rows.Add(AddBlankRecord4(dts4));
        }
        else
        {
            int counter = 1;
            foreach (DataRow dr in dt4.Rows)
            {
                dr["SRNo"] = counter;
                dt4.AcceptChanges();
                counter++;
            }
            dts4 = dt4;
        }
        BindGrid4(dts4);
    }

    /// <summary>
    /// Saves Annexure 4 rows: a row whose three fields are all blank is skipped, a row without a
    /// recordid is inserted, and a row with one is updated within annexureScope. The transaction
    /// amount is stored as quoted text, and an empty amount becomes NULL.
    /// </summary>
    protected void btnsave4_Click(object sender, EventArgs e)
    {
        bool issavedrecords = false;
        string query;
        foreach (GridViewRow grd in GridView4.Rows)
        {
            string recordID = ((HiddenField)(grd.FindControl("hfdAnnexure4"))).Value;
            string TypeofTransaction = ((TextBox)(grd.FindControl("txtTypeofTransaction"))).Text.Trim();
            string PartyName = ((TextBox)(grd.FindControl("txtPartyName"))).Text.Trim();
            string TransactionAmount = ((TextBox)(grd.FindControl("txtTransactionAmount"))).Text;

            if (!(TypeofTransaction.Trim() == "" && PartyName.Trim() == "" && TransactionAmount.Trim() == ""))
            {
                if (recordID == "")
                {
                    query = "INSERT [dbo].[tblcaroannexure4new] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [TypeofTransaction], [PartyName],[TransactionAmount]) VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "', " + (TypeofTransaction == "" ? "NULL" : "'" + checkstring(TypeofTransaction) + "'") + ", " + (PartyName == "" ? "NULL" : "'" + checkstring(PartyName) + "'") + ", " + (TransactionAmount == "" ? "NULL" : "'" + checkstring(TransactionAmount) + "'") + ")";
                }
                else
                {
                    query = "UPDATE [tblcaroannexure4new] SET [TypeofTransaction]=" + (TypeofTransaction == "" ? "NULL" : "'" + checkstring(TypeofTransaction) + "'") + ", [PartyName]=" + (PartyName == "" ? "NULL" : "'" + checkstring(PartyName) + "'") + ", [TransactionAmount]=" + (TransactionAmount == "" ? "NULL" : "'" + checkstring(TransactionAmount) + "'") + " WHERE recordID='" + checkstring(recordID) + "' " + annexureScope();
                }
                hst = new System.Collections.Hashtable();
                hst.Clear();
                hst.Add("Query", query);
                obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                issavedrecords = true;
            }

        }
        // Alert and reload happen only when at least one row was written.
        if (issavedrecords)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
            btnReset4_Click(sender, e);
        }
    }
    protected void lnkCloseannexure4_Click(object sender, EventArgs e)
    {
        ModalPopupExtender4.Hide();
    }

    /// <summary>
    /// Rebuilds Annexure 4 from the posted grid with SRNo 1..n, keeping each recordid, then appends
    /// a blank row numbered n + 1.
    /// </summary>
    protected void btnAddRow4_Click(object sender, EventArgs e)
    {
        dts4 = create4();
        for (int i = 0; i < GridView4.Rows.Count; i++)
        {
            dr = dts4.NewRow();
            dr["SRNo"] = i + 1;
            dr["RecordId"] = ((HiddenField)(GridView4.Rows[i].FindControl("hfdAnnexure4"))).Value;
            dr["TypeofTransaction"] = ((TextBox)(GridView4.Rows[i].FindControl("txtTypeofTransaction"))).Text;
            dr["PartyName"] = ((TextBox)(GridView4.Rows[i].FindControl("txtPartyName"))).Text;
            dr["TransactionAmount"] = ((TextBox)(GridView4.Rows[i].FindControl("txtTransactionAmount"))).Text;
            dts4.Rows.Add(dr);
        }
        dts4.Rows.Add(AddBlankRecord4(dts4));
        BindGrid4(dts4);
        ModalPopupExtender4.Show();
    }
    /// <summary>
    /// Delete-button setup for Annexure 4; imgActiontwo4_Click acts only on the deletetemp
    /// CommandName set here.
    /// </summary>
    protected void GridView4_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && dts4 != null && dts4.Rows.Count > 0)
        {
            ((ImageButton)(e.Row.FindControl("imgActiontwo4"))).ToolTip = "Delete Record";
            ((ImageButton)(e.Row.FindControl("imgActiontwo4"))).ImageUrl = "../Images/delete.png";
            ((ImageButton)(e.Row.FindControl("imgActiontwo4"))).CommandName = "deletetemp";
            ((ImageButton)(e.Row.FindControl("imgActiontwo4"))).OnClientClick = "return confirm('Are you sure you want to Delete?');";
        }
    }
    /// <summary>
    /// Deletes one Annexure 4 row by SRNo, removing its database record first when it has a
    /// recordid, then rebinds the remaining rows.
    /// </summary>
    protected void imgActiontwo4_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        dts4 = create4();
        if (((ImageButton)(sender)).CommandName.ToString().ToLower() == "deletetemp")
        {
            string rowid = ((ImageButton)(sender)).CommandArgument.ToString();
            for (int i = 0; i < GridView4.Rows.Count; i++)
            {
                dr = dts4.NewRow();
                dr["SRNo"] = i + 1;
                dr["RecordId"] = ((HiddenField)(GridView4.Rows[i].FindControl("hfdAnnexure4"))).Value;
                dr["TypeofTransaction"] = ((TextBox)(GridView4.Rows[i].FindControl("txtTypeofTransaction"))).Text;
                dr["PartyName"] = ((TextBox)(GridView4.Rows[i].FindControl("txtPartyName"))).Text;
                dr["TransactionAmount"] = ((TextBox)(GridView4.Rows[i].FindControl("txtTransactionAmount"))).Text;
                dts4.Rows.Add(dr);
            }
            DataRow[] deleterow = dts4.Select("SRNo='" + rowid.ToString() + "'");
            if (deleterow.Length > 0)
            {
                string recordID = deleterow[0]["recordID"].ToString();
                if (recordID != "")
                {
                    obj.ExecuteNonQuery("DELETE FROM [tblcaroannexure4new] WHERE recordID='" + checkstring(recordID) + "'" + annexureScope());
                }
                dts4.Rows.Remove(deleterow[0]);
                dts4.AcceptChanges();
            }
        }
        BindGrid4(dts4);
        ModalPopupExtender4.Show();
    }
    /// <summary>
    /// Schema for Annexure 4 rows, named after its database columns.
    /// </summary>
    public DataTable create4()
    {
        DataTable dts4 = new DataTable();
        dts4.Columns.Add("SRNo", typeof(int));
        dts4.Columns.Add("RecordId", typeof(string));
        dts4.Columns.Add("TypeofTransaction", typeof(string));
        dts4.Columns.Add("PartyName", typeof(string));
        dts4.Columns.Add("TransactionAmount", typeof(string));
        return dts4;
    }
    /// <summary>
    /// Callers pass the dts4 field itself, so a blank row is added to the bound table when it is
    /// empty.
    /// </summary>
    private void BindGrid4(DataTable dt)
    {
        if (dt.Rows.Count == 0)
        {
            dts4.Rows.Add(AddBlankRecord4(dt));
        }
        GridView4.DataSource = dt;
        GridView4.DataBind();
    }
    /// <summary>
    /// Blank Annexure 4 row numbered one past the current count; the caller adds it to the same
    /// table.
    /// </summary>
    public DataRow AddBlankRecord4(DataTable dts4)
    {
        DataRow dr = dts4.NewRow();
        dr["SRNo"] = dts4.Rows.Count + 1;
        dr["RecordId"] = "";
        dr["TypeofTransaction"] = "";
        dr["PartyName"] = "";
        dr["TransactionAmount"] = "";
        return dr;
    }

    /// <summary>
    /// Reloads Annexure 8 from the database, dropping unsaved edits; btnsave8_Click calls it after
    /// saving so inserted rows get their recordid.
    /// </summary>
    protected void btnReset8_Click(object sender, EventArgs e)
    {
        dts8 = new DataTable();
        ModalPopupExtender8.Show();
        DataTable dt8 = new DataTable();
        dt8 = obj.GetDataTable("SELECT recordid as SRNo,* from [tblcaroannexure8new]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dt8.Rows.Count == 0)
        {
            dts8 = create8();
            dts8.Rows.Add(AddBlankRecord8(dts8));
        }
        else
        {
            int counter = 1;
            foreach (DataRow dr in dt8.Rows)
            {
                dr["SRNo"] = counter;
                dt8.AcceptChanges();
                counter++;
            }
            dts8 = dt8;
        }
        BindGrid8(dts8);
    }

    /// <summary>
    /// Saves Annexure 8 rows: a row with lender, period and amount all blank is skipped, a row
    /// without a recordid is inserted, and a row with one is updated within annexureScope; empty
    /// fields become NULL.
    /// </summary>
    protected void btnsave8_Click(object sender, EventArgs e)
    {
        bool issavedrecords = false;
        string query;
        foreach (GridViewRow grd in GridView8.Rows)
        {
            string recordID = ((HiddenField)(grd.FindControl("hfdAnnexure8"))).Value;
            string NameofLender = ((TextBox)(grd.FindControl("txtNameofLender"))).Text.Trim();
            string PeriodofDefault = ((TextBox)(grd.FindControl("txtPeriodofDefault"))).Text.Trim();
            string Amount = ((TextBox)(grd.FindControl("txtAmount"))).Text;

            if (!(NameofLender.Trim() == "" && PeriodofDefault.Trim() == "" && Amount.Trim() == ""))
            {
                if (recordID == "")
                {
                    query = "INSERT [dbo].[tblcaroannexure8new] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [NameofLender], [PeriodofDefault],[Amount]) VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "', " + (NameofLender == "" ? "NULL" : "'" + checkstring(NameofLender) + "'") + ", " + (PeriodofDefault == "" ? "NULL" : "'" + checkstring(PeriodofDefault) + "'") + ", " + (Amount == "" ? "NULL" : "'" + checkstring(Amount) + "'") + ")";
                }
                else
                {
                    query = "UPDATE [tblcaroannexure8new] SET [NameofLender]=" + (NameofLender == "" ? "NULL" : "'" + checkstring(NameofLender) + "'") + ", [PeriodofDefault]=" + (PeriodofDefault == "" ? "NULL" : "'" + checkstring(PeriodofDefault) + "'") + ", [Amount]=" + (Amount == "" ? "NULL" : "'" + checkstring(Amount) + "'") + " WHERE recordID='" + checkstring(recordID) + "' " + annexureScope();
                }
                hst = new System.Collections.Hashtable();
                hst.Clear();
                hst.Add("Query", query);
                obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                issavedrecords = true;
            }

        }
        // Alert and reload happen only when at least one row was written.
        if (issavedrecords)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
            btnReset8_Click(sender, e);
        }
    }
    protected void lnkCloseannexure8_Click(object sender, EventArgs e)
    {
        ModalPopupExtender8.Hide();
    }

    /// <summary>
    /// Rebuilds Annexure 8 from the posted grid with SRNo 1..n, keeping each recordid, then appends
    /// a blank row numbered n + 1.
    /// </summary>
    protected void btnAddRow8_Click(object sender, EventArgs e)
    {
        dts8 = create8();
        for (int i = 0; i < GridView8.Rows.Count; i++)
        {
            dr = dts8.NewRow();
            dr["SRNo"] = i + 1;
            dr["RecordId"] = ((HiddenField)(GridView8.Rows[i].FindControl("hfdAnnexure8"))).Value;
            dr["NameofLender"] = ((TextBox)(GridView8.Rows[i].FindControl("txtNameofLender"))).Text;
            dr["PeriodofDefault"] = ((TextBox)(GridView8.Rows[i].FindControl("txtPeriodofDefault"))).Text;
            dr["Amount"] = ((TextBox)(GridView8.Rows[i].FindControl("txtAmount"))).Text;
            dts8.Rows.Add(dr);
        }
        dts8.Rows.Add(AddBlankRecord8(dts8));
        BindGrid8(dts8);
        ModalPopupExtender8.Show();
    }
    /// <summary>
    /// Delete-button setup for Annexure 8; imgActiontwo8_Click acts only on the deletetemp
    /// CommandName set here.
    /// </summary>
    protected void GridView8_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && dts8 != null && dts8.Rows.Count > 0)
        {
            ((ImageButton)(e.Row.FindControl("imgActiontwo8"))).ToolTip = "Delete Record";
            ((ImageButton)(e.Row.FindControl("imgActiontwo8"))).ImageUrl = "../Images/delete.png";
            ((ImageButton)(e.Row.FindControl("imgActiontwo8"))).CommandName = "deletetemp";
            ((ImageButton)(e.Row.FindControl("imgActiontwo8"))).OnClientClick = "return confirm('Are you sure you want to Delete?');";
        }
    }
    /// <summary>
    /// Deletes one Annexure 8 row by SRNo, removing its database record first when it has a
    /// recordid, then rebinds the remaining rows.
    /// </summary>
    protected void imgActiontwo8_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        dts8 = create8();
        if (((ImageButton)(sender)).CommandName.ToString().ToLower() == "deletetemp")
        {
            string rowid = ((ImageButton)(sender)).CommandArgument.ToString();
            for (int i = 0; i < GridView8.Rows.Count; i++)
            {
                dr = dts8.NewRow();
                dr["SRNo"] = i + 1;
                dr["RecordId"] = ((HiddenField)(GridView8.Rows[i].FindControl("hfdAnnexure8"))).Value;
                dr["NameofLender"] = ((TextBox)(GridView8.Rows[i].FindControl("txtNameofLender"))).Text;
                dr["PeriodofDefault"] = ((TextBox)(GridView8.Rows[i].FindControl("txtPeriodofDefault"))).Text;
                dr["Amount"] = ((TextBox)(GridView8.Rows[i].FindControl("txtAmount"))).Text;
                dts8.Rows.Add(dr);
            }
            DataRow[] deleterow = dts8.Select("SRNo='" + rowid.ToString() + "'");
            if (deleterow.Length > 0)
            {
                string recordID = deleterow[0]["recordID"].ToString();
                if (recordID != "")
                {
                    obj.ExecuteNonQuery("DELETE FROM [tblcaroannexure8new] WHERE recordID='" + checkstring(recordID) + "'" + annexureScope());
                }
                dts8.Rows.Remove(deleterow[0]);
                dts8.AcceptChanges();
            }
        }
        BindGrid8(dts8);
        ModalPopupExtender8.Show();
    }
    /// <summary>
    /// Schema for Annexure 8 rows, named after its database columns.
    /// </summary>
    public DataTable create8()
    {
        DataTable dts4 = new DataTable();
        dts4.Columns.Add("SRNo", typeof(int));
        dts4.Columns.Add("RecordId", typeof(string));
        dts4.Columns.Add("NameofLender", typeof(string));
        dts4.Columns.Add("PeriodofDefault", typeof(string));
        dts4.Columns.Add("Amount", typeof(string));
        return dts4;
    }
    /// <summary>
    /// Callers pass the dts8 field itself, so a blank row is added to the bound table when it is
    /// empty.
    /// </summary>
    private void BindGrid8(DataTable dt)
    {
        if (dt.Rows.Count == 0)
        {
            dts8.Rows.Add(AddBlankRecord8(dt));
        }
        GridView8.DataSource = dt;
        GridView8.DataBind();
    }
    /// <summary>
    /// Blank Annexure 8 row numbered one past the current count; the caller adds it to the same
    /// table.
    /// </summary>
    public DataRow AddBlankRecord8(DataTable dts8)
    {
        DataRow dr = dts8.NewRow();
        dr["SRNo"] = dts8.Rows.Count + 1;
        dr["RecordId"] = "";
        dr["NameofLender"] = "";
        dr["PeriodofDefault"] = "";
        dr["Amount"] = "";
        return dr;
    }

    /// <summary>
    /// Reloads Annexure 10 from the database, dropping unsaved edits; btnsave10_Click calls it
    /// after saving so inserted rows get their recordid.
    /// </summary>
    protected void btnReset10_Click(object sender, EventArgs e)
    {
        dts10 = new DataTable();
        ModalPopupExtender10.Show();
        DataTable dt10 = new DataTable();
        dt10 = obj.GetDataTable("SELECT recordid as SRNo,* from [tblcaroannexure10new]  where ucompid='" + uCompID + "' and nclientid='" + nClientId + "' and sfinyear='" + sFinYear + "' and nisconsolidate='" + nIsconsolidate + "'");
        if (dt10.Rows.Count == 0)
        {
            dts10 = create10();
            dts10.Rows.Add(AddBlankRecord10(dts10));
        }
        else
        {
            int counter = 1;
            foreach (DataRow dr in dt10.Rows)
            {
                dr["SRNo"] = counter;
                dt10.AcceptChanges();
                counter++;
            }
            dts10 = dt10;
        }
        BindGrid10(dts10);
    }

    /// <summary>
    /// Saves Annexure 10 rows: a row with all three fields blank is skipped, a row without a
    /// recordid is inserted, and a row with one is updated within annexureScope; empty fields
    /// become NULL.
    /// </summary>
    protected void btnsave10_Click(object sender, EventArgs e)
    {
        bool issavedrecords = false;
        string query;
        foreach (GridViewRow grd in GridView10.Rows)
        {
            string recordID = ((HiddenField)(grd.FindControl("hfdAnnexure10"))).Value;
            string FraudDoneBy = ((TextBox)(grd.FindControl("txtFraudDoneBy"))).Text.Trim();
            string Nature = ((TextBox)(grd.FindControl("txtNature"))).Text.Trim();
            string AmountInvolved = ((TextBox)(grd.FindControl("txtAmountInvolved"))).Text;

            if (!(FraudDoneBy.Trim() == "" && Nature.Trim() == "" && AmountInvolved.Trim() == ""))
            {
                if (recordID == "")
                {
                    query = "INSERT [dbo].[tblcaroannexure10new] ( [uCompId], [nclientid], [sFinYear], [nIsConsolidate], [dInsertDate], [FraudDoneBy], [Nature],[AmountInvolved]) VALUES ( '" + uCompID + "', " + nClientId + ", '" + sFinYear + "', " + nIsconsolidate + ", '" + System.DateTime.Now.ToString("dd/MMM/yyyy") + "', " + (FraudDoneBy.Trim() == "" ? "NULL" : "'" + checkstring(FraudDoneBy.Trim()) + "'") + ", " + (Nature.Trim() == "" ? "NULL" : "'" + checkstring(Nature.Trim()) + "'") + ", " + (AmountInvolved == "" ? "NULL" : "'" + checkstring(AmountInvolved) + "'") + ")";
                }
                else
                {
                    query = "UPDATE [tblcaroannexure10new] SET [FraudDoneBy]=" + (FraudDoneBy.Trim() == "" ? "NULL" : "'" + checkstring(FraudDoneBy.Trim()) + "'") + ", [Nature]=" + (Nature.Trim() == "" ? "NULL" : "'" + checkstring(Nature.Trim()) + "'") + ", [AmountInvolved]=" + (AmountInvolved == "" ? "NULL" : "'" + checkstring(AmountInvolved) + "'") + " WHERE recordID='" + checkstring(recordID) + "' " + annexureScope();
                }
                hst = new System.Collections.Hashtable();
                hst.Clear();
                hst.Add("Query", query);
                obj.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                issavedrecords = true;
            }

        }
        // Alert and reload happen only when at least one row was written.
        if (issavedrecords)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
            btnReset10_Click(sender, e);
        }
    }
    protected void lnkCloseannexure10_Click(object sender, EventArgs e)
    {
        ModalPopupExtender10.Hide();
    }

    /// <summary>
    /// Rebuilds Annexure 10 from the posted grid with SRNo 1..n, keeping each recordid, then
    /// appends a blank row numbered n + 1.
    /// </summary>
    protected void btnAddRow10_Click(object sender, EventArgs e)
    {
        dts10 = create10();
        for (int i = 0; i < GridView10.Rows.Count; i++)
        {
            dr = dts10.NewRow();
            dr["SRNo"] = i + 1;
            dr["RecordId"] = ((HiddenField)(GridView10.Rows[i].FindControl("hfdAnnexure10"))).Value;
            dr["FraudDoneBy"] = ((TextBox)(GridView10.Rows[i].FindControl("txtFraudDoneBy"))).Text;
            dr["Nature"] = ((TextBox)(GridView10.Rows[i].FindControl("txtNature"))).Text;
            dr["AmountInvolved"] = ((TextBox)(GridView10.Rows[i].FindControl("txtAmountInvolved"))).Text;
            dts10.Rows.Add(dr);
        }
        dts10.Rows.Add(AddBlankRecord10(dts10));
        BindGrid10(dts10);
        ModalPopupExtender10.Show();
    }
    /// <summary>
    /// Delete-button setup for Annexure 10; imgActiontwo10_Click acts only on the deletetemp
    /// CommandName set here.
    /// </summary>
    protected void GridView10_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && dts10 != null && dts10.Rows.Count > 0)
        {
            ((ImageButton)(e.Row.FindControl("imgActiontwo10"))).ToolTip = "Delete Record";
            ((ImageButton)(e.Row.FindControl("imgActiontwo10"))).ImageUrl = "../Images/delete.png";
            ((ImageButton)(e.Row.FindControl("imgActiontwo10"))).CommandName = "deletetemp";
            ((ImageButton)(e.Row.FindControl("imgActiontwo10"))).OnClientClick = "return confirm('Are you sure you want to Delete?');";
        }
    }
    /// <summary>
    /// Deletes one Annexure 10 row by SRNo, removing its database record first when it has a
    /// recordid, then rebinds the remaining rows.
    /// </summary>
    protected void imgActiontwo10_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        dts10 = create10();
        if (((ImageButton)(sender)).CommandName.ToString().ToLower() == "deletetemp")
        {
            string rowid = ((ImageButton)(sender)).CommandArgument.ToString();
            for (int i = 0; i < GridView10.Rows.Count; i++)
            {
                dr = dts10.NewRow();
                dr["SRNo"] = i + 1;
                dr["RecordId"] = ((HiddenField)(GridView10.Rows[i].FindControl("hfdAnnexure10"))).Value;
                dr["FraudDoneBy"] = ((TextBox)(GridView10.Rows[i].FindControl("txtFraudDoneBy"))).Text;
                dr["Nature"] = ((TextBox)(GridView10.Rows[i].FindControl("txtNature"))).Text;
                dr["AmountInvolved"] = ((TextBox)(GridView10.Rows[i].FindControl("txtAmountInvolved"))).Text;
                dts10.Rows.Add(dr);
            }
            DataRow[] deleterow = dts10.Select("SRNo='" + rowid.ToString() + "'");
            if (deleterow.Length > 0)
            {
                string recordID = deleterow[0]["recordID"].ToString();
                if (recordID != "")
                {
                    obj.ExecuteNonQuery("DELETE FROM [tblcaroannexure10new] WHERE recordID='" + checkstring(recordID) + "'" + annexureScope());
                }
                dts10.Rows.Remove(deleterow[0]);
                dts10.AcceptChanges();
            }
        }
        BindGrid10(dts10);
        ModalPopupExtender10.Show();
    }
    /// <summary>
    /// Schema for Annexure 10 rows, named after its database columns.
    /// </summary>
    public DataTable create10()
    {
        DataTable dts10 = new DataTable();
        dts10.Columns.Add("SRNo", typeof(int));
        dts10.Columns.Add("RecordId", typeof(string));
        dts10.Columns.Add("FraudDoneBy", typeof(string));
        dts10.Columns.Add("Nature", typeof(string));
        dts10.Columns.Add("AmountInvolved", typeof(string));
        return dts10;
    }
    /// <summary>
    /// Callers pass the dts10 field itself, so a blank row is added to the bound table when it is
    /// empty.
    /// </summary>
    private void BindGrid10(DataTable dt)
    {
        if (dt.Rows.Count == 0)
        {
            dts10.Rows.Add(AddBlankRecord10(dt));
        }
        GridView10.DataSource = dt;
        GridView10.DataBind();
    }
    /// <summary>
    /// Blank Annexure 10 row numbered one past the current count; the caller adds it to the same
    /// table.
    /// </summary>
    public DataRow AddBlankRecord10(DataTable dts10)
    {
        DataRow dr = dts10.NewRow();
        dr["SRNo"] = dts10.Rows.Count + 1;
        dr["RecordId"] = "";
        dr["FraudDoneBy"] = "";
        dr["Nature"] = "";
        dr["AmountInvolved"] = "";
        return dr;
    }

    /// <summary>
    /// Adds an inline wrapping style to the third cell of each data row of the main grid so long
    /// text wraps inside its column; header and footer rows are skipped by the RowType check.
    /// </summary>
    protected void grdeGalvevia1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Cells[2].Attributes.Add("style", "word-break:breal-all;word-wrap:break-word");
        }
    }
}
