/*
 * Shows the data saved for the client's financial statement forms for the year in session, one
 * form at a time, in one of two grids. Page_Load checks the session keys and fills the form
 * dropdown on first load. Choosing a form asks spCADataViewer1415 whether it is a record table. If
 * so, its rows go to gv and SetGridStyle formats them from encoded header text. Otherwise label
 * and year rows go to grdeGalvevia and grdeGalvevia_RowDataBound formats each row. All database
 * calls reuse the shared hst parameter table, which is cleared before each call.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

public partial class Forms_frmCADataViewer1415 : System.Web.UI.Page
{
    /// <summary>
    /// Parameter table shared by every stored procedure call on this page; each caller clears it
    /// first so keys from an earlier call are not sent again.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    clsSYeGalveVia objSY = new clsSYeGalveVia();
    clsGeneralInfo clsGenInfo = new clsGeneralInfo();


    protected void Page_Load(object sender, EventArgs e)
    {
        // Missing login keys send the user to Home.aspx and missing client sends them to client
        // selection; return stops the rest of the load after the redirect.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null
            || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }       
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // Only the first load fills ddlForm, so a postback keeps the user's selection; item text
        // comes from DisplayNameNew and item value from InsertTableName.
        if (!IsPostBack)
        {
            hst.Clear();
            hst.Add("Action", "GetFormName");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            objMain.FillDropDownList(ddlForm, "spCADataViewer1415", CommandType.StoredProcedure, hst, "DisplayNameNew", "InsertTableName");
        }
    }

    /// <summary>
    /// Reads only gv's header row, so it has effect only after gv has been bound; a header cell
    /// with no separator keeps its text and gets no styling.
    /// </summary>
    private void SetGridStyle()
    {
        GridViewRow row = gv.HeaderRow;
        if (row != null)
        {
            for (int i = 0; i < row.Cells.Count; i++)
            {
                // Each header holds label, data type, read-only flag and text block label joined
                // by 'æ'; for example "Amount", "monetary", "y" gives header "Amount" with
                // right-aligned cells styled formfieldsReadonly.
                string sDecodeValue = Server.HtmlDecode(row.Cells[i].Text).ToString();
                string[] gvHeaderField = sDecodeValue.Split('æ');

                row.Cells[i].Text = gvHeaderField[0].ToString();

                //gvHeaderField[0] Column Label
                //gvHeaderField[1] DataType 
                //gvHeaderField[2] Read-only flag (y)
                //gvHeaderField[3] For textBlock Column Label value
                if (gvHeaderField.Length > 1)
                {
                    // Only a third part equal to "y" (any case) marks the column read-only; with
                    // two parts the CSS stays empty.
                    string sReadonlyCss = "";
                    if (gvHeaderField.Length > 2)
                    {
                        sReadonlyCss = gvHeaderField[2].ToString().ToLower() == "y" ? "formfieldsReadonly" : "";
                    }
                    // All numeric and date types are right-aligned; they differ only in the text
                    // added: "pure" appends "%" and "shares" and "pershare" put a bracketed tag in
                    // front, so "100" becomes "[shares] 100".
                    if (gvHeaderField[1].ToLower() == "monetary")
                    {
                        SetCss(gv, i, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", sReadonlyCss);
                    }
                    else if (gvHeaderField[1].ToLower() == "monetarynotnegative")
                    {
                        SetCss(gv, i, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", sReadonlyCss);
                    }
                    else if (gvHeaderField[1].ToLower() == "shares")
                    {
                        SetCss(gv, i, System.Web.UI.WebControls.HorizontalAlign.Right, "", "[shares] ", sReadonlyCss);
                    }
                    else if (gvHeaderField[1].ToLower() == "pershare")
                    {
                        SetCss(gv, i, System.Web.UI.WebControls.HorizontalAlign.Right, "", "[INRPerShare] ", sReadonlyCss);
                    }
                    else if (gvHeaderField[1].ToLower() == "date")
                    {
                        SetCss(gv, i, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", sReadonlyCss);
                    }
                    else if (gvHeaderField[1].ToLower() == "pure")
                    {
                        SetCss(gv, i, System.Web.UI.WebControls.HorizontalAlign.Right, "%", "", sReadonlyCss);
                    }
                    else if (gvHeaderField[1].ToLower() == "decimal")
                    {
                        SetCss(gv, i, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", sReadonlyCss);
                    }
                    else if (gvHeaderField[1].ToLower() == "decimalnotnegative")
                    {
                        SetCss(gv, i, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", sReadonlyCss);
                    }
                    else if (gvHeaderField[1].ToLower() == "textblock")
                    {
                        // A text block column needs a fourth header part; each cell's own text is
                        // passed to the script and then replaced by a "Show Details" link.
                        for (int j = 0; j < gv.Rows.Count; j++)
                        {
                            // getValue receives the text block label, the cell's text, the session
                            // year and the three characters of the selected form value starting at
                            // index 8, each JavaScript-encoded so quotes in data stay inside the
                            // string literals.
                            gv.Rows[j].Cells[i].Attributes.Add("onclick", "return getValue('" + HttpUtility.JavaScriptStringEncode(gvHeaderField[3]) + "','" + HttpUtility.JavaScriptStringEncode(gv.Rows[j].Cells[i].Text) + "','" + HttpUtility.JavaScriptStringEncode(Session["FinYear"].ToString()) + "' ,'" + HttpUtility.JavaScriptStringEncode(ddlForm.SelectedValue.ToString().Substring(8, 3)) + "');");
                            gv.Rows[j].Cells[i].Text = "Show Details";
                            gv.Rows[j].Cells[i].Attributes.Add("Style", "cursor:pointer; color:blue");
                        }
                    }
                }


            }
        }
    }

    /// <summary>
    /// Handles a form change: checks the session again, looks the form up, then binds either gv or
    /// grdeGalvevia and hides the other; an empty lookup result clears both grids.
    /// </summary>
    protected void ddlForm_SelectedIndexChanged(object sender, EventArgs e)
    {
        DataSet ds = new DataSet();
        DataSet ds1 = new DataSet();
        // The session is sent home when any of the four keys is missing.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null
           || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }       
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        hst.Clear();
        hst.Add("Action", "FindTupple");       
        hst.Add("TableName", ddlForm.SelectedValue);
        DataSet ds2 = objMain.GetDataSet("spCADataViewer1415", CommandType.StoredProcedure, hst);
        // The FindTupple lookup picks the view: IsTupple "1" shows the raw record grid gv,
        // anything else shows the label and year grid grdeGalvevia.
        if (ds2.Tables[0].Rows.Count > 0)
        {
            if (ds2.Tables[0].Rows[0]["IsTupple"].ToString() == "1")
            {
                hst.Clear();
                hst.Add("Action", "GettuppleRecord");
                hst.Add("uCompID", Session["CompID"].ToString());
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                hst.Add("sCYear", Session["FinYear"].ToString());
                // Forms whose code at index 8 is "200" are read through spCADataViewer from a
                // table named from the value; all others go to spCADataViewer1415 with the value
                // as given.
                if (ddlForm.SelectedValue.ToString().Substring(8, 3) == "200")
                {
                    // p - 1 equals length - 8, so the substring runs from index 8 to the end; a
                    // 14-character value gives p = 7 and Substring(8, 6), and "tblca" is put in
                    // front of those six characters.
                    int p = ddlForm.SelectedValue.ToString().Length - 7;
                    string sTableName = "tblca" + ddlForm.SelectedValue.ToString().Substring(8, p - 1);
                    hst.Add("Tablename", sTableName);
                    ds = objMain.GetDataSet("spCADataViewer", CommandType.StoredProcedure, hst);

                }
                else
                {
                    hst.Add("TableName", ddlForm.SelectedValue);
                    ds = objMain.GetDataSet("spCADataViewer1415", CommandType.StoredProcedure, hst);
                }
                gv.DataSource = ds.Tables[0];
                gv.DataBind();
                gv.Visible = true;
                grdeGalvevia.Visible = false;
                SetGridStyle();
                // ShowPanel defaults to "1"; "0" widens the scroll area to 97%, anything else to
                // 78%, leaving room for a side panel.
                if (Session["ShowPanel"] == null) Session["ShowPanel"] = "1";
                if (Session["ShowPanel"] == "0")
                {
                    div1.Style["width"] = "97%";
                }
                else
                {
                    div1.Style["width"] = "78%";
                }
                div1.Style["height"] = "400px";
                // Returning here keeps the grdeGalvevia steps below from running for record
                // tables.
                return;
            }
            else
            {
                gv.Visible = false;
                grdeGalvevia.Visible = true;
                string sFormName = ddlForm.SelectedItem.Text;
                // The form number is the text before the first "::" in the item text, trimmed;
                // "100300 :: Name" gives "100300", which is passed as FormName and to
                // BothYearApplyForCA.
                string sForm = sFormName.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();

                hst.Clear();
                hst.Add("Action", "Data");
                hst.Add("uCompID", Session["CompID"].ToString());
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("sCYear", Session["FinYear"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                hst.Add("FormName", sForm);
                if (ddlForm.SelectedValue.ToString().Substring(8, 3) == "200")
                {
                    int p = ddlForm.SelectedValue.ToString().Length - 7;
                    string sTableName = "tblca" + ddlForm.SelectedValue.ToString().Substring(8, p - 1);
                    hst.Add("Tablename", sTableName);
                    ds1 = objMain.GetDataSet("spCADataViewer", CommandType.StoredProcedure, hst);
                }
                else
                {
                    hst.Add("Tablename", ddlForm.SelectedValue);
                    ds1 = objMain.GetDataSet("spCADataViewer1415", CommandType.StoredProcedure, hst);
                }
                grdeGalvevia.DataSource = ds1.Tables[0];
                grdeGalvevia.DataBind();
                SetGridStyle();
                div2.Style["width"] = "100%";
                div2.Style["overflow"] = "none";
                // Column 2 holds the previous year; it is shown only for forms that
                // BothYearApplyForCA does not list.
                if (BothYearApplyForCA(sForm))
                {
                    grdeGalvevia.Columns[2].Visible = true;
                }
                else
                {
                    grdeGalvevia.Columns[2].Visible = false;
                }
            } // end else
        } // end if
        else
        {
            // Binding null empties both grids so rows from the last form do not remain on screen.
            gv.DataSource = null;
            gv.DataBind();
            grdeGalvevia.DataSource = null;
            grdeGalvevia.DataBind();
        }
    }

    /// <summary>
    /// Sets alignment and CSS on one column of every data row, appends suffix and then puts prefix
    /// in front; an empty suffix or prefix is skipped.
    /// </summary>
    private void SetCss(GridView gvSetCss, int ColumnId, System.Web.UI.WebControls.HorizontalAlign HA, string suffix, string prefix, string CssName)
    {
        for (int j = 0; j < gvSetCss.Rows.Count; j++)
        {
            gvSetCss.Rows[j].Cells[ColumnId].HorizontalAlign = HA;
            gvSetCss.Rows[j].Cells[ColumnId].CssClass = CssName;
            // A GridView renders an empty value as "&nbsp;". Checking for it keeps a lone "%" or
            // unit tag out of blank cells.
            if (suffix != "" && gvSetCss.Rows[j].Cells[ColumnId].Text != "&nbsp;")
            {
                gvSetCss.Rows[j].Cells[ColumnId].Text = gvSetCss.Rows[j].Cells[ColumnId].Text + suffix;
            }
            if (prefix != "" && gvSetCss.Rows[j].Cells[ColumnId].Text != "&nbsp;")
            {
                gvSetCss.Rows[j].Cells[ColumnId].Text = prefix + gvSetCss.Rows[j].Cells[ColumnId].Text;
            }
        }

    }
    /// <summary>
    /// Formats each data row of grdeGalvevia; header and footer rows are left alone, and labels
    /// start visible and are hidden again only for text block rows.
    /// </summary>
    protected void grdeGalvevia_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lblLabel = (Label)e.Row.Cells[0].FindControl("lblLabel");
            Label CY = (Label)e.Row.Cells[1].FindControl("lblCYear");
            Label PY = (Label)e.Row.Cells[2].FindControl("lblPYear");
            HiddenField hfDataType = (HiddenField)e.Row.Cells[0].FindControl("hfDataType");
            CY.Visible = true;
            PY.Visible = true;

            // A string or textblock row whose label contains "[text block]" swaps its year labels
            // for link buttons; other text rows are just left-aligned.
            if (hfDataType.Value.ToLower() == "string" || hfDataType.Value.ToLower() == "textblock")
            {
                if (lblLabel.Text.Contains("[text block]"))
                {
                    LinkButton LnkCY = (LinkButton)e.Row.Cells[1].FindControl("lnkCYearTextBlock");
                    LinkButton LnkPY = (LinkButton)e.Row.Cells[2].FindControl("lnkPYearTextBlock");
                    LnkCY.Visible = true;
                    string TextBlockCY = LnkCY.CommandArgument;
                    LnkPY.Visible = true;
                    string TextBlockPY = LnkPY.CommandArgument;

                    string sCYear1 = Session["FinYear"].ToString();
                    string sFormId1 = ddlForm.SelectedValue.ToString().Substring(8, 3);
                    // The previous year link passes the year from getPreviousYear, so each link
                    // opens the text of its own column's year.
                    string sPreviousYear1 = clsGenInfo.getPreviousYear(sCYear1);

                    // getValue gets the link's CommandArgument, a fixed '0' in place of cell text,
                    // the year and the three-character form code, in the same order used by
                    // SetGridStyle.
                    LnkCY.Attributes.Add("onclick", "return getValue('" + HttpUtility.JavaScriptStringEncode(TextBlockCY) + "','0','" + HttpUtility.JavaScriptStringEncode(sCYear1) + "','" + HttpUtility.JavaScriptStringEncode(sFormId1) + "');");
                    LnkPY.Attributes.Add("onclick", "return getValue('" + HttpUtility.JavaScriptStringEncode(TextBlockPY) + "','0','" + HttpUtility.JavaScriptStringEncode(sPreviousYear1) + "','" + HttpUtility.JavaScriptStringEncode(sFormId1) + "');");
                    e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Center;
                    e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Center;
                    CY.Visible = false;
                    PY.Visible = false;
                }
                else
                {
                    e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Left;
                    e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Left;
                }
            }
            else if (hfDataType.Value.ToLower() == "monetary" || hfDataType.Value.ToLower() == "monetarynotnegative" || hfDataType.Value.ToLower() == "pershare" || hfDataType.Value.ToLower() == "date" || hfDataType.Value.ToLower() == "shares" || hfDataType.Value.ToLower() == "pure" || hfDataType.Value.ToLower() == "decimal" || hfDataType.Value.ToLower() == "decimalnotnegative")
            {               
                // A label attribute "test" equal to "y" marks both year cells read-only; the label
                // is expected to carry this attribute.
                e.Row.Cells[1].CssClass = lblLabel.Attributes["test"].ToString().ToLower() == "y" ? "formfieldsReadonly" : "";
                e.Row.Cells[2].CssClass = lblLabel.Attributes["test"].ToString().ToLower() == "y" ? "formfieldsReadonly" : "";
                e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Right;
                e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Right;
            }           
        }
    }

    /// <summary>
    /// Returns false when the comma-separated list text contains the form number, and true
    /// otherwise; "200300" is listed, so that form shows only the current year.
    /// </summary>
    private bool BothYearApplyForCA(string sFormNumberID)
    {
        string sList = "100100,100300,100310,100410,100420,200100,200300,200400,200401,200402,200500";
        if (sList.Contains(sFormNumberID)) return false;
        return true;
    }

}
