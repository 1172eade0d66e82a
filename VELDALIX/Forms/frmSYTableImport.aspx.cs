/*
 * Lets a user pick a stored data table, view its rows for a chosen source year, tick rows and copy
 * them into a destination year, all through the stored procedure spSYTableImport. Page_Load checks
 * the session, then fills the table list and both year lists on the first request, optionally
 * preselecting a table from the query string. Changing the table or source year calls FillGrid,
 * which binds the rows and calls SetGridStyle to right-align typed columns. The import button
 * validates the years, then sends each ticked row to the procedure with its axis columns. Every
 * procedure call reuses the shared hst parameter table.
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

public partial class Forms_frmSYTableImport : System.Web.UI.Page
{
    /// <summary>
    /// Database helper shared by every handler for dropdown filling and dataset queries.
    /// </summary>
    clsDBOperation objOp = new clsDBOperation();
    /// <summary>
    /// Parameter table reused for every stored procedure call; each use clears it first because
    /// Hashtable.Add throws when a key from an earlier call is still present.
    /// </summary>
    Hashtable hst = new Hashtable();
    /// <summary>
    /// Holds the result of the last FillGrid query; only Tables[0] is used.
    /// </summary>
    DataSet ds = new DataSet();
    string IDS = "";
    /// <summary>
    /// sXml2 and sXml are set only from the query string on the first load; as fields of a fresh
    /// page instance they are empty again on every postback.
    /// </summary>
    string sXml2 = "";
    string sXml = "";

    /// <summary>
    /// Guards the page on session state, then on the first request fills the table list from the
    /// procedure's "GetTuppleName" action and fills both year lists.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The four general keys are checked before ClientId, so a missing login goes to Home.aspx
        // rather than to client selection.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }else     if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // Filling only on the first request lets postbacks keep the user's selections.
        if (!IsPostBack)
        {
            tblMessage.Visible = false;
            hst.Clear();
            hst.Add("Action", "GetTuppleName");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            // Item text comes from DisplayNameNew and item value from InsertTableName; FillGrid
            // relies on those values containing "tbl".
            objOp.FillDropDownList(ddlForm, "spSYTableImport", System.Data.CommandType.StoredProcedure, hst, "DisplayNameNew", "InsertTableName");
            clsGeneralInfo ClsInfo = new clsGeneralInfo();
            ClsInfo.FillYearDDL(DDLDestYr, "b");
            ClsInfo.FillYearDDL(DDLYear, "b");
            if (Request.QueryString["frmId"] != null)
            {
                // The value is prefixed with "tblMCA" to find the item, so frmId=200301 looks for
                // value "tblMCA200301"; if none matches, IndexOf returns -1 and the selection is
                // cleared.
                sXml = Request.QueryString["frmId"].ToString();              
                ddlForm.SelectedIndex = ddlForm.Items.IndexOf(ddlForm.Items.FindByValue("tblMCA" + sXml));
                FillGrid();
            }
            if (Request.QueryString["PfrmId"] != null)
            {
                sXml2 = Request.QueryString["PfrmId"].ToString();
            }
        }
    }
    protected void ddlForm_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillGrid();

    }
    protected void DDLYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillGrid();
    }
    /// <summary>
    /// Loads the selected table's rows for the source year and sizes the grid container by whether
    /// any rows came back.
    /// </summary>
    private void FillGrid()
    {
        // The source year is read before the session check and is sent to the procedure as "flag".
        string sfinyear = DDLYear.SelectedValue.ToString();
        // Repeats the Page_Load guard because this method also runs from postback handlers after
        // the session may have expired.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }else     if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
            // Only values containing "tbl", such as "tblSY200301", are queried; any other
            // selection empties the grid.
            if (ddlForm.SelectedValue.Contains("tbl"))
            {
                hst.Clear();
                hst.Add("Action", "GettuppleRecord");
                hst.Add("TableName", ddlForm.SelectedValue);
                hst.Add("uCompID", Session["CompID"].ToString());
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                hst.Add("sCYear", Session["FinYear"].ToString());
                hst.Add("flag", sfinyear);
                ds = objOp.GetDataSet("spSYTableImport", System.Data.CommandType.StoredProcedure, hst);
                Grdtupple.DataSource = ds.Tables[0];
                Grdtupple.DataBind();
                // With rows, the container becomes a fixed 1100x350 scrolling box; with none it
                // collapses to full size without scrolling.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    div2.Style["width"] = "1100px";
                    div2.Style["height"] = "350px";
                    div2.Style["overflow"] = "scroll";
                    SetGridStyle();
                }
                else
                {
                    div2.Style["width"] = "100%";
                    div2.Style["height"] = "100%";
                    div2.Style["overflow"] = "none";
                }
            }
            else
            {
                div2.Style["width"] = "100%";
                div2.Style["height"] = "100%";
                div2.Style["overflow"] = "none";
                // Binding null clears rows left from an earlier selection.
                Grdtupple.DataSource = null;
                Grdtupple.DataBind();
            }
    }
    /// <summary>
    /// Each header text holds parts separated by 'æ': the label, a data type and an optional third
    /// part. For example, "Amountæmonetary" becomes the header "Amount" and right-aligns that
    /// column's data cells.
    /// </summary>
    private void SetGridStyle()
    {
        GridViewRow headerrow = Grdtupple.HeaderRow;
        if (headerrow != null)
        {
            for (int i = 0; i < headerrow.Cells.Count; i++)
            {
                // Header text is HTML-decoded first so the split works on the raw characters.
                string datavalue = Server.HtmlDecode(headerrow.Cells[i].Text).ToString();
                string[] finalvalue = datavalue.Split('æ');
                // A header whose first part is empty is left as it is.
                if (finalvalue[0].ToString() != "")
                {
                    headerrow.Cells[i].Text = finalvalue[0].ToString();
                    if (finalvalue.Length > 1)
                    {
                        string sCssName = "";
                        if (finalvalue.Length > 2)
                        {
                            sCssName = finalvalue[2].ToString() == "1" ? "" : "";
                        }
                        // Type names are compared in lower case, so "Monetary" and "monetary" both
                        // match; a type not listed keeps its default alignment.
                        if (finalvalue[1].ToLower() == "monetary")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sCssName);
                        }
                        else if (finalvalue[1].ToLower() == "shares")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sCssName);
                        }
                        else if (finalvalue[1].ToLower() == "pershare")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sCssName);
                        }
                        else if (finalvalue[1].ToLower() == "date")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sCssName);
                        }
                        else if (finalvalue[1].ToLower() == "pure")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sCssName);
                        }
                        else if (finalvalue[1].ToLower() == "decimal")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sCssName);
                        }
                        else if (finalvalue[1].ToLower() == "monetarynotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sCssName);
                        }
                        else if (finalvalue[1].ToLower() == "persharenotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sCssName);
                        }
                        else if (finalvalue[1].ToLower() == "sharesnotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sCssName);
                        }
                        else if (finalvalue[1].ToLower() == "decimalnotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sCssName);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Applies the alignment and CSS class to column ColumnId in every data row, and appends the
    /// suffix or prepends the prefix to non-empty cells. The callers here pass empty suffix and
    /// prefix, so only alignment and class change.
    /// </summary>
    private void SetCss(GridView gvSetCss, int ColumnId, HorizontalAlign HA, string suffix, string prefix, string CssName)
    {
        for (int i = 0; i < gvSetCss.Rows.Count; i++)
        {
            gvSetCss.Rows[i].Cells[ColumnId].HorizontalAlign = HA;
            gvSetCss.Rows[i].Cells[ColumnId].CssClass = CssName;
            // GridView renders empty values as "&nbsp;", so those cells get no suffix or prefix.
            if (suffix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
            {
                gvSetCss.Rows[i].Cells[ColumnId].Text = gvSetCss.Rows[i].Cells[ColumnId].Text + suffix;
            }
            if (prefix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
            {
                gvSetCss.Rows[i].Cells[ColumnId].Text = prefix + gvSetCss.Rows[i].Cells[ColumnId].Text;
            }
        }
    }
    /// <summary>
    /// Validates the years first, then imports each ticked row through the procedure's "DATASAVED"
    /// action.
    /// </summary>
    protected void BtnImportFrm_Click(object sender, EventArgs e)
    {
        // These checks compare list positions, not values, and only positions 1 and 2 are rejected
        // as equal.
        if (DDLDestYr.SelectedIndex == 1 && DDLYear.SelectedIndex == 1)
        {
            tblMessage.Visible = true;
            ltMessage.Text = "Both Selections should not be Same !";
            return;
        }
        else if (DDLDestYr.SelectedIndex == 2 && DDLYear.SelectedIndex == 2)
        {
            tblMessage.Visible = true;
            ltMessage.Text = "Both Selections should not be Same !";
            return;
        }
        else
        {
            bool bYearsDiffer = true;
            // First pass only validates. If any ticked row's stored sFinYear equals the
            // destination year, the message is shown and no row is imported.
            foreach (GridViewRow grd in Grdtupple.Rows)
            {
                CheckBox chkBox = grd.FindControl("chkOne") as CheckBox;
                if (chkBox.Checked == true)
                {

                    HiddenField hdnID = grd.FindControl("HdnID") as HiddenField;
                    // Convert.ToInt32 throws if the hidden field does not hold an integer.
                    int nID = Convert.ToInt32(hdnID.Value);
                    DataSet dsUpdate = objOp.GetDataSet("select * from " + ddlForm.SelectedItem.Value + " where nId=" + nID + "");
                    // Rows[0] assumes the nId exists in the selected table.
                    if (DDLDestYr.SelectedValue.ToString() == dsUpdate.Tables[0].Rows[0]["sFinYear"].ToString())
                    {
                        tblMessage.Visible = true;
                        ltMessage.Text = "Both Selections should not be Same !";
                        bYearsDiffer = false;
                        break;
                    }

                }

            }

            if (bYearsDiffer)
            {
                string DstFinYear = DDLDestYr.SelectedItem.Value.ToString();
                foreach (GridViewRow grd in Grdtupple.Rows)
                {
                    // Axis names and members are reset per row, so a row with fewer axis columns
                    // does not reuse values from the previous row.
                    string nMbrsCY1 = "";
                    string nMbrsCY = "";
                    string nMbrsCY2 = "";
                    string sAxisName = "";
                    string sAxisName1 = "";
                    string sAxisName2 = "";
                    CheckBox chkBox = grd.FindControl("chkOne") as CheckBox;
                    if (chkBox.Checked == true)
                    {

                        HiddenField hdnID = grd.FindControl("HdnID") as HiddenField;
                        int nID = Convert.ToInt32(hdnID.Value);
                        DataSet dsUpdate = objOp.GetDataSet("select * from " + ddlForm.SelectedItem.Value + " where nId=" + nID + "");

                        string sCYear = dsUpdate.Tables[0].Rows[0]["sFinyear"].ToString();
                        // Collects at most three columns whose name contains "axis" in any case,
                        // in column order; further axis columns are ignored.
                        foreach (DataColumn dr in dsUpdate.Tables[0].Columns)
                        {
                            if (dr.ColumnName.ToLower().Contains("axis"))
                            {
                                // For these two tables the first axis column fills slot 1 and the
                                // second fills the base slot. With AxisA and AxisB,
                                // AxisNames1=AxisA and AxisNames=AxisB; other tables fill base, 1
                                // and 2 in order.
                                if (ddlForm.SelectedValue == "tblSY200301" || ddlForm.SelectedValue == "tblSY200604")
                                {
                                    if (sAxisName1 == "")
                                    {
                                        sAxisName1 = dr.ColumnName.ToString();
                                        nMbrsCY1 = dsUpdate.Tables[0].Rows[0][sAxisName1].ToString();
                                    }
                                    else if (sAxisName == "")
                                    {
                                        sAxisName = dr.ColumnName.ToString();
                                        nMbrsCY = dsUpdate.Tables[0].Rows[0][sAxisName].ToString();
                                    }
                                    else if (sAxisName2 == "")
                                    {
                                        sAxisName2 = dr.ColumnName.ToString();
                                        nMbrsCY2 = dsUpdate.Tables[0].Rows[0][sAxisName2].ToString();
                                    }
                                }
                                else
                                {
                                    if (sAxisName == "")
                                    {
                                        sAxisName = dr.ColumnName.ToString();
                                        nMbrsCY = dsUpdate.Tables[0].Rows[0][sAxisName].ToString();
                                    }
                                    else if (sAxisName1 == "")
                                    {
                                        sAxisName1 = dr.ColumnName.ToString();
                                        nMbrsCY1 = dsUpdate.Tables[0].Rows[0][sAxisName1].ToString();
                                    }
                                    else if (sAxisName2 == "")
                                    {
                                        sAxisName2 = dr.ColumnName.ToString();
                                        nMbrsCY2 = dsUpdate.Tables[0].Rows[0][sAxisName2].ToString();
                                    }
                                }
                            }
                        }
                        // Sends the row's id and its own year (sCYear), the destination year, and
                        // the three axis column names with their values.
                        hst.Clear();
                        hst.Add("Action", "DATASAVED");
                        hst.Add("Members", nMbrsCY);
                        hst.Add("Members1", nMbrsCY1);
                        hst.Add("Members2", nMbrsCY2);
                        hst.Add("AxisNames", sAxisName);
                        hst.Add("AxisNames1", sAxisName1);
                        hst.Add("AxisNames2", sAxisName2);
                        hst.Add("uCompID", Session["CompID"].ToString());
                        hst.Add("nClientId", Session["ClientId"].ToString());
                        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                        hst.Add("TableName", ddlForm.SelectedValue);
                        hst.Add("DescsFinYear", DstFinYear);
                        hst.Add("uInsertBy", Session["UserId"].ToString());
                        hst.Add("nId", nID);
                        hst.Add("sCYear", sCYear);
                        dsUpdate = objOp.GetDataSet("spSYTableImport", CommandType.StoredProcedure, hst);
                        tblMessage.Visible = true;
                        ltMessage.Text = "Data Import Successfully !";
                        // After each imported row, both year lists are set to the "-1" item and
                        // the grid is rebound through FillGrid.
                        DDLYear.SelectedValue = "-1";
                        DDLDestYr.SelectedValue = "-1";
                        FillGrid();
                    }

                }
            }
        }
    }
    /// <summary>
    /// RowCreated fires for header, data and footer rows; the third cell is hidden but still
    /// counted, so SetGridStyle column indexes include it.
    /// </summary>
    protected void Grdtupple_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.Cells.Count > 2)
        {
            e.Row.Cells[2].Visible = false;
        }
    }
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        // Passing false skips ending the request at once, so no ThreadAbortException is raised
        // here.
        Response.Redirect("Home.aspx", false);
    }
    protected void BtnReset_Click(object sender, EventArgs e)
    {
        // Reloads the same URL, query string included, as a fresh request, so Page_Load
        // repopulates every list as on the first visit.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
