/*
 * Builds a page that merges the data of one or more source companies into a destination company's
 * forms, for both the selected financial year and the year before it. Page_Load checks the session
 * and, on first load, fills the year, destination and form lists and seeds the source grid with
 * one blank row in Session["create"]. imgAction_Click rebuilds that table from the grid's current
 * controls to add or remove a row, and GrdSourceCompanies_RowDataBound restores each row's
 * selections from it. BtnMerging_Click turns the chosen forms into a comma list of table names and
 * the complete grid rows into OR filter clauses. It runs the derived line item saves, then calls
 * spMergeData once per year, and reports success from the result set.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;

using Word = Microsoft.Office.Interop.Word;

partial class Forms_frmMergePg : System.Web.UI.Page
{
    /// <summary>
    /// Holds the form list on first load and, in BtnMerging_Click, the result set that decides the
    /// message.
    /// </summary>
    private DataSet ds = new DataSet();
    /// <summary>
    /// Runs every stored procedure call on the page.
    /// </summary>
    private clsDBOperation objOP = new clsDBOperation();
    /// <summary>
    /// Parameter table shared by every call on the page; each use clears it first so earlier keys
    /// never leak into the next call.
    /// </summary>
    private Hashtable hst = new Hashtable();
    private string sFormName = "";
    /// <summary>
    /// Set from each grid row in imgAction_Click, so they only hold the last row read.
    /// </summary>
    private string sMergeClientId;
    private string sFootNoteChecked;
    private string sReportType;

    /// <summary>
    /// Working copy of the source-company table and its current row, rebuilt in imgAction_Click
    /// before it is stored in Session["create"].
    /// </summary>
    DataTable dts;
    DataRow dr;

    /// <summary>
    /// The session checks run in order: company, then client, then year and consolidation flag, and
    /// each one stops the page before any control is filled.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // Writes a script that reopens the login page in the parent frame, and returns so
            // nothing below reads the missing CompID.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (Session["ClientId"] == null)
        {
            // Redirect with one argument ends the response, so the return after it is not reached
            // in practice.
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
            return;
        }

        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        // Setup runs only on the first request; on postbacks the grid is rebuilt from
        // Session["create"] by the button handlers instead.
        if (!IsPostBack)
        {
            clsGeneralInfo objClsG = new clsGeneralInfo();
            objClsG.FillYearDDL(DDLYear, "c");
            if (Session["FinYear"] != null)
            {
                DDLYear.SelectedValue = Session["FinYear"].ToString();
            }

            // The table must be in the session before BindGrid, because BindGrid and the row-bound
            // handler read it from there, not from dts.
            dts = create();
            dts.Rows.Add(AddBlankRecord(dts));

            Session["create"] = dts;

            BindGrid();

            hst.Clear();
            hst.Add("uCompID", Session["CompID"].ToString());
            // The session ClientId must be among the clients returned here, since FindByValue
            // gives null for a value not in the list.
            objOP.FillDropDownList(DstCompany, "spGETCLIENT", CommandType.StoredProcedure, hst, "sCompanyName", "nClientId");
            DstCompany.Items.FindByValue(Session["ClientId"].ToString()).Selected = true;


            //For Form Name

            hst.Clear();
            // GetRecord supplies the form rows; each row template holds the chkOne check box and
            // lblFormId label that BtnMerging_Click reads.
            hst.Add("Action", "GetRecord");
            ds = objOP.GetDataSet("spMergeData", CommandType.StoredProcedure, hst);

            GrdFormSelection.DataSource = ds;
            GrdFormSelection.DataBind();

        }
    }

    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/Home.aspx");
    }
    /// <summary>
    /// Validates the selections, builds the table list and filter strings, runs the derived saves,
    /// then merges the selected year and the previous year in two stored procedure calls.
    /// </summary>
    protected void BtnMerging_Click(object sender, EventArgs e)
    {
        string DstRptTupe = DstCompanyRptType.SelectedItem.Value;
        string DstCompanyId = DstCompany.SelectedItem.Value;
        string uCompId = Session["CompID"].ToString();
        string sFinYear = DDLYear.SelectedValue;
        string Print = "";
        string FinalQuery = "";
        string FinalQuery1 = "";
        string FnFinalQuery = "";
        string FnFinalQuery1 = "";
        string PreYear;
        bool anySelected = false,balanceSheetSelected=false,incomeStatementSelected=false;

        // Needs a year of at least nine characters with digits in positions 0-3 and 5-8; each half
        // is lowered by one, so "1000-1001" style input gives "999-1000", otherwise Convert or
        // Substring throws.
        PreYear = (Convert.ToInt32(sFinYear.Substring(0, 4)) - 1).ToString() + "-" + (Convert.ToInt32(sFinYear.Substring(5, 4)) - 1).ToString();

        // Comma-terminated list of target tables; the last comma is cut off before it is sent.
        string TableAll = "";

        // The combined forms map to temp tables and set incomeStatementSelected or balanceSheetSelected, which later drive the
        // derived-item saves.
        for (int i = 0; i < GrdFormSelection.Rows.Count; i++)
        {
            if (((CheckBox)GrdFormSelection.Rows[i].FindControl("chkOne")).Checked == true)
            {
                anySelected = true;
                sFormName = ((Label)GrdFormSelection.Rows[i].FindControl("lblFormId")).Text.ToString();
                // Form 100600 spans four tables and 200200 spans two, so each adds its part tables
                // after the main one.
                if (sFormName.ToLower() == "100600")
                    TableAll = TableAll + "tblMCA" + sFormName + ",tblMCA" + sFormName + "_Part2,tblMCA" + sFormName + "_Part3,tblMCA" + sFormName + "_Part4,";
                else if (sFormName.ToLower() == "200200")
                    TableAll = TableAll + "tblMCA" + sFormName + ",tblMCA" + sFormName + "_Part2,";
                else if (sFormName.ToLower() == "200000/200010")
                {
                    TableAll = TableAll + "tblMCAIncomeStatementTemp,";
                    incomeStatementSelected = true;
                }
                else if (sFormName.ToLower() == "100000/100010")
                {
                    TableAll = TableAll + "tblMCABalanceSheetTemp,";
                    balanceSheetSelected = true;
                }
                else
                    TableAll = TableAll + "tblMCA" + sFormName + ",";
            }
        }

        // Returns before any database work when no form is ticked.
        if (!anySelected)
        {
            Print = Print + "Please Select atleast 1 Form Name <br/>";
            tblMessage.Visible = true;
            ltMessage.Visible = true;
            ltMessage.Text = Print;
            return;
        }

        // anySelected is reused to record whether at least one source company row was complete.
        anySelected = false;

        // For Client Company
        for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
        {
            DropDownList GrdSourceCmpnyRptType = (DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyRptType");
            DropDownList GrdSourceCmpnyList = (DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyList");

            // A row counts only when both a report type other than "-1" and a company other than
            // "0" are chosen; incomplete rows are skipped without a message.
            if (GrdSourceCmpnyRptType.SelectedValue != "-1" && GrdSourceCmpnyList.SelectedValue != "0")
            {
                anySelected = true;
                // Each complete row appends a clause starting with " OR", so the string passed to
                // the procedure begins with " OR"; SqlText doubles quotes and SqlNumber lets only
                // whole numbers or NULL through.
                FinalQuery = FinalQuery + " OR (uCompId = '" + SqlText(uCompId) + "' AND "
                + " nClientId=" + SqlNumber(GrdSourceCmpnyList.SelectedValue) + " AND sFinYear ='" + SqlText(sFinYear) + "' AND "
                + "nIsConsolidate =" + SqlNumber(GrdSourceCmpnyRptType.SelectedValue) + ")";

                // The previous-year clause uses PreYear directly, which is built only from
                // integers and a hyphen.
                FinalQuery1 = FinalQuery1 + " OR (uCompId = '" + SqlText(uCompId) + "' AND "
                   + " nClientId=" + SqlNumber(GrdSourceCmpnyList.SelectedValue) + " AND sFinYear ='" + PreYear + "' AND "
                    + "nIsConsolidate =" + SqlNumber(GrdSourceCmpnyRptType.SelectedValue) + ")";

                // Footnote filters gather only the rows whose footnote box is ticked.
                if (((CheckBox)GrdSourceCompanies.Rows[i].FindControl("GrdChk_FtNote")).Checked == true)
                {
                    FnFinalQuery = FnFinalQuery + " OR (uCompId = '" + SqlText(uCompId) + "' AND "
                        + " nClientId=" + SqlNumber(GrdSourceCmpnyList.SelectedValue) + " AND sFinYear ='" + SqlText(sFinYear) + "' AND "
                        + "nIsConsolidate =" + SqlNumber(GrdSourceCmpnyRptType.SelectedValue) + ")";

                    FnFinalQuery1 = FnFinalQuery1 + " OR (uCompId = '" + SqlText(uCompId) + "' AND "
                       + " nClientId=" + SqlNumber(GrdSourceCmpnyList.SelectedValue) + " AND sFinYear ='" + PreYear + "' AND "
                        + "nIsConsolidate =" + SqlNumber(GrdSourceCmpnyRptType.SelectedValue) + ")";
                }


                #region "Derived line item master merging"
                // For each complete source row the temp save runs twice, once for the selected
                // year and once for PreYear, before the merge reads the temp tables.
                if (incomeStatementSelected){
                    hst.Clear();
                    hst.Add("Action", "TypeOfIncomeStatementTempSave");
                    hst.Add("nClientIdForm", GrdSourceCmpnyList.SelectedValue.ToString());
                    hst.Add("sFinYearForm", sFinYear);
                    hst.Add("uCompIDFrom", uCompId);
                    hst.Add("IsConsolidatedForm", GrdSourceCmpnyRptType.SelectedValue.ToString());
                    objOP.ExecuteNonQuery("spMergeData", CommandType.StoredProcedure, hst);

                    hst.Clear();
                    hst.Add("Action", "TypeOfIncomeStatementTempSave");
                    hst.Add("nClientIdForm", GrdSourceCmpnyList.SelectedValue.ToString());
                    hst.Add("sFinYearForm", PreYear);
                    hst.Add("uCompIDFrom", uCompId);
                    hst.Add("IsConsolidatedForm", GrdSourceCmpnyRptType.SelectedValue.ToString());
                    objOP.ExecuteNonQuery("spMergeData", CommandType.StoredProcedure, hst);

                                               
                }

                if (balanceSheetSelected)
                {
                    hst.Clear();
                    hst.Add("Action", "TypeOfBalanceSheetTempSave");
                    hst.Add("nClientIdForm", GrdSourceCmpnyList.SelectedValue.ToString());
                    hst.Add("sFinYearForm", sFinYear);
                    hst.Add("uCompIDFrom", uCompId);
                    hst.Add("IsConsolidatedForm", GrdSourceCmpnyRptType.SelectedValue.ToString());
                    objOP.ExecuteNonQuery("spMergeData", CommandType.StoredProcedure, hst);

                    hst.Clear();
                    hst.Add("Action", "TypeOfBalanceSheetTempSave");
                    hst.Add("nClientIdForm", GrdSourceCmpnyList.SelectedValue.ToString());
                    hst.Add("sFinYearForm", PreYear);
                    hst.Add("uCompIDFrom", uCompId);
                    hst.Add("IsConsolidatedForm", GrdSourceCmpnyRptType.SelectedValue.ToString());
                    objOP.ExecuteNonQuery("spMergeData", CommandType.StoredProcedure, hst);
                }

                #endregion

                // When a source company is also the destination, the share-capital tables are
                // added; two such rows would add them twice.
                if (DstCompanyId == GrdSourceCmpnyList.SelectedValue)
                {
                    TableAll = TableAll + "tblMCA100100,tblMCA100100_DetailsOfEveryClassOfShareCapital,";                   
                }
            }
        }

        // Without overwrite, the destination's own data is added as one more OR source so it takes
        // part in the merge; with overwrite it is left out and FootNoteOverwrite is sent instead.
        if (!chkOverwrite.Checked)
        {
            FinalQuery = FinalQuery + " OR (uCompId = '" + SqlText(uCompId) + "' AND "
                   + " nClientId=" + SqlNumber(DstCompanyId) + " AND sFinYear ='" + SqlText(sFinYear) + "' AND "
                  + "nIsConsolidate =" + SqlNumber(DstRptTupe) + ")";


        FinalQuery1 = FinalQuery1 + " OR (uCompId = '" + SqlText(uCompId) + "' AND "
                + " nClientId=" + SqlNumber(DstCompanyId) + " AND sFinYear ='" + PreYear + "' AND "
         + "nIsConsolidate =" + SqlNumber(DstRptTupe) + ")";         
        }


        #region "Derived line item master merging"

        // The destination's derived saves run whether or not overwrite is ticked and whether or
        // not any source row was complete.
        if (incomeStatementSelected)
        {
            hst.Clear();
            hst.Add("Action", "TypeOfIncomeStatementTempSave");
            hst.Add("nClientIdForm", DstCompanyId.ToString());
            hst.Add("sFinYearForm", sFinYear);
            hst.Add("uCompIDFrom", uCompId);
            hst.Add("IsConsolidatedForm", DstRptTupe.ToString());
            objOP.ExecuteNonQuery("spMergeData", CommandType.StoredProcedure, hst);

            hst.Clear();
            hst.Add("Action", "TypeOfIncomeStatementTempSave");
            hst.Add("nClientIdForm", DstCompanyId.ToString());
            hst.Add("sFinYearForm", PreYear);
            hst.Add("uCompIDFrom", uCompId);
            hst.Add("IsConsolidatedForm", DstRptTupe.ToString());
            objOP.ExecuteNonQuery("spMergeData", CommandType.StoredProcedure, hst);


        }

        if (balanceSheetSelected)
        {
            hst.Clear();
            hst.Add("Action", "TypeOfBalanceSheetTempSave");
            hst.Add("nClientIdForm", DstCompanyId.ToString());
            hst.Add("sFinYearForm", sFinYear);
            hst.Add("uCompIDFrom", uCompId);
            hst.Add("IsConsolidatedForm", DstRptTupe.ToString());
            objOP.ExecuteNonQuery("spMergeData", CommandType.StoredProcedure, hst);

            hst.Clear();
            hst.Add("Action", "TypeOfBalanceSheetTempSave");
            hst.Add("nClientIdForm", DstCompanyId.ToString());
            hst.Add("sFinYearForm", PreYear);
            hst.Add("uCompIDFrom", uCompId);
            hst.Add("IsConsolidatedForm", DstRptTupe.ToString());
            objOP.ExecuteNonQuery("spMergeData", CommandType.StoredProcedure, hst);
        }

        #endregion

        // Only this message is added; the derived saves above have already run by this point.
        if (!anySelected)
        {
            Print = Print + "Please Select any one Company with full information ! <br/>";
        }

        // An empty Print means every check passed, so the merge calls run.
        if (Print == "")
        {
            hst.Clear();
            hst.Add("Action", "MergeData");
            // TableAll holds at least one name here, so removing the last character only drops the
            // trailing comma.
            hst.Add("TableNameALL", TableAll.Substring(0, TableAll.Length - 1));
            // Destination values are sent as integers, so a non-numeric selection throws
            // FormatException here.
            hst.Add("DesClientId", Convert.ToInt32(DstCompanyId));
            hst.Add("DesIsConsolidated", Convert.ToInt32(DstRptTupe));
            hst.Add("DesFinYear", sFinYear);
            hst.Add("DesCompId", uCompId);
            hst.Add("DesInsertBy", Session["UserID"]);
            hst.Add("Query", FinalQuery);
            hst.Add("FootNoteQuery", FnFinalQuery);
            
            if (chkOverwrite.Checked)
            {
                hst.Add("FootNoteOverwrite", "1");
            }

            // The selected-year result is kept apart so that MergeSucceeded can test it after the
            // previous-year call replaces ds.
            DataSet dsCurYear = objOP.GetDataSet("spMergeData", CommandType.StoredProcedure, hst);

            #region "For Previous Year Merging"
            // Same parameters as the selected-year call except the year and the two previous-year
            // filter strings.
            hst.Clear();
            hst.Add("Action", "MergeData");
            hst.Add("TableNameALL", TableAll.Substring(0, TableAll.Length - 1));
            hst.Add("DesClientId", Convert.ToInt32(DstCompanyId));
            hst.Add("DesIsConsolidated", Convert.ToInt32(DstRptTupe));
            hst.Add("DesFinYear", PreYear);
            hst.Add("DesCompId", uCompId);
            hst.Add("DesInsertBy", Session["UserID"]);
            hst.Add("Query", FinalQuery1);
            hst.Add("FootNoteQuery", FnFinalQuery1);

            if (chkOverwrite.Checked)
            {
                hst.Add("FootNoteOverwrite", "1");
            }

            // When the selected-year merge did not succeed, the success check below reads its
            // result set; otherwise it reads the previous-year merge's result set.
            ds = objOP.GetDataSet("spMergeData", CommandType.StoredProcedure, hst);
            if (!MergeSucceeded(dsCurYear))
                ds = dsCurYear;
            #endregion

            // Success needs a first table, a first row, a comp column and a value of "true" in any
            // letter case.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Columns.IndexOf("comp") != -1)
                    {
                        if (ds.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true")
                        {
                            Print = Resources.ValidationMsg.Mergesuccessfully;

                            clsCheckValidation objV = new clsCheckValidation();

                            // After a successful merge the PL and BS checks are updated for the
                            // selected year only.
                            objV.AutoUpdate(uCompId, DstCompanyId, sFinYear, DstRptTupe, "PL");
                            objV.AutoUpdate(uCompId, DstCompanyId, sFinYear, DstRptTupe, "BS");
                        }
                        else
                        {
                            Print = Resources.ValidationMsg.Mergeerror;
                        }
                    }
                }
                else
                {
                    Print = Resources.ValidationMsg.Mergeerror;
                }
            }
            else
            {
                Print = Resources.ValidationMsg.Mergeerror;
            }
        }
        // The message panel is shown on every path that reaches here, success or failure.
        tblMessage.Visible = true;
        ltMessage.Visible = true;
        ltMessage.Text = Print;

    }

    /// <summary>
    /// Column layout shared by the session table, the grid binding and the row-bound handler;
    /// FilePath is never filled on this page.
    /// </summary>
    public DataTable create()
    {
        DataTable dtTemp = new DataTable();
        dtTemp.Columns.Add("SRNo", typeof(int));
        dtTemp.Columns.Add("nClientId", typeof(string));
        dtTemp.Columns.Add("FootNote", typeof(string));
        dtTemp.Columns.Add("NatureOfReport", typeof(string));
        dtTemp.Columns.Add("FilePath", typeof(string));
        return dtTemp;
    }
    /// <summary>
    /// NewRow does not add the row, so callers add it; SRNo is always 1 and the -1 and 0 values
    /// match no real selection.
    /// </summary>
    public DataRow AddBlankRecord(DataTable dts)
    {
        DataRow dr = dts.NewRow();

        dr["SRNo"] = 1;
        dr["nClientId"] = -1;
        dr["FootNote"] = -1;
        dr["NatureOfReport"] = 0;
        return dr;

    }
    /// <summary>
    /// Reads every grid row's current selections back into a new table first, so choices made since
    /// the last bind survive adding or deleting a row.
    /// </summary>
    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {

        dts = create();
        if (((ImageButton)sender).CommandName.ToString().ToLower() == "addtemp")
        {
            for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
            {
                sMergeClientId = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyList")).SelectedValue;
                // Checked.ToString gives "True" or "False", which RowDataBound compares as "true"
                // after lowering the case.
                sFootNoteChecked = ((CheckBox)GrdSourceCompanies.Rows[i].FindControl("GrdChk_FtNote")).Checked.ToString();
                sReportType = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyRptType")).SelectedValue;

                dr = dts.NewRow();
                dr["SRNo"] = i + 1;
                dr["nClientId"] = sMergeClientId;
                dr["FootNote"] = sFootNoteChecked;
                dr["NatureOfReport"] = sReportType;
                dts.Rows.Add(dr);

            }
            // Add appends one blank row after the copied rows, which then becomes the row with the
            // add button.
            dts.Rows.Add(AddBlankRecord(dts));
        }
        else if (((ImageButton)sender).CommandName.ToString().ToLower() == "deletetemp")
        {
            // The clicked button's argument is matched against SRNo to find the row to drop.
            string strDelete = ((ImageButton)sender).CommandArgument.ToString();
            for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
            {
                sMergeClientId = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyList")).SelectedValue;
                sFootNoteChecked = ((CheckBox)GrdSourceCompanies.Rows[i].FindControl("GrdChk_FtNote")).Checked.ToString();
                sReportType = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyRptType")).SelectedValue;

                dr = dts.NewRow();
                dr["SRNo"] = i + 1;
                dr["nClientId"] = sMergeClientId;
                dr["FootNote"] = sFootNoteChecked;
                dr["NatureOfReport"] = sReportType;
                dts.Rows.Add(dr);

            }

            // Deleting removes the row whose SRNo matches the clicked button's argument. The rows
            // after it are then renumbered by position.
            DataRow[] drColl = dts.Select("SRNo='" + strDelete + "'");
            // When no SRNo matches, the table is stored unchanged.
            if (drColl.Length > 0)
            {
                dts.Rows.Remove(drColl[0]);
                for (int i = 0; i < dts.Rows.Count; i++)
                {
                    dts.Rows[i]["SRNo"] = i + 1;
                }
                // Commits the removal and the new numbers so the stored table holds no pending
                // changes.
                dts.AcceptChanges();
            }
        }
        // Storing before BindGrid matters because the row-bound handler reads the table from the
        // session.
        Session["create"] = dts;
        BindGrid();
    }

    /// <summary>
    /// DataBind raises GrdSourceCompanies_RowDataBound once per row of the session table.
    /// </summary>
    private void BindGrid()
    {
        GrdSourceCompanies.DataSource = (DataTable)Session["create"];
        GrdSourceCompanies.DataBind();
    }

    /// <summary>
    /// Fills each data row's company list, picks add or delete for its button, and restores the
    /// row's saved company, footnote and report type.
    /// </summary>
    protected void GrdSourceCompanies_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            hst.Clear();
            hst.Add("uCompID", Session["CompID"].ToString());
            // The client list is fetched again for every row, so a grid of n rows makes n calls.
            objOP.FillDropDownList((DropDownList)e.Row.FindControl("GrdSourceCmpnyList"), "[spGETCLIENT]", CommandType.StoredProcedure, hst, "sCompanyName", "nClientId");

            if (Session["create"] != null)
            {
                if (((DataTable)Session["Create"]).Rows.Count > 1)
                {
                    // The grid's Rows collection counts the rows already bound, so with three
                    // table rows the count equals 2 only while the third, last row is bound; that
                    // row gets add and the others delete.
                    if (GrdSourceCompanies.Rows.Count == ((DataTable)Session["Create"]).Rows.Count - 1)
                    {
                        ((ImageButton)e.Row.FindControl("imgAction")).ToolTip = "Add Record";
                        ((ImageButton)e.Row.FindControl("imgAction")).ImageUrl = "../Images/add.gif";
                        ((ImageButton)e.Row.FindControl("imgAction")).CommandName = "addtemp";
                        ((ImageButton)e.Row.FindControl("imgAction")).OnClientClick = "";
                    }
                    else
                    {
                        ((ImageButton)e.Row.FindControl("imgAction")).ToolTip = "Delete Record";
                        ((ImageButton)e.Row.FindControl("imgAction")).ImageUrl = "../Images/delete.png";
                        ((ImageButton)e.Row.FindControl("imgAction")).CommandName = "deletetemp";
                        ((ImageButton)e.Row.FindControl("imgAction")).OnClientClick = "return confirm('Are you sure you want to Delete?');";
                    }
                }
                else if (((DataTable)Session["Create"]).Rows.Count == 1)
                {
                    ((ImageButton)e.Row.FindControl("imgAction")).ToolTip = "Add Record";
                    ((ImageButton)e.Row.FindControl("imgAction")).ImageUrl = "../Images/add.gif";
                    ((ImageButton)e.Row.FindControl("imgAction")).CommandName = "addtemp";
                    ((ImageButton)e.Row.FindControl("imgAction")).OnClientClick = "";
                }

                DropDownList ddlMergeCompany = (DropDownList)e.Row.FindControl("GrdSourceCmpnyList");

                // An unmatched value makes FindByValue return null, IndexOf then gives -1, and
                // setting SelectedIndex to -1 clears the selection.
                ddlMergeCompany.SelectedIndex = ddlMergeCompany.Items.IndexOf(ddlMergeCompany.Items.FindByValue(((DataTable)Session["create"]).Rows[e.Row.RowIndex]["nClientId"].ToString()));

                CheckBox chkdvaluecheck = (CheckBox)e.Row.FindControl("GrdChk_FtNote");
                // The blank row stores -1, so its box starts unticked.
                if (((DataTable)Session["create"]).Rows[e.Row.RowIndex]["FootNote"].ToString().ToLower() == "true")
                {
                    chkdvaluecheck.Checked = true;
                }
                else
                {
                    chkdvaluecheck.Checked = false;

                }

                DropDownList ddlReport = (DropDownList)e.Row.FindControl("GrdSourceCmpnyRptType");

                ddlReport.SelectedIndex = ddlReport.Items.IndexOf(ddlReport.Items.FindByValue(((DataTable)Session["create"]).Rows[e.Row.RowIndex]["NatureOfReport"].ToString()));
            }
        }
    }
    /// <summary>
    /// Reloading the same URL makes a fresh request, so Page_Load runs its first-load branch and
    /// replaces the session table with one blank row.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }

    /// <summary>
    /// A null becomes an empty string and each single quote is doubled, so "a'b" becomes "a''b" and
    /// stays inside its quoted literal.
    /// </summary>
    private static string SqlText(string value)
    {
        return (value ?? "").Replace("'", "''");
    }

    /// <summary>
    /// Same test that the result handling in BtnMerging_Click applies to ds.
    /// </summary>
    private static bool MergeSucceeded(DataSet result)
    {
        return result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0
            && result.Tables[0].Columns.IndexOf("comp") != -1
            && result.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true";
    }

    /// <summary>
    /// A whole number is written back in plain form, so "0012" becomes "12"; null, empty or any
    /// other text becomes NULL.
    /// </summary>
    private static string SqlNumber(string value)
    {
        int number;
        return int.TryParse(value, out number) ? number.ToString() : "NULL";
    }
}
