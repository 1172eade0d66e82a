/*
 * Merges statement data from one or more source companies into a destination company, for a chosen
 * financial year and then for the year before it. The user ticks forms in GrdFormSelection and
 * builds a list of source companies in GrdSourceCompanies. That list lives in the DataTable kept
 * under Session["create"], and imgAction_Click rebuilds it from the grid controls before each add
 * or delete. BtnMerging_Click turns the ticked forms into a comma-separated table list and the
 * source rows into OR-joined SQL filter strings. It then calls spSYMergeData1415 with Action
 * MergeData once per year, each call followed by an optional ShareCapital update on
 * tblSYnew100100, and the "comp" value in the first returned row decides whether success or error
 * is shown.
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
using System.Collections.Generic;

public partial class Forms_frmSYMergeData1415 : System.Web.UI.Page
{
    /// <summary>
    /// Holds the merge result that is shown to the user. A postback that never calls the procedure
    /// leaves it as this empty DataSet, which leads to the error image.
    /// </summary>
    DataSet ds = new DataSet();
    clsDBOperation objOP = new clsDBOperation();
    /// <summary>
    /// One parameter table is reused for every database call in a request, so each use clears it
    /// first.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsGeneralInfo clsGenInfo = new clsGeneralInfo();
    /// <summary>
    /// Set to the last ticked form id while BtnMerging_Click scans the form grid.
    /// </summary>
    string sFormName = "";
    #region Delcaration
    /// <summary>
    /// Scratch values that imgAction_Click fills for each grid row while it rebuilds the
    /// source-company table.
    /// </summary>
    string ddlMergeCompany = "";
    string chkdvalue = "";
    string ddlReport = "";
    DataTable dts;
    DataRow dr;
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {

        // Checks run in order: no company opens default.aspx in the parent window, no client goes
        // to client selection, and no year or consolidation flag goes to year selection. Each one
        // stops further processing.
        if ((Session["CompID"] == null))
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
        // First load only. Postbacks keep the source list from Session["create"] and the grids
        // already bound.
        if (!IsPostBack)
        {

            clsGeneralInfo clsGen = new clsGeneralInfo();

            clsGen.FillYearDDL(DDLYear, "c");

            if (Session["FinYear"] != null)
            {

                DDLYear.SelectedValue = Session["FinYear"].ToString();

            }
            // Starts the source-company list with one blank row and saves it to session before
            // binding, because GrdSourceCompanies_RowDataBound reads Session["create"] for every
            // row.
            dts = create();
            dts.Rows.Add(AddBlankRecord(dts));
            Session["create"] = dts;
            BindGrid();
            hst.Clear();
            hst.Add("uCompID", Session["CompID"].ToString());
            // Lists the clients of the session company and preselects the session client as the
            // merge destination.
            objOP.FillDropDownList(DstCompany, "spGETCLIENT", CommandType.StoredProcedure, hst, "sCompanyName", "nClientId");
            DstCompany.Items.FindByValue(Session["ClientId"].ToString()).Selected = true;
            hst.Clear();
            hst.Add("Action", "GetRecord");
            // GetRecord returns the forms offered for merging. BtnMerging_Click reads each form
            // row's chkOne box and lblFormId label.
            ds = objOP.GetDataSet("spSYMergeData1415", CommandType.StoredProcedure, hst);
            GrdFormSelection.DataSource = ds;
            GrdFormSelection.DataBind();
        }
    }
    /// <summary>
    /// Validates the selections, builds the parameters and runs the merge for the chosen year, then
    /// for the year before it.
    /// </summary>
    protected void BtnMerging_Click(object sender, EventArgs e)
    {
        string nIsConsolidated = DstCompanyRptType.SelectedItem.Value;
        string nClientId = DstCompany.SelectedItem.Value;
        string uCompId = "";

        if (Session["CompID"] != null)
        {
            uCompId = Session["CompID"].ToString();
        }

        string sFinyear = this.DDLYear.SelectedValue;

        string msg = "";
        string ClientFrom = "0";
        string Query = "";
        string Query1 = "";
        string FootNoteQuery = "";
        string FootNoteQuery1 = "";

        string sPreviousYear = "";
        sPreviousYear = clsGenInfo.getPreviousYear(sFinyear);

        // Quotes are doubled once here because these values are pasted inside single-quoted SQL
        // literals below.
        string sCompIdText = SqlText(uCompId);
        string sFinYearText = SqlText(sFinyear);
        string sPreviousYearText = SqlText(sPreviousYear);

        string TableNameALL = "";
        bool anyRowSelected = false;
        // Each ticked form adds its table name with a trailing comma, e.g. forms 101 and 102 give
        // "tblSYNEW101,tblSYNEW102,". The last comma is cut when the parameter is added.
        for (int i = 0; i < this.GrdFormSelection.Rows.Count; i++)
        {
          if(((CheckBox)GrdFormSelection.Rows[i].FindControl("chkOne")).Checked==true)
                {                    
                    anyRowSelected = true;                    
                    sFormName = ((Label)GrdFormSelection.Rows[i].FindControl("lblFormId")).Text.ToString();
                    TableNameALL += "tblSYNEW" + sFormName + ",";
                }
        }
        // With no ticked form the message is shown at once and nothing else is checked.
        if (anyRowSelected == false)
        {
            msg += "Please Select atleast 1 Form Name <br/>";
            imgsuccess.Visible = false;
            imgerror.Visible = true;
            tblMessage.Visible = true;
            ltMessage.Visible = true;
            ltMessage.Text = msg;
            return;
        }

        anyRowSelected = false;
        // A source row counts only when its report type is not -1 and its client is not 0. Each
        // such row appends one OR-prefixed clause per year, so two rows give " OR (...) OR (...)".
        // Footnote clauses are added only for rows whose footnote box is ticked.
        for (int i = 0; i < this.GrdSourceCompanies.Rows.Count; i++)
        {
            DropDownList NatureOfReportValue = (DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyRptType");
            DropDownList ddlClientName = (DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyList");
            if (NatureOfReportValue.SelectedValue != "-1" && ddlClientName.SelectedValue != "0")
            {
                anyRowSelected = true;
                int nSourceClientId = Convert.ToInt32(ddlClientName.SelectedValue);
                int nSourceReportType = Convert.ToInt32(NatureOfReportValue.SelectedValue);
                
                //Insert For Current Year

                //Query For tblSYNEWxxxyyy
                Query = Query + " OR (uCompId = '" + sCompIdText + "' AND  nClientId=" + nSourceClientId.ToString() + " AND sFinYear ='" + sFinYearText + "' AND nIsConsolidate =" + nSourceReportType.ToString() + ")";

                //Query For tblSYNEW100100
                Query1 = Query1 + " OR (uCompId = '" + sCompIdText + "' AND  nClientId=" + nSourceClientId.ToString() + " AND sFinYear ='" + sPreviousYearText + "' AND nIsConsolidate =" + nSourceReportType.ToString() + ")";
                
                //FootNoteQuery For tblSYNEWxxxyyy
                if(((CheckBox)GrdSourceCompanies.Rows[i].FindControl("GrdChk_FtNote")).Checked==true)
                {
                    FootNoteQuery = FootNoteQuery + " OR (uCompId = '" + sCompIdText + "' AND  nClientId=" + nSourceClientId.ToString() + " AND sFinYear ='" + sFinYearText + "' AND nIsConsolidate =" + nSourceReportType.ToString() + ")";
                    FootNoteQuery1 = FootNoteQuery1 + " OR (uCompId = '" + sCompIdText + "' AND  nClientId=" + nSourceClientId.ToString() + " AND sFinYear ='" + sPreviousYearText + "' AND nIsConsolidate =" + nSourceReportType.ToString() + ")";

                }
             }
            //Merging for Capital
            if (nClientId == ddlClientName.SelectedValue)
            {
                // Runs for every row whose client equals the destination, even rows skipped above.
                // The capital table is therefore appended once per such row, and ClientFrom
                // records that client id.
                TableNameALL += "tblSYnew200100,";
                ClientFrom = ddlClientName.SelectedValue;

            }


        }

        //Check For Overwite
        if (chkOverwrite.Checked == false)
        {
            // When not overwriting, the destination's own data for each year is added as one more
            // source clause, so its existing figures take part in the merge.
            Query = Query + " OR (uCompId = '" + sCompIdText + "' AND  nClientId=" + Convert.ToInt32(nClientId).ToString() + " AND sFinYear ='" + sFinYearText + "' AND nIsConsolidate =" + Convert.ToInt32(nIsConsolidated).ToString() + ")";
            Query1 = Query1 + " OR (uCompId = '" + sCompIdText + "' AND  nClientId=" + Convert.ToInt32(nClientId).ToString() + " AND sFinYear ='" + sPreviousYearText + "' AND nIsConsolidate =" + Convert.ToInt32(nIsConsolidated).ToString() + ")";
        }

        // Unlike the form check, this does not return. The message is shown by the code after the
        // merge block, and the merge runs only while msg is still empty.
        if (anyRowSelected == false)
        {
            msg += "Please Select any one Company with full information ! <br/>";
        }

        if (msg == "")
        {
                hst.Clear();
                hst.Add("Action", "MergeData");
                // TableNameALL cannot be empty here because at least one form was ticked.
                hst.Add("TableNameALL", TableNameALL.Substring(0, TableNameALL.Length - 1));
                hst.Add("DesClientId", Convert.ToInt32(nClientId));
                hst.Add("nClientIdFrom", ClientFrom);
                hst.Add("DesIsConsolidated", Convert.ToInt32(nIsConsolidated));
                hst.Add("DesFinYear", sFinyear);
                hst.Add("DesCompId", uCompId);
                hst.Add("DesInsertBy", Session["UserID"]);
                hst.Add("Query", Query);
                hst.Add("FootNoteQuery", FootNoteQuery);
                if (chkOverwrite.Checked == true)
                {
                    // FootNoteOverwrite is sent only when overwriting; otherwise the parameter is
                    // absent.
                    hst.Add("FootNoteOverwrite", "1");
                }
               
                // The current-year result is kept separately because ds is reused for the
                // previous-year call.
                DataSet dsCurrentYear = this.objOP.GetDataSet("spSYMergeData1415", CommandType.StoredProcedure, hst);

                //Update Capital For Current Year
                if (nClientId == ClientFrom)
                {
                    // When overwriting, the destination's ShareCapital becomes the source client's
                    // nIsConsolidate 0 value. Otherwise it becomes the sum of that client's
                    // nIsConsolidate 0 and 1 rows, e.g. 100 and 50 give 150.
                    if (chkOverwrite.Checked)
                    {
                        objOP.ExecuteNonQuery(@"update tblSYnew100100 set ShareCapital=(SELECT ShareCapital From tblSYnew100100 WHERE nClientId=" + Convert.ToInt32(ClientFrom) + " and uCompId='" + sCompIdText + "' and sFinyear='" + sFinYearText + "' and nIsConsolidate='0') where nclientID='" + Convert.ToInt32(nClientId) + "' and uCompId='" + sCompIdText + "' and sfinYear='" + sFinYearText + "' and nisconsolidate='" + Convert.ToInt32(nIsConsolidated) + "'");
                    }
                    else
                    {
                        objOP.ExecuteNonQuery(@"update tblSYnew100100 set ShareCapital=(SELECT SUM(ShareCapital) From tblSYnew100100 WHERE (nClientId=" + Convert.ToInt32(ClientFrom) + " and uCompId='" + sCompIdText + "' and sFinyear='" + sFinYearText + "' and nIsConsolidate='0') OR (nClientId=" + Convert.ToInt32(ClientFrom) + " and uCompId='" + sCompIdText + "' and sFinyear='" + sFinYearText + "' and nIsConsolidate='1')) where nclientID='" + Convert.ToInt32(nClientId) + "' and uCompId='" + sCompIdText + "' and sfinYear='" + sFinYearText + "' and nisconsolidate='" + Convert.ToInt32(nIsConsolidated) + "'");
                    }
                }

                //Insert For Previous Yr
                hst.Clear();
                // Same parameters as the current-year call, except DesFinYear, Query and
                // FootNoteQuery, which use the previous year.
                hst.Add("Action", "MergeData");
                hst.Add("TableNameALL", TableNameALL.Substring(0, TableNameALL.Length - 1));
                hst.Add("DesClientId", Convert.ToInt32(nClientId));
                hst.Add("nClientIdFrom", ClientFrom);
                hst.Add("DesIsConsolidated", Convert.ToInt32(nIsConsolidated));
                hst.Add("DesFinYear", sPreviousYear);
                hst.Add("DesCompId", uCompId);
                hst.Add("DesInsertBy", Session["UserID"]);
                hst.Add("Query", Query1);
                hst.Add("FootNoteQuery", FootNoteQuery1);
                if (chkOverwrite.Checked == true)
                {
                    hst.Add("FootNoteOverwrite", "1");
                }
                
                ds = this.objOP.GetDataSet("spSYMergeData1415", CommandType.StoredProcedure, hst);

                //Update Capital For Previous Year
                if (nClientId == ClientFrom)
                {
                    // Same capital rule as the current year, applied to previous-year rows.
                    if (chkOverwrite.Checked)
                    {
                        objOP.ExecuteNonQuery(@"update tblSYnew100100 set ShareCapital=(SELECT ShareCapital From tblSYnew100100 WHERE nClientId=" + Convert.ToInt32(ClientFrom) + " and uCompId='" + sCompIdText + "' and sFinyear='" + sPreviousYearText + "' and nIsConsolidate='0') where nclientID='" + Convert.ToInt32(nClientId) + "' and uCompId='" + sCompIdText + "' and sfinYear='" + sPreviousYearText + "' and nisconsolidate='" + Convert.ToInt32(nIsConsolidated) + "'");
                    }
                    else
                    {
                        objOP.ExecuteNonQuery(@"update tblSYnew100100 set ShareCapital=(SELECT SUM(ShareCapital) From tblSYnew100100 WHERE (nClientId=" + Convert.ToInt32(ClientFrom) + " and uCompId='" + sCompIdText + "' and sFinyear='" + sPreviousYearText + "' and nIsConsolidate='0') OR (nClientId=" + Convert.ToInt32(ClientFrom) + " and uCompId='" + sCompIdText + "' and sFinyear='" + sPreviousYearText + "' and nIsConsolidate='1')) where nclientID='" + Convert.ToInt32(nClientId) + "' and uCompId='" + sCompIdText + "' and sfinYear='" + sPreviousYearText + "' and nisconsolidate='" + Convert.ToInt32(nIsConsolidated) + "'");
                    }
                }

                // If the current-year call failed, its result is reported; otherwise the
                // previous-year call's result is.
                if (!IsMergeSuccess(dsCurrentYear))
                {
                    ds = dsCurrentYear;
                }
                // If rows come back without a comp column, msg stays empty and only the error
                // image appears. If there is no table or no row, the error message is shown.
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.Tables[0].Columns.IndexOf("comp") != -1)
                        {
                            if (ds.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true")
                            {
                                msg = Resources.ValidationMsg.Mergesuccessfully;
                            }
                            else
                            {
                                msg = Resources.ValidationMsg.Mergeerror;
                            }
                        }

                    }
                    else
                    {
                        msg = Resources.ValidationMsg.Mergeerror;

                    }
                }
                else
                {
                    msg = Resources.ValidationMsg.Mergeerror;
                }
            }

            // Repeats the success test on ds. When the merge never ran because no source row was
            // complete, ds is still the empty field DataSet, so the error image appears with the
            // validation message.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.IndexOf("comp") != -1 && ds.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true")
            {
                imgsuccess.Visible = true;
                imgerror.Visible = false;
            }
            else
            {
                imgsuccess.Visible = false;
                imgerror.Visible = true;
            }
            tblMessage.Visible = true;
            ltMessage.Visible = true;
            ltMessage.Text = msg;

    }

    /// <summary>
    /// Returns the value with each ' turned into '', e.g. O'Neil becomes O''Neil; a null becomes an
    /// empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return (value ?? "").Replace("'", "''");
    }

    /// <summary>
    /// True only when the first row of the first table has a comp column whose text is "true" in
    /// any letter case. A null or empty result gives false.
    /// </summary>
    private static bool IsMergeSuccess(DataSet result)
    {
        return result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0 && result.Tables[0].Columns.IndexOf("comp") != -1 && result.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true";
    }

    /// <summary>
    /// Reloading the same URL as a plain request runs the first-load branch, which replaces
    /// Session["create"] with a single blank row.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/Home.aspx");
    }
    /// <summary>
    /// Schema for the source-company rows kept in session. nClientId, FootNote and NatureOfReport
    /// hold the dropdown and checkbox values as text.
    /// </summary>
    public DataTable create()
    {

        DataTable Record = new DataTable();
        Record.Columns.Add("SRNo", typeof(int));
        Record.Columns.Add("nClientId", typeof(string));
        Record.Columns.Add("FootNote", typeof(string));
        Record.Columns.Add("NatureOfReport", typeof(string));
        Record.Columns.Add("FilePath", typeof(string));

        return Record;
    }
    /// <summary>
    /// Builds the row but does not add it; the caller does that. SRNo is always 1 whatever the
    /// row's position, and imgAction_Click renumbers rows by grid position on its next rebuild.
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
    /// Binds from session, so Session["create"] must be set before this is called.
    /// </summary>
    private void BindGrid()
    {
        GrdSourceCompanies.DataSource = (DataTable)Session["create"];
        GrdSourceCompanies.DataBind();
    }

    /// <summary>
    /// Fills each data row's client list, sets the row's action button, and restores the row's
    /// values from the session table by row index. The table's row order must therefore match the
    /// grid's row order.
    /// </summary>
    protected void GrdSourceCompanies_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            hst.Clear();
            if (Session["CompID"] != null)
            {
                hst.Add("uCompID", Session["CompID"].ToString());
            }
            objOP.FillDropDownList(((DropDownList)e.Row.FindControl("GrdSourceCmpnyList")), "[spGETCLIENT]", CommandType.StoredProcedure, hst, "sCompanyName", "nClientId");
            if (Session["create"] != null)
            {
                if (((DataTable)Session["Create"]).Rows.Count > 1)
                {
                    // During binding, Rows.Count is the number of rows already added, so it equals
                    // the table count minus one only for the last row. With 3 rows, row index 2
                    // sees 2 and gets the add button; the others get delete.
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
                DropDownList ddlCmpList = (DropDownList)e.Row.FindControl("GrdSourceCmpnyList");
                // If no item has the stored value, such as the blank row's -1, IndexOf returns -1
                // and the selection is cleared.
                ddlCmpList.SelectedIndex = ddlCmpList.Items.IndexOf(ddlCmpList.Items.FindByValue(((DataTable)Session["create"]).Rows[e.Row.RowIndex]["nClientId"].ToString()));
                CheckBox GrdChk_FtNote = (CheckBox)e.Row.FindControl("GrdChk_FtNote");

                // FootNote holds Checked.ToString() from imgAction_Click, so "True" matches after
                // ToLower. The blank row's -1 leaves the box unchecked.
                if (((DataTable)Session["create"]).Rows[e.Row.RowIndex]["FootNote"].ToString().ToLower() == "true")
                {
                    GrdChk_FtNote.Checked = true;
                }
                else
                {
                    GrdChk_FtNote.Checked = false;
                }

                DropDownList ddlCmpNRpt = (DropDownList)e.Row.FindControl("GrdSourceCmpnyRptType");
                ddlCmpNRpt.SelectedIndex = ddlCmpNRpt.Items.IndexOf(ddlCmpNRpt.Items.FindByValue(((DataTable)Session["create"]).Rows[e.Row.RowIndex]["NatureOfReport"].ToString()));

            }
        }
    }
    
    /// <summary>
    /// Rebuilds the table from what the grid controls hold now, so the user's edits survive. It
    /// then appends a blank row or deletes one, saves the table to session and rebinds.
    /// </summary>
    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {
        dts = create();
        if (((ImageButton)sender).CommandName.ToString().ToLower() == "addtemp")
        {
            for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
            {
                ddlMergeCompany = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyList")).SelectedValue;
                chkdvalue = ((CheckBox)GrdSourceCompanies.Rows[i].FindControl("GrdChk_FtNote")).Checked.ToString();
                ddlReport = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyRptType")).SelectedValue.ToString();
                dr = dts.NewRow();
                dr["SRNo"] = (i + 1);
                dr["nClientId"] = ddlMergeCompany;
                dr["FootNote"] = chkdvalue;
                dr["NatureOfReport"] = ddlReport;
                dts.Rows.Add(dr);
            }
            dts.Rows.Add(AddBlankRecord(dts));


        }
        else if (((ImageButton)sender).CommandName.ToString().ToLower() == "deletetemp")
        {
            // CommandArgument is compared with the SRNo values assigned just below, which run from
            // 1 to n by grid position.
            string srNo = ((ImageButton)sender).CommandArgument.ToString();
            for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
            {
                ddlMergeCompany = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyList")).SelectedValue;
                chkdvalue = ((CheckBox)GrdSourceCompanies.Rows[i].FindControl("GrdChk_FtNote")).Checked.ToString();
                ddlReport = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdSourceCmpnyRptType")).SelectedValue.ToString();
                dr = dts.NewRow();
                dr["SRNo"] = (i + 1);
                dr["nClientId"] = ddlMergeCompany;
                dr["FootNote"] = chkdvalue;
                dr["NatureOfReport"] = ddlReport;
                dts.Rows.Add(dr);

            }
            // Only the first matching row is removed. The remaining rows are then renumbered by
            // position.
            DataRow[] dtrow = dts.Select("SRNo='" + srNo.ToString() + "'");
            if (dtrow.Length > 0)
            {
                dts.Rows.Remove(dtrow[0]);
                for (int i = 0; i < dts.Rows.Count; i++)
                {
                    dts.Rows[i]["SRNo"] = (i + 1);
                }
                dts.AcceptChanges();

            }
        }
        // Saving before BindGrid matters because the row-bound handler reads the new table from
        // session.
        Session["create"] = dts;
        BindGrid();

    }
}
