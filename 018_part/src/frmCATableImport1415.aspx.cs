/*
 * Lists the rows of a chosen table for the session's company, client, year and consolidation flag,
 * and imports checked rows into another financial year through the stored procedure
 * spCATableImport1415. Page_Load checks the session, fills the table list and both year lists, and
 * can preselect a table from the frmId query value. A table or source-year change calls FillGrid,
 * which loads rows with the GettuppleRecord action and styles columns from header metadata.
 * BtnImportFrm_Click checks every checked row against the destination year before it sends any row
 * with the DATASAVED action.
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
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.Profile;

using System.Net.Mail;
using System.Web.Configuration;
using System.Web.SessionState;

public partial class Forms_frmCATableImport1415 : System.Web.UI.Page
{
    clsDBOperation objOp = new clsDBOperation();
    /// <summary>
    /// Parameter map shared by every procedure call on the page; each caller clears it before
    /// adding keys, so keys from an earlier action never reach the next call.
    /// </summary>
    Hashtable hst = new Hashtable();
    /// <summary>
    /// Holds the latest procedure result; FillGrid and the import loop both overwrite it.
    /// </summary>
    DataSet ds = new DataSet();
    string IDS = "";
    string sXml2 = "";
    string sXml = "";
    /// <summary>
    /// Every request needs company, consolidation, user and year in session or it goes to
    /// Home.aspx, and a missing client goes to the client picker. The lists are filled only on the
    /// first request, so postbacks keep what the user selected.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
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
          

           // Items show DisplayNameNew and carry InsertTableName as value; FillGrid later queries
           // only when that value contains "tbl".
           objOp.FillDropDownList(ddlForm, "spCATableImport1415", CommandType.StoredProcedure, hst, "DisplayNameNew", "InsertTableName");

             clsGeneralInfo obg = new clsGeneralInfo();
            // Both year lists are filled by the same call with the same argument; the import
            // compares the two lists by index.
            obg.FillYearDDL(DDLDestYr, "b");
            obg.FillYearDDL(DDLYear, "b");
           if (Request.QueryString["frmId"] != null)
           {
               sXml = Request.QueryString["frmId"].ToString();              
               // The query value is appended to "tblMCA" to find the item by value; for example
               // frmId=12 looks for the item valued tblMCA12.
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

    /// <summary>
    /// A source-year change reloads the grid; the selected year value reaches the procedure as the
    /// flag parameter.
    /// </summary>
    protected void DDLYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillGrid();
    }
    /// <summary>
    /// Rebuilds the grid from the selected table and the source year. It repeats the session checks
    /// so that a missing key redirects before any session value is read below.
    /// </summary>
    private void FillGrid()
    {
        string sCondVal = DDLYear.SelectedValue.ToString();
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // The double negative reduces to "the value contains tbl": only then is the procedure
        // queried, and any other value empties the grid.
        if (!(ddlForm.SelectedValue.Contains("tbl") == false))
        {
            hst.Clear();
            hst.Add("Action", "GettuppleRecord");
            hst.Add("TableName", ddlForm.SelectedValue);
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());
            hst.Add("flag", sCondVal);
            ds = objOp.GetDataSet("spCATableImport1415", CommandType.StoredProcedure, hst);

            // The first result table binds straight to the grid; its header texts carry the
            // metadata that SetGridStyle reads.
            Grdtupple.DataSource = ds.Tables[0];
            Grdtupple.DataBind();
            // With rows, the wrapper div becomes a fixed 1100 by 350 pixel scroll box and the
            // columns are styled. With no rows it goes back to full size with no scrolling.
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
            // Binding null clears any rows left from an earlier table.
            Grdtupple.DataSource = null;
            Grdtupple.DataBind();
        }
    }



    /// <summary>
    /// Each header text holds parts split on 'æ': the label, then a data type, then an optional
    /// flag. The label replaces the header text. A known type right-aligns the whole column, and
    /// flag "1" adds the red class. For example "AmountæMonetaryæ1" shows "Amount" and right-aligns
    /// the column in red. "Name" alone only keeps its label, and an unknown type leaves the column
    /// as it is. All ten listed types get the same alignment.
    /// </summary>
    private void SetGridStyle()
    {
        // HeaderRow can be null, for example when nothing was bound; then no styling happens.
        GridViewRow HeaderRow = Grdtupple.HeaderRow;

        if (HeaderRow != null)
        {
            for (int i = 0; i < HeaderRow.Cells.Count; i++)
            {

                // Decoding turns any HTML entities in the header into plain characters before the
                // split and the comparisons.
                string HeaderText = Server.HtmlDecode(HeaderRow.Cells[i].Text).ToString();

                string[] str = HeaderText.Split('æ');

                // A header whose first part is empty, for example one that starts with the
                // separator, is left untouched along with its column.
                if (str[0].ToString() != "")
                {
                    HeaderRow.Cells[i].Text = str[0].ToString();

                    if (str.Length > 1)
                    {
                        string strCssClass = "";
                        // The flag part is optional; only the exact text "1" selects "red", and
                        // any other value leaves the class empty.
                        if (str.Length > 2)
                        {
                            strCssClass = str[2].ToString() == "1" ? "red" : "";
                        }

                        // ToLower makes the type match case-insensitive; each branch passes empty
                        // suffix and prefix, so only alignment and class change.
                        if (str[1].ToLower() == "monetary")
                        {
                            
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strCssClass);

                        }
                        else if (str[1].ToLower() == "shares")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strCssClass);

                        }
                        else if (str[1].ToLower() == "pershare")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strCssClass);

                        }
                        else if (str[1].ToLower() == "date")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strCssClass);
                        }
                        else if (str[1].ToLower() == "pure")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strCssClass);
                        }
                        else if (str[1].ToLower() == "decimal")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strCssClass);
                        }
                        else if (str[1].ToLower() == "monetarynotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strCssClass);
                        }
                        else if (str[1].ToLower() == "persharenotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strCssClass);
                        }
                        else if (str[1].ToLower() == "sharesnotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strCssClass);
                        }
                        else if (str[1].ToLower() == "decimalnotnegative")
                        {
                            SetCss(Grdtupple, i, HorizontalAlign.Right, "", "", strCssClass);
                        }
                        
                    }
                }
            }
        }

    }
   
    /// <summary>
    /// Sets alignment and CSS class on one column in every data row, and adds the suffix, then the
    /// prefix, to cells whose text is not the empty-cell marker "&amp;nbsp;". ColumnId must be a
    /// valid index in each row's Cells, or indexing throws.
    /// </summary>
    private void SetCss(GridView gvSetCss, int ColumnId, HorizontalAlign HA, string surfix, string prefix, string CssName)
    {
        for (int i = 0; i < gvSetCss.Rows.Count; i++)
        {
            gvSetCss.Rows[i].Cells[ColumnId].HorizontalAlign = HA;

            gvSetCss.Rows[i].Cells[ColumnId].CssClass = CssName;

            if (surfix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
            {
                gvSetCss.Rows[i].Cells[ColumnId].Text = gvSetCss.Rows[i].Cells[ColumnId].Text + surfix;
            }
            if (prefix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
            {
                gvSetCss.Rows[i].Cells[ColumnId].Text = prefix + gvSetCss.Rows[i].Cells[ColumnId].Text;
            }
        }
    }

    /// <summary>
    /// Works in two passes over the checked rows. The first pass stops the whole import if any
    /// checked row's stored sFinYear equals the destination year. The second pass reloads each
    /// checked row and sends it to the procedure. No row is written unless the first pass finds no
    /// match.
    /// </summary>
    protected void BtnImportFrm_Click(object sender, EventArgs e)
    {
        // Both lists at index 1, or both at index 2, are refused at once; any other pairing is
        // left to the per-row check below.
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
            return ;
        }

        // Stays true only if no checked row already belongs to the destination year.
        bool f = true;
            foreach (GridViewRow rSelect in Grdtupple.Rows)
            {
                // Every grid row must contain chkOne and HdnID; HdnID holds the row's nId, which
                // is used to read that row back from the selected table.
                CheckBox chk = rSelect.FindControl("chkOne") as CheckBox;
                if (chk.Checked == true)
                {
                    HiddenField HdnID = rSelect.FindControl("HdnID") as HiddenField;
                    int iID = Convert.ToInt32(HdnID.Value);

                    DataSet dsc = new DataSet();
                    // The row is read again by nId to get its stored year; if no row comes back,
                    // Rows[0] throws.
                    dsc = objOp.GetDataSet("select * from " + ddlForm.SelectedItem.Value + " where nId=" + iID);

                    // For example, if the destination value equals a checked row's sFinYear, the
                    // loop stops at the first such row, shows the message and skips every import.
                    if (DDLDestYr.SelectedValue.ToString() == dsc.Tables[0].Rows[0]["sFinYear"].ToString())
                    {
                        tblMessage.Visible = true;
                        ltMessage.Text = "Both Selections should not be Same !";
                        f = false;
                        break;
                    }
                }
            }

            if (f == true)
            {
                // The destination year is read once; each row supplies its own source year from
                // its stored record, not from DDLYear.
                string sDesFinYr = DDLDestYr.SelectedItem.Value.ToString();
                foreach (GridViewRow rSelect in Grdtupple.Rows)
                {
                    CheckBox chk = rSelect.FindControl("chkOne") as CheckBox;
                    if (chk.Checked == true)
                    {
                        HiddenField HdnID = rSelect.FindControl("HdnID") as HiddenField;
                        int iID = Convert.ToInt32(HdnID.Value);

                        DataSet dse = new DataSet();
                        dse = objOp.GetDataSet("select * from " + ddlForm.SelectedItem.Value + " where nId=" + iID);
                        string sCyr = dse.Tables[0].Rows[0]["sFinyear"].ToString();

                            hst.Clear();
                            hst.Add("Action", "DATASAVED");
                            hst.Add("uCompID", Session["CompID"].ToString());
                            hst.Add("nClientId", Session["ClientId"].ToString());
                            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                            hst.Add("TableName", ddlForm.SelectedValue);
                            hst.Add("DescsFinYear", sDesFinYr);
                            hst.Add("uInsertBy", Session["UserId"].ToString());
                            hst.Add("nId", iID);
                            hst.Add("sCYear", sCyr);
                            ds = objOp.GetDataSet("spCATableImport1415", CommandType.StoredProcedure, hst);                           
                            // Success is the text of the first result row's "comp" column compared
                            // case-insensitively with "true". Each row overwrites the message, so
                            // the message shown comes from the last row sent.
                            if (ds.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true")
                            {                                
                                tblMessage.Visible = true;
                                ltMessage.Text = "Data Import Successfully !";

                                // After a success both year lists move to the item valued "-1" and
                                // the grid reloads for that year.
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
    /// Hides the third cell of every row, header included, when a row has more than two cells. A
    /// hidden cell stays in Cells, so the column indexes SetGridStyle uses still line up.
    /// </summary>
    protected void Grdtupple_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.Cells.Count>2)
        {
            e.Row.Cells[2].Visible = false;
        }
    }
    /// <summary>
    /// Passing false means the redirect does not end the response at once.
    /// </summary>
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Home.aspx", false);
    }

    /// <summary>
    /// Reloads the same URL with its query string, so the page starts over as a first request and
    /// the frmId preselection applies again.
    /// </summary>
    protected void BtnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
