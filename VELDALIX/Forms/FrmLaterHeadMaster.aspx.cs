/*
 * Manages templates made of nine text lines, arranged as top, mid and bot rows of three, each with
 * an optional style string held in a hidden field. Page_Load checks the session keys, and on the
 * first request it fills the font, insert-field and template lists and the paged template grid.
 * Every database step goes through objMain and the stored procedure named splaterHeadMaster, which
 * is spelled with either casing. Each call chooses its work by an "Action" entry in a Hashtable of
 * parameters built from session values. The button handlers switch three panels, divTemplatename,
 * DivAddtemplate and Divtemplatemain, to move between the list, the name step and the editor. The
 * caption on btnAdd decides whether a click saves a new template or updates an existing one.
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
using System.Xml;
using System.Text.RegularExpressions;
using System.Collections.Generic;

public partial class Forms_FrmLaterHeadMaster : System.Web.UI.Page
{
    /// <summary>
    /// fromNameStep, currentPage and pageCount below are kept in view state, so each page in each browser
    /// has its own. Back-button navigation and paging read these values on later postbacks.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    ClsLaterHeadMaster laterhead = new ClsLaterHeadMaster();
    string Tagname = "";
    /// <summary>
    /// Holds the value FindFieldValue returned for the tag being replaced; FillDataForReport sets
    /// it back to an empty string after each line.
    /// </summary>
    string Tagvalue = "";
    /// <summary>
    /// The nine resolved lines that FillDataForReport builds. They start empty on every request, so
    /// a line whose saved text is blank goes into the report row as an empty string.
    /// </summary>
    string top1Line = "";
    string top2Line = "";
    string top3Line = "";
    string mid1Line = "";
    string mid2Line = "";
    string mid3Line = "";
    string bot1Line = "";
    string bot2Line = "";
    string bot3Line = "";
    /// <summary>
    /// A new table on each request, given its columns by createDataTableForReport in Page_Load and
    /// filled with at most one row per FillDataForReport call.
    /// </summary>
    System.Data.DataTable dtReport = new System.Data.DataTable();
    /// <summary>
    /// Shared by FillGrid and Databind, which each set its data source, page size and page index
    /// before use; nothing carries over between requests.
    /// </summary>
    PagedDataSource pds = new PagedDataSource();
    private XmlTextWriter writer;
    Int32 fromNameStep
    {
        // The value lives under the view-state key "flag", not under the property name, and reads
        // as 0 until something is stored.
        get { return ViewState["flag"] == null ? 0 : (Int32)ViewState["flag"]; }
        set { ViewState["flag"] = value; }
    }
    int currentPage
    {
        // Reads as 0 until FillGrid first sets it to 1; Databind and RowDataBound treat it as a
        // 1-based page number.
        get { return ViewState["currentPage"] == null ? 0 : (int)ViewState["currentPage"]; }
        set { ViewState["currentPage"] = value; }
    }
    int pageCount
    {
        // FillGrid copies this from the PagedDataSource; btnLast_Click jumps to it and the page
        // text shows it.
        get { return ViewState["pageCount"] == null ? 0 : (int)ViewState["pageCount"]; }
        set { ViewState["pageCount"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

        // All three guards run on every request, postbacks included. A missing company or user
        // ends the request after a script that opens the start page in the parent window, and the
        // return keeps the rest of Page_Load from reading session values.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        else if (Session["ClientId"] == null)
        {
            // Response.Redirect with one argument ends the response itself, so the return after it
            // normally is not reached.
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        // List filling and defaults run only on the first request. On postbacks the controls keep
        // their state through view state, and running FillFontName again would add every font a
        // second time.
        if (!IsPostBack)
        {
            // Clears fromNameStep so a new visit does not start in the name step.
            fromNameStep = 0;
            // FillFontName must run before the font selection below, because it is what puts items
            // into ddlfontname.
            FillFontName();
            FillInsertField();
            // These defaults are positions in the alignment, size and style lists, so reordering
            // the items in those lists changes which default is picked.
            ddlalignment.SelectedIndex = 1;
            ddlfontname.SelectedValue = "Calibri";
            ddlFontsize.SelectedIndex = 5;
            ddlfontstyle.SelectedIndex = 1;
           
            // The template dropdown and the grid are both filled from the same session-based
            // parameters.
            FillTempalemaster();
            FillGrid();
        }
        // dtReport is a new, empty table on every request, so its columns have to be added again
        // each time before FillDataForReport adds a row.
        createDataTableForReport();
    }
    private void FillGrid()
    {
        // Each session value is added only when present, so a missing key makes the parameter set
        // smaller instead of throwing.
        System.Collections.Hashtable htFillgrid = new System.Collections.Hashtable();
        htFillgrid.Clear();
        htFillgrid.Add("Action", "FillGridForTemplateMaster");
        if (Session["CompID"] != null)
        {
            htFillgrid.Add("CompID", Session["CompID"].ToString());
        }
        if (Session["finyear"] != null)
        {
            htFillgrid.Add("FinYear", Session["finyear"].ToString());
        }
        if (Session["UserID"] != null)
        {
            htFillgrid.Add("USerID", Session["UserID"].ToString());
        }
        if (Session["IsConsolidated"] != null)
        {
            htFillgrid.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        }
        if (Session["ClientID"] != null)
        {
            htFillgrid.Add("ClientID", Session["ClientID"].ToString());
        }
        // The first table of the result holds one row per template for the grid.
        DataSet dsRecords = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htFillgrid);

        int records = dsRecords.Tables[0].Rows.Count;

        // This record-count text is replaced by the page text further down in the same method.
        txtPageNo.Text = records + " Records";


        // With ten rows a page, 25 records give a PageCount of 3, so the page text reads "1 of 3".
        pds.DataSource = dsRecords.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 10;
        // Binding here always starts at the first page, so a page reached with the paging buttons
        // is left behind after a save, a delete or a grid paging event.
        currentPage = 1;
        pageCount = pds.PageCount;
        pds.CurrentPageIndex = 0;

        // CurrentPageIndex is fixed at 0 here, so btnFirst and btnPrev end up disabled.
        btnLast.Enabled = true;
        btnFirst.Enabled = !(pds.IsFirstPage);

        if (pds.CurrentPageIndex == 0)
        {
            btnFirst.Enabled = false;
        }
        else
        {
            btnFirst.Enabled = true;
        }

        if (pds.CurrentPageIndex == pds.PageCount)
        {
            btnLast.Enabled = true;
        }
        else
        {
            btnNextpaging.Enabled = false;
        }

        grdtemplate.DataSource = pds;
        grdtemplate.DataBind();


        txtPageNo.Text = currentPage.ToString() + " of " + pageCount;

        // Next is disabled only when page 1 is also the last page; for example, ten or fewer
        // records give one page.
        if (currentPage == pds.PageCount)
        {
            btnNextpaging.Enabled = false;

        }
        else
        {
            btnNextpaging.Enabled = true;

        }

        if (pds.CurrentPageIndex == 0)
        {
            btnPrev.Enabled = false;

        }
        else
        {
            btnPrev.Enabled = true;

        }

        // The grid is bound a second time, now to the whole DataSet, so its rows come from this
        // source, while the button states and page text above come from the PagedDataSource.
        grdtemplate.DataSource = dsRecords;
        grdtemplate.DataBind();

    }
    private void FillTempalemaster()
    {
        System.Collections.Hashtable htTemplate = new System.Collections.Hashtable();
        htTemplate.Clear();
        htTemplate.Add("Action", "FillTemplate");
        if (Session["CompID"] != null)
        {
            htTemplate.Add("CompID", Session["CompID"].ToString());
        }
        if (Session["finyear"] != null)
        {
            htTemplate.Add("FinYear", Session["finyear"].ToString());
        }
        if (Session["UserID"] != null)
        {
            htTemplate.Add("USerID", Session["UserID"].ToString());
        }
        if (Session["IsConsolidated"] != null)
        {
            htTemplate.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        }
        if (Session["ClientID"] != null)
        {
            htTemplate.Add("ClientID", Session["ClientID"].ToString());
        }

        // Fills ddltemplatename with TemplateName as the text and TemplateID as the value.
        // FillData, UpdateRecord and FillDataForReport all read the selected TemplateID, so
        // callers that need a particular template set the selection after this call, as the grid's
        // Edit command does.
        objMain.FillDropDownList(ddltemplatename, "spLaterHeadMaster", CommandType.StoredProcedure, htTemplate, "TemplateName", "TemplateID");
    }
    /// <summary>
    /// Column order here must match the value order in the dtReport.Rows.Add call in
    /// FillDataForReport. The nine text columns come first, then the nine style columns, each in
    /// top, mid, bot order.
    /// </summary>
    private void createDataTableForReport()
    {
        // Columns added by name only are string columns, so the style values copied from the
        // database row are stored as text.
        dtReport.Columns.Add("Txttop1");
        dtReport.Columns.Add("Txttop2");
        dtReport.Columns.Add("Txttop3");
        dtReport.Columns.Add("txtmid1");
        dtReport.Columns.Add("txtmid2");
        dtReport.Columns.Add("txtmid3");
        dtReport.Columns.Add("Txtbot1");
        dtReport.Columns.Add("Txtbot2");
        dtReport.Columns.Add("Txtbot3");

        dtReport.Columns.Add("txttop1style");
        dtReport.Columns.Add("txttop2style");
        dtReport.Columns.Add("txttop3style");
        dtReport.Columns.Add("txtmid1style");
        dtReport.Columns.Add("txtmid2style");
        dtReport.Columns.Add("txtmid3style");
        dtReport.Columns.Add("txtbot1style");
        dtReport.Columns.Add("txtbot2style");
        dtReport.Columns.Add("txtbot3style");

    }
    private void FillInsertField()
    {
        System.Collections.Hashtable htinsertfield = new System.Collections.Hashtable();
        htinsertfield.Clear();
        // Only the action is sent with this call; no session values go with it.
        htinsertfield.Add("Action", "FillInsertField");

        objMain.FillDropDownList(ddlinsertfield, "spLaterHeadMaster", CommandType.StoredProcedure, htinsertfield, "Tagname", "ID");
    }
    private void FillFontName()
    {
        List<string> fontFamilies = new List<string>();


        // The placeholder goes in first, so index 0 means no font has been chosen.
        ListItem item = new ListItem();
        item.Text = "Select One";
        item.Value = "select One";
        ddlfontname.Items.Add(item);
        // FontFamily.Families lists the fonts installed on the web server, not on the user's
        // machine, so a chosen font may render differently in the browser.
        foreach (System.Drawing.FontFamily font in System.Drawing.FontFamily.Families)
        {
            ListItem fonts = new ListItem();
            fonts.Text = font.Name;
            fonts.Value = font.Name;
            ddlfontname.Items.Add(fonts);

        }
    }
    protected void btnexport_Click(object sender, EventArgs e)
    {

    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // The mode comes from the button caption: btnNext_Click sets it to Save, and the Edit
        // command and btnupdatetemplate_Click set it to Update. Any other caption does nothing.
        if (btnAdd.Text == "Save")
        {
            SaveData();
        }
        else if (btnAdd.Text == "Update")
        {
            // Index 0 counts as no template chosen.
            if (ddltemplatename.SelectedIndex == 0)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please Select Template Name');", true);
            }
            else
            {
                UpdateRecord();
                // FillData reloads the saved row after the update, so the editor shows what was
                // stored, including any styles that fell back to their saved values.
                FillData();
            }

        }
    }
    private void UpdateRecord()
    {

        // Each of the nine hidden fields must exist under tblaterHead with these IDs; otherwise
        // the cast yields null and the Value reads below fail.
        HiddenField txttop1style = (HiddenField)tblaterHead.FindControl("txttop1style");
        HiddenField txttop2style = (HiddenField)tblaterHead.FindControl("txttop2style");
        HiddenField txttop3style = (HiddenField)tblaterHead.FindControl("txttop3style");
        HiddenField txtmid1style = (HiddenField)tblaterHead.FindControl("txtmid1style");
        HiddenField txtmid2style = (HiddenField)tblaterHead.FindControl("txtmid2style");
        HiddenField txtmid3style = (HiddenField)tblaterHead.FindControl("txtmid3style");
        HiddenField txtbot1style = (HiddenField)tblaterHead.FindControl("txtbot1style");
        HiddenField txtbot2style = (HiddenField)tblaterHead.FindControl("txtbot2style");
        HiddenField txtbot3style = (HiddenField)tblaterHead.FindControl("txtbot3style");


        // The saved row is read before the update so that empty style fields can fall back to the
        // styles already stored.
        System.Collections.Hashtable htfillData = new System.Collections.Hashtable();
        htfillData.Clear();
        htfillData.Add("Action", "FillData");
        // Unlike FillGrid, these lines call ToString on the session values directly, so a missing
        // key throws here.
        htfillData.Add("CompID", Session["CompID"].ToString());
        htfillData.Add("FinYear", Session["finyear"].ToString());
        htfillData.Add("USerID", Session["UserID"].ToString());
        htfillData.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        htfillData.Add("ClientID", Session["ClientID"].ToString());
        htfillData.Add("TemplateID", ddltemplatename.SelectedItem.Value);

        DataSet dsGetData = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htfillData);

        System.Collections.Hashtable htlaterHead = new System.Collections.Hashtable();
        htlaterHead.Clear();
        htlaterHead.Add("Action", "UpdateRecord");
        htlaterHead.Add("CompID", Session["CompID"].ToString());
        htlaterHead.Add("FinYear", Session["finyear"].ToString());
        htlaterHead.Add("USerID", Session["UserID"].ToString());
        htlaterHead.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        htlaterHead.Add("ClientID", Session["ClientID"].ToString());
        htlaterHead.Add("TemplateID", ddltemplatename.SelectedItem.Value);


        // Empty text boxes are left out of the parameters rather than sent as empty strings; how
        // the procedure treats an absent line is up to the procedure.
        if (txttop1.Text != "")
        {
            htlaterHead.Add("txtTop1", txttop1.Text);
        }
        if (txttop2.Text != "")
        {
            htlaterHead.Add("txtTop2", txttop2.Text);
        }
        if (txttop3.Text != "")
        {
            htlaterHead.Add("txttop3", txttop3.Text);
        }
        if (txtmid1.Text != "")
        {
            htlaterHead.Add("txtmid1", txtmid1.Text);
        }
        if (txtmid2.Text != "")
        {
            htlaterHead.Add("txtmid2", txtmid2.Text);
        }
        if (txtmid3.Text != "")
        {
            htlaterHead.Add("txtmid3", txtmid3.Text);
        }
        if (txtbot1.Text != "")
        {
            htlaterHead.Add("txtbot1", txtbot1.Text);
        }
        if (txtbot2.Text != "")
        {
            htlaterHead.Add("txtbot2", txtbot2.Text);
        }
        if (txtbot3.Text != "")
        {
            htlaterHead.Add("txtbot3", txtbot3.Text);
        }
        // A non-empty hidden value is sent as it is. If txttop1style is empty and the saved row
        // holds "14@center@Calibri@bold", that saved string is sent again. With no saved row and
        // an empty field, no style key is sent.
        if (txttop1style.Value != null)
        {
            if (txttop1style.Value != "")
            {
                htlaterHead.Add("txttop1style", txttop1style.Value);

            }
            else if (dsGetData.Tables[0].Rows.Count > 0 && txttop1style.Value == "")
            {
                htlaterHead.Add("txttop1style", dsGetData.Tables[0].Rows[0]["txttop1style"]);
            }
        }

        if (txttop2style.Value != null)
        {
            if (txttop2style.Value != "")
            {
                htlaterHead.Add("txttop2style", txttop2style.Value);
            }
            else if (dsGetData.Tables[0].Rows.Count > 0 && txttop2style.Value == "")
            {
                htlaterHead.Add("txttop2style", dsGetData.Tables[0].Rows[0]["txttop2style"]);
            }
        }

        if (txttop3style.Value != null)
        {
            if (txttop3style.Value != "")
            {
                htlaterHead.Add("txttop3style", txttop3style.Value);
            }
            else if (dsGetData.Tables[0].Rows.Count > 0 && txttop3style.Value == "")
            {
                htlaterHead.Add("txttop3style", dsGetData.Tables[0].Rows[0]["txttop3style"]);
            }
        }

        if (txtmid1style.Value != null)
        {
            if (txtmid1style.Value != "")
            {
                htlaterHead.Add("txtmid1style", txtmid1style.Value);
            }
            else if (dsGetData.Tables[0].Rows.Count > 0 && txtmid1style.Value == "")
            {
                htlaterHead.Add("txtmid1style", dsGetData.Tables[0].Rows[0]["txtmid1style"]);
            }
        }

        if (txtmid2style.Value != null)
        {
            if (txtmid2style.Value != "")
            {
                htlaterHead.Add("txtmid2style", txtmid2style.Value);
            }
            else if (dsGetData.Tables[0].Rows.Count > 0 && txtmid2style.Value == "")
            {
                htlaterHead.Add("txtmid2style", dsGetData.Tables[0].Rows[0]["txtmid2style"]);
            }
        }

        if (txtmid3style.Value != null)
        {
            if (txtmid3style.Value != "")
            {
                htlaterHead.Add("txtmid3style", txtmid3style.Value);
            }
            else if (dsGetData.Tables[0].Rows.Count > 0 && txtmid3style.Value == "")
            {
                htlaterHead.Add("txtmid3style", dsGetData.Tables[0].Rows[0]["txtmid3style"]);
            }
        }

        if (txtbot1style.Value != null)
        {
            if (txtbot1style.Value != "")
            {
                htlaterHead.Add("txtbot1style", txtbot1style.Value);
            }
            else if (dsGetData.Tables[0].Rows.Count > 0 && txtbot1style.Value == "")
            {
                htlaterHead.Add("txtbot1style", dsGetData.Tables[0].Rows[0]["txtbot1style"]);
            }
        }

        if (txtbot2style.Value != null)
        {
            if (txtbot2style.Value != "")
            {
                htlaterHead.Add("txtbot2style", txtbot2style.Value);
            } 
            else if (dsGetData.Tables[0].Rows.Count > 0 && txtbot2style.Value == "")
            {
                htlaterHead.Add("txtbot2style", dsGetData.Tables[0].Rows[0]["txtbot2style"]);
            }
        }

        if (txtbot3style.Value != null)
        {
            if (txtbot3style.Value != "")
            {
                htlaterHead.Add("txtbot3style", txtbot3style.Value);
            }
            else if (dsGetData.Tables[0].Rows.Count > 0 && txtbot3style.Value == "")
            {
                htlaterHead.Add("txtbot3style", dsGetData.Tables[0].Rows[0]["txtbot3style"]);
            }
        }

        // The first table of the result must have a row with Rowcount1. A count above 0 shows the
        // success alert and returns to the list panel; otherwise nothing visible changes.
        DataSet dsupdate = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htlaterHead);

        if (Convert.ToInt32(dsupdate.Tables[0].Rows[0]["Rowcount1"]) > 0)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Record Update Successfully!');", true);
            divTemplatename.Visible = false;
            DivAddtemplate.Visible = true;
            Divtemplatemain.Visible = false;
        }
    }
    private void FillData()
    {
        // The same nine hidden fields are found again, because they are the ones FillData writes
        // the saved style strings into.
        HiddenField txttop1style = (HiddenField)tblaterHead.FindControl("txttop1style");
        HiddenField txttop2style = (HiddenField)tblaterHead.FindControl("txttop2style");
        HiddenField txttop3style = (HiddenField)tblaterHead.FindControl("txttop3style");
        HiddenField txtmid1style = (HiddenField)tblaterHead.FindControl("txtmid1style");
        HiddenField txtmid2style = (HiddenField)tblaterHead.FindControl("txtmid2style");
        HiddenField txtmid3style = (HiddenField)tblaterHead.FindControl("txtmid3style");
        HiddenField txtbot1style = (HiddenField)tblaterHead.FindControl("txtbot1style");
        HiddenField txtbot2style = (HiddenField)tblaterHead.FindControl("txtbot2style");
        HiddenField txtbot3style = (HiddenField)tblaterHead.FindControl("txtbot3style");
        string[] Getstyle = { };

        System.Collections.Hashtable htfillData = new System.Collections.Hashtable();
        htfillData.Clear();
        htfillData.Add("Action", "FillData");
        htfillData.Add("CompID", Session["CompID"].ToString());
        htfillData.Add("FinYear", Session["finyear"].ToString());
        htfillData.Add("USerID", Session["UserID"].ToString());
        htfillData.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        htfillData.Add("ClientID", Session["ClientID"].ToString());
        htfillData.Add("TemplateID", ddltemplatename.SelectedItem.Value);

        DataSet dsGetData = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htfillData);
        // With no saved row, the text boxes and styles keep whatever they held before.
        if (dsGetData.Tables[0].Rows.Count > 0)
        {
            txttop1.Text = dsGetData.Tables[0].Rows[0]["txttop1"].ToString();
            // A style string splits on '@' by position into size, alignment, font and weight. For
            // "14@center@Calibri@bold" the box gets font-size 14px, text-align center, Font-Family
            // Calibri and Font-Weight bold. A string with fewer than four parts throws when a
            // missing index is read.
            if (dsGetData.Tables[0].Rows[0]["txttop1style"].ToString() != "")
            {
                // Putting the saved string back into the hidden field lets a later Update resend
                // it unchanged.
                txttop1style.Value = dsGetData.Tables[0].Rows[0]["txttop1style"].ToString();
                string[] style = dsGetData.Tables[0].Rows[0]["txttop1style"].ToString().Split('@');
                txttop1.Style.Add("text-align", style[1]);
                txttop1.Style.Add("Font-Family", style[2]);
                txttop1.Style.Add("font-size", style[0] + "px");
                txttop1.Style.Add("Font-Weight", style[3]);
            }
            txttop2.Text = dsGetData.Tables[0].Rows[0]["txttop2"].ToString();
            if (dsGetData.Tables[0].Rows[0]["txttop2style"].ToString() != "")
            {
                txttop2style.Value = dsGetData.Tables[0].Rows[0]["txttop2style"].ToString();
                string[] style = dsGetData.Tables[0].Rows[0]["txttop2style"].ToString().Split('@');
                txttop2.Style.Add("text-align", style[1]);
                txttop2.Style.Add("Font-Family", style[2]);
                txttop2.Style.Add("font-size", style[0] + "px");
                txttop2.Style.Add("Font-Weight", style[3]);
            }
            txttop3.Text = dsGetData.Tables[0].Rows[0]["txttop3"].ToString();
            if (dsGetData.Tables[0].Rows[0]["txttop3style"].ToString() != "")
            {
                txttop3style.Value = dsGetData.Tables[0].Rows[0]["txttop3style"].ToString();
                string[] style = dsGetData.Tables[0].Rows[0]["txttop3style"].ToString().Split('@');
                txttop3.Style.Add("text-align", style[1]);
                txttop3.Style.Add("Font-Family", style[2]);
                txttop3.Style.Add("font-size", style[0] + "px");
                txttop3.Style.Add("Font-Weight", style[3]);
            }

            txtmid1.Text = dsGetData.Tables[0].Rows[0]["txtmid1"].ToString();
            if (dsGetData.Tables[0].Rows[0]["txtmid1style"].ToString() != "")
            {
                txtmid1style.Value = dsGetData.Tables[0].Rows[0]["txtmid1style"].ToString();
                string[] style = dsGetData.Tables[0].Rows[0]["txtmid1style"].ToString().Split('@');
                txtmid1.Style.Add("text-align", style[1]);
                txtmid1.Style.Add("Font-Family", style[2]);
                txtmid1.Style.Add("font-size", style[0] + "px");
                txtmid1.Style.Add("Font-Weight", style[3]);
            }
            txtmid2.Text = dsGetData.Tables[0].Rows[0]["txtmid2"].ToString();
            if (dsGetData.Tables[0].Rows[0]["txtmid2style"].ToString() != "")
            {
                txtmid2style.Value = dsGetData.Tables[0].Rows[0]["txtmid2style"].ToString();
                string[] style = dsGetData.Tables[0].Rows[0]["txtmid2style"].ToString().Split('@');
                txtmid2.Style.Add("text-align", style[1]);
                txtmid2.Style.Add("Font-Family", style[2]);
                txtmid2.Style.Add("font-size", style[0] + "px");
                txtmid2.Style.Add("Font-Weight", style[3]);
            }
            txtmid3.Text = dsGetData.Tables[0].Rows[0]["txtmid3"].ToString();
            if (dsGetData.Tables[0].Rows[0]["txtmid3style"].ToString() != "")
            {
                txtmid3style.Value = dsGetData.Tables[0].Rows[0]["txtmid3style"].ToString();
                string[] style = dsGetData.Tables[0].Rows[0]["txtmid3style"].ToString().Split('@');
                txtmid3.Style.Add("text-align", style[1]);
                txtmid3.Style.Add("Font-Family", style[2]);
                txtmid3.Style.Add("font-size", style[0] + "px");
                txtmid3.Style.Add("Font-Weight", style[3]);
            }
            txtbot1.Text = dsGetData.Tables[0].Rows[0]["txtbot1"].ToString();
            if (dsGetData.Tables[0].Rows[0]["txtbot1style"].ToString() != "")
            {
                txtbot1style.Value = dsGetData.Tables[0].Rows[0]["txtbot1style"].ToString();
                string[] style = dsGetData.Tables[0].Rows[0]["txtbot1style"].ToString().Split('@');
                txtbot1.Style.Add("text-align", style[1]);
                txtbot1.Style.Add("Font-Family", style[2]);
                txtbot1.Style.Add("font-size", style[0] + "px");
                txtbot1.Style.Add("Font-Weight", style[3]);
            }
            txtbot2.Text = dsGetData.Tables[0].Rows[0]["txtbot2"].ToString();
            if (dsGetData.Tables[0].Rows[0]["txtbot2style"].ToString() != "")
            {
                txtbot2style.Value = dsGetData.Tables[0].Rows[0]["txtbot2style"].ToString();
                string[] style = dsGetData.Tables[0].Rows[0]["txtbot2style"].ToString().Split('@');
                txtbot2.Style.Add("text-align", style[1]);
                txtbot2.Style.Add("Font-Family", style[2]);
                txtbot2.Style.Add("font-size", style[0] + "px");
                txtbot2.Style.Add("Font-Weight", style[3]);
            }
            txtbot3.Text = dsGetData.Tables[0].Rows[0]["txtbot3"].ToString();
            if (dsGetData.Tables[0].Rows[0]["txtbot3style"].ToString() != "")
            {
                txtbot3style.Value = dsGetData.Tables[0].Rows[0]["txtbot3style"].ToString();
                string[] style = dsGetData.Tables[0].Rows[0]["txtbot3style"].ToString().Split('@');
                txtbot3.Style.Add("text-align", style[1]);
                txtbot3.Style.Add("Font-Family", style[2]);
                txtbot3.Style.Add("font-size", style[0] + "px");
                txtbot3.Style.Add("Font-Weight", style[3]);
            }
        }
    }
    /// <summary>
    /// Asks the procedure to count the rows matching the selected template, then returns 1 when the
    /// count is above 0 and 0 otherwise; the first result row must carry count1.
    /// </summary>
    private int DuplicateCheck()
    {
        System.Collections.Hashtable htcheckfield = new System.Collections.Hashtable();
        htcheckfield.Clear();
        htcheckfield.Add("Action", "DuplicateCheck");
        htcheckfield.Add("CompID", Session["CompID"].ToString());
        htcheckfield.Add("FinYear", Session["finyear"].ToString());
        htcheckfield.Add("USerID", Session["UserID"].ToString());
        htcheckfield.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        htcheckfield.Add("ClientID", Session["ClientID"].ToString());
        htcheckfield.Add("TemplateID", ddltemplatename.SelectedItem.Value);
        DataSet dsGetCount = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htcheckfield);
        if (Convert.ToInt32(dsGetCount.Tables[0].Rows[0]["count1"]) > 0)
        {
            return 1;
        }
        else
        {
            return 0;
        }

    }
    private void SaveData()
    {
        // Save reads the same hidden style fields as UpdateRecord, but has no saved row to fall
        // back on.
        HiddenField txttop1style = (HiddenField)tblaterHead.FindControl("txttop1style");
        HiddenField txttop2style = (HiddenField)tblaterHead.FindControl("txttop2style");
        HiddenField txttop3style = (HiddenField)tblaterHead.FindControl("txttop3style");
        HiddenField txtmid1style = (HiddenField)tblaterHead.FindControl("txtmid1style");
        HiddenField txtmid2style = (HiddenField)tblaterHead.FindControl("txtmid2style");
        HiddenField txtmid3style = (HiddenField)tblaterHead.FindControl("txtmid3style");
        HiddenField txtbot1style = (HiddenField)tblaterHead.FindControl("txtbot1style");
        HiddenField txtbot2style = (HiddenField)tblaterHead.FindControl("txtbot2style");
        HiddenField txtbot3style = (HiddenField)tblaterHead.FindControl("txtbot3style");

        System.Collections.Hashtable htSave = new System.Collections.Hashtable();
        htSave.Add("Action", "SaveData");
        htSave.Add("CompID", Session["CompID"].ToString());
        htSave.Add("FinYear", Session["finyear"].ToString());
        htSave.Add("USerID", Session["UserID"].ToString());
        htSave.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        htSave.Add("ClientID", Session["ClientID"].ToString());
        // The name is trimmed the same way CheckTemplateName trims it, so the name check and the
        // insert see the same text.
        htSave.Add("TemplateName", txtTemplateName.Text.Trim());

        if (txttop1.Text != "")
        {
            htSave.Add("txtTop1", txttop1.Text);
        }
        if (txttop2.Text != "")
        {
            htSave.Add("txtTop2", txttop2.Text);
        }
        if (txttop3.Text != "")
        {
            htSave.Add("txttop3", txttop3.Text);
        }
        if (txtmid1.Text != "")
        {
            htSave.Add("txtmid1", txtmid1.Text);
        }
        if (txtmid2.Text != "")
        {
            htSave.Add("txtmid2", txtmid2.Text);
        }
        if (txtmid3.Text != "")
        {
            htSave.Add("txtmid3", txtmid3.Text);
        }
        if (txtbot1.Text != "")
        {
            htSave.Add("txtbot1", txtbot1.Text);
        }
        if (txtbot2.Text != "")
        {
            htSave.Add("txtbot2", txtbot2.Text);
        }
        if (txtbot3.Text != "")
        {
            htSave.Add("txtbot3", txtbot3.Text);
        }
        // An empty style field sends no style for that line, since a new template has nothing
        // stored to reuse.
        if (txttop1style.Value != null)
        {
            if (txttop1style.Value != "")
            {
                htSave.Add("txttop1style", txttop1style.Value);
            }
        }

        if (txttop2style.Value != null)
        {
            if (txttop2style.Value != "")
            {
                htSave.Add("txttop2style", txttop2style.Value);
            }
        }

        if (txttop3style.Value != null)
        {
            if (txttop3style.Value != "")
            {
                htSave.Add("txttop3style", txttop3style.Value);
            }
        }

        if (txtmid1style.Value != null)
        {
            if (txtmid1style.Value != "")
            {
                htSave.Add("txtmid1style", txtmid1style.Value);
            }
        }

        if (txtmid2style.Value != null)
        {
            if (txtmid2style.Value != "")
            {
                htSave.Add("txtmid2style", txtmid2style.Value);
            }
        }

        if (txtmid3style.Value != null)
        {
            if (txtmid3style.Value != "")
            {
                htSave.Add("txtmid3style", txtmid3style.Value);
            }
        }

        if (txtbot1style.Value != null)
        {
            if (txtbot1style.Value != "")
            {
                htSave.Add("txtbot1style", txtbot1style.Value);
            }
        }

        if (txtbot2style.Value != null)
        {
            if (txtbot2style.Value != "")
            {
                htSave.Add("txtbot2style", txtbot2style.Value);
            }
        }

        if (txtbot3style.Value != null)
        {
            if (txtbot3style.Value != "")
            {
                htSave.Add("txtbot3style", txtbot3style.Value);
            }
        }

        // On success the grid is refilled so the new template appears; the template dropdown is
        // not refilled here.
        DataSet dsinsert = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htSave);
        if (Convert.ToInt32(dsinsert.Tables[0].Rows[0]["Rowcount1"]) > 0)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Record Save Successfully!');", true);
            divTemplatename.Visible = false;
            DivAddtemplate.Visible = true;
            Divtemplatemain.Visible = false;
            FillGrid();
        }
    }
    /// <summary>
    /// Resolves the selected template into one report row. Each non-empty saved line has every
    /// "&lt;!name!&gt;" tag replaced by the value FindFieldValue looks up. The nine lines and the
    /// nine raw style strings are then added to dtReport in column order.
    /// </summary>
    private DataTable FillDataForReport()
    {
        System.Collections.Hashtable htfillData = new System.Collections.Hashtable();
        htfillData.Clear();
        htfillData.Add("Action", "FillDataForReport");
        htfillData.Add("CompID", Session["CompID"].ToString());
        htfillData.Add("FinYear", Session["finyear"].ToString());
        htfillData.Add("USerID", Session["UserID"].ToString());
        htfillData.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        htfillData.Add("ClientID", Session["ClientID"].ToString());
        htfillData.Add("TemplateID", ddltemplatename.SelectedItem.Value);

        DataSet dsGetData = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htfillData);

        if (dsGetData.Tables[0].Rows.Count > 0)
        {
            // Example: "Dear <!Name!>," gives one match with group 1 "Name" and group 0
            // "<!Name!>", and the whole marker is replaced. The lazy ".*?" keeps two tags on one
            // line apart instead of matching from the first "<!" to the last "!>".
            if (dsGetData.Tables[0].Rows[0]["txttop1"].ToString() != "")
            {
                top1Line = dsGetData.Tables[0].Rows[0]["txttop1"].ToString();
                //Match tag for top1
                MatchCollection matchTag = Regex.Matches(dsGetData.Tables[0].Rows[0]["txttop1"].ToString(), "<!(.*?)!>");
                //replace tag with tagvalue
                for (int i = 0; i < matchTag.Count; i++)
                {
                    Tagvalue = FindFieldValue(matchTag[i].Groups[1].Value);
                    // String.Replace swaps every copy of the marker at once, so a tag used twice
                    // is fully replaced on the first pass and the second match's lookup changes
                    // nothing. Each match still costs one database call.
                    top1Line = top1Line.Replace(matchTag[i].Groups[0].Value, Tagvalue);
                }
                //clear tagvalue
                Tagvalue = "";

            }
            if (dsGetData.Tables[0].Rows[0]["txttop2"].ToString() != "")
            {
                top2Line = dsGetData.Tables[0].Rows[0]["txttop2"].ToString();
                MatchCollection matchTag = Regex.Matches(dsGetData.Tables[0].Rows[0]["txttop2"].ToString(), "<!(.*?)!>");
                //replace tag with tagvalue
                for (int i = 0; i < matchTag.Count; i++)
                {
                    Tagvalue = FindFieldValue(matchTag[i].Groups[1].Value);
                    top2Line = top2Line.Replace(matchTag[i].Groups[0].Value, Tagvalue);
                }
                //clear tagvalue
                Tagvalue = "";

            }
            if (dsGetData.Tables[0].Rows[0]["txttop3"].ToString() != "")
            {
                top3Line = dsGetData.Tables[0].Rows[0]["txttop3"].ToString();
                MatchCollection matchTag = Regex.Matches(dsGetData.Tables[0].Rows[0]["txttop3"].ToString(), "<!(.*?)!>");
                //replace tag with tagvalue
                for (int i = 0; i < matchTag.Count; i++)
                {
                    Tagvalue = FindFieldValue(matchTag[i].Groups[1].Value);
                    top3Line = top3Line.Replace(matchTag[i].Groups[0].Value, Tagvalue);
                }
                //clear tagvalue
                Tagvalue = "";

            }
            if (dsGetData.Tables[0].Rows[0]["txtmid1"].ToString() != "")
            {
                mid1Line = dsGetData.Tables[0].Rows[0]["txtmid1"].ToString();
                MatchCollection matchTag = Regex.Matches(dsGetData.Tables[0].Rows[0]["txtmid1"].ToString(), "<!(.*?)!>");
                //replace tag with tagvalue
                for (int i = 0; i < matchTag.Count; i++)
                {
                    Tagvalue = FindFieldValue(matchTag[i].Groups[1].Value);
                    mid1Line = mid1Line.Replace(matchTag[i].Groups[0].Value, Tagvalue);
                }
                //clear tagvalue
                Tagvalue = "";
            }
            if (dsGetData.Tables[0].Rows[0]["txtmid2"].ToString() != "")
            {
                mid2Line = dsGetData.Tables[0].Rows[0]["txtmid2"].ToString();
                MatchCollection matchTag = Regex.Matches(dsGetData.Tables[0].Rows[0]["txtmid2"].ToString(), "<!(.*?)!>");
                //replace tag with tagvalue
                for (int i = 0; i < matchTag.Count; i++)
                {
                    Tagvalue = FindFieldValue(matchTag[i].Groups[1].Value);
                    mid2Line = mid2Line.Replace(matchTag[i].Groups[0].Value, Tagvalue);
                }
                //clear tagvalue
                Tagvalue = "";
            }
            if (dsGetData.Tables[0].Rows[0]["txtmid3"].ToString() != "")
            {
                mid3Line = dsGetData.Tables[0].Rows[0]["txtmid3"].ToString();
                MatchCollection matchTag = Regex.Matches(dsGetData.Tables[0].Rows[0]["txtmid3"].ToString(), "<!(.*?)!>");
                //replace tag with tagvalue
                for (int i = 0; i < matchTag.Count; i++)
                {
                    Tagvalue = FindFieldValue(matchTag[i].Groups[1].Value);
                    mid3Line = mid3Line.Replace(matchTag[i].Groups[0].Value, Tagvalue);
                }
                //clear tagvalue
                Tagvalue = "";
            }
            if (dsGetData.Tables[0].Rows[0]["txtbot1"].ToString() != "")
            {
                bot1Line = dsGetData.Tables[0].Rows[0]["txtbot1"].ToString();
                MatchCollection matchTag = Regex.Matches(dsGetData.Tables[0].Rows[0]["txtbot1"].ToString(), "<!(.*?)!>");
                //replace tag with tagvalue
                for (int i = 0; i < matchTag.Count; i++)
                {
                    Tagvalue = FindFieldValue(matchTag[i].Groups[1].Value);
                    bot1Line = bot1Line.Replace(matchTag[i].Groups[0].Value, Tagvalue);
                }
                //clear tagvalue
                Tagvalue = "";
            }
            if (dsGetData.Tables[0].Rows[0]["txtbot2"].ToString() != "")
            {
                bot2Line = dsGetData.Tables[0].Rows[0]["txtbot2"].ToString();
                MatchCollection matchTag = Regex.Matches(dsGetData.Tables[0].Rows[0]["txtbot2"].ToString(), "<!(.*?)!>");
                //replace tag with tagvalue
                for (int i = 0; i < matchTag.Count; i++)
                {
                    Tagvalue = FindFieldValue(matchTag[i].Groups[1].Value);
                    bot2Line = bot2Line.Replace(matchTag[i].Groups[0].Value, Tagvalue);
                }
                //clear tagvalue
                Tagvalue = "";
            }
            if (dsGetData.Tables[0].Rows[0]["txtbot3"].ToString() != "")
            {
                bot3Line = dsGetData.Tables[0].Rows[0]["txtbot3"].ToString();
                MatchCollection matchTag = Regex.Matches(dsGetData.Tables[0].Rows[0]["txtbot3"].ToString(), "<!(.*?)!>");
                //replace tag with tagvalue
                for (int i = 0; i < matchTag.Count; i++)
                {
                    Tagvalue = FindFieldValue(matchTag[i].Groups[1].Value);
                    bot3Line = bot3Line.Replace(matchTag[i].Groups[0].Value, Tagvalue);
                }
                //clear tagvalue
                Tagvalue = "";
            }

            // Styles are copied raw, unlike the lines, so a missing saved style goes in as DBNull.
            // Because dtReport belongs to the page, a second call in the same request would add a
            // second row.
            dtReport.Rows.Add(top1Line, top2Line, top3Line, mid1Line, mid2Line, mid3Line, bot1Line, bot2Line, bot3Line, dsGetData.Tables[0].Rows[0]["txttop1style"], dsGetData.Tables[0].Rows[0]["txttop2style"], dsGetData.Tables[0].Rows[0]["txttop3style"], dsGetData.Tables[0].Rows[0]["txtmid1style"], dsGetData.Tables[0].Rows[0]["txtmid2style"], dsGetData.Tables[0].Rows[0]["txtmid3style"], dsGetData.Tables[0].Rows[0]["txtbot1style"], dsGetData.Tables[0].Rows[0]["txtbot2style"], dsGetData.Tables[0].Rows[0]["txtbot3style"]);
        }
        return dtReport;
    }
    private string FindFieldValue(string Tagname)
    {
        System.Collections.Hashtable htTag = new System.Collections.Hashtable();
        htTag.Clear();
        htTag.Add("Action", "FindFieldValue");
        htTag.Add("CompID", Session["CompID"].ToString());
        // ClientID is sent here as an integer, while other actions send it as text.
        // Convert.ToInt32 turns a null session value into 0.
        htTag.Add("ClientID", Convert.ToInt32(Session["ClientID"]));
        htTag.Add("txtvalue", Tagname);

        DataSet dsTag = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htTag);
        // No row gives an empty string, so an unknown tag is removed from the line instead of
        // being left as a marker.
        if (dsTag.Tables[0].Rows.Count > 0)
        {
            return dsTag.Tables[0].Rows[0]["tagvalue"].ToString();
        }
        else
        {
            return "";
        }
    }
    protected void btnNew_Click(object sender, EventArgs e)
    {
        // Opens the name step with an empty name box; the editor stays hidden until btnNext_Click
        // accepts the name.
        ddltemplatename.Enabled = true;
        btnAdd.Enabled = true;
        btnNext.Enabled = true;
        divTemplatename.Visible = true;
        DivAddtemplate.Visible = false;
        Divtemplatemain.Visible = false;
        txtTemplateName.Text = "";
    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        // Only a count of 0 from CheckTemplateName accepts the name; any other count shows the
        // alert.
        int Count = CheckTemplateName();
        if (Count == 0)
        {
            // ResetControl clears the text, hidden styles and inline styles left from an earlier
            // edit, so the new template starts blank.
            ResetControl();
            btnAdd.Enabled = true;
            divTemplatename.Visible = false;
            DivAddtemplate.Visible = false;
            Divtemplatemain.Visible = true;
            // In Save mode the template dropdown is hidden and the typed name is shown as a label
            // instead.
            ddltemplatename.Visible = false;
            lblSelecttemplate.Visible = false;
            lbltemplateNameheading.Visible = true;
            lblTemplatename.Visible = true;
            lblTemplatename.Text = txtTemplateName.Text;
            // Marks that the editor was reached from the name step, so btnBack_Click returns
            // there.
            fromNameStep = 1;
            trMessage.Visible = false;
            ltMessage.Text = "";
            btnAdd.Text = "Save";
            // setfocus1 must exist as a client-side function on the page; this call is emitted as
            // a startup script.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "javascript", "javascript:setfocus1();", true);

        }
        else
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('This Template Name is Exist!');", true);
            // btnNew_Click does not read its arguments, so passing nulls reuses its reset of the
            // name step.
            btnNew_Click(null, null);
        }

    }
    /// <summary>
    /// Clears everything FillData sets. The Style.Remove keys match the Style.Add keys used in
    /// FillData, so the two lists must be changed together for every line.
    /// </summary>
    private void ResetControl()
    {
        HiddenField txttop1style = (HiddenField)tblaterHead.FindControl("txttop1style");
        HiddenField txttop2style = (HiddenField)tblaterHead.FindControl("txttop2style");
        HiddenField txttop3style = (HiddenField)tblaterHead.FindControl("txttop3style");
        HiddenField txtmid1style = (HiddenField)tblaterHead.FindControl("txtmid1style");
        HiddenField txtmid2style = (HiddenField)tblaterHead.FindControl("txtmid2style");
        HiddenField txtmid3style = (HiddenField)tblaterHead.FindControl("txtmid3style");
        HiddenField txtbot1style = (HiddenField)tblaterHead.FindControl("txtbot1style");
        HiddenField txtbot2style = (HiddenField)tblaterHead.FindControl("txtbot2style");
        HiddenField txtbot3style = (HiddenField)tblaterHead.FindControl("txtbot3style");
        txttop1style.Value = "";
        txttop2style.Value = "";
        txttop3style.Value = "";
        txtmid1style.Value = "";
        txtmid2style.Value = "";
        txtmid3style.Value = "";
        txtbot1style.Value = "";
        txtbot2style.Value = "";
        txtbot3style.Value = "";
        txttop1.Text = "";
        txttop2.Text = "";
        txttop3.Text = "";
        txtmid1.Text = "";
        txtmid2.Text = "";
        txtmid3.Text = "";
        txtbot1.Text = "";
        txtbot2.Text = "";
        txtbot3.Text = "";
        txttop1.Style.Remove("text-align");
        txttop1.Style.Remove("Font-Family");
        txttop1.Style.Remove("font-size");
        txttop1.Style.Remove("Font-Weight");
        txttop2.Style.Remove("text-align");
        txttop2.Style.Remove("Font-Family");
        txttop2.Style.Remove("font-size");
        txttop2.Style.Remove("Font-Weight");
        txttop3.Style.Remove("text-align");
        txttop3.Style.Remove("Font-Family");
        txttop3.Style.Remove("font-size");
        txttop3.Style.Remove("Font-Weight");
        txtmid1.Style.Remove("text-align");
        txtmid1.Style.Remove("Font-Family");
        txtmid1.Style.Remove("font-size");
        txtmid1.Style.Remove("Font-Weight");
        txtmid2.Style.Remove("text-align");
        txtmid2.Style.Remove("Font-Family");
        txtmid2.Style.Remove("font-size");
        txtmid2.Style.Remove("Font-Weight");
        txtmid3.Style.Remove("text-align");
        txtmid3.Style.Remove("Font-Family");
        txtmid3.Style.Remove("font-size");
        txtmid3.Style.Remove("Font-Weight");
        txtbot1.Style.Remove("text-align");
        txtbot1.Style.Remove("Font-Family");
        txtbot1.Style.Remove("font-size");
        txtbot1.Style.Remove("Font-Weight");
        txtbot2.Style.Remove("text-align");
        txtbot2.Style.Remove("Font-Family");
        txtbot2.Style.Remove("font-size");
        txtbot2.Style.Remove("Font-Weight");
        txtbot3.Style.Remove("text-align");
        txtbot3.Style.Remove("Font-Family");
        txtbot3.Style.Remove("font-size");
        txtbot3.Style.Remove("Font-Weight");
    }
    private int CheckTemplateName()
    {
        System.Collections.Hashtable htTemplatename = new System.Collections.Hashtable();
        htTemplatename.Clear();
        htTemplatename.Add("Action", "CheckTemplatefortemplatemaster");
        htTemplatename.Add("CompID", Session["CompID"].ToString());
        htTemplatename.Add("FinYear", Session["finyear"].ToString());
        htTemplatename.Add("USerID", Session["UserID"].ToString());
        htTemplatename.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        htTemplatename.Add("ClientID", Session["ClientID"].ToString());
        htTemplatename.Add("TemplateName", txtTemplateName.Text.Trim());
        DataSet dsGetCount = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htTemplatename);
        // The first result row must carry templatecount. Names are trimmed before the check, so "
        // Sales " and "Sales" are compared as the same text.
        return Convert.ToInt32(dsGetCount.Tables[0].Rows[0]["templatecount"]);

    }
    protected void btnupdatetemplate_Click(object sender, EventArgs e)
    {
        btnAdd.Enabled = true;

        // Refills the dropdown so the user can pick a template, and
        // ddltemplatename_SelectedIndexChanged then loads it into the editor.
        FillTempalemaster();
        divTemplatename.Visible = false;
        DivAddtemplate.Visible = false;
        Divtemplatemain.Visible = true;
        btnAdd.Text = "Update";
        // Clearing fromNameStep makes Back go to the list instead of the name step.
        fromNameStep = 0;
        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "javascript", "javascript:setfocus1();", true);

    }
    protected void btnback1_Click(object sender, EventArgs e)
    {
        // Leaves the name step for the list and drops the typed name.
        txtTemplateName.Text = "";
        btnAdd.Enabled = true;
        divTemplatename.Visible = false;
        DivAddtemplate.Visible = true;
        Divtemplatemain.Visible = false;
        fromNameStep = 0;
    }
    /// <summary>
    /// With fromNameStep set, Back returns to the name step and keeps the typed lines. Otherwise it returns
    /// to the list and clears the editor.
    /// </summary>
    protected void btnBack_Click(object sender, EventArgs e)
    {
        btnAdd.Enabled = true;
        if (fromNameStep != 0)
        {
            divTemplatename.Visible = true;
            DivAddtemplate.Visible = false;
            Divtemplatemain.Visible = false;
           
        }
        else
        {
            divTemplatename.Visible = false;
            DivAddtemplate.Visible = true;
            Divtemplatemain.Visible = false;
            // ResetControl runs only on this branch, when leaving the editor for the list.
            ResetControl();
        }
    }
    protected void ddltemplatename_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Loads the chosen template into the editor; a template with no saved row leaves the boxes
        // unchanged.
        FillData();
        btnAdd.Enabled = true;
        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "javascript", "javascript:setfocus1();", true);

    }
    protected void btnSetDefault_Click(object sender, EventArgs e)
    {
        System.Collections.Hashtable htdefault = new System.Collections.Hashtable();
        htdefault.Clear();
        // No TemplateID is sent, so the procedure works from the session values alone, and its
        // result is not read.
        htdefault.Add("Action", "SetDefault");
        htdefault.Add("CompID", Session["CompID"].ToString());
        htdefault.Add("FinYear", Session["finyear"].ToString());
        htdefault.Add("USerID", Session["UserID"].ToString());
        htdefault.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        htdefault.Add("ClientID", Session["ClientID"].ToString());

        objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htdefault);
        // FillData then reloads the selected template, so a change the procedure made to it shows
        // in the editor.
        FillData();
    }
    protected void btnlaterheadSetting_Click(object sender, EventArgs e)
    {
        // The app-relative path resolves from the site root, whatever folder this page is in.
        Response.Redirect("~/Forms/FrmLaterHeadSetting.aspx");
    }
    /// <summary>
    /// A GridView raises RowDeleting for a delete command in any letter case and throws if that
    /// event has no handler and no data source control. This empty handler meets that need while
    /// RowCommand does the work.
    /// </summary>
    protected void grdtemplate_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

    }
    protected void grdtemplate_RowCommand(object sender, GridViewCommandEventArgs e)
    {

        // This comparison is case-sensitive, so the commands must be named exactly "Edit" and
        // "delete".
        if (e.CommandName == "Edit")
        {

            lblSelecttemplate.Visible = true;
            ddltemplatename.Visible = true;
            btnAdd.Enabled = true;
            lblSelecttemplate.Visible = true;
            ddltemplatename.Visible = true;
            lblTemplatename.Visible = false;
            lbltemplateNameheading.Visible = false;
            // The list is refilled before the selection is set, so the template from the row's
            // CommandArgument is among its items.
            FillTempalemaster();
            ddltemplatename.SelectedValue = Convert.ToString(e.CommandArgument);
            // Disabling the dropdown keeps the edit tied to this row's template.
            ddltemplatename.Enabled = false;
            divTemplatename.Visible = false;
            DivAddtemplate.Visible = false;
            Divtemplatemain.Visible = true;


            FillData();
            btnAdd.Text = "Update";
            fromNameStep = 0;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "javascript", "javascript:setfocus1();", true);
        }
        else if (e.CommandName == "delete")
        {
            // Deletion first asks whether any report uses the template. A recordcheck above 0
            // stops with an alert, and nothing is deleted.
            System.Collections.Hashtable htDelete = new System.Collections.Hashtable();

            htDelete.Clear();
            htDelete.Add("Action", "CheckTemplateAssociatedWithReport");
            if (Session["CompID"] != null)
            {
                htDelete.Add("CompID", Session["CompID"].ToString());
            }
            if (Session["finyear"] != null)
            {
                htDelete.Add("FinYear", Session["finyear"].ToString());
            }
            if (Session["UserID"] != null)
            {
                htDelete.Add("USerID", Session["UserID"].ToString());
            }
            if (Session["IsConsolidated"] != null)
            {
                htDelete.Add("IsConsolidated", Session["IsConsolidated"].ToString());
            }
            if (Session["ClientID"] != null)
            {
                htDelete.Add("ClientID", Session["ClientID"].ToString());
            }
            // CommandArgument must parse as an integer, or Convert.ToInt32 throws before any
            // database call.
            htDelete.Add("TemplateID", Convert.ToInt32(e.CommandArgument));

            DataSet dsCheck = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htDelete);
            if (Convert.ToInt32(dsCheck.Tables[0].Rows[0]["recordcheck"]) > 0)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please remove the associated report and try again.');", true);
                return;
            }
            System.Collections.Hashtable htdeletedata = new System.Collections.Hashtable();
            htdeletedata.Clear();
            htdeletedata.Add("Action", "DeleteTemplateInLaterHead");
            if (Session["CompID"] != null)
            {
                htdeletedata.Add("CompID", Session["CompID"].ToString());
            }
            if (Session["finyear"] != null)
            {
                htdeletedata.Add("FinYear", Session["finyear"].ToString());
            }
            if (Session["UserID"] != null)
            {
                htdeletedata.Add("USerID", Session["UserID"].ToString());
            }
            if (Session["IsConsolidated"] != null)
            {
                htdeletedata.Add("IsConsolidated", Session["IsConsolidated"].ToString());
            }
            if (Session["ClientID"] != null)
            {
                htdeletedata.Add("ClientID", Session["ClientID"].ToString());
            }

            htdeletedata.Add("TemplateID", Convert.ToInt32(e.CommandArgument));

            // The delete result is not read; the success alert shows regardless of what the
            // procedure did.
            objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htdeletedata);

            // FillGrid rebinds at page 1, which also runs RowDataBound again for every row.
            FillGrid();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Records Deleted Successfully!');", true);
        }
    }
    /// <summary>
    /// Rebinds the grid at currentPage using the stored pageCount, for the image paging buttons.
    /// The page index is currentPage - 1, so currentPage must stay between 1 and the page count.
    /// </summary>
    private void Databind()
    {
        // Fetches the list again on every paging click, with the same parameters as FillGrid.
        System.Collections.Hashtable htFillgrid = new System.Collections.Hashtable();
        htFillgrid.Clear();
        htFillgrid.Add("Action", "FillGridForTemplateMaster");
        if (Session["CompID"] != null)
        {
            htFillgrid.Add("CompID", Session["CompID"].ToString());
        }
        if (Session["finyear"] != null)
        {
            htFillgrid.Add("FinYear", Session["finyear"].ToString());
        }
        if (Session["UserID"] != null)
        {
            htFillgrid.Add("USerID", Session["UserID"].ToString());
        }
        if (Session["IsConsolidated"] != null)
        {
            htFillgrid.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        }
        if (Session["ClientID"] != null)
        {
            htFillgrid.Add("ClientID", Session["ClientID"].ToString());
        }
        DataSet dsRecords = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htFillgrid);

        int records = dsRecords.Tables[0].Rows.Count;
        pds.DataSource = dsRecords.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 10;

        // For example, currentPage 3 gives index 2, which shows rows 21 to 30.
        pds.CurrentPageIndex = currentPage - 1;

        // Here First and Last follow the PagedDataSource flags, rather than the fixed states
        // FillGrid sets.
        btnLast.Enabled = !(pds.IsLastPage);
        btnFirst.Enabled = !(pds.IsFirstPage);
        grdtemplate.DataSource = pds;
        grdtemplate.DataBind();

        txtPageNo.Text = currentPage.ToString() + " of " + pageCount;

        // pds.PageCount is recomputed from the fresh data, while the page text uses the stored
        // pageCount, so the two differ if rows were added or removed since FillGrid.
        if (currentPage == pds.PageCount)
            btnNextpaging.Enabled = false;
        else
            btnNextpaging.Enabled = true;

        if (currentPage == 1)
            btnPrev.Enabled = false;
        else
            btnPrev.Enabled = true;
    }
    protected void btnFirst_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        currentPage = 1;
        Databind();
    }
    protected void btnPrev_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // There is no lower bound here; the Prev button being disabled on page 1 is what keeps
        // currentPage from reaching 0.
        currentPage--;
        Databind();
    }
    /// <summary>
    /// This overload of btnNext_Click takes ImageClickEventArgs and serves the image paging button;
    /// the EventArgs overload handles the name step.
    /// </summary>
    protected void btnNext_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // Likewise, Next is disabled on the last page, which keeps currentPage within the page
        // count.
        currentPage++;
        Databind();
    }
    protected void btnLast_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // pageCount comes from the last FillGrid, so templates added since then are not counted.
        currentPage = pageCount;
        Databind();
    }
    protected void grdtemplate_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lblrow = (Label)e.Row.FindControl("lblRowNumber");
            // Row numbers continue across pages: with a grid PageSize of 10, row index 4 on page 2
            // shows 15.
            lblrow.Text = (((currentPage - 1) * grdtemplate.PageSize) + e.Row.RowIndex + 1).ToString();
            LinkButton lnkedit = (LinkButton)e.Row.FindControl("lnkedit");

            LinkButton lnkdelete = (LinkButton)e.Row.FindControl("lnkdelete");
            // The row's TemplateID is read from a hidden field in the row, which must hold an
            // integer.
            HiddenField hdntemplateID = (HiddenField)e.Row.FindControl("TemplateID");
            // Templates with ID 8 or lower never get an active delete link: it is disabled on the
            // server, marked disabled for the browser, and its client click script is removed.
            if (Convert.ToInt32(hdntemplateID.Value) <= 8)
            {
                lnkdelete.Enabled = false;
                lnkdelete.Attributes.Add("disabled", "disabled");
                lnkdelete.OnClientClick = "";
            }
            else
            {
                // For all other templates the association check runs once per bound row, so
                // binding a page costs one extra database call per row.
                System.Collections.Hashtable htDelete = new System.Collections.Hashtable();

                htDelete.Clear();
                htDelete.Add("Action", "CheckTemplateAssociatedWithReport");
                if (Session["CompID"] != null)
                {
                    htDelete.Add("CompID", Session["CompID"].ToString());
                }
                if (Session["finyear"] != null)
                {
                    htDelete.Add("FinYear", Session["finyear"].ToString());
                }
                if (Session["UserID"] != null)
                {
                    htDelete.Add("USerID", Session["UserID"].ToString());
                }
                if (Session["IsConsolidated"] != null)
                {
                    htDelete.Add("IsConsolidated", Session["IsConsolidated"].ToString());
                }
                if (Session["ClientID"] != null)
                {
                    htDelete.Add("ClientID", Session["ClientID"].ToString());
                }
                htDelete.Add("TemplateID", Convert.ToInt32(hdntemplateID.Value));

                DataSet dsCheck = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, htDelete);
                // When reports use the template, the link stays enabled with its client click
                // script cleared. A click then posts back straight away, and RowCommand's own
                // check shows the alert.
                if (Convert.ToInt32(dsCheck.Tables[0].Rows[0]["recordcheck"]) > 0)
                {
                    lnkdelete.Enabled = true;
                    lnkdelete.OnClientClick = "";
                }
                else
                {
                    // When no report uses the template, the link stays visible with the client
                    // click script from its markup.
                    lnkdelete.Visible = true;

                }
            }
        }
    }

    /// <summary>
    /// Uses the grid's own paging event. FillGrid then resets the page counter to 1.
    /// </summary>
    protected void grdtemplate_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The index is set before FillGrid rebinds, so the bind sees it. FillGrid also sets
        // currentPage to 1, which the row numbers in RowDataBound use.
        grdtemplate.PageIndex = e.NewPageIndex;
        FillGrid();

    }
    /// <summary>
    /// Like RowDeleting, this handler exists because an Edit command makes the GridView raise
    /// RowEditing, which throws when unhandled; RowCommand does the editing.
    /// </summary>
    protected void grdtemplate_RowEditing(object sender, GridViewEditEventArgs e)
    {


    }
}
