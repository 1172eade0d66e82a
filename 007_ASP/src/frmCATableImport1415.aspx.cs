/*
 * Lists the rows of a chosen table for a chosen source year and copies the checked rows into a
 * destination year, all through the stored procedure spCATableImport1415 with different "Action"
 * values. Page_Load checks the session and fills the dropdowns on first load. FillGrid loads and
 * binds the rows whenever the table or year selection changes, then hands the header to
 * SetGridStyle, which uses SetCss to align typed columns. BtnImportFrm_Click validates the year
 * choices, then calls the "DATASAVED" action once per checked row. Every database call shares the
 * one hst parameter table, which is cleared before it is refilled.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class Forms_frmCATableImport1415 : System.Web.UI.Page
{
    clsDBOperation objOp = new clsDBOperation();
    /// <summary>
    /// Shared parameter table for each procedure call; each caller clears it first so keys from an
    /// earlier call do not collide with or leak into the next.
    /// </summary>
    Hashtable hst = new Hashtable();
    /// <summary>
    /// Holds the last result bound to the grid by FillGrid.
    /// </summary>
    DataSet ds = new DataSet();
    string IDS = "";
    /// <summary>
    /// Instance fields on a Page are rebuilt on every request, so values set here in Page_Load are
    /// not kept across postbacks.
    /// </summary>
    string sXml2 = "";
    string sXml = "";

    /// <summary>
    /// Sends the user home if any core session key is missing, or to client selection if only the
    /// client is missing, before any control is touched.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if ((Session["CompID"] == null) || (Session["IsConsolidated"] == null) || (Session["UserId"] == null) || (Session["FinYear"] == null))
        {
            Response.Redirect("Home.aspx");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        
        // Dropdowns are filled only on the first GET so that postbacks keep the user's selections.
        if ((IsPostBack == false))
        {
            tblMessage.Visible = false;
            hst.Clear();
            hst.Add("Action", "GetTuppleName");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());

            // Each form item shows DisplayNameNew and carries the physical table name as its
            // value, which FillGrid and the import later use.
            objOp.FillDropDownList(ddlForm, "spCATableImport1415", CommandType.StoredProcedure, hst, "DisplayNameNew", "InsertTableName");
            clsGeneralInfo objGen = new clsGeneralInfo();
            objGen.FillYearDDL(DDLDestYr, "b");
            objGen.FillYearDDL(DDLYear, "b");
            // A frmId query value preselects the matching table, e.g. frmId=5 selects the item
            // valued "tblMCA5"; if no item matches, FindByValue gives null, IndexOf gives -1, and
            // the selection is cleared.
            if ((Request.QueryString["frmId"] != null))
            {
                sXml = Request.QueryString["frmId"].ToString();
                ddlForm.SelectedIndex = ddlForm.Items.IndexOf(ddlForm.Items.FindByValue("tblMCA" + sXml));
                FillGrid();
            }
            if ((Request.QueryString["PfrmId"] != null))
            {
                sXml2 = Request.QueryString["PfrmId"].ToString();
            }
        }
    }

    /// <summary>
    /// Changing the table reloads the grid for the current source year.
    /// </summary>
    protected void ddlForm_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillGrid();
    }

    /// <summary>
    /// Changing the source year reloads the grid, since the year is sent as the procedure's flag.
    /// </summary>
    protected void DDLYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillGrid();
    }

    /// <summary>
    /// Reads rows of the selected table for the source-year flag and binds them, sizing the wrapper
    /// div by whether rows came back. It repeats the session checks because event handlers call it
    /// directly.
    /// </summary>
    private void FillGrid()
    {
        string Flg = DDLYear.SelectedValue.ToString();
        if ((Session["CompID"] == null) || (Session["IsConsolidated"] == null) || (Session["UserId"] == null) || (Session["FinYear"] == null))
        {
            Response.Redirect("Home.aspx");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // Only values containing "tbl" are treated as table names; anything else, such as an
        // unselected prompt item, empties the grid.
        if ((ddlForm.SelectedValue.Contains("tbl")))
        {
            hst.Clear();
            hst.Add("Action", "GettuppleRecord");
            hst.Add("TableName", ddlForm.SelectedValue);
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());
            hst.Add("flag", Flg);

            ds = objOp.GetDataSet("spCATableImport1415", CommandType.StoredProcedure, hst);
            Grdtupple.DataSource = ds.Tables[0];
            Grdtupple.DataBind();
            // A non-empty result is boxed into a fixed 1100x350 scrolling area, and only then are
            // column styles applied.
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

    /// <summary>
    /// Header cells hold the caption, type and highlight flag joined by 'æ'. The text is
    /// HTML-decoded before splitting because the grid encodes it. For example "AmountæmonetaryæX"
    /// becomes the caption "Amount", right-aligned, with no highlight class unless X is "1".
    /// </summary>
    private void SetGridStyle()
    {
        GridViewRow tRow = Grdtupple.HeaderRow;
        if ((tRow != null))
        {
            for (int i = 0; i <= tRow.Cells.Count - 1; i++)
            {
                string TuppleDisplay = Server.HtmlDecode(tRow.Cells[i].Text).ToString();
                string[] Strings1;
                string iFormat;
                Strings1 = TuppleDisplay.Split('æ');
                // An empty caption leaves the header cell unchanged and applies no column styling.
                if ((Strings1[0].ToString() != ""))
                {
                    tRow.Cells[i].Text = Strings1[0].ToString();

                    if (Strings1.Length > 1)
                    {
                        iFormat = "";
                        if (Strings1.Length > 2)
                        {
                            // Only a third part equal to "1" sets the class name "#4c0c8f";
                            // otherwise the class is cleared to "".
                            iFormat = Strings1[2].ToString() == "1" ? "#4c0c8f" : "";
                        }

                        // Every listed numeric or date type gets the same right alignment;
                        // unlisted types keep the grid's default alignment.
                        if (Strings1[1].ToLower() == "monetary")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", iFormat);
                        }
                        else if (Strings1[1].ToLower() == "shares")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", iFormat);
                        }
                        else if (Strings1[1].ToLower() == "pershare")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", iFormat);
                        }
                        else if (Strings1[1].ToLower() == "date")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", iFormat);
                        }
                        else if (Strings1[1].ToLower() == "pure")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", iFormat);
                        }
                        else if (Strings1[1].ToLower() == "decimal")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", iFormat);
                        }
                        else if (Strings1[1].ToLower() == "monetarynotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", iFormat);
                        }
                        else if (Strings1[1].ToLower() == "persharenotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", iFormat);
                        }
                        else if (Strings1[1].ToLower() == "sharesnotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", iFormat);
                        }
                        else if (Strings1[1].ToLower() == "decimalnotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", iFormat);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Applies alignment and a CSS class to one column across all data rows, which leaves the
    /// header untouched. It also appends surfix and prepends prefix to non-empty cells. GridView
    /// renders empty cells as "&amp;nbsp;", so those are skipped to avoid decorating blanks. The
    /// calls here pass empty strings, so cell text stays the same.
    /// </summary>
    private void SetCss(GridView gvSetCss, Int32 ColumnId, HorizontalAlign HA, string surfix, string prefix, string CssName)
    {
        for (int RowId = 0; RowId <= gvSetCss.Rows.Count - 1; RowId++)
        {
            gvSetCss.Rows[RowId].Cells[ColumnId].HorizontalAlign = HA;
            gvSetCss.Rows[RowId].Cells[ColumnId].CssClass = CssName;

            if (surfix != "")
            {
                if (gvSetCss.Rows[RowId].Cells[ColumnId].Text != "&nbsp;")
                {
                    gvSetCss.Rows[RowId].Cells[ColumnId].Text = gvSetCss.Rows[RowId].Cells[ColumnId].Text + surfix;
                }
            }
            if (prefix != "")
            {
                if (gvSetCss.Rows[RowId].Cells[ColumnId].Text != "&nbsp;")
                {
                    gvSetCss.Rows[RowId].Cells[ColumnId].Text = prefix + gvSetCss.Rows[RowId].Cells[ColumnId].Text;
                }
            }
        }
    }

    /// <summary>
    /// Wraps a name in brackets and doubles any ']' so it reads as one SQL Server identifier, e.g.
    /// "a]b" becomes "[a]]b]", and null becomes "[]".
    /// </summary>
    private static string QuoteTableName(string tableName)
    {
        return "[" + (tableName ?? "").Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Imports checked rows in two passes, so a conflict found in the first pass stops the import
    /// before anything is written.
    /// </summary>
    protected void BtnImportFrm_Click(object sender, EventArgs e)
    {

        // Rejects the same dropdown position (1 or 2) picked for both source and destination.
        if ((DDLDestYr.SelectedIndex == 1) && (DDLYear.SelectedIndex == 1))
        {
            tblMessage.Visible = true;
            ltMessage.Text = "Both Selections should not be Same !";
            return;
        }
        if ((DDLDestYr.SelectedIndex == 2) && (DDLYear.SelectedIndex == 2))
        {
            tblMessage.Visible = true;
            ltMessage.Text = "Both Selections should not be Same !";
            return;
        }
        bool blnPass = true;
        foreach (GridViewRow tRow in Grdtupple.Rows)
        {
            CheckBox chkone = tRow.FindControl("chkOne") as CheckBox;
            if (chkone.Checked == true)
            {
                HiddenField HdnID = tRow.FindControl("HdnID") as HiddenField;
                // Convert.ToInt32 throws if the hidden id is not numeric, and the id is
                // concatenated into the query as an integer.
                Int32 Resid = Convert.ToInt32(HdnID.Value);
                DataSet tdset = objOp.GetDataSet("select * from " + QuoteTableName(ddlForm.SelectedItem.Value) + " where nId=" + Resid + "");
                // Compares the destination with the row's own stored year, so a row already
                // belonging to the destination year blocks the whole import.
                if (DDLDestYr.SelectedValue.ToString() == tdset.Tables[0].Rows[0]["sFinYear"].ToString())
                {
                    tblMessage.Visible = true;
                    ltMessage.Text = "Both Selections should not be Same !";
                    blnPass = false;
                    break;
                }
            }
        }
        if (blnPass)
        {
            string Xsds = DDLDestYr.SelectedItem.Value.ToString();
            foreach (GridViewRow tRow in Grdtupple.Rows)
            {
                CheckBox chkone = tRow.FindControl("chkOne") as CheckBox;
                if (chkone.Checked == true)
                {
                    HiddenField HdnID = tRow.FindControl("HdnID") as HiddenField;
                    Int32 Resid = Convert.ToInt32(HdnID.Value);
                    DataSet tdset = objOp.GetDataSet("select * from " + QuoteTableName(ddlForm.SelectedItem.Value) + " where nId=" + Resid + "");
                    // The row's stored year, not the dropdown, is sent as the source year for the
                    // copy.
                    string sFinYear = tdset.Tables[0].Rows[0]["sFinyear"].ToString();

                    hst.Clear();
                    hst.Add("Action", "DATASAVED");
                    hst.Add("uCompID", Session["CompID"].ToString());
                    hst.Add("nClientId", Session["ClientId"].ToString());
                    hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                    hst.Add("TableName", ddlForm.SelectedValue);
                    hst.Add("DescsFinYear", Xsds);
                    hst.Add("uInsertBy", Session["UserId"].ToString());
                    hst.Add("nId", Resid);
                    hst.Add("sCYear", sFinYear);
                    tdset = objOp.GetDataSet("spCATableImport1415", CommandType.StoredProcedure, hst);

                    // The procedure reports success in a "comp" column whose text is "true". The
                    // message shown reflects the last processed row.
                    if (tdset.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true")
                    {
                        tblMessage.Visible = true;
                        ltMessage.Text = "Data Import Successfully !";
                        // On success both year dropdowns go back to the "-1" item and the grid is
                        // reloaded for that state.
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
    /// Hides the third column in every created row, header included, whenever the row has more than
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

        // Passing false lets the current response finish instead of being ended at the redirect.
        Response.Redirect("Home.aspx", false);
    }

    protected void BtnReset_Click(object sender, EventArgs e)
    {
        // Reloading the same URL as a fresh GET makes IsPostBack false, so every dropdown is
        // refilled and the query-string preselection runs again.
        Response.Redirect(Request.Url.AbsoluteUri, true);

    }
}
