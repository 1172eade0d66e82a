/*
 * Copies selected rows of a chosen form table from one financial year to another. On first load,
 * spCATableImport fills the form drop-down, and the two year drop-downs are filled by the same
 * call. An optional frmId in the query string preselects the table "tblMCA" + frmId. FillGrid
 * loads that table's rows for the chosen source year and styles columns from metadata packed into
 * the header text. Importing first checks that no checked row is already in the destination year.
 * It then sends one DATASAVED call per checked row. The form id fields live only for one request,
 * because each request builds a new page instance.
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
using System.Data.SqlClient;

public partial class Forms_frmCATableImport : System.Web.UI.Page
{
    #region GlobleDeclaration
    clsDBOperation objOp = new clsDBOperation();
    Hashtable hst = new Hashtable();
    DataSet ds = new DataSet();  
    string IDS = "";
    string sParentFormId = "";
    String sFormId = "";
    #endregion

    #region Event
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }
        
        if (Session["ClientId"] == null) { Response.Redirect("frmSelectClientMaster.aspx"); return; }

        if (!IsPostBack)
        {
            tblMessage.Visible = false;

            hst.Clear();
            hst.Add("Action", "GetTuppleName");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString()); 
            objOp.FillDropDownList(ddlForm, "spCATableImport", CommandType.StoredProcedure, hst, "DisplayNameNew", "InsertTableName");
         clsGeneralInfo objGen=new clsGeneralInfo();
         objGen.FillYearDDL(DDLDestYr,"b");
         objGen.FillYearDDL(DDLYear,"b");
            
            if (Request.QueryString["frmId"] != null)
            {
                sFormId = Request.QueryString["frmId"].ToString();
                // If no item has that value, IndexOf gets no match and returns -1, which leaves no
                // item selected.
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
    #endregion

    #region Method
    /// <summary>
    /// Repeats the session checks, because it also runs from drop-down change events and after an
    /// import, not only from the first load.
    /// </summary>
    private void FillGrid()
    {
        string sYear = DDLYear.SelectedValue.ToString();
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }
        
        if (Session["ClientId"] == null) { Response.Redirect("frmSelectClientMaster.aspx"); return; }

        // Only values containing "tbl" are treated as table names. Any other selection clears the
        // grid and resets the container size.
        if (ddlForm.SelectedValue.Contains("tbl"))
        {
            hst.Clear();
            hst.Add("Action", "GettuppleRecord");
            hst.Add("TableName", ddlForm.SelectedValue);
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString()); 
            hst.Add("sCYear", Session["FinYear"].ToString());
            // The source year from DDLYear goes in as "flag". After an import it is "-1", because
            // the drop-downs are reset first.
            hst.Add("flag", sYear);
            ds = objOp.GetDataSet("spCATableImport", CommandType.StoredProcedure, hst);
            Grdtupple.DataSource = ds.Tables[0];
            Grdtupple.DataBind();
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A fixed-size scrolling container keeps a wide result inside the page. An empty
                // result lets the container collapse to its natural size.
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
    /// Each header cell carries "label æ type æ flag", as in "Amountæmonetaryæ1". The label
    /// replaces the header text. The numeric and date types listed below right-align the column's
    /// data cells. A third part of "1" adds the class "Add_Col". A type not listed leaves the
    /// column unstyled.
    /// </summary>
    private void SetGridStyle()
    {
        GridViewRow grdHeader = Grdtupple.HeaderRow;
        if (grdHeader != null)
        {
            for (int i = 0; i < grdHeader.Cells.Count; i++)
            {
                // Header text arrives HTML-encoded, so it is decoded before splitting on 'æ'.
                string sHeaderText = Server.HtmlDecode(grdHeader.Cells[i].Text).ToString();
                string[] sHeaderParts;
                string sColumnCss;
                if (sHeaderText.Split('æ')[0].ToString() != "")
                {
                    sHeaderParts = sHeaderText.Split('æ');
                    grdHeader.Cells[i].Text = sHeaderParts[0].ToString();
                    if (sHeaderParts.Length > 1)
                    {
                       
                            sColumnCss = "";
                        if (sHeaderParts.Length > 2)
                        {
                            sColumnCss = (sHeaderParts[2].ToString() == "1") ? "Add_Col" : "";
                        }
                        if (sHeaderParts[1].ToLower() == "monetary")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sColumnCss);
                        }
                        else if (sHeaderParts[1].ToLower() == "shares")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sColumnCss);
                        }
                        else if (sHeaderParts[1].ToLower() == "pershare")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sColumnCss);
                        }
                        else if (sHeaderParts[1].ToLower() == "date")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sColumnCss);
                        }
                        else if (sHeaderParts[1].ToLower() == "pure")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sColumnCss);
                        }
                        else if (sHeaderParts[1].ToLower() == "decimal")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sColumnCss);
                        }
                        else if (sHeaderParts[1].ToLower() == "monetarynotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sColumnCss);
                        }
                        else if (sHeaderParts[1].ToLower() == "persharenotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sColumnCss);
                        }
                        else if (sHeaderParts[1].ToLower() == "sharesnotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sColumnCss);
                        }
                        else if (sHeaderParts[1].ToLower() == "decimalnotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", sColumnCss);
                        }


                    }


                }
            }
        }
    }
    /// <summary>
    /// Works only on data rows, since Rows excludes the header. A suffix or prefix is added only to
    /// cells that don't render as "&amp;nbsp;", which is how an empty cell appears. Every call in
    /// this class passes empty strings, so only alignment and class change.
    /// </summary>
    private void SetCss(GridView gvSetCss, int ColumnId, HorizontalAlign HA, string suffix, string prefix, string CssName)
    {
        for (int i = 0; i < gvSetCss.Rows.Count; i++)
        {
            gvSetCss.Rows[i].Cells[ColumnId].HorizontalAlign = HA;
            gvSetCss.Rows[i].Cells[ColumnId].CssClass = CssName;
            if (suffix != "")
                if (gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
                {
                    gvSetCss.Rows[i].Cells[ColumnId].Text = gvSetCss.Rows[i].Cells[ColumnId].Text + suffix;
                }
            if (prefix != "")
                if (gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
                {
                    gvSetCss.Rows[i].Cells[ColumnId].Text = prefix + gvSetCss.Rows[i].Cells[ColumnId].Text;
                }
        }
    }
    /// <summary>
    /// Wraps the name in brackets and doubles any ']' inside, so "a]b" becomes "[a]]b]". A null
    /// name becomes "[]".
    /// </summary>
    private static string QuoteTableName(string tableName)
    {
        return "[" + (tableName ?? "").Replace("]", "]]") + "]";
    }
    #endregion

    #region Button Event
    protected void BtnImportFrm_Click(object sender, EventArgs e)
    {
        // Both year lists are filled identically, so the same index in each means the same year.
        // Only indexes 1 and 2 are compared here.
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
        bool IsValidateEqual = true;
        foreach (GridViewRow grw in Grdtupple.Rows)
        {
            // Each checked row's record is read again to get the year it is stored under. The
            // first one already in the destination year stops the whole import. Convert.ToInt32
            // throws if the hidden id is not numeric.
            CheckBox chk = ((CheckBox)grw.FindControl("chkOne"));
            if (chk.Checked)
            {
                HiddenField id = ((HiddenField)grw.FindControl("HdnID"));
                int nID = Convert.ToInt32(id.Value);
                ds = objOp.GetDataSet("select * from " + QuoteTableName(ddlForm.SelectedItem.Value) + " where nId=" + nID + "");
                if (DDLDestYr.SelectedValue.ToString() == ds.Tables[0].Rows[0]["sFinYear"].ToString())
                {
                    tblMessage.Visible = true;
                    ltMessage.Text = "Both Selections should not be Same !";
                    IsValidateEqual = false;
                    break;
                }
            }
        }



        if (IsValidateEqual)
        {
            string sDestYear = DDLDestYr.SelectedItem.Value.ToString();

            foreach (GridViewRow grw in Grdtupple.Rows)
            {
                CheckBox chk = ((CheckBox)grw.FindControl("chkOne"));
                if (chk.Checked)
                {
                    HiddenField id = ((HiddenField)grw.FindControl("HdnID"));
                    int nID = Convert.ToInt32(id.Value);
                    ds = objOp.GetDataSet("select * from " + QuoteTableName(ddlForm.SelectedItem.Value) + " where nId=" + nID + "");
                    // The source year is taken from each record, not from DDLYear, so that it can
                    // be sent as sCYear.
                    string sYear = ds.Tables[0].Rows[0]["sFinyear"].ToString();
                    hst.Clear();
                    hst.Add("Action", "DATASAVED");
                    hst.Add("uCompID", Session["CompID"].ToString());
                    hst.Add("nClientId", Session["ClientId"].ToString());
                    hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString()); 
                    hst.Add("TableName", ddlForm.SelectedValue);
                    hst.Add("DescsFinYear", sDestYear);
                    hst.Add("uInsertBy", Session["UserId"].ToString());
                    hst.Add("nId", nID);
                    hst.Add("sCYear", sYear);

                    ds = objOp.GetDataSet("spCATableImport", CommandType.StoredProcedure, hst);
                    // The procedure reports success in the "comp" column. The message is rewritten
                    // for each row, so the final text reflects the last row processed.
                    if (ds.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true")
                    {
                        tblMessage.Visible = true;
                        ltMessage.Text = "Data Import Successfully !";
                        // Success resets both years to "-1" and reloads the grid, so later rows
                        // are checked against the reset selection.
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
    protected void Grdtupple_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.Cells.Count > 2)
        {
            // Hides the third column in every row, the header included. Rows with fewer than three
            // cells, such as an empty-data row, are left alone.
            e.Row.Cells[2].Visible = false;
        }

    }
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        // Passing false lets the rest of the page lifecycle finish instead of ending the response
        // at once.
        Response.Redirect("Home.aspx", false);
    }

    protected void BtnReset_Click(object sender, EventArgs e)
    {
        // Reloads the same URL as a fresh GET, which clears posted state and re-applies any frmId
        // in the query string.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    #endregion
}
