/*
 * Shows stored form data for the session's company, client, financial year and consolidation flag.
 * ddlForm is loaded from spSYDataViewer, and choosing a form asks the same procedure whether its
 * table holds row data. Row data is bound to gv, whose headers carry packed style codes that
 * SetGridStyle and SetCss unpack into alignment, read-only styling, units and text-block links.
 * Other forms go to grdeGalvevia, where grdeGalvevia_RowDataBound styles each label, current-year
 * and previous-year row by data type. hst is cleared and refilled before every procedure call, so
 * each call sees only its own parameters.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Forms_frmSYDataViewer : System.Web.UI.Page
{
    /// <summary>
    /// Shared parameter table for spSYDataViewer, whose Action entry selects what the procedure
    /// returns.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    clsSYeGalveVia objSY = new clsSYeGalveVia();
    clsGeneralInfo clsGenInfo = new clsGeneralInfo();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Home.aspx is reached only when all four session values are missing. A missing ClientId
        // alone sends the user to client selection.
        if ((Session["CompID"] == null) && (Session["IsConsolidated"] == null) && (Session["UserId"] == null) && (Session["FinYear"] == null))
        { Response.Redirect("Home.aspx"); return; }
        if (Session["ClientId"] == null) { Response.Redirect("frmSelectClientMaster.aspx");return; }
        if (!IsPostBack)
        {
            
            hst.Clear();
            hst.Add("Action", "GetFormName");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            // Each dropdown value is a table name, which later calls pass as TableName.
            objMain.FillDropDownList(ddlForm, "spSYDataViewer", CommandType.StoredProcedure, hst, "DisplayNameNew", "InsertTableName");
         }
        
    }
    protected void ddlForm_SelectedIndexChanged(object sender, EventArgs e)
    {
        if ((Session["CompID"] == null) && (Session["IsConsolidated"] == null) && (Session["UserId"] == null) && (Session["FinYear"] == null))
        { Response.Redirect("Home.aspx"); return; }
        if (Session["ClientId"] == null) { Response.Redirect("frmSelectClientMaster.aspx"); return; }
        hst.Clear();

        hst.Add("Action", "FindTupple");
        hst.Add("TableName", ddlForm.SelectedValue);
        DataSet ds = objMain.GetDataSet("spSYDataViewer", CommandType.StoredProcedure, hst);
        // An empty reply to FindTupple leaves both grids as they were.
        if (ds.Tables[0].Rows.Count > 0)
        {

            // IsTupple "1" means the table is shown as rows in gv, one column per field.
            if (ds.Tables[0].Rows[0]["IsTupple"].ToString() == "1")
            {
                hst.Clear();
                hst.Add("Action", "GettuppleRecord");
                hst.Add("TableName", ddlForm.SelectedValue);
                hst.Add("uCompID", Session["CompID"].ToString());
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                hst.Add("sCYear", Session["FinYear"].ToString());
                DataSet ds1 = objMain.GetDataSet("spSYDataViewer", CommandType.StoredProcedure, hst);
                gv.DataSource = ds1.Tables[0];
                gv.DataBind();
                gv.Visible = true;
                grdeGalvevia.Visible = false;
                SetGridStyle();
                // ShowPanel defaults to "1", and only "0" gives the wider 97% box.
                if (Session["ShowPanel"] == null) { Session["ShowPanel"] = "1"; }
                if(Session["ShowPanel"]=="0"){
                    div1.Style["width"] = "97%";
                }
                else{
                     div1.Style["width"] = "78%";
                }
               
                div1.Style["height"] = "400px";
                    
                    
                    
            }
            else
            {
                gv.Visible = false;
                grdeGalvevia.Visible = true;
                string strFormName = ddlForm.SelectedItem.Text;
                // The form code is the text before the first "::", so an item "400100 :: ..."
                // gives "400100".
                strFormName = strFormName.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                hst.Clear();
                hst.Add("Action", "Data");
                hst.Add("uCompID", Session["CompID"].ToString());
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("sCYear", Session["FinYear"].ToString());
                // Form 400100 is always requested with nIsConsolidate "0", whatever the session
                // flag says.
                if (strFormName == "400100")
                { hst.Add("nIsConsolidate", "0"); }
                else
                { hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString()); }
                
                hst.Add("FormName", strFormName);
                hst.Add("Tablename", ddlForm.SelectedValue);
                DataSet ds1 = objMain.GetDataSet("spSYDataViewer", CommandType.StoredProcedure, hst);
                grdeGalvevia.DataSource = ds1.Tables[0];
                grdeGalvevia.DataBind();
                SetGridStyle();
                    div2.Style["width"] = "100%";
                div2.Style["overflow"] = "none";
                    
                // Column 2 holds previous-year values and is shown only for forms that
                // BothYearApply accepts.
                if (objSY.BothYearApply(strFormName) == true)
                {
                    grdeGalvevia.Columns[2].Visible = true;
                }
                else
                {
                    grdeGalvevia.Columns[2].Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Each gv header packs text, data type, an optional read-only flag and a link argument,
    /// separated by 'æ'. For example, "Amountæmonetaryæy" shows "Amount" with right-aligned,
    /// read-only cells. A header without 'æ' keeps its text and gets no styling.
    /// </summary>
    private void SetGridStyle()
    {
        GridViewRow headerRow = gv.HeaderRow;

        if (headerRow != null)
        {
            for (int i = 0; i < headerRow.Cells.Count; i++)
            {
                // Decoding turns HTML entities in the header back into plain characters before the
                // split.
                string header = Server.HtmlDecode(headerRow.Cells[i].Text).ToString();

                string[] headerRowStyle = header.Split('æ');

                headerRow.Cells[i].Text = headerRowStyle[0].ToString();
                if (headerRowStyle.Length > 1)
                {
                    string CssName = "";
                    // A third part of "y" sets the read-only class, while any other third part, or
                    // none, leaves the class empty.
                    if (headerRowStyle.Length > 2)
                    {
                        if (headerRowStyle[2].ToString().ToLower() == "y")
                        {
                            CssName = "formfieldsReadonly";
                        }
                        else
                        {
                            CssName = "";
                        }
                    }
                    // Numeric and date types are right aligned. pure adds a "%" suffix, and shares
                    // and pershare add a unit prefix, so 100 shares shows "[shares] 100".
                    if (headerRowStyle[1].ToLower() == "monetary") { SetCss(gv, i, HorizontalAlign.Right, "", "", CssName); }
                    else if (headerRowStyle[1].ToLower() == "monetarynotnegative") { SetCss(gv, i, HorizontalAlign.Right, "", "", CssName); }
                    else if (headerRowStyle[1].ToLower() == "shares") { SetCss(gv, i, HorizontalAlign.Right, "", "[shares] ", CssName); }
                    else if (headerRowStyle[1].ToLower() == "pershare") { SetCss(gv, i, HorizontalAlign.Right, "", "[INRPerShare] ", CssName); }
                    else if (headerRowStyle[1].ToLower() == "date") { SetCss(gv, i, HorizontalAlign.Right, "", "", CssName); }
                    else if (headerRowStyle[1].ToLower() == "pure") { SetCss(gv, i, HorizontalAlign.Right, "%", "",CssName); }
                    else if (headerRowStyle[1].ToLower() == "decimal") { SetCss(gv, i, HorizontalAlign.Right, "", "", CssName); }
                    else if (headerRowStyle[1].ToLower() == "decimalnotnegative") { SetCss(gv, i, HorizontalAlign.Right, "", "", CssName); }
                    else if (headerRowStyle[1].ToLower() == "textblock")
                    {
                        // For textblock, each cell's text and the fourth header part go into a
                        // getValue call. The cell then shows "Show Details" styled as a link.
                        for (int j = 0; j < gv.Rows.Count; j++)
                        {
                            gv.Rows[j].Cells[i].Attributes.Add("onclick", "return getValue('" + headerRowStyle[3] + "','" + gv.Rows[j].Cells[i].Text + "','" + Session["FinYear"].ToString() + "');");
                            gv.Rows[j].Cells[i].Text = "Show Details";
                            gv.Rows[j].Cells[i].Attributes.Add("Style", "cursor:pointer; color:blue");
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Applies alignment and class to one column of every data row, and adds the suffix and prefix
    /// to non-empty cells. ColumnId must be a valid cell index.
    /// </summary>
    private void SetCss(GridView gvSetCss, int ColumnId, HorizontalAlign HA, string suffix, string prefix, string CssName)
    {
        for (int i = 0; i < gvSetCss.Rows.Count; i++)
        {
            gvSetCss.Rows[i].Cells[ColumnId].HorizontalAlign = HA;
            gvSetCss.Rows[i].Cells[ColumnId].CssClass = CssName;
            // Empty values render as "&nbsp;" and get no suffix or prefix, so blank cells stay
            // blank.
            if (suffix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
            { gvSetCss.Rows[i].Cells[ColumnId].Text = gvSetCss.Rows[i].Cells[ColumnId].Text + suffix; }
            if (prefix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
            { gvSetCss.Rows[i].Cells[ColumnId].Text = prefix + gvSetCss.Rows[i].Cells[ColumnId].Text; }
        }
    }
    protected void grdeGalvevia_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Cells 0, 1 and 2 hold the label, current-year value and previous-year value. Only data
        // rows contain these controls.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lblLabel = (Label)e.Row.Cells[0].FindControl("lblLabel");
            Label lblCYear = (Label)e.Row.Cells[1].FindControl("lblCYear");
            Label lblPYear = (Label)e.Row.Cells[2].FindControl("lblPYear");
            HiddenField hfDataType = (HiddenField)e.Row.Cells[0].FindControl("hfDataType");
            lblCYear.Visible = true;
            lblPYear.Visible = true;
            if (hfDataType.Value.ToLower() == "string" || hfDataType.Value.ToLower() == "textblock")
            {
                // A label marked "[Text Block]" swaps the value labels for links. Each link's
                // getValue call carries its CommandArgument, "0" and the matching year, with the
                // previous year taken from getPreviousYear.
                if (lblLabel.Text.Contains("[Text Block]"))
                {
                    LinkButton lnkCYear = (LinkButton)e.Row.Cells[1].FindControl("lnkCYearTextBlock");
                    LinkButton lnkPYear = (LinkButton)e.Row.Cells[2].FindControl("lnkPYearTextBlock");
                    lnkCYear.Visible = true;
                    string txtCYearArg = lnkCYear.CommandArgument;
                    lnkPYear.Visible = true;
                    string txtPYearArg = lnkPYear.CommandArgument;
                    string strPrevYear = "";
                    string strCurrentYear = Session["FinYear"].ToString();
                    strPrevYear = clsGenInfo.getPreviousYear(strCurrentYear);
                    lnkCYear.Attributes.Add("onclick", "return getValue('" + txtCYearArg + "','0','" + strCurrentYear + "');");
                    lnkPYear.Attributes.Add("onclick", "return getValue('" + txtPYearArg + "','0','" + strPrevYear + "');");
                    e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Center;
                    e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Center;
                    lblCYear.Visible = false;
                    lblPYear.Visible = false;

                }
                else
                {
                    // Other text values are left aligned.
                    e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Left;
                    e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Left;
                }
            }
            // Numeric and date rows are right aligned and get the read-only class when the label's
            // "test" attribute is "y".
            if (hfDataType.Value.ToLower() == "monetary" || hfDataType.Value.ToLower() == "monetarynotnegative" || hfDataType.Value.ToLower() == "pershare" || hfDataType.Value.ToLower() == "date" || hfDataType.Value.ToLower() == "shares" || hfDataType.Value.ToLower() == "pure" || hfDataType.Value.ToLower() == "decimal" || hfDataType.Value.ToLower() == "decimalnotnegative")
            {
                e.Row.Cells[1].CssClass = lblLabel.Attributes["test"].ToString().ToLower() == "y" ? "formfieldsReadonly" : "";
                e.Row.Cells[2].CssClass = lblLabel.Attributes["test"].ToString().ToLower() == "y" ? "formfieldsReadonly" : "";
                e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Right;
                e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Right;
            }
        }
    }

}
