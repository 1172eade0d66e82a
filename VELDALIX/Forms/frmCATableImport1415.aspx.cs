/*
 * Lists the rows of a table chosen from a stored-procedure-supplied list, filtered by a selected
 * year, and copies checked rows into another year. Page_Load fills the table list and both year
 * lists. FillGrid then fetches rows through the GettuppleRecord action and binds them, and
 * SetGridStyle right-aligns columns whose header names a typed value. BtnImportFrm_Click requires
 * the two years to differ and the table name to pass a pattern and the procedure's own table list,
 * then checks each checked row's stored year and sends one DATASAVED call per row. The shared hst
 * table is cleared before each call that uses it.
 */
using System;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Text.RegularExpressions;
using System.Collections;

public partial class Forms_frmCATableImport1415 : System.Web.UI.Page
{
    #region Declarations
    /// <summary>
    /// Runs every database call on the page, both stored-procedure calls and the plain SQL reads in
    /// the import handler.
    /// </summary>
    clsDBOperation objOp = new clsDBOperation();
    /// <summary>
    /// Parameter table reused by Page_Load, FillGrid and the import handler; each clears it before
    /// adding keys, so no key from an earlier call is left over.
    /// </summary>
    Hashtable hst = new Hashtable();
    DataSet ds = new DataSet();
    string IDS = "";
    /// <summary>
    /// Set only on first load from the query string; as an instance field it starts empty again on
    /// every postback.
    /// </summary>
    String sParentFormId = "";
    string sFormId = "";
    #endregion

    #region PageLoad,Selectedindexchanged & fillgrid

    protected void Page_Load(object sender, EventArgs e)
    {
        // Redirects home only when all four of these session values are null at the same time.
        if ((Session["CompID"] == null) && (Session["IsConsolidated"] == null) && (Session["UserId"] == null) && (Session["FinYear"] == null))
        {
            // Response.Redirect with one argument ends the request here, so nothing below runs.
            Response.Redirect("Home.aspx");
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        if (!IsPostBack)
        {
            tblMessage.Visible = false;
            hst.Clear();
            hst.Add("Action", "GetTuppleName");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            // Each item shows DisplayNameNew and carries InsertTableName as its value; FillGrid
            // and IsListedTable later work with that value.
            objOp.FillDropDownList(ddlForm, "spCATableImport1415", CommandType.StoredProcedure, hst, "DisplayNameNew", "InsertTableName");
            //To fill the from & to period dropdownlist...
            clsGeneralInfo objGen = new clsGeneralInfo();
            // Both year lists are filled the same way, so source and destination offer the same
            // choices.
            objGen.FillYearDDL(DDLDestYr, "b");
            objGen.FillYearDDL(DDLYear, "b");
            //set the particular form name when come form Importbutton on edit.aspx
            if (Request.QueryString["frmId"] != null)
            {
                sFormId = Request.QueryString["frmId"].ToString();
                // Selects the item whose value is "tblMCA" plus frmId, e.g. frmId 12 selects
                // tblMCA12; IndexOf gives -1 when no item has that value.
                ddlForm.SelectedIndex = ddlForm.Items.IndexOf(ddlForm.Items.FindByValue("tblMCA" + sFormId));
                FillGrid();
            }
            if (Request.QueryString["PfrmId"] != null)
            {
                sParentFormId = Request.QueryString["PfrmId"].ToString();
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
    /// Rebinds the grid for the selected table; the year chosen in DDLYear goes to the procedure as
    /// "flag", next to the session year sent as sCYear.
    /// </summary>
    private void FillGrid()
    {
        string sfinyear = DDLYear.SelectedValue.ToString();
        if ((Session["CompID"] == null) && (Session["IsConsolidated"] == null) && (Session["UserId"] == null) && (Session["FinYear"] == null))
        {
            Response.Redirect("Home.aspx");
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        // Only a value containing "tbl" is sent as a table name; any other value empties the grid
        // without a database call.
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
            ds = objOp.GetDataSet("spCATableImport1415", CommandType.StoredProcedure, hst);
            Grdtupple.DataSource = ds.Tables[0];
            Grdtupple.DataBind();
            // With rows, the container becomes a fixed 1100 by 350 pixel scroll area and column
            // alignment is applied; with none, it goes back to full size without scrolling.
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
            Grdtupple.DataSource = null;
            Grdtupple.DataBind();
        }
    }
    #endregion

    /// <summary>
    /// Each header is read as parts split by 'æ': the name, a value type and an optional flag. Only
    /// the name is shown, and each data cell in a column with one of the ten listed types is
    /// right-aligned. For example the header "Amountæmonetaryæ1" displays as "Amount" and its
    /// column is right-aligned.
    /// </summary>
    private void SetGridStyle()
    {
        GridViewRow row = Grdtupple.HeaderRow;
        if (row != null)
        {
            string H_Name = "";
            for (int i = 0; i < row.Cells.Count; i++)
            {
                // Decoding first lets the split find the separator even when the header text
                // arrives HTML-encoded.
                H_Name = HttpUtility.HtmlDecode(row.Cells[i].Text).ToString();
                string[] sArrHeaderName;
                sArrHeaderName = H_Name.Split('æ');
                // A header without the separator splits into a single part, so it keeps its text
                // and its alignment is left unchanged.
                if (sArrHeaderName[0].ToString() != "")
                {
                    row.Cells[i].Text = sArrHeaderName[0].ToString();
                    if (sArrHeaderName.Length > 1)
                    {
                        string sYearColor;
                        sYearColor = "";
                        if (sArrHeaderName.Length > 2)
                        {
                            if (sArrHeaderName[2].ToString() == "1")
                            {
                                sYearColor = "";
                            }
                            else
                            {
                                sYearColor = "";
                            }
                        }
                        // The type is compared in lower case, so "Monetary" and "monetary" match
                        // alike; a type outside this list, such as "string", leaves the column as
                        // it is.
                        if (sArrHeaderName[1].ToLower() == "monetary")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sYearColor);
                        }
                        else if (sArrHeaderName[1].ToLower() == "shares")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sYearColor);
                        }
                        else if (sArrHeaderName[1].ToLower() == "pershare")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sYearColor);
                        }
                        else if (sArrHeaderName[1].ToLower() == "date")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sYearColor);
                        }
                        else if (sArrHeaderName[1].ToLower() == "pure")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sYearColor);
                        }
                        else if (sArrHeaderName[1].ToLower() == "decimal")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sYearColor);
                        }
                        else if (sArrHeaderName[1].ToLower() == "monetarynotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sYearColor);
                        }
                        else if (sArrHeaderName[1].ToLower() == "persharenotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sYearColor);
                        }
                        else if (sArrHeaderName[1].ToLower() == "sharesnotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sYearColor);
                        }
                        else if (sArrHeaderName[1].ToLower() == "decimalnotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sYearColor);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// For one column of each data row, sets alignment and CssClass, then appends suffix and
    /// prepends prefix to each cell whose text is not "&amp;nbsp;". When suffix and prefix are
    /// empty, as in every call here, the cell text is left unchanged.
    /// </summary>
    private void SetCss(GridView gvSetCss, int ColumnId, HorizontalAlign HA, string suffix, string prefix, string CssName)
    {
        for (int i = 0; i < gvSetCss.Rows.Count; i++)
        {
            gvSetCss.Rows[i].Cells[ColumnId].HorizontalAlign = HA;
            gvSetCss.Rows[i].Cells[ColumnId].CssClass = CssName;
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
    #region All buttonImport,Reset and cancel
    /// <summary>
    /// Works in two passes over the checked rows. The first pass blocks the whole import if any
    /// checked row already belongs to the destination year, so nothing is written when one row
    /// would clash. The second pass sends one DATASAVED call per row.
    /// </summary>
    protected void BtnImportFrm_Click(object sender, EventArgs e)
    {
        // Stops when both year lists stand at the same index; only indexes 1 and 2 are compared
        // here, and the loop below compares the destination with each row's stored year.
        if (DDLDestYr.SelectedIndex == 1 && DDLYear.SelectedIndex == 1)
        {
            tblMessage.Visible = true;
            ltMessage.Text = "Both Selections should not be Same !";
            return;
        }
        if (DDLDestYr.SelectedIndex == 2 && DDLYear.SelectedIndex == 2)
        {
            tblMessage.Visible = true;
            ltMessage.Text = "Both Selections should not be Same !";
            return;
        }
        // The table name is spliced into SQL text in the loops below, so it must consist only of
        // letters, digits, underscores or dots and must also appear in the procedure's current
        // table list.
        if (!Regex.IsMatch(ddlForm.SelectedValue, @"^[A-Za-z0-9_.]+$"))
        {
            return;
        }
        if (!IsListedTable(ddlForm.SelectedValue))
        {
            return;
        }
        bool bCanImport = true;
        DataSet ds1;
        CheckBox Chk1;
        HiddenField field1;
        int id1;
        foreach (GridViewRow row in Grdtupple.Rows)
        {
            Chk1 = row.FindControl("chkOne") as CheckBox;
            if (Chk1.Checked)
            {
                // HdnID holds the row's nId, which selects the single row whose sFinYear is read
                // next.
                field1 = row.FindControl("HdnID") as HiddenField;
                id1 = Convert.ToInt32(field1.Value);
                ds1 = objOp.GetDataSet("select * from " + ddlForm.SelectedItem.Value + " where nId=" + id1 + "");
                // One checked row already in the destination year sets bCanImport false and ends
                // the loop, so the second pass never runs.
                if (DDLDestYr.SelectedValue.ToString() == ds1.Tables[0].Rows[0]["sFinYear"].ToString())
                {
                    tblMessage.Visible = true;
                    ltMessage.Text = "Both Selections should not be Same !";
                    bCanImport = false;
                    break;
                }
            }
        }
        if (bCanImport)
        {
            string sDestYear;
            sDestYear = DDLDestYr.SelectedItem.Value.ToString();
            CheckBox Chk;
            HiddenField field;
            int id;
            DataSet ds;
            string sSourceYear;
            foreach (GridViewRow row in Grdtupple.Rows)
            {
                Chk = row.FindControl("chkOne") as CheckBox;
                if (Chk.Checked)
                {
                    field = row.FindControl("HdnID") as HiddenField;
                    id = Convert.ToInt32(field.Value);
                    ds = objOp.GetDataSet("select * from " + ddlForm.SelectedItem.Value + " where nId=" + id + "");
                    // The source year is taken from the row itself, not from DDLYear, and is sent
                    // as sCYear, so each row is copied from its own year.
                    sSourceYear = ds.Tables[0].Rows[0]["sFinyear"].ToString();
                    hst.Clear();
                    hst.Add("Action", "DATASAVED");
                    hst.Add("uCompID", Session["CompID"].ToString());
                    hst.Add("nClientId", Session["ClientId"].ToString());
                    hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                    hst.Add("TableName", ddlForm.SelectedValue);
                    hst.Add("DescsFinYear", sDestYear);
                    hst.Add("uInsertBy", Session["UserId"].ToString());
                    hst.Add("nId", id);
                    hst.Add("sCYear", sSourceYear);
                    ds = objOp.GetDataSet("spCATableImport1415", CommandType.StoredProcedure, hst);
                    // Success is a "comp" value of "true" in any letter case in the first result
                    // row. The message is overwritten for each row, so it reports the outcome of
                    // the last row handled.
                    if (ds.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true")
                    {
                        tblMessage.Visible = true;
                        ltMessage.Text = "Data Import Successfully !";
                        // On success both year lists go back to the "-1" item and the grid is
                        // reloaded.
                        DDLYear.SelectedValue = "-1";
                        DDLDestYr.SelectedValue = "-1";
                        FillGrid();
                    }
                    else
                    {
                        tblMessage.Visible = true;
                        ltMessage.Text = "Data not Import !";
                    }

                }
            }
        }
    }

    /// <summary>
    /// Fetches the same GetTuppleName list that fills the table dropdown and returns true only when
    /// a row's InsertTableName matches tableName exactly, letter case included. A null result, no
    /// table, or a table without that column gives false. A separate Hashtable is used, so hst is
    /// left as it was.
    /// </summary>
    private bool IsListedTable(string tableName)
    {
        Hashtable hstTables = new Hashtable();
        hstTables.Add("Action", "GetTuppleName");
        hstTables.Add("uCompID", Session["CompID"].ToString());
        hstTables.Add("nClientId", Session["ClientId"].ToString());
        hstTables.Add("sCYear", Session["FinYear"].ToString());
        hstTables.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        DataSet dsTables = objOp.GetDataSet("spCATableImport1415", CommandType.StoredProcedure, hstTables);
        if (dsTables == null || dsTables.Tables.Count == 0 || !dsTables.Tables[0].Columns.Contains("InsertTableName"))
        {
            return false;
        }
        foreach (DataRow drTable in dsTables.Tables[0].Rows)
        {
            if (string.Equals(drTable["InsertTableName"].ToString(), tableName, StringComparison.Ordinal))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Runs for header, data and footer rows alike, hiding the third cell of any row with more than
    /// two cells.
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
        // Passing false lets the current request finish instead of ending it at once.
        Response.Redirect("Home.aspx", false);
    }

    protected void BtnReset_Click(object sender, EventArgs e)
    {
        // Reloading the same URL, query string included, discards postback state and repeats the
        // first-load setup.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    #endregion
}
