/*
 * Shows a CARO report grid for the signed-in user and lets them attach, save and delete suggested
 * answers per heading, or export annexure workbooks from an Excel template. Every report query
 * takes its ids from session values, which are read again on each request because the page's
 * fields start empty each time. ViewState["HeadingId"] links the handlers: SelectQuestion stores
 * the chosen heading, SaveData writes under it and then resets it to "0", so Save should follow a
 * Select. The export path goes GetExcelDatatable → GenerateExportExcelfinal → CreateExportLOfGrid
 * and writes one new .xlsx file under ~/ExcelExports for each matching detail row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Drawing;
using Excel=Microsoft.Office.Interop.Excel;

public partial class Forms_frmCAROreport1415 : System.Web.UI.Page
{
    DataTable dtt = new DataTable();
    /// <summary>
    /// The data access object that every grid, save, delete and export call in this page goes
    /// through.
    /// </summary>
    BindReportData objRep = new BindReportData();
    /// <summary>
    /// These ids are filled from session in BindGrid or GetExcelDatatable just before use; they
    /// keep no value from one request to the next.
    /// </summary>
    long lCountryID;
    long lEmployeeID;
    long lUserRoleId;
    long lBIspartof;
    long lCollegeId;
    long lBatchid;
    /// <summary>
    /// The session check runs on every request, postbacks included. Response.Redirect(url) ends the
    /// response, so a user with no session never reaches the binding below.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["userdetail"] == null)
        {
            Response.Redirect("../frmLogin.aspx");
        }
        if (!IsPostBack)
        {
            // SaveData calls ToString on this entry, so seeding it on first load keeps later
            // postbacks from reading a null.
            ViewState["HeadingId"] = "0";
            // The caption is appended with no separator; a missing caption leaves just "CARO
            // Report".
            lblFormName.Text = "CARO Report" + Session["A_Caption"];
            Caro.Visible = true;
            if (Session["userdetail"] != null)
            {
                grdeGalvevia1.Visible = true;
                BindGrid();
            }
            lblFormName.Font.Size = FontUnit.Medium;
        }
    }
    /// <summary>
    /// Convert.ToInt64 and Convert.ToInt32 turn a missing (null) session value into 0, so an absent
    /// id queries with 0 instead of throwing.
    /// </summary>
    private void BindGrid()
    {
        lCountryID = Convert.ToInt64(Session["countryid"]);
        lEmployeeID = Convert.ToInt64(Session["EID"]);
        lUserRoleId = Convert.ToInt64(Session["RoleId"]);
        // BIspartof and batchid go through Convert.ToInt32 before being widened to long, so a
        // value outside the int range throws OverflowException here.
        lBIspartof = Convert.ToInt32(Session["BIspartof"]);
        lCollegeId = Convert.ToInt64(Session["collegeid"]);
        lBatchid = Convert.ToInt32(Session["batchid"]);

        // The grid shows whatever GetDataForCAROReport returns for the country, employee,
        // BIspartof, college and batch taken from session.
        grdeGalvevia1.DataSource = objRep.GetDataForCAROReport(lCountryID, lEmployeeID, lBIspartof, lCollegeId, lBatchid);
        grdeGalvevia1.DataBind();
    }

    #region User defined region

    /// <summary>
    /// Saves the suggestions text under the heading that SelectQuestion stored. With no prior
    /// selection the heading id is still "0" and the save is made under "0".
    /// </summary>
    private void SaveData()
    {
        if(ViewState["HeadingId"].ToString()!="")
        {
        if (ViewState["HeadingId"].ToString() != null)
        {
        // The third argument is fixed at 12. Session["userid"] must exist, or ToString throws
        // before anything is saved.
        objRep.SaveAnswer(ViewState["HeadingId"].ToString(), txtSuggestions.Text, 12, Session["userid"].ToString());
        lbl_message.Visible = true;
        lbl_message.Text = "Data Updated successfully";
        // Clearing the text box and resetting the id makes the next save depend on a fresh
        // selection. The grid is not rebound here.
        txtSuggestions.Text = "";
        ViewState["HeadingId"] = "0";
        }
        }
    }

    /// <summary>
    /// Deletes from Qu_CAROAnswers by the button's argument, then rebinds so the grid stops showing
    /// the removed answer.
    /// </summary>
    private void DeleteAnswer(string sAnswer)
    {
        objRep.DeleteText("Qu_CAROAnswers", sAnswer);
        BindGrid();
    }

    /// <summary>
    /// Keeps the heading id in ViewState so it survives the postback of the Save button, and loads
    /// the heading's current suggested answer for editing.
    /// </summary>
    private void SelectQuestion(string HeadingId)
    {
        if (HeadingId != null)
        {
            ViewState["HeadingId"] = HeadingId;
            string Answers = objRep.DataForSuggestedAnswer(HeadingId);
            txtSuggestions.Text = Answers;
        }
    }

    /// <summary>
    /// Picks the export by BIspartof: 12 for faculty, 10 for a centre, and 9 for the entire system,
    /// which also filters by employee. Any other value, including 0 from a missing session,
    /// produces no file.
    /// </summary>
    private void GetExcelDatatable()
    {
        lCountryID = Convert.ToInt64(Session["countryid"]);
        lEmployeeID = Convert.ToInt64(Session["EID"]);
        lBIspartof = Convert.ToInt32(Session["BIspartof"]);

        //REPORT FOR FACULTY
        if (lBIspartof == 12)
        {
            DataSet dtset = objRep.GetExcelforData(lCountryID, 12);
            GenerateExportExcelfinal(dtset);
        }
        //REPORT FOR CENTER
        else if(lBIspartof == 10)
        {
            DataSet dtset = objRep.GetExcelforData(lCountryID, 10);
            GenerateExportExcelfinal(dtset);
        }
        //REPORT FOR ENTIRE SYSTEM
        else if (lBIspartof == 9)
        {
            DataSet dtset = objRep.GetexcelDataforEntireSystem(lCountryID, lEmployeeID);
            GenerateExportExcelfinal(dtset);
        }
    }

    /// <summary>
    /// Needs tables 0, 1 and 2 (headings, subheadings, details), plus 3, 4 and 5 when the
    /// non-indicator branch runs. DataTableCollection's int indexer throws IndexOutOfRangeException
    /// for a missing table, so the null checks below never catch that case.
    /// </summary>
    private void GenerateExportExcelfinal(DataSet Dt)
    {
        
        if (Dt != null)
        {
            
            DataTable Dtheading = Dt.Tables[0];
            DataTable DtSubheading = Dt.Tables[1];
            DataTable DtDetail = Dt.Tables[2];
            DataSet satten = new DataSet();
            // satten refers to the same DataSet as Dt, so the batch, faculty and centre tables
            // read below come from the data passed in.
            satten = Dt;

            // Triple loop: for each heading, take each subheading whose ParentHeadingId equals the
            // heading's HeadingId and whose HeadingAnswerId matches, then each detail row that
            // points back to the heading.
            foreach (DataRow Drheading in Dtheading.Rows)
            {

                int Headingsrno = Convert.ToInt32(Drheading["QuestionShowNo"]);
                string Headingname = Convert.ToString(Drheading["Questions"]);
                int HeadingaAnswerId = Convert.ToInt32(Drheading["HeadingAnswerId"]);

                foreach (DataRow DrSubHeading in DtSubheading.Rows)
                {
                    int SubHeadingsrno = Convert.ToInt32(DrSubHeading["QuestionShowNo"]);
                    string SubHeadingname = Convert.ToString(DrSubHeading["Questions"]);
                    int SubHeadingaAnswerid = Convert.ToInt32(DrSubHeading["HeadingAnswerId"]);

                    // The subheading's fields are read before this test, so every subheading row
                    // needs numeric QuestionShowNo and HeadingAnswerId even when it does not
                    // match.
                    if (Convert.ToInt32(DrSubHeading["ParentHeadingId"]) == Convert.ToInt32(Drheading["HeadingId"]) && SubHeadingaAnswerid == HeadingaAnswerId)
                    {
                        foreach (DataRow DrDetail in DtDetail.Rows)
                        {
                            if (DrDetail["DetailPage"] != DBNull.Value && DrDetail["DetailPage"].ToString() != null)
                            {
                                string page1 = DrDetail["DetailPage"].ToString();

                                // DetailPage holds heading ids separated by dots. For example,
                                // "3.7" matches HeadingId 7 at its second part. An id listed
                                // twice, as in "7.7", matches twice and writes two workbooks.
                                string[] a = page1.Split('.');

                                if (a.Length > 0)
                                {
                                    for (int i = 0; i < a.Length; i++)
                                    {
                                        // Each part must parse as an int. An empty DetailPage
                                        // splits to one empty string, and Convert.ToInt32 of that
                                        // throws FormatException.
                                        if (Convert.ToInt32(a[i]) == Convert.ToInt32(Drheading["HeadingId"]))
                                        {

                                            if (HeadingaAnswerId == Convert.ToInt32(DrDetail["HeadingAnswerId"]))
                                            {
                                                string SubHeading = SubHeadingname;
                                                string Column = Convert.ToString(DrDetail["GridHeaderText"]);
                                                int Rowno = Convert.ToInt32(DrDetail["GridShowRowNo"]);
                                                string Celltext = Convert.ToString(DrDetail["GridCellText"]);

                                                // The Indicators/Indicator pair gets a fixed title
                                                // in B5 and skips the batch, faculty and centre
                                                // cells. Every other detail row takes the branch
                                                // that fills those from tables 3 to 5.
                                                if (SubHeading == "Indicators" && Column == "Indicator")
                                                {
                                                    // Each matching detail row starts its own Excel
                                                    // instance and writes its own file, so each workbook
                                                    // holds one detail cell plus the header cells.
                                                    Excel.Application app = new Excel.Application();
                                                    if (app == null)
                                                    {
                                                        return;
                                                    }

                                                    Excel.Workbook workbook;
                                                    Excel.Worksheet worksheet;
                                                    Excel.Range workSheet_range = null;
                                                    app.Visible = false;

                                                    mytry mt = new mytry();
                                                    // Server.MapPath resolves this relative path against
                                                    // the page's own folder, so the template must sit in
                                                    // a Templates folder beside this page.
                                                    string strpath = Server.MapPath("Templates/Annexures.xls");

                                                    workbook = mt.OpenBook(strpath);
                                                    // Excel sheet indexes start at 1, so this is the
                                                    // template's fourth sheet.
                                                    worksheet = (Excel.Worksheet)workbook.Sheets.get_Item(4);

                                                    ((Excel.Range)worksheet.Cells[5, 2]).Value2 = "SWAYAM Annexures Report";

                                                    //grand Column
                                                    ((Excel.Range)worksheet.Cells[9, 1]).Value2 = SubHeading;

                                                    if (Column == "Indicator")
                                                    {
                                                        ((Excel.Range)worksheet.Cells[9, 4]).Value2 = "Level A";
                                                        ((Excel.Range)worksheet.Cells[9, 5]).Value2 = "Level B";
                                                        ((Excel.Range)worksheet.Cells[9, 6]).Value2 = "Level C";
                                                        ((Excel.Range)worksheet.Cells[9, 7]).Value2 = "Level D";
                                                        ((Excel.Range)worksheet.Cells[9, 8]).Value2 = "Level E";
                                                    }


                                                    // Places the detail text in the Level grid cell that
                                                    // its GridShowRowNo selects.
                                                    CreateExportLOfGrid(ref mt, Rowno, Celltext, ref workSheet_range, ref worksheet);

                                                    // The ddMMyyHHmmss stamp resolves only to the
                                                    // second, so a Guid keeps apart the workbooks
                                                    // written within the same second.
                                                    string CurrentTime = DateTime.Now.ToString("ddMMyyHHmmss");
                                                    string NewFile = Server.MapPath("~/ExcelExports/") + "AnnexureReport15" + CurrentTime + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                                                    // delete file if exists
                                                    DeleteFile(NewFile);
                                                    mt.CloseBook(NewFile);
                                                    app.Quit();

                                                }
                                                else
                                                {
                                                    Excel.Application app = new Excel.Application();
                                                    if (app == null)
                                                    {
                                                        return;
                                                    }

                                                    Excel.Workbook workbook;
                                                    Excel.Worksheet worksheet;
                                                    Excel.Range workSheet_range = null;
                                                    app.Visible = false;

                                                    mytry mt = new mytry();
                                                    string strpath = Server.MapPath("Templates/Annexures.xls");

                                                    workbook = mt.OpenBook(strpath);
                                                    // Same template and sheet as the Indicators branch;
                                                    // only the header cells filled next differ.
                                                    worksheet = (Excel.Worksheet)workbook.Sheets.get_Item(4);

                                                    if (satten.Tables[3] != null)
                                                    {
                                                        foreach (DataRow item in satten.Tables[3].Rows)
                                                        {
                                                            // Every batch row writes the same cell B5, so the
                                                            // last row's value is the one that stays.
                                                            string batch = item["Batch"].ToString();
                                                            if (satten==satten)
                                                            {
                                                                    ((Excel.Range)worksheet.Cells[5, 2]).Value2 = batch;

                                                            }

                                                        }
                                                    }
                                                    //Faculty Specific Information

                                                    if (satten.Tables[4] != null)
                                                    {
                                                        foreach (DataRow item in satten.Tables[4].Rows)
                                                        {
                                                            // As with the batch, the last faculty row wins in
                                                            // B7.
                                                            string faculty = item["FacultyName"].ToString();

                                                                ((Excel.Range)worksheet.Cells[7, 2]).Value2 = faculty;
                                                               
                                                            
                                                         
                                                        }
                                                    }
                                                      
                                                    //Center specific Information
                                                    if (satten.Tables[5] != null)
                                                    {
                                                        // B7 is written again here after the faculty loop,
                                                        // so when table 5 has rows the building name
                                                        // replaces the faculty name.
                                                        foreach (DataRow item in satten.Tables[5].Rows)
                                                        {
                                                            string bhawan = item["Bhawan"].ToString();
                                                            string building = item["BuildingName"].ToString();
                                                            if (satten==satten)
                                                            {  
                                                                ((Excel.Range)worksheet.Cells[6, 2]).Value2 = bhawan;
                                                                ((Excel.Range)worksheet.Cells[7, 2]).Value2 = building;
                                                            }
                                                            
                                                        }
                                                    }
                                                    //grand Column
                                                    ((Excel.Range)worksheet.Cells[9, 1]).Value2 = SubHeading;

                                                    // In this branch the Level headings appear only when
                                                    // the detail column is "Indicator" but the
                                                    // subheading is not "Indicators".
                                                    if (Column == "Indicator")
                                                    {
                                                        ((Excel.Range)worksheet.Cells[9, 4]).Value2 = "Level A";
                                                        ((Excel.Range)worksheet.Cells[9, 5]).Value2 = "Level B";
                                                        ((Excel.Range)worksheet.Cells[9, 6]).Value2 = "Level C";
                                                        ((Excel.Range)worksheet.Cells[9, 7]).Value2 = "Level D";
                                                        ((Excel.Range)worksheet.Cells[9, 8]).Value2 = "Level E";
                                                    }


                                                    // Fills the Level grid cell from GridShowRowNo,
                                                    // exactly as in the Indicators branch.
                                                    CreateExportLOfGrid(ref mt, Rowno, Celltext, ref workSheet_range, ref worksheet);

                                                    string CurrentTime = DateTime.Now.ToString("ddMMyyHHmmss");
                                                    // Same naming as the other branch: a stamp to the
                                                    // second plus a Guid, under ~/ExcelExports.
                                                    string NewFile = Server.MapPath("~/ExcelExports/") + "AnnexureReport15" + CurrentTime + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                                                    // delete file if exists
                                                    DeleteFile(NewFile);
                                                    mt.CloseBook(NewFile);
                                                    app.Quit();
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }


                }
            }
        }
    }

    /// <summary>
    /// Maps a grid row number onto the annexure sheet in blocks of nine. Rowno 0–8, 9–17, 18–26,
    /// 27–35 and 36–44 go to columns 4, 5, 6, 7 and 8, rows 10–18, under the Level headings. For
    /// example, Rowno 20 is the third of the 18–26 block, so it lands in row 12, column 6. Numbers
    /// below 0 or above 44 write nothing.
    /// </summary>
    public void CreateExportLOfGrid(ref mytry mt, int Rowno, string Celltext, ref Excel.Range workSheet_range, ref Excel.Worksheet worksheet)
    {

        // The tests are independent and Rowno can equal only one of them, so each call writes at
        // most one cell and leaves every other cell as the template has it.
        if (Rowno == 0)
        {
            ((Excel.Range)worksheet.Cells[10, 4]).Value2 = Celltext;
        }
        //Task A2
        if (Rowno == 1)
        {
            ((Excel.Range)worksheet.Cells[11, 4]).Value2 = Celltext;

        }
        //Task A3
        if (Rowno == 2)
        {
            ((Excel.Range)worksheet.Cells[12, 4]).Value2 = Celltext;
        }
        //A4
        if (Rowno == 3)
        {
            ((Excel.Range)worksheet.Cells[13, 4]).Value2 = Celltext;

        }
        //A5
        if (Rowno == 4)
        {
            ((Excel.Range)worksheet.Cells[14, 4]).Value2 = Celltext;

        }
        //A6
        if (Rowno == 5)
        {
            ((Excel.Range)worksheet.Cells[15, 4]).Value2 = Celltext;

        }
        //A7
        if (Rowno == 6)
        {
            ((Excel.Range)worksheet.Cells[16, 4]).Value2 = Celltext;

        }
        //A8
        if (Rowno == 7)
        {
            ((Excel.Range)worksheet.Cells[17, 4]).Value2 = Celltext;
        }
        //A9
        if (Rowno == 8)
        {
            ((Excel.Range)worksheet.Cells[18, 4]).Value2 = Celltext;

        }
        //A1Level
        if (Rowno == 9)
        {
            ((Excel.Range)worksheet.Cells[10, 5]).Value2 = Celltext;

        }
        //A2Level
        if (Rowno == 10)
        {
            ((Excel.Range)worksheet.Cells[11, 5]).Value2 = Celltext;
        }
        //A3Level
        if (Rowno == 11)
        {
            ((Excel.Range)worksheet.Cells[12, 5]).Value2 = Celltext;

        }
        //A4Level
        if (Rowno == 12)
        {
            ((Excel.Range)worksheet.Cells[13, 5]).Value2 = Celltext;

        }
        //A5Level
        if (Rowno == 13)
        {
            ((Excel.Range)worksheet.Cells[14, 5]).Value2 = Celltext;

        }
        //A6Level
        if (Rowno == 14)
        {
            ((Excel.Range)worksheet.Cells[15, 5]).Value2 = Celltext;

        }
        //A7Level
        if (Rowno == 15)
        {
            ((Excel.Range)worksheet.Cells[16, 5]).Value2 = Celltext;

        }
        //A8Level
        if (Rowno == 16)
        {
            ((Excel.Range)worksheet.Cells[17, 5]).Value2 = Celltext;

        }
        //A9Level
        if (Rowno == 17)
        {
            ((Excel.Range)worksheet.Cells[18, 5]).Value2 = Celltext;

        }
        //B1Level
        if (Rowno == 18)
        {
            ((Excel.Range)worksheet.Cells[10, 6]).Value2 = Celltext;

        }
        //B2Level
        if (Rowno == 19)
        {
            ((Excel.Range)worksheet.Cells[11, 6]).Value2 = Celltext;
        }
        //B3Level
        if (Rowno == 20)
        {
            ((Excel.Range)worksheet.Cells[12, 6]).Value2 = Celltext;

        }
        //B4Level
        if (Rowno == 21)
        {
            ((Excel.Range)worksheet.Cells[13, 6]).Value2 = Celltext;

        }
        //B5Level
        if (Rowno == 22)
        {
            ((Excel.Range)worksheet.Cells[14, 6]).Value2 = Celltext;

        }
        //B6Level
        if (Rowno == 23)
        {
            ((Excel.Range)worksheet.Cells[15, 6]).Value2 = Celltext;

        }
        //B7Level
        if (Rowno == 24)
        {
            ((Excel.Range)worksheet.Cells[16, 6]).Value2 = Celltext;

        }
        //B8Level
        if (Rowno == 25)
        {
            ((Excel.Range)worksheet.Cells[17, 6]).Value2 = Celltext;

        }
        //B9Level
        if (Rowno == 26)
        {
            ((Excel.Range)worksheet.Cells[18, 6]).Value2 = Celltext;

        }
        //C1Level
        if (Rowno == 27)
        {
            ((Excel.Range)worksheet.Cells[10, 7]).Value2 = Celltext;

        }
        //C2Level
        if (Rowno == 28)
        {
            ((Excel.Range)worksheet.Cells[11, 7]).Value2 = Celltext;
        }
        //C3Level
        if (Rowno == 29)
        {
            ((Excel.Range)worksheet.Cells[12, 7]).Value2 = Celltext;

        }
        //C4Level
        if (Rowno == 30)
        {
            ((Excel.Range)worksheet.Cells[13, 7]).Value2 = Celltext;

        }
        //C5Level
        if (Rowno == 31)
        {
            ((Excel.Range)worksheet.Cells[14, 7]).Value2 = Celltext;

        }
        //C6Level
        if (Rowno == 32)
        {
            ((Excel.Range)worksheet.Cells[15, 7]).Value2 = Celltext;

        }
        //C7Level
        if (Rowno == 33)
        {
            ((Excel.Range)worksheet.Cells[16, 7]).Value2 = Celltext;

        }
        //C8Level
        if (Rowno == 34)
        {
            ((Excel.Range)worksheet.Cells[17, 7]).Value2 = Celltext;

        }
        //C9Level
        if (Rowno == 35)
        {
            ((Excel.Range)worksheet.Cells[18, 7]).Value2 = Celltext;

        }
        //D1Level
        if (Rowno == 36)
        {
            ((Excel.Range)worksheet.Cells[10, 8]).Value2 = Celltext;

        }
        //D2Level
        if (Rowno == 37)
        {
            ((Excel.Range)worksheet.Cells[11, 8]).Value2 = Celltext;
        }
        //D3Level
        if (Rowno == 38)
        {
            ((Excel.Range)worksheet.Cells[12, 8]).Value2 = Celltext;

        }
        //D4Level
        if (Rowno == 39)
        {
            ((Excel.Range)worksheet.Cells[13, 8]).Value2 = Celltext;

        }
        //D5Level
        if (Rowno == 40)
        {
            ((Excel.Range)worksheet.Cells[14, 8]).Value2 = Celltext;

        }
        //D6Level
        if (Rowno == 41)
        {
            ((Excel.Range)worksheet.Cells[15, 8]).Value2 = Celltext;

        }
        //D7Level
        if (Rowno == 42)
        {
            ((Excel.Range)worksheet.Cells[16, 8]).Value2 = Celltext;

        }
        //D8Level
        if (Rowno == 43)
        {
            ((Excel.Range)worksheet.Cells[17, 8]).Value2 = Celltext;

        }
        //D9Level
        if (Rowno == 44)
        {
            ((Excel.Range)worksheet.Cells[18, 8]).Value2 = Celltext;

        }


    }

    #endregion

    #region Controls region

    /// <summary>
    /// Runs the export chosen by the session's BIspartof. The resulting files are written on the
    /// server under ~/ExcelExports.
    /// </summary>
    protected void btnReport_Click(object sender, EventArgs e)
    {
        GetExcelDatatable();
    }

    /// <summary>
    /// Saves under the heading most recently picked with imgSelectQuestion. ViewState carries that
    /// choice across the postback.
    /// </summary>
    protected void btnSavereport_Click(object sender, EventArgs e)
    {
        SaveData();
    }
    /// <summary>
    /// The redirect to this same page makes a fresh non-postback request, so Page_Load seeds
    /// HeadingId again and rebinds the grid from session.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        ViewState["HeadingId"] = "0";
        grdeGalvevia1.DataSource = null;

        grdeGalvevia1.DataBind();
        Response.Redirect("~/Forms/frmCAROreport1415.aspx");
    }
    #endregion

    /// <summary>
    /// Opens the display page for the heading of the clicked row, passing its id in the query
    /// string.
    /// </summary>
    protected void lnkAnnexure_Click(object sender, EventArgs e)
    {
        try
        {
            LinkButton lb = (LinkButton)sender;

            // In a template column the button's parent is the grid cell, and the cell's parent is
            // the GridViewRow.
            GridViewRow gvr = (GridViewRow)lb.Parent.Parent;

            int rowIndex = gvr.RowIndex;

            // The heading id is read from the row's hidden field hfHeadingId, not from the button.
            HiddenField hfHeadingID1 = (HiddenField)grdeGalvevia1.Rows[rowIndex].FindControl("hfHeadingId");

            // Redirect ends the request with a ThreadAbortException, which the runtime raises
            // again after the empty catch, so the redirect still happens. Other errors, such as a
            // missing hidden field, are swallowed and the page stays as it was.
            Response.Redirect("frmCAROdisplay.aspx?HeadingID=" + hfHeadingID1.Value + "");
        }
        catch
        {

        }
    }
    /// <summary>
    /// Called once for each grid row as it binds; header and footer rows are passed over by the
    /// type check.
    /// </summary>
    protected void grdeGalvevia1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton lb = (LinkButton)e.Row.FindControl("lnkAnnexure");

            }
        }
        catch
        {

        }
    }
    /// <summary>
    /// The button's CommandArgument carries the heading id that SelectQuestion stores and loads the
    /// answer for.
    /// </summary>
    protected void imgSelectQuestion_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton HeadingId = (ImageButton)sender;
        SelectQuestion(HeadingId.CommandArgument);
    }

    /// <summary>
    /// The same CommandArgument heading id becomes the key for deleting from Qu_CAROAnswers.
    /// </summary>
    protected void imgDeletetext_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton HeadingId = (ImageButton)sender;
        DeleteAnswer(HeadingId.CommandArgument);
    }
    /// <summary>
    /// Leaves for the student links page; nothing unsaved in the text box is kept.
    /// </summary>
    protected void btnExit_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/FormsStudent/frmStudentLinks.aspx");
    }
}
