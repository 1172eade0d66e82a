/*
 * Merges SY form data from chosen source companies into a target company, report type and
 * financial year, for both that year and the previous one. On first load, the page fills the year
 * and company lists and the form-selection grid. It also seeds a source-company grid whose rows
 * live in a DataTable kept in Session["create"]. imgAction_Click rebuilds that table from the
 * grid's current controls to add or remove rows, and RowDataBound restores each row's selections
 * from it. BtnMerging_Click turns the checked forms into a table list and the source rows into
 * OR-joined filter strings. It calls spSYMergeData once per year, adjusts ShareCapital when the
 * target is among the sources, and shows a result message.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using Resources;

public partial class Forms_frmSYMergeData : System.Web.UI.Page
{

    DataSet ds = new DataSet();
    clsDBOperation objOP = new clsDBOperation();
    /// <summary>
    /// Shared parameter table for stored-procedure calls; every use clears it first, since
    /// Hashtable.Add throws on a key that is already present.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsGeneralInfo clsGenInfo = new clsGeneralInfo();
    string sFormName = "";
    /// <summary>
    /// Scratch values used by imgAction_Click while it copies grid rows into a fresh table.
    /// </summary>
    private string ddlMergeCompany, chkdvalue, ddlReport;
    private DataTable dts;
    private DataRow dr;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        // On first load, the source grid starts with one blank row, stored in session before
        // binding, because RowDataBound reads that same session table.
        if (!IsPostBack)
        {
            clsGeneralInfo objGenInfo = new clsGeneralInfo();
            objGenInfo.FillYearDDL(DDLYear, "c");
            if (Session["FinYear"] != null)
            {
                DDLYear.SelectedValue = Session["FinYear"].ToString();
            }

            dts = create();
            dts.Rows.Add(AddBlankRecord(dts));
            Session["create"] = dts;
            BindGrid();

            hst.Clear();
            hst.Add("uCompID", Session["CompID"].ToString());
            objOP.FillDropDownList(DstCompany, "spGETCLIENT", CommandType.StoredProcedure, hst, "sCompanyName", "nClientId");

            DstCompany.Items.FindByValue(Session["ClientId"].ToString()).Selected = true;
            hst.Clear();
            hst.Add("Action", "GetRecord");
            ds = objOP.GetDataSet("spSYMergeData", CommandType.StoredProcedure, hst);
            GrdFormSelection.DataSource = ds;
            GrdFormSelection.DataBind();
        }
    }

    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Passes through only what long.TryParse accepts, re-formatted, and otherwise yields the
    /// unquoted literal NULL. For example, "12" becomes 12, "-1" stays -1, and "abc" becomes NULL.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    /// <summary>
    /// True only when the first row of the first table has a "comp" column whose text is "true" in
    /// any letter case; a null set, no tables, no rows or no such column all give false.
    /// </summary>
    private static bool MergeSucceeded(DataSet result)
    {
        return result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0
            && result.Tables[0].Columns.IndexOf("comp") != -1
            && result.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true";
    }

    protected void BtnMerging_Click(object sender, EventArgs e)
    {
        string reporttype=  DstCompanyRptType.SelectedItem.Value;
        string clientid = DstCompany.SelectedItem.Value;
        string compid = Session["CompID"].ToString();
        
        string year = DDLYear.SelectedValue;
        string msg = "";
        string nClientIDFrom = "0";
        string Query = "";
        string PYearQuery = "";
        string FootNoteQuery = "";
        string PYearFootNoteQuery = "";
        DataSet ds1 = new DataSet();
        string previousYear = "";
        previousYear = clsGenInfo.getPreviousYear(year);
        string TableAll = "";
        bool IsSelected = false;

        // Each checked form adds "tblSY" + its id and a comma; for example, ids 100100 and 300100
        // give "tblSY100100,tblSY300100,".
        for (int i = 0; i < GrdFormSelection.Rows.Count; i++)
        {
            if (((CheckBox)GrdFormSelection.Rows[i].FindControl("chkOne")).Checked)
            {
                IsSelected = true;
                sFormName = ((Label)GrdFormSelection.Rows[i].FindControl("lblFormId")).Text.ToString();
                TableAll = TableAll + "tblSY" + sFormName + ",";
            }
        }
        if (!IsSelected)
        {
            msg = msg + "Please Select atleast 1 Form Name <br/>";
            tblMessage.Visible = true;
            ltMessage.Visible = true;
            ltMessage.Text = msg;
            return;
        }
        IsSelected = false;

        // A source row counts only when both its report type (not -1) and its company (not 0) are
        // chosen. Each counted row appends one " OR (...)" clause per year, so a non-empty filter
        // string starts with " OR ".
        for (int a = 0; a < GrdSourceCompanies.Rows.Count; a++)
        {
            DropDownList ddlMergeCompanyRType = ((DropDownList)GrdSourceCompanies.Rows[a].FindControl("GrdSourceCmpnyRptType"));
            DropDownList ddlMergeCompanies = ((DropDownList)GrdSourceCompanies.Rows[a].FindControl("GrdSourceCmpnyList"));
            if (ddlMergeCompanyRType.SelectedValue != "-1" && ddlMergeCompanies.SelectedValue != "0")
            {
                IsSelected = true;
                Query = Query + " OR (uCompId = '" + SqlText(compid) + "' AND  nClientId=" + SqlNumber(ddlMergeCompanies.SelectedValue.ToString()) + " AND sFinYear ='" + SqlText(year) + "' AND nIsConsolidate =" + SqlNumber(ddlMergeCompanyRType.SelectedValue) + ")";
                PYearQuery = PYearQuery + " OR (uCompId = '" + SqlText(compid) + "' AND  nClientId=" + SqlNumber(ddlMergeCompanies.SelectedValue.ToString()) + " AND sFinYear ='" + SqlText(previousYear) + "' AND nIsConsolidate =" + SqlNumber(ddlMergeCompanyRType.SelectedValue) + ")";
                // The footnote filters receive clauses only for rows whose footnote box is ticked;
                // they stay empty when no box is ticked.
                if (((CheckBox)GrdSourceCompanies.Rows[a].FindControl("GrdChk_FtNote")).Checked)
                {
                    FootNoteQuery = FootNoteQuery + " OR (uCompId = '" + SqlText(compid) + "' AND  nClientId=" + SqlNumber(ddlMergeCompanies.SelectedValue.ToString()) + " AND sFinYear ='" + SqlText(year) + "' AND nIsConsolidate =" + SqlNumber(ddlMergeCompanyRType.SelectedValue) + ")";
                    PYearFootNoteQuery = PYearFootNoteQuery + " OR (uCompId = '" + SqlText(compid) + "' AND  nClientId=" + SqlNumber(ddlMergeCompanies.SelectedValue.ToString()) + " AND sFinYear ='" + SqlText(previousYear) + "' AND nIsConsolidate =" + SqlNumber(ddlMergeCompanyRType.SelectedValue) + ")";
                }
            }
            // This test runs for every grid row, selected or not. A row naming the target company
            // appends tblSY200100 to the table list and records that company in nClientIDFrom;
            // later matching rows repeat the append.
            if (clientid == ddlMergeCompanies.SelectedValue)
            {
                TableAll = TableAll + "tblSY200100,";
                nClientIDFrom = ddlMergeCompanies.SelectedValue;
            }

        }

        // Without overwrite, the target's own current- and previous-year data is added to the
        // source filters as one more OR clause.
        if (!chkOverwrite.Checked)
        {
            Query = Query + " OR (uCompId = '" + SqlText(compid) + "' AND  nClientId=" + SqlNumber(clientid) + " AND sFinYear ='" + SqlText(year) + "' AND nIsConsolidate =" + SqlNumber(reporttype) + ")";
            PYearQuery = PYearQuery + " OR (uCompId = '" + SqlText(compid) + "' AND  nClientId=" + SqlNumber(clientid) + " AND sFinYear ='" + SqlText(previousYear) + "' AND nIsConsolidate =" + SqlNumber(reporttype) + ")";
        }

        // A non-empty message skips both merges and is shown as it is.
        if (!IsSelected)
        {
            msg = msg + "Please Select any one Company with full information ! <br/>";
        }

        if (msg == "")
        {
            //run merging for current year
            hst.Clear();
            hst.Add("Action", "MergeData");
            // Drops the trailing comma; TableAll is never empty here, because at least one form
            // was checked to reach this point.
            hst.Add("TableNameALL", TableAll.Substring(0, TableAll.Length - 1));
            // Convert.ToInt32 throws FormatException if the selected client or report-type value
            // is not numeric.
            hst.Add("DesClientId", Convert.ToInt32(clientid));
            hst.Add("nClientIdFrom", nClientIDFrom);
            hst.Add("DesIsConsolidated", Convert.ToInt32(reporttype));
            hst.Add("DesFinYear", year);
            hst.Add("DesCompId", compid);
            hst.Add("DesInsertBy", Session["UserID"]);
            hst.Add("Query", Query);
            hst.Add("FootNoteQuery", FootNoteQuery);
            // FootNoteOverwrite is added only when overwrite is ticked; otherwise the parameter is
            // left out entirely.
            if (chkOverwrite.Checked)
            {
                hst.Add("FootNoteOverwrite", "1");
            }
            DataSet dsCurYear = objOP.GetDataSet("spSYMergeData", CommandType.StoredProcedure, hst);
            // Applies only when the target company was among the source rows. With overwrite, the
            // target row takes the ShareCapital of the same client's nIsConsolidate 0 row. Without
            // it, the target row takes the sum of the 0 and 1 rows: for example, 500 and 200 write
            // 700 into the row for the selected report type.
            if (clientid == nClientIDFrom)
            {
                if (chkOverwrite.Checked)
                {
                    objOP.ExecuteNonQuery("update tblSY100100 set ShareCapital=(SELECT ShareCapital From tblSY100100 WHERE nClientId=" + SqlNumber(nClientIDFrom) + " and uCompId='" + SqlText(compid) + "' and sFinyear='" + SqlText(year) + "' and nIsConsolidate='" + "0" + "') where nclientID='" + SqlText(clientid) + "' and uCompId='" + SqlText(compid) + "' and sfinYear='" + SqlText(year) + "' and nisconsolidate='" + SqlText(reporttype) + "'");
                }
                else
                {
                    objOP.ExecuteNonQuery("update tblSY100100 set ShareCapital=(SELECT SUM(ShareCapital) From tblSY100100 WHERE (nClientId=" + SqlNumber(nClientIDFrom) + " and uCompId='" + SqlText(compid) + "' and sFinyear='" + SqlText(year) + "' and nIsConsolidate='" + "0" + "') OR (nClientId=" + SqlNumber(nClientIDFrom) + " and uCompId='" + SqlText(compid) + "' and sFinyear='" + SqlText(year) + "' and nIsConsolidate='" + "1" + "')) where nclientID='" + SqlText(clientid) + "' and uCompId='" + SqlText(compid) + "' and sfinYear='" + SqlText(year) + "' and nisconsolidate='" + SqlText(reporttype) + "'");
                }
            }


            //run merging for previous year
            hst.Clear();
            // Same call as above, repeated with the previous year and the previous-year filters.
            hst.Add("Action", "MergeData");
            hst.Add("TableNameALL", TableAll.Substring(0, TableAll.Length - 1));
            hst.Add("DesClientId", Convert.ToInt32(clientid));
            hst.Add("nClientIdFrom", nClientIDFrom);
            hst.Add("DesIsConsolidated", Convert.ToInt32(reporttype));
            hst.Add("DesFinYear", previousYear);
            hst.Add("DesCompId", compid);
            hst.Add("DesInsertBy", Session["UserID"]);
            hst.Add("Query", PYearQuery);
            hst.Add("FootNoteQuery", PYearFootNoteQuery);
            if (chkOverwrite.Checked)
            {
                hst.Add("FootNoteOverwrite", "1");
            }
            ds = objOP.GetDataSet("spSYMergeData", CommandType.StoredProcedure, hst);
            if (clientid == nClientIDFrom)
            {
                if (chkOverwrite.Checked)
                {
                    objOP.ExecuteNonQuery("update tblSY100100 set ShareCapital=(SELECT ShareCapital From tblSY100100 WHERE nClientId=" + SqlNumber(nClientIDFrom) + " and uCompId='" + SqlText(compid) + "' and sFinyear='" + SqlText(previousYear) + "' and nIsConsolidate='" + "0" + "') where nclientID='" + SqlText(clientid) + "' and uCompId='" + SqlText(compid) + "' and sfinYear='" + SqlText(previousYear) + "' and nisconsolidate='" + SqlText(reporttype) + "'");
                }
                else
                {
                    objOP.ExecuteNonQuery("update tblSY100100 set ShareCapital=(SELECT SUM(ShareCapital) From tblSY100100 WHERE (nClientId=" + SqlNumber(nClientIDFrom) + " and uCompId='" + SqlText(compid) + "' and sFinyear='" + SqlText(previousYear) + "' and nIsConsolidate='" + "0" + "') OR (nClientId=" + SqlNumber(nClientIDFrom) + " and uCompId='" + SqlText(compid) + "' and sFinyear='" + SqlText(previousYear) + "' and nIsConsolidate='" + "1" + "')) where nclientID='" + SqlText(clientid) + "' and uCompId='" + SqlText(compid) + "' and sfinYear='" + SqlText(previousYear) + "' and nisconsolidate='" + SqlText(reporttype) + "'");
                }
            }

            // When the selected-year merge did not succeed, its result is reported; otherwise the
            // previous-year merge's is. If the result has rows but no "comp" column, msg stays empty.
            if (!MergeSucceeded(dsCurYear))
                ds = dsCurYear;
            // An empty result set, or a first table with no rows, reports a merge error.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Columns.IndexOf("comp") != -1)
                    {
                        if (ds.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true")
                        {
                            msg = ValidationMsg.Mergesuccessfully;
                        }
                        else
                        {
                            msg = ValidationMsg.Mergeerror;
                        }
                    }
                }
                else
                {
                    msg = ValidationMsg.Mergeerror;
                }
            }
            else
            {
                msg = ValidationMsg.Mergeerror;
            }
        }

        // Shown both after a merge attempt and when the source-selection check above failed.
        tblMessage.Visible = true;
        ltMessage.Visible = true;
        ltMessage.Text = msg;
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // A fresh GET takes Page_Load's first-load path, which rebuilds the grids and replaces
        // Session["create"] with a single blank row.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }

    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/Home.aspx");
    }
    /// <summary>
    /// Column layout shared by the session table and the source grid; FilePath is never set
    /// anywhere shown here.
    /// </summary>
    public DataTable create()
    {
        DataTable dtemp = new DataTable();
        dtemp.Columns.Add("SRNo", typeof(int));
        dtemp.Columns.Add("nClientId", typeof(string));
        dtemp.Columns.Add("FootNote", typeof(string));
        dtemp.Columns.Add("NatureOfReport", typeof(string));
        dtemp.Columns.Add("FilePath", typeof(string));
        return dtemp;
    }

    /// <summary>
    /// A blank row selects no company (-1), leaves the footnote box unticked because -1 is not
    /// "true", and sets report type 0.
    /// </summary>
    public DataRow AddBlankRecord(DataTable dts)
    {
        DataRow _dtRow = dts.NewRow();
        _dtRow["SRNo"] = 1;
        _dtRow["nClientId"] = -1;
        _dtRow["FootNote"] = -1;
        _dtRow["NatureOfReport"] = 0;
        return _dtRow;
    }

    private void BindGrid()
    {
        GrdSourceCompanies.DataSource = (DataTable)Session["create"];
        GrdSourceCompanies.DataBind();
    }

    /// <summary>
    /// While binding, GrdSourceCompanies.Rows holds only the rows created so far, so the count
    /// equals total rows minus one only for the last row. That row gets the add button and earlier
    /// rows get delete; for example, with three rows, rows 0 and 1 show delete and row 2 shows add.
    /// A single row gets add.
    /// </summary>
    protected void GrdSourceCompanies_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            hst.Clear();
            hst.Add("uCompID", Session["CompID"].ToString());
            objOP.FillDropDownList(((DropDownList)e.Row.FindControl("GrdSourceCmpnyList")), "[spGETCLIENT]", CommandType.StoredProcedure, hst, "sCompanyName", "nClientId");

            if (Session["create"] != null)
            {
                if (((DataTable)Session["Create"]).Rows.Count > 1)
                {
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

                DropDownList ddlMergeCompanies = ((DropDownList)e.Row.FindControl("GrdSourceCmpnyList"));
                // FindByValue returns null when no item matches, so IndexOf gives -1 and the list
                // is left with no selection.
                ddlMergeCompanies.SelectedIndex = ddlMergeCompanies.Items.IndexOf(ddlMergeCompanies.Items.FindByValue(((DataTable)Session["create"]).Rows[e.Row.RowIndex]["nClientId"].ToString()));

                CheckBox chk_Fn = ((CheckBox)e.Row.FindControl("GrdChk_FtNote"));
                // FootNote holds bool.ToString() text ("True" or "False"), which is lowered before
                // comparing.
                if (((DataTable)Session["create"]).Rows[e.Row.RowIndex]["FootNote"].ToString().ToLower() == "true")
                {
                    chk_Fn.Checked = true;
                }
                else
                {
                    chk_Fn.Checked = false;
                }

                DropDownList ddlMergeCompanyRType = ((DropDownList)e.Row.FindControl("GrdSourceCmpnyRptType"));
                ddlMergeCompanyRType.SelectedIndex = ddlMergeCompanyRType.Items.IndexOf(ddlMergeCompanyRType.Items.FindByValue(((DataTable)Session["create"]).Rows[e.Row.RowIndex]["NatureOfReport"].ToString()));
            }
        }
    }

    /// <summary>
    /// Rebuilds the table from the grid's live controls, so unsaved selections survive the add or
    /// delete, then stores it in session and rebinds.
    /// </summary>
    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {
        dts = create();
        if (((ImageButton)sender).CommandName.ToString().ToLower() == "addtemp")
        {
            for (int j = 0; j < GrdSourceCompanies.Rows.Count; j++)
            {
                ddlMergeCompany = ((DropDownList)GrdSourceCompanies.Rows[j].FindControl("GrdSourceCmpnyList")).SelectedValue;
                chkdvalue = ((CheckBox)GrdSourceCompanies.Rows[j].FindControl("GrdChk_FtNote")).Checked.ToString();
                ddlReport = ((DropDownList)GrdSourceCompanies.Rows[j].FindControl("GrdSourceCmpnyRptType")).SelectedValue.ToString();
                dr = dts.NewRow();
                dr["SRNo"] = j + 1;
                dr["nClientId"] = ddlMergeCompany;
                dr["FootNote"] = chkdvalue;
                dr["NatureOfReport"] = ddlReport;
                dts.Rows.Add(dr);
            }
            dts.Rows.Add(AddBlankRecord(dts));
        }
        else if (((ImageButton)sender).CommandName.ToString().ToLower() == "deletetemp")
        {
            string id = ((ImageButton)sender).CommandArgument.ToString();
            for (int j = 0; j < GrdSourceCompanies.Rows.Count; j++)
            {
                ddlMergeCompany = ((DropDownList)GrdSourceCompanies.Rows[j].FindControl("GrdSourceCmpnyList")).SelectedValue;
                chkdvalue = ((CheckBox)GrdSourceCompanies.Rows[j].FindControl("GrdChk_FtNote")).Checked.ToString();
                ddlReport = ((DropDownList)GrdSourceCompanies.Rows[j].FindControl("GrdSourceCmpnyRptType")).SelectedValue.ToString();
                dr = dts.NewRow();
                dr["SRNo"] = j + 1;
                dr["nClientId"] = ddlMergeCompany;
                dr["FootNote"] = chkdvalue;
                dr["NatureOfReport"] = ddlReport;
                dts.Rows.Add(dr);
            }
            // Removes the first row whose SRNo matches the button's CommandArgument, then
            // renumbers from 1. For example, deleting 2 from rows 1, 2, 3 leaves rows 1 and 2; an
            // unmatched argument leaves the table unchanged.
            DataRow[] delrow = dts.Select("SRNo='" + id.ToString() + "'");
            if (delrow.Length > 0)
            {
                dts.Rows.Remove(delrow[0]);
                for (int j = 0; j < dts.Rows.Count; j++)
                {
                    dts.Rows[j]["SRNo"] = j + 1;
                }
                dts.AcceptChanges();
            }
        }
        Session["create"] = dts;
        BindGrid();
    }
}
