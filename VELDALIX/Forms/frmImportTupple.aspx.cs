/*
 * Lets the user pick a tuple table and a source year, view its rows in a grid, check rows and copy
 * them into a chosen destination year for the same client. All database work goes through the
 * stored procedure spTuppleImport, and its Action value picks the task: listing tables, reading
 * rows, or saving. Page_Load fills the table and year lists, and may preselect a table from the
 * query string. FillGrid reloads the grid whenever the table or year changes. BtnImportFrm_Click
 * sends the checked row ids and refreshes the grid on success.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class Forms_frmImportTupple : System.Web.UI.Page
{
    #region Declaration :-

    /// <summary>
    /// Shared database helper and parameter table; every call clears the Hashtable before adding
    /// its keys.
    /// </summary>
    private clsDBOperation objOp = new clsDBOperation();
    private Hashtable hst = new Hashtable();
    DataSet ds = new DataSet();
    /// <summary>
    /// Instance fields, so they are empty again on each request; IDS gathers ids only within a
    /// single click.
    /// </summary>
    string IDS = "", sParentFormId = "", sFormId = "";

    #endregion

    #region Page_Load :-
    protected void Page_Load(object sender, EventArgs e)
    {
        // Sends the user home when any of the four session values is missing.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
        }
        else
        {

            // Every query here is scoped to the session client, so the user is sent to pick one
            // first.
            if (Session["ClientId"] == null)
            {
                Response.Redirect("frmSelectClientMaster.aspx");
                return;
            }

            // The lists are filled only on first load; on postbacks their selections come from
            // view state.
            if (!IsPostBack)
            {
                tblMessage.Visible = false;

                hst.Clear();
                hst.Add("Action", "GetTuppleName");
                hst.Add("uCompID", Session["CompID"].ToString());
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("sCYear", Session["FinYear"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                // The list shows DisplayNameNew and keeps TableName as the value, so
                // ddlForm.SelectedValue is the table name passed back to the procedure.
                this.objOp.FillDropDownList(this.ddlForm, "spTuppleImport", System.Data.CommandType.StoredProcedure, hst, "DisplayNameNew", "TableName");

                clsGeneralInfo generalinfo = new clsGeneralInfo();
                // Source and destination year lists are filled before the grid is first loaded, so
                // an initial FillGrid call reads a filled year list.
                generalinfo.FillYearDDL(DDLDestYr, "b");
                generalinfo.FillYearDDL(DDLYear, "b");

                // A frmId query value selects the entry "tblMCA" + frmId; for frmId=100100 that is
                // "tblMCA100100". The grid is then loaded immediately.
                if (Request.QueryString["frmId"] != null)
                {
                    sFormId = Request.QueryString["frmId"].ToString();
                    ddlForm.SelectedIndex = ddlForm.Items.IndexOf(ddlForm.Items.FindByValue("tblMCA" + sFormId));
                    FillGrid();
                }


                lnkBack2.Visible = false;
                // The back link appears only when a parent form id is given. It skips validation
                // so it works whatever the inputs hold, and it carries the id to lnkBack2_Click.
                if (Request.QueryString["PfrmId"] != null)
                {
                    sParentFormId = Request.QueryString["PfrmId"].ToString();
                    this.lnkBack2.CausesValidation = false;
                    this.lnkBack2.Visible = true;
                    this.lnkBack2.CommandArgument = Request.QueryString["PfrmId"].ToString();
                }

            }
        }
    }

    #endregion

    #region Other Function

    protected void ddlForm_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillGrid();
    }

    protected void DDLYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillGrid();
    }

    /// <summary>
    /// Rechecks the session because it also runs from postback handlers. The selected source year
    /// is sent as the flag parameter.
    /// </summary>
    private void FillGrid()
    {
        string stryear = DDLYear.SelectedValue.ToString();

        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
        }
        else
        {
            if (Session["ClientId"] == null)
            {
                Response.Redirect("frmSelectClientMaster.aspx");
                return;
            }

            // Only entries whose text contains "(Tuple)" after the first character load rows.
            // "Shares (Tuple)" loads; a text starting with "(Tuple)" gives 0 and takes the else
            // path.
            if (ddlForm.SelectedItem.Text.IndexOf("(Tuple)") > 0)
            {
                hst.Clear();
                hst.Add("Action", "GettuppleRecord");
                hst.Add("TableName", ddlForm.SelectedValue);
                hst.Add("uCompID", Session["CompID"].ToString());
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                hst.Add("sCYear", Session["FinYear"].ToString());
                hst.Add("flag", stryear);

                // The first table of the result feeds the grid directly; its column headers are
                // restyled by SetGridStyle.
                ds = objOp.GetDataSet("spTuppleImport", CommandType.StoredProcedure, hst);

                Grdtupple.DataSource = ds.Tables[0];
                Grdtupple.DataBind();



                if (ds.Tables[0].Rows.Count > 0)
                {
                    string[] strarry = { "tblMCA100100_DetailsOfEveryClassOfShareCapital",
                                        "tblMCA101600_DetailsOfEveryClassOfShareCapitalIssuedDuringPeriod",
                                        "tblMCA101600_DetailsOfEveryClassOfDebenture",
                                        "tblMCA400700_DetailsOfAmalgamation",
                                        "tblMCA400900_DetailsOfPrimarySegments",
                                        "tblMCA401300_DetailsOfSubsidiaries",
                                        "tblMCA401500_DetailsOfInvestmentsInAssociates",
                                        "tblMCA401600_DetailsOfInvestmentsInJointVentures",
                                        "vwDirector402300"
                                    };

                    ArrayList lst = new ArrayList(strarry);

                    if (lst.Contains(ddlForm.SelectedValue.ToString()))
                    {
                        div2.Style["width"] = "750px";
                        div2.Style["height"] = "350px";
                        div2.Style["overflow"] = "scroll";
                    }
                    else
                    {
                        div2.Style["width"] = "750px";
                        div2.Style["height"] = "350px";
                        div2.Style["overflow"] = "scroll";
                    }
                    // Runs only when rows exist, because SetCss walks the data rows.
                    SetGridStyle();
                }
                else
                {
                    // An empty result drops the fixed scrolling box, so the empty grid takes the
                    // full width.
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
                // Binding null clears any rows left from an earlier table.
                Grdtupple.DataSource = null;
                Grdtupple.DataBind();
            }
        }

    }

    /// <summary>
    /// Each header text may carry a display name and a value type separated by 'æ'.
    /// "Amountæmonetary" becomes the header "Amount" with a right-aligned column.
    /// </summary>
    private void SetGridStyle()
    {
        GridViewRow row = Grdtupple.HeaderRow;

        if (row != null)
        {
            for (int i = 0; i < row.Cells.Count; i++)
            {
                // The header text is HTML-decoded first, so the separator is matched in plain
                // text.
                string[] fildname = Server.HtmlDecode(row.Cells[i].Text).ToString().Split('æ');

                // When the first part is empty, the header keeps its original text and the column
                // gets no alignment.
                if (fildname[0].ToString() != "")
                {
                    row.Cells[i].Text = fildname[0].ToString();

                    if (fildname.Length > 1)
                    {
                        string strlinetype = "";

                        if (fildname.Length > 2)
                        {


                            strlinetype = fildname[2].ToString() == "1" ? "" : "";

                        }

                        // The type comparison ignores case; the six listed types are
                        // right-aligned, and any other type keeps the default alignment.
                        if (fildname[1].ToLower() == "monetary")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strlinetype);
                        }
                        else if (fildname[1].ToLower() == "shares")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strlinetype);
                        }
                        else if (fildname[1].ToLower() == "pershare")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strlinetype);
                        }
                        else if (fildname[1].ToLower() == "date")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strlinetype);
                        }
                        else if (fildname[1].ToLower() == "pure")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strlinetype);
                        }
                        else if (fildname[1].ToLower() == "decimal")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strlinetype);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets alignment and CSS class on one column in every data row. Suffix and prefix are added
    /// only to cells that are not "&amp;nbsp;", the text GridView gives an empty value.
    /// </summary>
    private void SetCss(GridView gvSetCss, int ColumnId, HorizontalAlign HA, string suffix, string prefix, string CssName)
    {
        for (int i = 0; i < gvSetCss.Rows.Count; i++)
        {
            gvSetCss.Rows[i].Cells[ColumnId].HorizontalAlign = HA;
            gvSetCss.Rows[i].Cells[ColumnId].CssClass = CssName;
            if (suffix != "")
            {
                if (gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
                {
                    gvSetCss.Rows[i].Cells[ColumnId].Text = gvSetCss.Rows[i].Cells[ColumnId].Text + suffix;
                }
            }
            if (prefix != "")
            {
                if (gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
                {
                    gvSetCss.Rows[i].Cells[ColumnId].Text = prefix + gvSetCss.Rows[i].Cells[ColumnId].Text;
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Gathers the hidden id of each checked row and saves them all in one call with the
    /// destination year from DDLDestYr.
    /// </summary>
    protected void BtnImportFrm_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < Grdtupple.Rows.Count; i++)
        {
            // Relies on the row template holding a CheckBox "chkOne" and a HiddenField "HdnID".
            if (((CheckBox)(Grdtupple.Rows[i].FindControl("chkOne"))).Checked)
            {
                string id = ((HiddenField)(Grdtupple.Rows[i].FindControl("HdnID"))).Value;
                // Ids are joined with commas; with nothing checked IDS stays empty and nothing
                // is sent.
                IDS = IDS + id + ",";
            }
        }

        if (IDS == "")
        {
            tblMessage.Visible = true;
            ltMessage.Text = "Data not Import !";
            return;
        }

        hst.Clear();
        hst.Add("Action", "DATASAVED");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("TableName", ddlForm.SelectedValue);
        hst.Add("DescsFinYear", DDLDestYr.SelectedValue.ToString());
        hst.Add("uInsertBy", Session["UserId"].ToString());
        // Drops the trailing comma, so checked ids 5 and 9 are sent as "5,9".
        hst.Add("nId", IDS.Substring(0, IDS.Length - 1));

        ds = objOp.GetDataSet("spTuppleImport", CommandType.StoredProcedure, hst);

        // Success is read from the "comp" column of the first result row, compared
        // case-insensitively to "true". Only on success is the grid reloaded.
        if (ds.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true")
        {
            tblMessage.Visible = true;
            ltMessage.Text = "Data Import Successfully !";
            FillGrid();
        }
        else
        {
            tblMessage.Visible = true;
            ltMessage.Text = "Data not Import !";

        }


    }
    /// <summary>
    /// Runs for every row, header included. Any row with more than two cells has its third cell
    /// hidden, so that column never shows.
    /// </summary>
    protected void Grdtupple_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.Cells.Count > 2)
        {
            e.Row.Cells[2].Visible = false;
        }
    }
    protected void lnkBack2_Click(object sender, EventArgs e)
    {
        // Returns to the parent form, using the id stored in CommandArgument during Page_Load.
        Response.Redirect("~/Forms/frmexbace.aspx?frmId=" + lnkBack2.CommandArgument);
    }
}
