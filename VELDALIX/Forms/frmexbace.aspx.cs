using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using Excel = Microsoft.Office.Interop.Excel;
using Excel_Shared = Microsoft.Office.Interop.Excel.XlSourceType;
using Word = Microsoft.Office.Interop.Word;
using System.IO;
using Word_Shared = Microsoft.Office.Interop.Word.WdSaveFormat ;
using WebExcelToHTMLConvertor; 
using System.Drawing;

using BLayer;
using System.Globalization;
using System.Linq;

using System.Text.RegularExpressions;
using System.Diagnostics;
    
public partial class Forms_FrmDalsanex : System.Web.UI.Page
{
    /// <summary>
    /// Every database call in this page goes through objMain: GetDataSet and ExecuteNonQuery
    /// against spRunQuery, and GetDataTable against spMCAPreChildExe, each taking the request
    /// described by the keys in hst.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// CompanyRights is asked on load, save and delete; on load a result of -1 sends the user to
    /// the message page, while save and delete go ahead only when the result is 1.
    /// </summary>
    clsfrmGroupPermissions Permission = new clsfrmGroupPermissions();
    /// <summary>
    /// One hashtable is shared by every database call in the page; each use clears it before adding
    /// keys, because Hashtable.Add throws on a key that is already present.
    /// </summary>
    Hashtable hst = new Hashtable();
    /// <summary>
    /// Form id taken from the frmId query value in Page_Load; it names both the XML definition file
    /// and the data table, and it stays empty when frmId is absent because a new page object is
    /// built for each request.
    /// </summary>
    String sXml = "";
    /// <summary>
    /// Page_Load runs before any click handler of the same request, so the controls it rebuilds
    /// through LoadControls are in place when btnSave_Click, btnDelete_Click or lnkBtn_Click look
    /// them up.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // No company in the session means the session has ended; the login page is opened in the
        // parent frame.
        if (Session["CompID"] == null)
        {
            // Only a script is registered here and Page_Load returns, but a click handler of this
            // request still runs afterwards; this is why btnSave_Click repeats the same checks.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        if (Session["ClientId"] == null)
        {
            // Response.Redirect with one argument ends the request, so no click handler runs after
            // this redirect; the return is never reached.
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // Both values are needed later: FinYear is split on '-' to derive the previous year, and
        // IsConsolidated decides the nIsConsolidate column and which controls are saved.
        if (Session["FinYear"] == null || Session["IsConsolidated"]==null )
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        if (Request.QueryString["frmId"] != null)
        {
            // The form id from the query string is used as given to build the XML path and the
            // table names.
            sXml =Request.QueryString["frmId"].ToString();
            // Keeps the form id on the page in the hidden field hffrmId.
            hffrmId.Value = sXml;


            // The rights check uses the form id, the user, the client and the year; the fourth
            // argument negates the result of clsVersion.GetRegURM for the registered product and
            // value.
            int nRights = Permission.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), sXml, Convert.ToInt32(Session["ClientId"].ToString()), (!(clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))), Session["Finyear"].ToString());

            if (nRights == -1)
            {
                // A user with no rights on this form is sent to the message page with the encoded
                // NoRights message id, and the form is not built.
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
                return;
            }

            // A form id without a matching XML file under DBXML leaves the page without generated
            // fields; the checks below still run.
            if (File.Exists(Server.MapPath("..\\DBXML\\" + sXml + ".xml")))
            {
                // LoadControls runs on every request, postbacks included, because controls created
                // in code must be created again on each request for posted values, view state and
                // the Add Record click handler to reach them, and for the save handler to find
                // them.
                LoadControls(sXml);
            }
        }
        // The import link is hidden by default and shown only for the child forms listed below.
        lnkGoto.Visible = false; 
        // PfrmId marks child mode: this form edits one record belonging to the parent form named
        // by PfrmId.
        if (Request.QueryString["PfrmId"] != null)
        {
            lnkBack.CausesValidation = false;
            lnkBack.Visible = true;

            // The form id is compared in lower case, so any casing of these ids in the query
            // string shows the import link.
            if (sXml.ToLower() == "200300_detailsofgoods" ||
                sXml.ToLower() == "200300_detailsofrawmaterialsconsumed" ||
                sXml.ToLower() == "100100_detailsofeveryclassofsharecapital" || 
                sXml.ToLower() == "101600_detailsofeveryclassofsharecapitalissuedduringperiod" || 
                sXml.ToLower() == "101600_detailsofeveryclassofdebenture" || 
                sXml.ToLower() == "402100_detailsofbalanceswithforeignbanks" || 
                sXml.ToLower() == "400900_detailsofprimarysegments" || 
                sXml.ToLower() == "400900_detailsofsecondarysegments" || 
                sXml.ToLower() == "402200_detailsofamountsduetomicrosmallmediumenterprises" || 
                sXml.ToLower() == "402500_acquisitionanddisposalofcurrentinvestments") { lnkGoto.Visible = true; }

            
            // In child mode the back link returns to the parent form.
            lnkBack.CommandArgument = Request.QueryString["PfrmId"].ToString();
        }
        else
        {
            // Without PfrmId the back link points at this same form and is hidden; frmId is
            // expected in the query string here, as ToString is called on it directly.
            lnkBack.CommandArgument = Request.QueryString["frmId"].ToString();
            lnkBack.Visible = false;
        }
        
    }
    /// <summary>
    /// Builds the whole form from the XML definition: one panel per Group, one table cell per
    /// Column and one row per Control, with current-year fields, previous-year fields where the
    /// control has PYear, validators, footnote buttons, grids of child records, and client script
    /// that recomputes calculated fields. Stored values are written into fields only on the first
    /// load, since later postbacks restore them from view state.
    /// </summary>
    protected void LoadControls(String sXmlId)
    {
        // Each index stays -1 when the XML has no table of that name; Validation, LISTITEM, Tag
        // and CalControl are optional, the other four are required.
        int IdFormIndex = 0; int IdGroupIndex = 0; int IDColumnIndex = 0; int IDControlIndex = 0; int IDValidationIndex = 0; int IDControlDataIndex=0; int IDTagIndex = 0; int IDCalControlIndex = 0;
        DataSet dsXml = new DataSet();
        // With CaseSensitive off, string comparisons inside the Select filters below ignore case,
        // so "PYear='true'" also matches a value written as True.
        dsXml.CaseSensitive = false;
        // The Form, Group, Column, Control, LISTITEM, Tag and CalControl tables come from this
        // file; the Form_Id, Per_Id, Group_Id, Column_Id and Control_Id columns used below tie
        // each table's rows to the rows above them.
        dsXml.ReadXml(Server.MapPath("..\\DBXML\\" + sXmlId + ".xml"));
        if (dsXml != null)
        {
            string sFinYear = "";
            string[] ArrFinYear=Session["FinYear"].ToString().Split('-');
            // The previous year is derived by subtracting one from both halves of the "X-Y"
            // FinYear string: "5-6" gives "4-5". Both halves must parse as Int16, and a FinYear
            // without '-' throws on the index 1.
            sFinYear = Convert.ToString(Convert.ToInt16(ArrFinYear[0].ToString()) - 1) + "-" + Convert.ToString(Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1]) - 1);



            IdFormIndex = dsXml.Tables.IndexOf("Form");
            IdGroupIndex = dsXml.Tables.IndexOf("Group");
            IDColumnIndex = dsXml.Tables.IndexOf("Column");
            IDControlIndex = dsXml.Tables.IndexOf("Control");
            IDValidationIndex = dsXml.Tables.IndexOf("Validation");
            IDControlDataIndex = dsXml.Tables.IndexOf("LISTITEM");
            IDTagIndex = dsXml.Tables.IndexOf("Tag");
            IDCalControlIndex = dsXml.Tables.IndexOf("CalControl");
            // Tells the row layout at the end of each control whether a previous-year cell is in
            // use; once set true it stays true for every later control in this call.
            bool IdoesManyColumn = false;


            // Without the four structural tables there is nothing to lay out, so the method
            // returns without adding controls.
            if (IdFormIndex == -1 || IdGroupIndex == -1 || IDColumnIndex == -1 || IDControlIndex == -1 )
            {
                return;
            }

            // Each Form row fetches its stored record, builds its groups and registers its client
            // scripts.
            foreach (DataRow dr in dsXml.Tables[IdFormIndex].Rows)
            {

                DataSet dsPreviousYear = new DataSet();
                DataSet dsCurrentYear = new DataSet();

                // The same hashtable is rebuilt for the record query: GetRecord on the form's own
                // table, filtered by company and client.
                hst.Clear();
                hst.Add("Action", "GetRecord");
                // The table name uses the page field sXml, which Page_Load sets to the same id it
                // passes in as sXmlId.
                hst.Add("TableName", "[tblMCA" + sXml + "]");
                hst.Add("uCompID", Session["CompID"].ToString());
           
                hst.Add("nClientId", Session["ClientId"].ToString());
                
                // Form 610000 is read without the consolidation filter; every other form adds
                // nIsConsolidate from the session.
                if (sXmlId !="610000" && Session["IsConsolidated"] !=null)
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                

                if (Request.QueryString["PfrmId"] != null)
                {

                    
                    // In child mode the year list replaces the side-by-side previous-year column.
                    ddlYear.Visible = true;
                    ltYear.Visible = true;
                    int nCountPYear = 0; ;
                    // Counts controls flagged PYear; when there is at least one, the previous year
                    // is offered in the year list as well.
                    if (IDControlIndex != -1 && dsXml.Tables[IDControlIndex].Columns.IndexOf("PYear") != -1)
                        nCountPYear = dsXml.Tables[IDControlIndex].Select("PYear=true").Count();
                    
                    
               
                    // The list is emptied only on the first load; the items below are then added
                    // on every request.
                    if (!IsPostBack)
                    ddlYear.Items.Clear();
                
                    
                    
                    // List values are the year strings themselves, so ddlYear.SelectedItem.Value
                    // can go straight into the sFinYear column on save. For a FinYear "5-6" the
                    // entries are Previous Year "4-5" and Current Year "5-6".
                    if (nCountPYear > 0)
                    {
                        IdoesManyColumn = false;
                        ddlYear.Items.Add(new ListItem("Previous Year", sFinYear));
                        ddlYear.Items.Add(new ListItem("Current Year", Session["Finyear"].ToString()));
                    }
                    else
                    {
                        IdoesManyColumn = false;
                        ddlYear.Items.Add(new ListItem("Current Year", Session["Finyear"].ToString()));
                        
                    }

                    // RecordId in the query string means an existing child record is being edited;
                    // its id is kept in hfCYear for the update and delete statements.
                    if (Request.QueryString["RecordId"] != null)
                    {
                        hfCYear.Value = Request.QueryString["RecordId"].ToString();
                        hst.Add("nId", Request.QueryString["RecordId"].ToString());

                       
                        dsCurrentYear = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                        if (dsCurrentYear.Tables.Count > 0)
                        {
                            if (dsCurrentYear.Tables[0].Rows.Count > 0)
                            {
                                ddlYear.Enabled = false;
                                // An existing record is bound to the year it was saved for, so the
                                // year list is locked on that value and the button switches to
                                // Update.
                                ddlYear.SelectedIndex = ddlYear.Items.IndexOf(ddlYear.Items.FindByValue(dsCurrentYear.Tables[0].Rows[0]["sFinYear"].ToString()));
                                btnDelete.Visible = true;
                                btnSave.Text = "Update";
                            }
                            else
                            {
                                btnDelete.Visible = false;
                                btnSave.Text = "Save";
                            }
                        }
                    }
                    else
                    {
                        // Without RecordId a new child record is being entered: the year can be
                        // chosen and the form saves with an insert.
                        ddlYear.Enabled = true;
                        btnDelete.Visible = false;
                        btnSave.Text = "Save";
                        // nId -1 is sent as the record id for a record that does not exist yet.
                        hst.Add("nId", "-1");
                       
                        dsCurrentYear = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                        if (!IsPostBack)
                        {
                            // On first entry, footnotes left with parent id -1 for this company
                            // and client are removed; the insert in btnSave_Click later moves the
                            // footnotes still at -1 onto the new row's identity.
                            string sQuery = " DELETE FROM [tblMCAfootnote] WHERE [nPid] = -1 And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "'  ";
                            hst.Clear();
                            hst.Add("Query", sQuery);
                            objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hst);
                    
                        }
                    }
                }
                else
                {
                    // In top-level mode the current and previous years are shown side by side, so
                    // the year list is hidden.
                    ddlYear.Visible = false;
                    ltYear.Visible = false;
                    btnDelete.Visible = false;

                    // Current-year record: the same query with sFinYear set to the session year.
                    hst.Add("sFinYear", Session["FinYear"].ToString());
                    dsCurrentYear = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);

                    // The key already exists, so the indexer replaces the year rather than Add,
                    // which would throw; the second call then returns the previous-year record.
                    hst["sFinYear"] = sFinYear;
                    dsPreviousYear = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                    if (dsCurrentYear.Tables.Count > 0  && dsCurrentYear.Tables[0].Rows.Count > 0)
                    {
                        // The stored row ids go into hfCYear and hfPYear; btnSave_Click inserts
                        // when an id is empty or 0 and updates otherwise.
                        hfCYear.Value = dsCurrentYear.Tables[0].Rows[0]["nId"].ToString();
                        btnSave.Text = "Update";

                        // Delete is offered in top-level mode only for forms 401410 and 401420.
                        if(sXml== "401410" || sXml =="401420")
                             btnDelete.Visible = true;

                    }
                    if (dsPreviousYear.Tables.Count > 0 && dsPreviousYear.Tables[0].Rows.Count > 0)
                    {
                        hfPYear.Value = dsPreviousYear.Tables[0].Rows[0]["nId"].ToString();
                        btnSave.Text = "Update";
                        if (sXml == "401410" || sXml == "401420")
                            btnDelete.Visible = true;
                    }
                }
                
                // Form_Id, the parent key of Group rows, is read as Int16 and matched against
                // Per_Id.
                int IdForm = Convert.ToInt16(dr["Form_Id"].ToString());
                String sFormId = dr["Id"].ToString();
                String sFormLabel = dr["Label"].ToString();

                DataRow[] drGroup = dsXml.Tables[IdGroupIndex].Select("Per_Id=" + IdForm);
                // Writes the Current Year / Previous Year caption row once, at the first control
                // of the form.
                bool bIsLabelWrite = true;


                // Client function mapping a control id, or the same id with P_ in front, to its
                // label text; a case is appended per field below and the switch is closed after
                // all groups.
                string sJavaScritpGetName = "function GetLabelNameFromControlId(ControlName) { switch (ControlName) { ";

                hst.Clear();
                hst.Add("Action", "GetFormControlName");
                hst.Add("FormId", sXml);
              
                // Lists the controls of this form returned for GetFormControlName; a calculated
                // field whose id is among their TagId values is later styled
                // formfieldsReadonlyPreChild.
                DataTable dtPreChild = objMain.GetDataTable("spMCAPreChildExe", CommandType.StoredProcedure,hst);

                foreach (DataRow drGrp in drGroup)
                {

                    int IdGroup = Convert.ToInt16(drGrp["Group_Id"].ToString());
                    Panel pnlGroup = new Panel();
                    // A new GUID without dashes gives each group panel a 32-character id. Panels
                    // and HTML tables do not form naming containers, so the field ids inside keep
                    // their plain txt_ and ddl_ form for FindControl.
                    pnlGroup.ID = Guid.NewGuid().ToString().Replace("-", "");
                    pnlGroup.Width = Unit.Percentage(100);
                    pnlGroup.Height = Unit.Percentage(100);

                    if (dsXml.Tables[IdGroupIndex].Columns.IndexOf("Label") != -1)
                    {
                        // Each group with a Label overwrites the form title, so the last such
                        // group's label is the one shown.
                        lblFormName.Text = drGrp["Label"].ToString();
                    }
                    
                    // The group panel is placed on the page first and filled with its column
                    // tables afterwards.
                    tb.Controls.Add(pnlGroup);
                    HtmlTable tbl = new HtmlTable();
                    tbl.Width = "100%";

                    HtmlTableRow tr1 = new HtmlTableRow();
                    bool blDefaultIsPYear = false;
                    // The flag starts true when any control anywhere in the Control table has
                    // PYear true; it only decides whether the caption row gets a Previous Year
                    // heading, and is then read again per control.
                    if (dsXml.Tables[IDControlIndex].Columns.IndexOf("PYear") != -1 && (dsXml.Tables[IDControlIndex].Select("PYear='true'").Count() > 0))
                    {
                        blDefaultIsPYear = true;
                    }

                    // Columns of this group; each becomes a cell holding its own table of control
                    // rows.
                    foreach (DataRow drColumn in dsXml.Tables[IDColumnIndex].Select("Group_Id=" + IdGroup))
                    {

                        int IdcolumnNum = Convert.ToInt16(drColumn["Column_Id"].ToString());
                        HtmlTableCell td11 = new HtmlTableCell();
                        td11.Width = "100%";
                        // PercentWidth, when given, replaces the default full width of the column
                        // cell, e.g. 50 gives "50%".
                        if (dsXml.Tables[IDColumnIndex].Columns.IndexOf("PercentWidth") != -1 && drColumn["PercentWidth"].ToString() != "")
                        {
                            td11.Width = Unit.Percentage(Convert.ToDouble(drColumn["PercentWidth"].ToString())).ToString();
                        }
                        td11.VAlign = "top";
                        td11.Align = "Left";

                        HtmlTable tbl222 = new HtmlTable();
                        tbl222.Width = "100%";

                        // Controls of this column, each turned into one row of tbl222.
                        DataRow[] drControl = dsXml.Tables[IDControlIndex].Select("Column_Id=" + IdcolumnNum);


                        foreach (DataRow dr1 in drControl)
                        {

                            int nControllId = 0;
                            // The LISTITEM key of a drop-down; it stays 0 when the XML has no
                            // LISTITEM table with a Control_Id column or the control has no
                            // Control_Id.
                            if (IDControlDataIndex != -1 && dsXml.Tables[IDControlDataIndex].Columns.IndexOf("Control_Id") != -1 && dr1["Control_Id"].ToString() != "")
                            {
                                nControllId = Convert.ToInt16(dr1["Control_Id"].ToString());
                            }



                            // td1 holds the caption, td3 the current-year field and its
                            // validators, td2 the previous-year field; for text-like types the
                            // final order in the row is td1, td3, td2.
                            HtmlTableRow tr22 = new HtmlTableRow();

                            HtmlTableCell td1 = new HtmlTableCell();
                            HtmlTableCell td2 = new HtmlTableCell();
                            HtmlTableCell td3 = new HtmlTableCell();

                            // These validator objects are created for every control but added to
                            // the page only in the branches that use them.
                            RequiredFieldValidator vld11 = new RequiredFieldValidator();

                            ValidatorCalloutExtender CUC11 = new ValidatorCalloutExtender();

                            RangeValidator RangeValidator1 = new RangeValidator();



                            
                            bool bRequired = false;

                            // Defaults: two decimal places for the numeric regex, no MaxLength
                            // (nMaxLenghtMain -1), and no range (Min and Max -1).
                            int nMaxLenght = 2;
                            int nMinLenght = -1;
                            int nMaxLenghtMain = -1;
                            decimal minValue = -1;
                            decimal maxValue = -1;
                            string sErrorMessage = "";
                            string sToolTip = "";
                            string sText = "";

                            bool IdReadOnly = false;

                            // The caption row belongs to top-level mode only; child mode has no
                            // previous-year column.
                            if (Request.QueryString["PfrmId"] == null)
                            {
                                // The caption row is built from this control's own cells td2 and
                                // td3, so the first field is added under its caption in the same
                                // cells; the <BR> literals put it on the next line.
                                if (blDefaultIsPYear == true && bIsLabelWrite != false)
                                {
                                    IdoesManyColumn = true;
                                    Literal lblCaptionYear1 = new Literal();
                                    lblCaptionYear1.Text = "<span class='formtxtyear'>Current Year</span>";
                                    td3.Controls.Add(lblCaptionYear1);

                                    Literal lblCaptionYear = new Literal();
                                    lblCaptionYear.Text = "<span class='formtxtyear'>Previous Year</span>";
                                    td2.Controls.Add(lblCaptionYear);

                                    td1.Controls.Add(new LiteralControl("<BR>"));
                                    td2.Controls.Add(new LiteralControl("<BR>"));
                                    td3.Controls.Add(new LiteralControl("<BR>"));

                                    tr22.Controls.Add(td2);
                                    tr22.Controls.Add(td3);
                                    tbl222.Controls.Add(tr22);// main table
                                    // Cleared so later controls do not repeat the caption row.
                                    bIsLabelWrite = false;
                                }
                                else if(bIsLabelWrite)
                                {
                                    Literal lblCaptionYear = new Literal();
                                    lblCaptionYear.Text = "<span class='formtxtyear'>Current Year</span>";
                                    td3.Controls.Add(lblCaptionYear);

                                    td1.Controls.Add(new LiteralControl("<BR>"));
                                    td2.Controls.Add(new LiteralControl("<BR>"));
                                    td3.Controls.Add(new LiteralControl("<BR>"));

                                    tr22.Controls.Add(td3);
                                    tbl222.Controls.Add(tr22);// main table
                                    bIsLabelWrite = false;
                                }
                            }

                            // From here on blDefaultIsPYear means "this control has a
                            // previous-year field", read from its own PYear value below.
                            blDefaultIsPYear = false;


                            if (dsXml.Tables[IDControlIndex].Columns.IndexOf("Required") != -1 && dr1["Required"].ToString() != "")
                            {
                                bRequired = Convert.ToBoolean(dr1["Required"].ToString());
                            }

                            // Lenght as "total,decimals": "15,2" gives 2 decimal places for the
                            // numeric regex and MaxLength 16, one more than the total.
                            if (dsXml.Tables[IDControlIndex].Columns.IndexOf("Lenght") != -1 && dr1["Lenght"].ToString() != "")
                            {
                                string sLenght = dr1["Lenght"].ToString();
                                string[] arrLenght = sLenght.Split(',');
                                if (arrLenght.Length > 1)
                                {
                                    nMaxLenght = Convert.ToInt16(arrLenght[1]);
                                    nMinLenght = (Convert.ToInt16(arrLenght[0])) - nMaxLenght;
                                    nMaxLenghtMain = (Convert.ToInt16(arrLenght[0])) + 1;
                                }
                                else
                                {
                                    // A single number leaves the field without MaxLength, because
                                    // nMaxLenghtMain ends at -1.
                                    nMinLenght = Convert.ToInt16(arrLenght[0]);
                                    nMaxLenghtMain = nMinLenght;
                                    nMaxLenghtMain = -1;
                                }
                            }

                            if (dsXml.Tables[IDControlIndex].Columns.IndexOf("ReadOnly") != -1 && dr1["ReadOnly"].ToString() != "")
                            {
                                IdReadOnly = Convert.ToBoolean(dr1["ReadOnly"].ToString());
                            }

                            if (dsXml.Tables[IDControlIndex].Columns.IndexOf("Min") != -1 && dr1["Min"].ToString() != "")
                            {
                                // Min and Max are parsed as Int16; a bound of -1 counts as unset,
                                // and the range check below is added only when both are set.
                                minValue = Convert.ToInt16(dr1["Min"].ToString());
                            }

                            if (dsXml.Tables[IDControlIndex].Columns.IndexOf("Max") != -1 && dr1["Max"].ToString() != "")
                            {
                                maxValue = Convert.ToInt16(dr1["Max"].ToString());
                            }


                            if (dsXml.Tables[IDControlIndex].Columns.IndexOf("ErrorMsg") != -1)
                            {
                                sErrorMessage = dr1["ErrorMsg"].ToString();
                            }

                            if (dsXml.Tables[IDControlIndex].Columns.IndexOf("PYear") != -1 && dr1["PYear"].ToString() != "")
                            {
                                blDefaultIsPYear = Convert.ToBoolean(dr1["PYear"].ToString());
                            }

                            // Child mode never shows previous-year fields, whatever the control's
                            // PYear says.
                            if (Request.QueryString["PfrmId"] != null)
                            {
                                blDefaultIsPYear = false;
                            }
                            if (dsXml.Tables[IDControlIndex].Columns.IndexOf("ToolTip") != -1 && dr1["ToolTip"].ToString() != "")
                            {
                                sToolTip = dr1["ToolTip"].ToString();
                            }
                            if (dsXml.Tables[IDControlIndex].Columns.IndexOf("Text") != -1 && dr1["Text"].ToString() != "")
                            {
                                sText = dr1["Text"].ToString();
                            }
                            // The five field types edited in a text box: string, decimal,
                            // monetary, integer and percent.
                            if (dr1["Type"].ToString().ToLower() == "string" ||
                                dr1["Type"].ToString().ToLower() == "decimal" ||
                                dr1["Type"].ToString().ToLower() == "monetary" ||
                                dr1["Type"].ToString().ToLower() == "integer" ||
                                dr1["Type"].ToString().ToLower() == "percent")
                            {
                                bool bIsEnabled=false;
                                Literal lblCaption = new Literal();

                                TextBox txtBox = new TextBox();
                                TextBox txtBoxPre = new TextBox();

                                // Generated ids follow fixed prefixes (lbl_, txt_, and txt_P_ for
                                // the previous year); btnSave_Click and the calculation code look
                                // fields up by these prefixes plus the control Id.
                                lblCaption.ID = "lbl_" + dr1["Id"].ToString();
                                if (dsXml.Tables[IDControlIndex].Columns.IndexOf("Label") != -1)
                                {
                                    lblCaption.Text = "<span class='formtxt'>" + dr1["Label"].ToString() + "</span>";
                                }
                                txtBox.ID = "txt_" + dr1["Id"].ToString();
                                txtBox.EnableTheming = false;
                                txtBox.Width = Unit.Pixel(150);


                                // Stored values are copied in only on the first load; after a
                                // postback the text box keeps what view state and the post carry.
                                // The control Id is the name of the column in the record.
                                if (!IsPostBack && (dsCurrentYear.Tables.Count>0) && dsCurrentYear.Tables[0].Rows.Count > 0)
                                {

                                    if (dr1["Type"].ToString().ToLower() == "string")
                                    {
                                        txtBox.Text = dsCurrentYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString();
                                    }
                                    else
                                    {
                                        txtBox.Text = dsCurrentYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString();
                                    }

                                }

                                // Numeric types get a format check that runs in validation group
                                // BL and shows through a callout popup instead of inline text.
                                if (dr1["Type"].ToString().ToLower() != "string")
                                {
                                    RegularExpressionValidator revalidator1 = new RegularExpressionValidator();
                                    revalidator1.ID = "rev_" + txtBox.ID;
                                    revalidator1.ControlToValidate = txtBox.ID;
                                    revalidator1.Display = ValidatorDisplay.None;
                                    revalidator1.SetFocusOnError = true;
                                    if (dr1["Type"].ToString().ToLower() == "decimal" || dr1["Type"].ToString().ToLower() == "monetary")
                                    {
                                        // With two decimal places the pattern accepts "-12.34" and
                                        // "7", and rejects "12.345", ".5" and "1,000".
                                        revalidator1.ValidationExpression = "^(-)?\\d+(\\.\\d{1," + nMaxLenght + "})?$";
                                        revalidator1.ErrorMessage = "Please enter Only Numeric value";
                                        revalidator1.ValidationGroup = "BL";


                                    }
                                    else if (dr1["Type"].ToString().ToLower() == "integer")
                                    {
                                        // Integers: an optional minus sign and digits only, so
                                        // "-42" passes and "4.2" fails.
                                        revalidator1.ValidationExpression = "^(-)?\\d+$";
                                        revalidator1.ErrorMessage = "Please enter Only integer value";
                                        revalidator1.ValidationGroup = "BL";
                                    }
                                    else
                                    {
                                        // Percent: no sign, digits with up to two decimals, e.g.
                                        // "12.5"; the upper limit of 100 comes from the range
                                        // validator below.
                                        revalidator1.ValidationExpression = "^()?\\d+(\\.\\d{1,2})?$";
                                        revalidator1.SetFocusOnError = true;
                                        revalidator1.ErrorMessage = "Please enter Only Percent value";
                                        revalidator1.ValidationGroup = "BL";

                                    }
                                    txtBox.CssClass = "formfieldsNumber";
                                    // The callout extender points at the regex validator by id and
                                    // shows its message at the bottom right of the field.
                                    ValidatorCalloutExtender extender1 = new ValidatorCalloutExtender();
                                    extender1.TargetControlID = revalidator1.ID;
                                    extender1.ID = "VCEPer_" + revalidator1.ID;
                                    extender1.PopupPosition = ValidatorCalloutPosition.BottomRight;
                                    td3.Controls.Add(extender1);
                                    td3.Controls.Add(revalidator1);




                                }
                                else
                                {
                                    txtBox.CssClass = "formfields";
                                }

                                if (sToolTip != "")
                                {
                                    txtBox.ToolTip = dr1["ToolTip"].ToString();
                                }

                                // A read-only control with a CalControl row whose CalId has no '.'
                                // is computed in the browser from other fields on this form; such
                                // a field stays enabled so its value posts back.
                                if (IdReadOnly && IDCalControlIndex != -1 && dsXml.Tables[IDCalControlIndex].Columns.IndexOf("Id") != -1)
                                {
                                    DataRow[] draCalControl = dsXml.Tables[IDCalControlIndex].Select("Id='" + dr1["Id"].ToString() + "'");
                                    if (draCalControl.Count() > 0)
                                    {
                                        string sCalId = draCalControl[0]["CalId"].ToString();

                                        if (sCalId.IndexOf('.') == -1)
                                        {
                                            bIsEnabled = true;
                                        }
                                    }
                                }

                                // ASP.NET ignores posted changes to a ReadOnly text box, so a
                                // field filled by client script must not be ReadOnly; other
                                // read-only controls are made ReadOnly.
                                if (bIsEnabled)
                                {
                                    txtBox.Enabled = true;
                                }
                                else if (IdReadOnly)
                                {
                                    txtBox.ReadOnly = true;
                                }
                                
                                // MaxLength applies only to fields not filled by script.
                                if(!(bIsEnabled) && nMaxLenghtMain!=-1)
                                {
                                    txtBox.MaxLength = nMaxLenghtMain;
                                }

                                
                                // A control with fixed Text shows that text and takes the
                                // read-only style; it overrides any stored value.
                                if (sText != "")
                                {
                                    txtBox.Text = sText;
                                    txtBox.CssClass = "formtextfieldsReadonly ";
                                }

                                // Previous-year twin of the field, id txt_P_ plus the control Id,
                                // with the same validation, read-only and length rules.
                                if (blDefaultIsPYear)
                                {
                                    IdoesManyColumn = true;
                                    txtBoxPre.ID = "txt_P_" + dr1["Id"].ToString();
                                    txtBoxPre.EnableTheming = false;
                                    
                                    txtBoxPre.Width = Unit.Pixel(150);
                                    if (dr1["Type"].ToString().ToLower() != "string")
                                    {
                                        RegularExpressionValidator revalidator1 = new RegularExpressionValidator();
                                        revalidator1.ID = "rev_" + txtBoxPre.ID;
                                        revalidator1.ControlToValidate = txtBoxPre.ID;
                                        revalidator1.Display = ValidatorDisplay.None;
                                        revalidator1.SetFocusOnError = true;
                                        if (dr1["Type"].ToString().ToLower() == "decimal" || dr1["Type"].ToString().ToLower() == "monetary")
                                        {
                                            revalidator1.ValidationExpression = "^(-)?\\d+(\\.\\d{1," + nMaxLenght + "})?$";
                                            revalidator1.ErrorMessage = "Please enter Only Numeric value";
                                            revalidator1.ValidationGroup = "BL";
                                        }
                                        else if (dr1["Type"].ToString().ToLower() == "integer")
                                        {
                                            revalidator1.ValidationExpression = "^(-)?\\d+$";
                                            revalidator1.ErrorMessage = "Please enter Only integer value";
                                            revalidator1.ValidationGroup = "BL";
                                        }
                                        else
                                        {
                                            revalidator1.ValidationExpression = "^()?\\d+(\\.\\d{1,2})?$";
                                            revalidator1.ErrorMessage = "Please enter Only Percent value";
                                            revalidator1.ValidationGroup = "BL";

                                        }
                                        ValidatorCalloutExtender extender1 = new ValidatorCalloutExtender();
                                        extender1.TargetControlID = revalidator1.ID;
                                        extender1.ID = "VCEPer_" + revalidator1.ID;
                                        extender1.PopupPosition = ValidatorCalloutPosition.BottomRight;
                                        td2.Controls.Add(extender1);
                                        td2.Controls.Add(revalidator1);
                                        txtBoxPre.CssClass = "formfieldsNumber";

                                    }
                                    else
                                    {
                                        txtBoxPre.CssClass = "formfields";
                                    }

                                    
                                    if (bIsEnabled)
                                    {
                                        txtBoxPre.Enabled = true;
                                    }
                                    else if (IdReadOnly)
                                    {
                                        txtBoxPre.ReadOnly = true;
                                    }
                                    
                                    if (!(bIsEnabled) && nMaxLenghtMain != -1) 
                                    {
                                        txtBoxPre.MaxLength = nMaxLenghtMain;
                                    }
                                    
                                    if (sToolTip != "")
                                    {
                                        txtBoxPre.ToolTip = dr1["ToolTip"].ToString();
                                    }

                                    if(!IsPostBack)
                                        txtBoxPre.Text = "";

                                    // Reached only in top-level mode, which is the only mode that
                                    // fills dsPreviousYear; child mode has already forced
                                    // blDefaultIsPYear off.
                                    if (!IsPostBack && dsPreviousYear.Tables[0].Rows.Count > 0)
                                    {


                                        if (dr1["Type"].ToString().ToLower() == "string")
                                        {
                                            txtBoxPre.Text = dsPreviousYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString();
                                        }
                                        else
                                        {
                                            txtBoxPre.Text = dsPreviousYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString();
                                        }
                                    }
                                    if (sText != "")
                                    {
                                        txtBoxPre.Text = sText;
                                        txtBoxPre.CssClass = "formtextfieldsReadonly ";
                                    }
                                }

                                // A required field gets a red asterisk and a required validator
                                // rfv_ plus Id; the XML ErrorMsg replaces the default message when
                                // given.
                                if (bRequired)
                                {
                                    lblCaption.Text = lblCaption.Text + "<span style='color:red'>*</span>";
                                    vld11.ID = "rfv_" + dr1["Id"].ToString();
                                    vld11.ControlToValidate = txtBox.ID;
                                    if (sErrorMessage == "")
                                    {
                                        vld11.ErrorMessage = "Please Fill this Field";
                                    }
                                    else
                                    {
                                        vld11.ErrorMessage = sErrorMessage;
                                    }

                                    vld11.SetFocusOnError = true;
                                    vld11.ValidationGroup = "BL";
                                    vld11.Display = ValidatorDisplay.None;
                                    CUC11.TargetControlID = vld11.ID;
                                    CUC11.ID = "VCE_" + vld11.ID;
                                    CUC11.PopupPosition = ValidatorCalloutPosition.BottomRight;
                                    td3.Controls.Add(CUC11);
                                    td3.Controls.Add(vld11);

                                    // The previous-year field gets its own required validator,
                                    // rfv_P_ plus Id.
                                    if (blDefaultIsPYear)
                                    {
                                        RequiredFieldValidator vld11Pre = new RequiredFieldValidator();

                                        ValidatorCalloutExtender CUC11Pre = new ValidatorCalloutExtender();

                                        vld11Pre.ID = "rfv_P_" + dr1["Id"].ToString();
                                        vld11Pre.ControlToValidate = txtBoxPre.ID;
                                        if (sErrorMessage == "")
                                        {
                                            vld11Pre.ErrorMessage = "Please Fill this Field";
                                        }
                                        else
                                        {
                                            vld11Pre.ErrorMessage = sErrorMessage;
                                        }

                                        vld11Pre.SetFocusOnError = true;
                                        vld11Pre.ValidationGroup = "BL";
                                        vld11Pre.Display = ValidatorDisplay.None;
                                        CUC11Pre.TargetControlID = vld11Pre.ID;
                                        CUC11Pre.ID = "VCE_P_" + vld11Pre.ID;
                                        CUC11Pre.PopupPosition = ValidatorCalloutPosition.BottomRight;
                                        td2.Controls.Add(CUC11Pre);
                                        td2.Controls.Add(vld11Pre);
                                    }

                                }

                                // Percent fields are checked as doubles between 0.00 and 100.00,
                                // current and previous year each with their own validator.
                                if (dr1["Type"].ToString().ToLower() == "percent")
                                {

                                    
                                    ValidatorCalloutExtender CUC111 = new ValidatorCalloutExtender();
                                    RangeValidator1.ID = "rvPer" + dr1["Id"].ToString();
                                    RangeValidator1.ControlToValidate = txtBox.ClientID.ToString();


                                    RangeValidator1.Type = ValidationDataType.Double;
                                    RangeValidator1.MaximumValue = "100.00";
                                    RangeValidator1.MinimumValue = "0.00";
                                    if (sErrorMessage == "")
                                    {
                                        RangeValidator1.ErrorMessage = "Please Enter value less than or equal to 100 ";
                                    }
                                    else
                                    {
                                        RangeValidator1.ErrorMessage = sErrorMessage;
                                    }
                                    RangeValidator1.SetFocusOnError = true;
                                    RangeValidator1.Display = ValidatorDisplay.None;
                                    CUC111.TargetControlID = RangeValidator1.ID;
                                    CUC111.ID = "VCEPer_" + RangeValidator1.ID;
                                    CUC111.PopupPosition = ValidatorCalloutPosition.BottomRight;
                                    td3.Controls.Add(CUC111);
                                    td3.Controls.Add(RangeValidator1);


                                    if (blDefaultIsPYear)
                                    {
                                        RangeValidator RangeValidator1Pre = new RangeValidator();
                                        ValidatorCalloutExtender CUC111Pre = new ValidatorCalloutExtender();
                                        RangeValidator1Pre.ID = "rvPer_P_" + dr1["Id"].ToString();
                                        RangeValidator1Pre.ControlToValidate = txtBoxPre.ClientID.ToString();
                                        RangeValidator1Pre.Type = ValidationDataType.Double;
                                        RangeValidator1Pre.MaximumValue = "100.00";
                                        RangeValidator1Pre.MinimumValue = "0.00";
                                        if (sErrorMessage == "")
                                        {
                                            RangeValidator1Pre.ErrorMessage = "Please Enter value Less than or equal to 100 ";
                                        }
                                        else
                                        {
                                            RangeValidator1Pre.ErrorMessage = sErrorMessage;
                                        }
                                        RangeValidator1Pre.Display = ValidatorDisplay.None;
                                        RangeValidator1Pre.SetFocusOnError = true;
                                        RangeValidator1Pre.Type = ValidationDataType.Double;
                                        CUC111Pre.TargetControlID = RangeValidator1Pre.ID;
                                        CUC111Pre.ID = "VCEPer_P_" + RangeValidator1Pre.ID;
                                        CUC111Pre.PopupPosition = ValidatorCalloutPosition.BottomRight;
                                        td2.Controls.Add(CUC111Pre);
                                        td2.Controls.Add(RangeValidator1Pre);
                                    }

                                }
                                if(minValue != -1 && maxValue !=-1)
                                {
                                    // Reuses the RangeValidator1 instance of this control, so
                                    // these Min/Max settings replace any set in the percent branch
                                    // above.
                                    RangeValidator1.ID = "rv_M" + dr1["Id"].ToString();
                                    RangeValidator1.ControlToValidate = txtBox.ID;
                                    RangeValidator1.MaximumValue = maxValue.ToString();
                                    RangeValidator1.MinimumValue = minValue.ToString();
                                    if (sErrorMessage == "")
                                    {
                                        RangeValidator1.ErrorMessage = "Please Enter Proper Value";
                                    }
                                    else
                                    {
                                        RangeValidator1.ErrorMessage = sErrorMessage;
                                    }
                                    RangeValidator1.SetFocusOnError = true;
                                    RangeValidator1.Type = ValidationDataType.String;
                                    td3.Controls.Add(RangeValidator1);
                                    if (blDefaultIsPYear)
                                    {
                                        RangeValidator RangeValidator2 = new RangeValidator();
                                        RangeValidator2.ID = "rv_M_P" + dr1["Id"].ToString();
                                        RangeValidator2.ControlToValidate = txtBoxPre.ID;
                                        RangeValidator2.MaximumValue = maxValue.ToString();
                                        RangeValidator2.MinimumValue = minValue.ToString();



                                        if (sErrorMessage == "")
                                        {
                                            RangeValidator2.ErrorMessage = "Please Enter Proper Value";
                                        }
                                        else
                                        {
                                            RangeValidator2.ErrorMessage = sErrorMessage;
                                        }
                                        RangeValidator2.SetFocusOnError = true;
                                        RangeValidator2.Type = ValidationDataType.String;
                                        td2.Controls.Add(RangeValidator2);
                                    }
                                }


                                // The previous-year field goes into td2, followed in top-level
                                // mode by a footnote button for the previous year.
                                if (blDefaultIsPYear)
                                {
                                    td2.Controls.Add(txtBoxPre);
                                    if (Request.QueryString["PfrmId"] == null  && dr1["Type"].ToString().ToLower() != "string")
                                    {
                                        ImageButton iButton1 = new ImageButton();
                                        iButton1.ImageUrl = "../Images/tooltip.png";
                                        iButton1.ImageAlign = ImageAlign.Bottom;
                                        // Apostrophes are removed from the label because it is
                                        // placed inside a quoted JavaScript string; the script's
                                        // return value decides whether the button posts back.
                                        iButton1.Attributes.Add("onClick", "return openfootnote('" + dr1["Id"].ToString()  + "','" + sFinYear + "','" + dr1["Label"].ToString().Replace("'","") + "');");
                                        td2.Controls.Add(iButton1);
                                    }
                                
                                }

                                // Caption first, then the field; the current-year footnote button
                                // below passes the session year.
                                td1.Controls.Add(lblCaption);
                                td3.Controls.Add(txtBox);
                                
                                // Footnote buttons exist only for non-string fields in top-level
                                // mode.
                                if (Request.QueryString["PfrmId"] == null
                                    && dr1["Type"].ToString().ToLower() != "string")
                                {

                                    ImageButton iButton1 = new ImageButton();
                                    iButton1.ImageUrl = "../Images/tooltip.png";
                                    iButton1.ImageAlign = ImageAlign.Bottom;
                                    iButton1.Attributes.Add("onClick", "return openfootnote('" + dr1["Id"].ToString() + "','" + Session["FinYear"].ToString() + "','" + dr1["Label"].ToString().Replace("'", "") + "');");
                                    td3.Controls.Add(iButton1);

                                
                                }

                                
                            }
                            else if (dr1["Type"].ToString().ToLower() == "textblock")
                            {

                                Literal lblCaption = new Literal();
                                lblCaption.Text = "<span class='formtxt'>" + dr1["Label"].ToString() + "</span>";

                                // A text block has no field of its own; Add Detail opens a window
                                // through openWindow with the control id, the year and the label,
                                // and returns its result to cancel or allow the postback.
                                LinkButton lnkBtnDetail = new LinkButton();
                                lnkBtnDetail.Text = "Add Detail";
                                lnkBtnDetail.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF7100");
                                lnkBtnDetail.EnableTheming = false;
                                lnkBtnDetail.Attributes.Add("onClick", "return openWindow('" + dr1["Id"].ToString() + "','" + Session["FinYear"].ToString() + "','" + dr1["Label"].ToString() + "');");

                                td3.Controls.Add(lnkBtnDetail);
                                td1.Controls.Add(lblCaption);
                                // The previous-year link passes the derived previous year instead
                                // of the session year.
                                if (blDefaultIsPYear)
                                {
                                    IdoesManyColumn = true;
                                    LinkButton lnkBtnDetailPre1 = new LinkButton();
                                    lnkBtnDetailPre1.Text = "Add Detail";
                                    lnkBtnDetailPre1.EnableTheming = false;
                                    lnkBtnDetailPre1.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF7100");
                                    lnkBtnDetailPre1.Attributes.Add("onClick", "return openWindow('" + dr1["Id"].ToString() + "','" + sFinYear + "','" + dr1["Label"].ToString() + "');");
                                    td2.Controls.Add(lnkBtnDetailPre1);
                                }
                            }
                            else if (dr1["Type"].ToString().ToLower() == "h1")
                            {

                                // Headings span the three cells of the row; h1, h2 and h3 differ
                                // only in the span class.
                                Literal lblCaption = new Literal();
                                lblCaption.Text = "<span class='formtxth1'>" + dr1["Label"].ToString() + "</span>";

                                td1.ColSpan = 3;

                                td1.Controls.Add(lblCaption);


                            }
                            else if (dr1["Type"].ToString().ToLower() == "h2")
                            {
                                td1.ColSpan = 3;
                                Literal lblCaption = new Literal();
                                lblCaption.Text = "<span class='formtxth2'>" + dr1["Label"].ToString() + "</span>";

                                td1.Controls.Add(lblCaption);
                            }
                            else if (dr1["Type"].ToString().ToLower() == "h3")
                            {
                                td1.ColSpan = 3;
                                Literal lblCaption = new Literal();
                                lblCaption.Text = "<span class='formtxth3'>" + dr1["Label"].ToString() + "</span>";

                                // For h3 this second assignment replaces the styled span, so the
                                // bare label text is shown.
                                lblCaption.Text = dr1["Label"].ToString();
                                td1.Controls.Add(lblCaption);
                            }
                            else if (dr1["Type"].ToString().ToLower() == "dropdownlist")
                            {
                                // Drop-down fields, ids ddl_ and ddl_P_ plus the control Id, both
                                // filled from the same LISTITEM rows.
                                Literal lblCaption = new Literal();
                                DropDownList ddlCaption = new DropDownList();
                                DropDownList ddlCaptionPre = new DropDownList();

                                lblCaption.ID = "lbl_" + dr1["Id"].ToString();
                                if (dsXml.Tables[IDControlIndex].Columns.IndexOf("Label") != -1)
                                {
                                    lblCaption.Text = "<span class='formtxt'>" + dr1["Label"].ToString() + "</span>";
                                }

                                ddlCaption.ID = "ddl_" + dr1["Id"].ToString();
                                ddlCaption.Attributes.Add("Class", "_comboboxList");
                                ddlCaption.Width = Unit.Pixel(155);

                                // Items are removed only on the first load; the XML items are then
                                // added on every request.
                                if (!IsPostBack)
                                    ddlCaption.Items.Clear();
                                
                                if (blDefaultIsPYear)
                                {
                                    IdoesManyColumn = true;
                                    ddlCaptionPre.ID = "ddl_P_" + dr1["Id"].ToString();

                                    if (!IsPostBack)
                                        ddlCaptionPre.Items.Clear();
                                    
                                    if(IdReadOnly)
                                    {
                                        ddlCaptionPre.Enabled = false;
                                    }
                                    ddlCaptionPre.Attributes.Add("Class", "_comboboxList");
                                    ddlCaptionPre.Width = Unit.Pixel(155);
                                }
                               
                                if(IdReadOnly)
                                {
                                    ddlCaption.Enabled = false;
                                }
                                
                                // List items whose Control_ID equals this control's key; each
                                // item's text and value are both the Value column.
                                DataRow[] drControlData = dsXml.Tables[IDControlDataIndex].Select("Control_ID=" + nControllId);

                                int nCount = 0;
                                int nCountSelIndex = -1;
                                foreach (DataRow dr12 in drControlData)
                                {
                                    if (blDefaultIsPYear)
                                    {
                                        ddlCaptionPre.Items.Add(new ListItem(dr12["Value"].ToString(), dr12["Value"].ToString()));
                                    }
                                    ddlCaption.Items.Add(new ListItem(dr12["Value"].ToString(), dr12["Value"].ToString()));
                                    // nCountSelIndex ends as the position of the last item flagged
                                    // Selected true; positions are counted only when the LISTITEM
                                    // table has a Selected column.
                                    if (dsXml.Tables[IDControlDataIndex].Columns.IndexOf("Selected") != -1)
                                    {

                                        if (dr12["Selected"].ToString().ToLower() == "true")
                                        {
                                            nCountSelIndex = nCount;
                                        }
                                        nCount++;

                                    }
                                }

                                // On first load the current-year list selects the item whose text
                                // equals the stored value; a value not in the list gives index -1.
                                if (!IsPostBack && (!(IdReadOnly)) && dsCurrentYear.Tables[0].Rows.Count > 0)
                                {
                                    ddlCaption.SelectedIndex = ddlCaption.Items.IndexOf(ddlCaption.Items.FindByText(dsCurrentYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString()));

                                }

                                if (blDefaultIsPYear)
                                {
                                    // The item flagged Selected in the XML is preselected only in
                                    // the previous-year list; a stored previous-year value, on
                                    // first load, then overrides it.
                                    if (nCountSelIndex != -1)
                                    {
                                        ddlCaptionPre.SelectedIndex = nCountSelIndex;
                                    }

                                    if (!IsPostBack && (!(IdReadOnly)) && dsPreviousYear.Tables[0].Rows.Count > 0)
                                    {
                                        ddlCaptionPre.SelectedIndex = ddlCaptionPre.Items.IndexOf(ddlCaptionPre.Items.FindByText(dsPreviousYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString()));

                                    }
                                }

                                // A required drop-down fails validation while an item with the
                                // value "Select One" is selected.
                                if (bRequired)
                                {

                                    CUC11 = new ValidatorCalloutExtender();

                                    if (lblCaption.Text != "")
                                    {
                                        lblCaption.Text = lblCaption.Text + "<span style='color:red'>*</span>";
                                    }
                                    vld11.ID = "rfv" + dr1["Id"].ToString();
                                    vld11.ControlToValidate = ddlCaption.ID;
                                    vld11.ErrorMessage = "Please Fill Required Fields";
                                    vld11.Display = ValidatorDisplay.Dynamic;
                                    vld11.SetFocusOnError = true;
                                    vld11.InitialValue = "Select One";

                                    vld11.Display = ValidatorDisplay.None;
                                    vld11.ValidationGroup = "BL";
                                    CUC11.TargetControlID = vld11.ID;
                                    CUC11.ID = "VCE_P_" + vld11.ID;
                                    CUC11.PopupPosition = ValidatorCalloutPosition.BottomRight;
                                    // The validator and callout are added only when the list has
                                    // items.
                                    if (ddlCaption.Items.Count > 0)
                                    {
                                        td3.Controls.Add(vld11);
                                        td3.Controls.Add(CUC11);
                                    }
                                    if (blDefaultIsPYear)
                                    {
                                        RequiredFieldValidator vld11Pre = new RequiredFieldValidator();

                                        ValidatorCalloutExtender CUC11Pre = new ValidatorCalloutExtender();

                                        vld11Pre.ID = "rfv_P_" + dr1["Id"].ToString();
                                        vld11Pre.ControlToValidate = ddlCaptionPre.ID;
                                        vld11Pre.ErrorMessage = "Please Fill Required Fields";
                                        vld11Pre.Display = ValidatorDisplay.Dynamic;
                                        vld11Pre.SetFocusOnError = true;
                                        vld11Pre.InitialValue = "Select One";


                                        vld11Pre.ValidationGroup = "BL";
                                        vld11Pre.Display = ValidatorDisplay.None;
                                        CUC11Pre.TargetControlID = vld11Pre.ID;
                                        CUC11Pre.ID = "VCE_P_" + vld11Pre.ID;
                                        CUC11Pre.PopupPosition = ValidatorCalloutPosition.BottomRight;
                                        td2.Controls.Add(vld11Pre);
                                        td2.Controls.Add(CUC11Pre);
                                    }



                                }


                                if(blDefaultIsPYear)
                                {
                                    td2.Controls.Add(ddlCaptionPre);
                                }

                               
                                td1.Controls.Add(lblCaption);
                                td3.Controls.Add(ddlCaption);

                            }
                            else if (dr1["Type"].ToString().ToLower() == "hidden")
                            {

                                // Hidden fields, hf_ and hf_P_ plus the control Id, receive values
                                // computed on the server from the CalControl rows further down.
                                HiddenField hdnBox = new HiddenField();
                                hdnBox.ID = "hf_" + dr1["Id"].ToString();

                                td3.Controls.Add(hdnBox);
                                if (blDefaultIsPYear)
                                {
                                    HiddenField hdnPreBox = new HiddenField();
                                    hdnPreBox.ID = "hf_P_" + dr1["ID"].ToString();
                                    td2.Controls.Add(hdnPreBox);
                                }
                            }
                            else if (dr1["Type"].ToString().ToLower() == "datetime")
                            {
                                // Date fields load a user control; the required variant
                                // txtDateReq.ascx is used when the control is required,
                                // txtDate.ascx otherwise.
                                Literal lblCaption = new Literal();
                                lblCaption.ID = "lbl_" + dr1["Id"].ToString();

                                if (dsXml.Tables[IDControlIndex].Columns.IndexOf("Label") != -1)
                                {
                                    lblCaption.Text = "<span class='formtxt'>" + dr1["Label"].ToString() + "</span>";
                                }
                                if (bRequired)
                                {
                                    lblCaption.Text = lblCaption.Text + "<span style='color:red'>*</span>";
                                    Control CTRL1 = Page.LoadControl("../Controls/txtDateReq.ascx");
                                    CTRL1.EnableTheming = false;
                                    CTRL1.ID = "dt_" + dr1["Id"].ToString();
                                    // Only the user control's direct children are examined: its
                                    // text box gets the style, tooltip and stored date, and in the
                                    // required variant the callout is moved to the bottom right.
                                    foreach (Control c in CTRL1.Controls)
                                    {
                                        if (c.GetType() == typeof(RequiredFieldValidator))
                                        {
                                            if (sErrorMessage != "")
                                            {
                                                ((RequiredFieldValidator)c).ErrorMessage = "";
                                            }

                                        }
                                        else if (c.GetType() == typeof(ValidatorCalloutExtender))
                                        {
                                            ((ValidatorCalloutExtender)c).PopupPosition = ValidatorCalloutPosition.BottomRight;
                                        }
                                        else if (c.GetType() == typeof(TextBox))
                                        {

                                            ((TextBox)c).CssClass = "formfields";
                                            if (sToolTip != "")
                                            {
                                                ((TextBox)c).ToolTip = dr1["ToolTip"].ToString();
                                            }
                                            // Stored dates are parsed and written as
                                            // day/abbreviated month/four-digit year; parsing and
                                            // the month name follow the server's current culture.
                                            if (!IsPostBack && (!(IdReadOnly)) && dsCurrentYear.Tables[0].Rows.Count > 0 && dsCurrentYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString() != "")
                                            {
                                                ((TextBox)c).Text = Convert.ToDateTime(dsCurrentYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString()).ToString("dd/MMM/yyyy");
                                            }

                                        }
                                    }

                                    td1.Controls.Add(lblCaption);
                                    td3.Controls.Add(CTRL1);
                                }
                                else
                                {

                                    Control CTRL1 = Page.LoadControl("../Controls/txtDate.ascx");
                                    CTRL1.EnableTheming = false;
                                    CTRL1.ID = "dt_" + dr1["Id"].ToString();
                                    foreach (Control c in CTRL1.Controls)
                                    {

                                        if (c.GetType() == typeof(TextBox))
                                        {

                                            ((TextBox)c).CssClass = "formfields";
                                            if (sToolTip != "")
                                            {
                                                ((TextBox)c).ToolTip = dr1["ToolTip"].ToString();
                                            }
                                            if (!IsPostBack && (!(IdReadOnly)) && dsCurrentYear.Tables[0].Rows.Count > 0 && dsCurrentYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString() != "")
                                            {
                                                ((TextBox)c).Text = Convert.ToDateTime(dsCurrentYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString()).ToString("dd/MMM/yyyy");
                                            }

                                        }
                                    }

                                    td1.Controls.Add(lblCaption);
                                    td3.Controls.Add(CTRL1);
                                }

                                // The previous-year date control, id dt_P_ plus the control Id, is
                                // filled from the previous-year record in the same way.
                                if (blDefaultIsPYear)
                                {
                                    IdoesManyColumn = true;
                                    if (bRequired)
                                    {

                                        Control CTRL1 = Page.LoadControl("../Controls/txtDateReq.ascx");

                                        CTRL1.EnableTheming = false;
                                        CTRL1.ID = "dt_P_" + dr1["Id"].ToString();
                                        foreach (Control c in CTRL1.Controls)
                                        {
                                            if (c.GetType() == typeof(RequiredFieldValidator))
                                            {
                                                if (sErrorMessage != "")
                                                {
                                                    ((RequiredFieldValidator)c).ErrorMessage = "";
                                                }

                                            }
                                            else if (c.GetType() == typeof(ValidatorCalloutExtender))
                                            {
                                                ((ValidatorCalloutExtender)c).PopupPosition = ValidatorCalloutPosition.BottomRight;
                                            }
                                            else if (c.GetType() == typeof(TextBox))
                                            {

                                                ((TextBox)c).CssClass = "formfields";
                                                if (sToolTip != "")
                                                {
                                                    ((TextBox)c).ToolTip = dr1["ToolTip"].ToString();
                                                }
                                                if (!IsPostBack && (!(IdReadOnly)) && dsPreviousYear.Tables[0].Rows.Count > 0 && dsPreviousYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString() != "")
                                                {
                                                    ((TextBox)c).Text = Convert.ToDateTime(dsPreviousYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString()).ToString("dd/MMM/yyyy");
                                                }

                                            }
                                        }

                                        td1.Controls.Add(lblCaption);
                                        td2.Controls.Add(CTRL1);


                                    }
                                    else
                                    {
                                        Control CTRL1 = Page.LoadControl("../Controls/txtDate.ascx");

                                        CTRL1.EnableTheming = false;
                                        CTRL1.ID = "dt_P_" + dr1["Id"].ToString();
                                        foreach (Control c in CTRL1.Controls)
                                        {
                                            if (c.GetType() == typeof(TextBox))
                                            {

                                                ((TextBox)c).CssClass = "formfields";
                                                if (sToolTip != "")
                                                {
                                                    ((TextBox)c).ToolTip = dr1["ToolTip"].ToString();
                                                }
                                                if (!IsPostBack && (!(IdReadOnly)) && dsPreviousYear.Tables[0].Rows.Count > 0 && dsPreviousYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString() != "")
                                                {
                                                    ((TextBox)c).Text = Convert.ToDateTime(dsPreviousYear.Tables[0].Rows[0][dr1["Id"].ToString()].ToString()).ToString("dd/MMM/yyyy");
                                                }

                                            }
                                        }

                                        td1.Controls.Add(lblCaption);
                                        td2.Controls.Add(CTRL1);

                                    }
                                }
                            }
                            else if (dr1["Type"].ToString().ToLower() == "skip")
                            {
                                // A skip control shows only its caption, with the asterisk when
                                // required, and no field.
                                Literal lblCaption = new Literal();
                                lblCaption.ID = "lbl_" + dr1["Id"].ToString();

                                if (dsXml.Tables[IDControlIndex].Columns.IndexOf("Label") != -1)
                                {
                                    lblCaption.Text = "<span class='formtxt'>" + dr1["Label"].ToString() + "</span>";
                                }
                                if (bRequired)
                                {
                                    lblCaption.Text = lblCaption.Text + "<span style='color:red'>*</span>";
                                }
                                td1.Controls.Add(lblCaption);

                            }
                            else if (dr1["Type"].ToString().ToLower() == "grid")
                            {
                                // A grid control lists child records of this form with links to
                                // add and modify them; the styled span is replaced by the bare
                                // label.
                                Literal lblCaption = new Literal();
                                lblCaption.Text = "<span class='formtxth2'>" + dr1["Label"].ToString() + "</span>";

                                lblCaption.Text = dr1["Label"].ToString();

                                td1.Controls.Add(lblCaption);
                                td1.Controls.Add(new LiteralControl("<BR>"));

                                int nControlTagId = 0;

                                

                                // The key of this grid's Tag rows, which name the columns to show.
                                if (IDTagIndex != -1 && dsXml.Tables[IDTagIndex].Columns.IndexOf("Control_Id") != -1 && dr1["Control_Id"].ToString() != "")
                                {
                                    nControlTagId = Convert.ToInt16(dr1["Control_Id"].ToString());
                                }


                                int nTagIndex = dsXml.Tables.IndexOf("Tag");
                                
                                if (nTagIndex != -1)
                                {
                                    LinkButton lnkAdd = new LinkButton();
                                    lnkAdd.Text = "Add Record";
                                    lnkAdd.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF7100");
                                    lnkAdd.EnableTheming = false;
                                    // Add Record carries the child form id; its click handler is
                                    // attached on every request because the button is rebuilt each
                                    // time.
                                    lnkAdd.CommandArgument = dr1["ID"].ToString();
                                    lnkAdd.Click += new EventHandler(lnkBtn_Click);
                                    // The click must not be blocked by unfilled required fields of
                                    // the parent form.
                                    lnkAdd.CausesValidation = false;
                                    lnkAdd.Enabled = true;
                                    td1.Controls.Add(lnkAdd);


                                    DataSet ds = new DataSet();
                                    td1.ColSpan = 3;
                                    GridView grd = new GridView();
                                    grd.AutoGenerateColumns = false;
                                    hst.Clear();
                                    hst.Add("Action", "GetRecord");

                                    // Five child forms are read from views; any other child form
                                    // is read from its own table, tblMCA plus the child id.
                                    if (dr1["Id"].ToString().ToLower() == "620000_detailsregardingauditors")
                                    {
                                        hst.Add("TableName", "[vwAuditor]");
                                    }
                                    else if (dr1["Id"].ToString().ToLower() == "402300_detailsofdirectors")
                                    {
                                        hst.Add("TableName", "[vwDirector402300]");
                                    }
                                    else if (dr1["Id"].ToString().ToLower() == "630000_detailsofdirectorssigningboardreport")
                                    {
                                        hst.Add("TableName", "[vwDirector630000]");
                                    }
                                    else if (dr1["Id"].ToString().ToLower() == "640000_detailsofdirectorssigningbalancesheet")
                                    {
                                        hst.Add("TableName", "[vwDirector640000]");
                                    }
                                    else if (dr1["Id"].ToString().ToLower() == "401000_detailsofamountandnatureofrelatedpartytransactions")
                                    {
                                        hst.Add("TableName", "[vwDetailsofamountandnatureofrelatedpartytransactions]");
                                    }
                                    else
                                    {
                                        hst.Add("TableName", "[tblMCA" + dr1["ID"].ToString() + "]");
                                    }

                                    // In child mode the grid lists records tied to this form's
                                    // record through nMasterId; a record not yet saved uses 0.
                                    if (Request.QueryString["PfrmId"] != null)
                                    {
                                        if (Request.QueryString["RecordId"] != null)
                                        {
                                            hst.Add("nMasterId", Request.QueryString["RecordId"].ToString());
                                        }
                                        else
                                        {
                                            hst.Add("nMasterId", "0");
                                        }
                                    }

                                    hst.Add("uCompID", Session["CompID"].ToString());
                                    hst.Add("nClientId", Session["ClientId"].ToString());

                                    if (Session["IsConsolidated"] != null)
                                        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                                    
                               
                                    ds = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);

                                    // In child mode Add Record is enabled only when this record
                                    // has a RecordId, then enabled again below whenever child rows
                                    // exist.
                                    if (Request.QueryString["PfrmId"] != null)
                                    {
                                        if (Request.QueryString["RecordId"] != null)
                                            lnkAdd.Enabled = true;
                                        else
                                            lnkAdd.Enabled = false;
                                    }
                                    
                                

                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        lnkAdd.Enabled = true;
                                        // nId is the row key and fills the {0} of each Modify
                                        // link.
                                        string[] arrString = new string[] { "nId" };

                                        grd.DataKeyNames = arrString;
                                        HyperLinkField hlinkfield = new HyperLinkField();
                                        hlinkfield.Text = "Modify";
                                        hlinkfield.DataNavigateUrlFields = arrString;

                                        // The five child forms with their own pages link there;
                                        // the related-party form also passes this record's id and
                                        // the selected year.
                                        if (dr1["Id"].ToString() == "620000_DetailsRegardingAuditors")
                                        {
                                            hlinkfield.DataNavigateUrlFormatString = "~/Forms/620000_DetailsRegardingAuditors.aspx?frmId=" 
                                                + dr1["Id"].ToString() + "&PfrmId=" + sXmlId + "&RecordId={0}";
                                        }
                                        else if (dr1["Id"].ToString() == "630000_DetailsofDirectorsSigningBoardReport")
                                        {
                                            hlinkfield.DataNavigateUrlFormatString = "~/Forms/630000_DetailsofDirectorsSigningBoardReport.aspx?frmId="
                                                + dr1["Id"].ToString() + "&PfrmId=" + sXmlId + "&RecordId={0}";
                                        }
                                        else if (dr1["Id"].ToString() == "640000_DetailsofDirectorsSigningBalanceSheet")
                                        {
                                            hlinkfield.DataNavigateUrlFormatString = "~/Forms/640000_DetailsofDirectorsSigningBalanceSheet.aspx?frmId="
                                                + dr1["Id"].ToString() + "&PfrmId=" + sXmlId + "&RecordId={0}";
                                        }
                                        else if (dr1["Id"].ToString() == "402300_DetailsOfDirectors")
                                        {
                                            hlinkfield.DataNavigateUrlFormatString = "~/Forms/402300_DetailsOfDirectors.aspx?frmId="
                                                + dr1["Id"].ToString() + "&PfrmId=" + sXmlId + "&RecordId={0}";
                                        }

                                        else if (dr1["Id"].ToString() == "401000_Detailsofamountandnatureofrelatedpartytransactions")
                                        {
                                            hlinkfield.DataNavigateUrlFormatString = "~/Forms/401000_Detailsofamountandnatureofrelatedpartytransactions.aspx?frmId="
                                                + dr1["Id"].ToString() + "&PfrmId=" + sXmlId + "&RecordId={0}&PRecordId=" + Request.QueryString["RecordId"].ToString() + "&PYear=" + ddlYear.SelectedItem.Value;
                                        }
                                        else
                                        {
                                            // Any other child form opens in this page with the
                                            // child as frmId and this form as PfrmId.
                                            hlinkfield.DataNavigateUrlFormatString = "~/Forms/frmexbace.aspx?frmId=" + dr1["Id"].ToString() + "&PfrmId=" + sXmlId + "&RecordId={0}";
                                        }
                                        grd.Columns.Add(hlinkfield);

                                        // Every grid starts with the Modify link and a Year column
                                        // bound to sFinYear.
                                        BoundField bField = new BoundField();

                                        bField.DataField = "sFinYear";
                                        bField.HeaderText = "Year";
                                        bField.ItemStyle.Width = Unit.Pixel(100);

                                        bField.HeaderStyle.CssClass = "formtxt"; // column header cssclass
                                        bField.ItemStyle.CssClass = "formtxt";

                                        grd.Columns.Add(bField);


                                        // Tag rows become grid columns in XML order, at most six,
                                        // skipping any Tag id that is not a column of the result.
                                        DataRow[] drTagData = dsXml.Tables["Tag"].Select("Control_ID=" + nControlTagId);
                                        int nCountCol = 0;
                                        foreach (DataRow dr21 in drTagData)
                                        {
                                            if(nCountCol>=6)
                                            {
                                                break;
                                            }
                                            if (ds.Tables[0].Columns.IndexOf(dr21["ID"].ToString()) != -1)
                                            {
                                                bField = new BoundField();

                                                bField.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;

                                                bField.HeaderStyle.CssClass = "formtxt"; // column header cssclass
                                                bField.HeaderStyle.Font.Bold = true; // column bold
                                                bField.ItemStyle.CssClass = "formtxt";
                                                // Dates show as day-month-year with digits and
                                                // right-aligned; decimals are right-aligned;
                                                // anything else is left-aligned.
                                                if (ds.Tables[0].Columns[dr21["ID"].ToString()].DataType == typeof(System.DateTime))
                                                {
                                                    bField.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                                    bField.DataFormatString = "{0:dd-MM-yyyy}";
                                                    bField.DataField = dr21["ID"].ToString();
                                                    bField.HeaderText = dr21["Label"].ToString();
                                                }
                                                else if (ds.Tables[0].Columns[dr21["ID"].ToString()].DataType == typeof(decimal))
                                                {
                                                    bField.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                                    bField.DataField = dr21["ID"].ToString();
                                                    bField.HeaderText = dr21["Label"].ToString();
                                                }
                                                else
                                                {
                                                    bField.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
                                                    bField.DataField = dr21["ID"].ToString();
                                                    bField.HeaderText = dr21["Label"].ToString();
                                                }

                                                grd.Columns.Add(bField);
                                                nCountCol = nCountCol + 1;
                                            }
                                        }
                                        grd.DataSource = ds;
                                        grd.DataBind();
                                        td1.Controls.Add(grd);
                                    }
                                }
                            }

                            // Headings and grids take a single 95% cell; the caption row's cells
                            // are not used for them.
                            if (dr1["Type"].ToString().ToLower() == "h1" ||
                                dr1["Type"].ToString().ToLower() == "h2" ||
                                dr1["Type"].ToString().ToLower() == "h3" ||
                                dr1["Type"].ToString().ToLower() == "grid")
                            {
                                td1.Width = "95%";
                                tr22.Controls.Add(td1);
                                tbl222.Controls.Add(tr22);
                            }
                            else
                            {
                                if (dr1["ID"].ToString() != "" || dr1["Label"].ToString() != "")
                                {
                                    // Adds a case for both the current id and the P_ id, returning
                                    // the label with apostrophes removed; a case is added when the
                                    // Id or the Label is non-empty.
                                    sJavaScritpGetName += "case '" + dr1["Id"] + "' : case 'P_" + dr1["Id"] + "' : return ' " + dr1["Label"].ToString().Replace("'","") + "' ; break ; ";
                                }

                                // Without a previous-year column the caption takes 50% and the
                                // current field spans the remaining two cells.
                                if (!IdoesManyColumn)
                                {

                                    td1.Width = "50%";
                                    td3.Width = "25%";
                                    td3.Align = "Rigth";
                                    td3.VAlign = "top";
                                    td3.ColSpan = 2;
                                    tr22.Controls.Add(td1);
                                    tr22.Controls.Add(td3);
                                    tbl222.Controls.Add(tr22);
                                }
                                else
                                {
                                    // With a previous-year column the row is caption 50%, current
                                    // year 25%, previous year 25%, in that order.
                                    td1.Width = "50%";
                                    td2.Width = "25%";
                                    td2.Align = "Left";
                                    td2.VAlign = "top";
                                    td3.Width = "25%";
                                    td3.Align = "Rigth";
                                    td3.VAlign = "top";
                                    tr22.Controls.Add(td1);
                                    tr22.Controls.Add(td3);
                                    tr22.Controls.Add(td2);
                                    tbl222.Controls.Add(tr22);
                                }
                            }

                        }//for each control

                        // The finished column table goes into its column cell, and the cell into
                        // the group's single row.
                        td11.Controls.Add(tbl222);
                        tr1.Controls.Add(td11);
                        tbl.Controls.Add(tr1);

                        // The group's table is kept at the first position in the panel.
                        pnlGroup.Controls.AddAt(0,tbl);
                    }
                }//for each group
                //for javascript

                sJavaScritpGetName += "default : return ''; } } ";
                // ClientScript emits a block once per type and key, so only the first Form row's
                // label function reaches the page.
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "GetLabelNameFromControlId11", sJavaScritpGetName,true);

                // FillAllControl recomputes current-year calculated fields and FillAllControlP the
                // previous-year ones; assignments are appended below and each body is closed after
                // the CalControl loop.
                String JavSCript1="function FillAllControl() {  ";
                String JavSCript1P = "function FillAllControlP() { ";

                if(IDCalControlIndex>=0)
                {
                    DataSet dsPreYea = new DataSet();
                    DataSet dsCurrentY = new DataSet();
                    
                    bool bIsThereClientMaster = false;
                    if (IDCalControlIndex != -1 && dsXml.Tables[IDCalControlIndex].Columns.IndexOf("CalId") != -1)
                    {
                        // The client master is fetched once when any CalId mentions
                        // vwclientmaster, into dsCurrentY; the string and drop-down branches below
                        // read it as the first table.
                        bIsThereClientMaster = dsXml.Tables[IDCalControlIndex].Select("CalId Like '%vwclientmaster%'").Count() > 0 ? true : false;
                    }
                    if (bIsThereClientMaster)
                    {
                        hst.Clear();
                        hst.Add("Action", "GetRecord");
                        hst.Add("TableName", "vwClientMaster");
                        hst.Add("uCompID", Session["CompID"].ToString());
                        hst.Add("nClientId", Session["ClientId"].ToString());

                        // The last argument names the result table; later code finds tables by
                        // that name before fetching them again.
                        dsCurrentY = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, "vwClientMaster");
                    }

                    foreach (DataRow dr11 in dsXml.Tables[IDCalControlIndex].Rows)
                    {
                        bool bIsPYear = false;
                        string IdOwnControlType = "";
                        // CalControl ids may carry a P_ prefix; the prefix is removed to find the
                        // Control row, whose Type picks the branch below.
                        DataRow[] drControl = dsXml.Tables[IDControlIndex].Select("ID  = '" + dr11["Id"].ToString().Replace("P_", "") + "'");

                        if (drControl.Count() > 0)
                        {
                            String sControltId = "";
                            String sCalIds = "";
                            IdOwnControlType = drControl[0]["Type"].ToString();

                            if (dsXml.Tables[IDControlIndex].Columns.IndexOf("PYear") != -1 && drControl[0]["PYear"].ToString() != "")
                            {
                                bIsPYear = Convert.ToBoolean(drControl[0]["PYear"].ToString());
                            }



                            if (IdOwnControlType.ToLower() == "string")
                            {
                                // A string field fed from the client master: each table.column
                                // term from vwclientmaster copies that column of the first client
                                // row into the text box, which is then styled read-only and
                                // widened to 200 pixels.
                                sControltId = "txt_" + dr11["Id"].ToString();
                                sCalIds = dr11["CalId"].ToString();

                                char[] arrCalculationChar1 = { '+', '-' };
                                // Found by the generated id; the control is expected to exist
                                // because LoadControls created it above.
                                TextBox txtBox1 = (TextBox)tb.FindControl(sControltId);
                                string[] arrCalType = sCalIds.Split(arrCalculationChar1);
                                sCalIds.Split(arrCalType, StringSplitOptions.RemoveEmptyEntries);

                                for (int i = 0; i < arrCalType.Count(); i++)
                                {
                                    string[] arrChildChar = arrCalType[i].Split('.');
                                    if (arrChildChar.Length == 2)
                                    {
                                        if (arrChildChar[0].ToString().ToLower() == "vwclientmaster" && dsCurrentY.Tables[0].Rows.Count > 0)
                                        {
                                            txtBox1.Text = dsCurrentY.Tables[0].Rows[0][arrChildChar[1].ToString()].ToString();
                                        }
                                        txtBox1.CssClass = "formtextfieldsReadonly ";
                                        txtBox1.Width = Unit.Pixel(200);
                                    }
                                }
                            }
                            else if (IdOwnControlType.ToLower() == "hidden")
                            {
                                // A hidden field holds a total computed on the server from the
                                // terms of CalId; the value is reset first so the sum starts from
                                // zero.
                                sControltId = "hf_" + dr11["Id"].ToString();
                                sCalIds = dr11["CalId"].ToString();
                                char[] arrCalculationChar1 = { '+', '-' };
                                HiddenField hlbl = (HiddenField)tb.FindControl(sControltId);
                                hlbl.Value = "";



                                string[] arrCalType = sCalIds.Split(arrCalculationChar1);
                                sCalIds.Split(arrCalType, StringSplitOptions.RemoveEmptyEntries);

                                for (int i = 0; i < arrCalType.Count(); i++)
                                {


                                    // With a FuncationName column in CalControl, each pass reads
                                    // the column named by the whole CalId from that function's
                                    // result for the session year.
                                    if (dsXml.Tables[IDCalControlIndex].Columns.IndexOf("FuncationName") != -1)
                                    {
                                        String sFunc = dr11["FuncationName"].ToString();
                                        string sValueCol = "";
                                            sValueCol= dr11["CalId"].ToString();
                                        int iCurrentYear = dsCurrentY.Tables.IndexOf(sFunc);
                                        // Each function or table is fetched at most once per form
                                        // and merged into dsCurrentY under its name; later terms
                                        // use the cached table.
                                        if (iCurrentYear == -1)
                                        {

                                            hst.Clear();
                                            hst.Add("Action", "GetTableFunctionValue");
                                            hst.Add("uCompID", Session["CompID"].ToString());
                                            hst.Add("nClientId", Session["ClientId"].ToString());
                                            hst.Add("sFinYear", Session["FinYear"].ToString());

                                            if (Session["IsConsolidated"] != null)
                                                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                                       
                                            hst.Add("FunctionName", sFunc);
                                            dsCurrentY.Merge(objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, sFunc));
                                        }

                                        if (dsCurrentY.Tables[sFunc].Rows.Count > 0)
                                        {
                                            // Empty values count as 0; with the field empty and a
                                            // value of 10, the field becomes "10", and a following
                                            // pass adding 5 makes it "15".
                                            hlbl.Value = Convert.ToDecimal(Convert.ToDecimal(hlbl.Value == "" ? "0" : hlbl.Value) + Convert.ToDecimal(dsCurrentY.Tables[sFunc].Rows[0][sValueCol].ToString() == "" ? "0" : dsCurrentY.Tables[sFunc].Rows[0][sValueCol].ToString())).ToString();
                                        }
                                    }
                                    else
                                    {
                                        string sTableName = "";
                                        string[] arrChildChar = arrCalType[i].Split('.');
                                        // A term table.column names the table to read and the
                                        // column whose first-row value is added, e.g. "T.a".
                                        sTableName = arrChildChar[0];
                                        string sTableColumn = "";
                                        string[] arrChildChar1 = arrCalType[i].Split('.');
                                        sTableColumn = arrChildChar1[1];
                                        int iCurrentYear = dsCurrentY.Tables.IndexOf(sTableName);

                                        if (iCurrentYear == -1)
                                        {



                                            hst.Clear();
                                            hst.Add("Action", "GetRecord");
                                            hst.Add("TableName", sTableName);
                                            hst.Add("uCompID", Session["CompID"].ToString());
                                            hst.Add("nClientId", Session["ClientId"].ToString());
                                            hst.Add("sFinYear", Session["FinYear"].ToString());
                                            if (sXmlId != "610000" && Session["IsConsolidated"] != null)
                                                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                                            dsCurrentY.Merge(objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, sTableName));
                                        }
                                        if (dsCurrentY.Tables[sTableName].Rows.Count > 0)
                                        {

                                            hlbl.Value = Convert.ToDecimal(Convert.ToDecimal(hlbl.Value == "" ? "0" : hlbl.Value) + Convert.ToDecimal(dsCurrentY.Tables[sTableName].Rows[0][sTableColumn].ToString() == "" ? "0" : dsCurrentY.Tables[sTableName].Rows[0][sTableColumn].ToString())).ToString();
                                        }
                                    }
                                }

                                //previous year

                                bool bIsTrunP = true;
                                // A CalControl row with GetPYear false skips the previous-year
                                // calculation.
                                if (dr11.Table.Columns.IndexOf("GetPYear") != -1 && dr11["GetPYear"].ToString().ToLower() == "false")
                                {
                                    bIsTrunP = false;
                                }
                            
                                if (bIsPYear)
                                {
                                    if (bIsTrunP)
                                    {
                                        // The previous-year twin is summed the same way, reading
                                        // each table or function for the derived previous year and
                                        // caching it in dsPreYea.
                                        sControltId = "hf_P_" + dr11["Id"].ToString();
                                        sCalIds = dr11["CalId"].ToString();
                                        HiddenField hlblP = (HiddenField)tb.FindControl(sControltId);
                                        hlblP.Value = "";

                                        string[] arrCalTypeP = sCalIds.Split(arrCalculationChar1);
                                        sCalIds.Split(arrCalTypeP, StringSplitOptions.RemoveEmptyEntries);

                                        for (int i = 0; i < arrCalTypeP.Count(); i++)
                                        {

                                            if (dsXml.Tables[IDCalControlIndex].Columns.IndexOf("FuncationName") != -1)
                                            {
                                                String sFunc = dr11["FuncationName"].ToString();
                                                string sValueCol = "";
                                                sValueCol = dr11["CalId"].ToString();
                                                int iPreYear = dsPreYea.Tables.IndexOf(sFunc);

                                                if (iPreYear == -1)
                                                {

                                                    hst.Clear();
                                                    hst.Add("Action", "GetTableFunctionValue");
                                                    hst.Add("uCompID", Session["CompID"].ToString());
                                                    hst.Add("nClientId", Session["ClientId"].ToString());
                                                    hst.Add("sFinYear", sFinYear);
                                                    if (Session["IsConsolidated"] != null)
                                                        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());

                                                    hst.Add("FunctionName", sFunc);
                                                    dsPreYea.Merge(objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, sFunc));
                                                }

                                                if (dsPreYea.Tables[sFunc].Rows.Count > 0)
                                                {
                                                    hlblP.Value = Convert.ToDecimal(Convert.ToDecimal(hlblP.Value == "" ? "0" : hlblP.Value) + Convert.ToDecimal(dsPreYea.Tables[sFunc].Rows[0][sValueCol].ToString() == "" ? "0" : dsPreYea.Tables[sFunc].Rows[0][sValueCol].ToString())).ToString();
                                                }
                                            }
                                            else
                                            {
                                                string sTableName = "";
                                                string[] arrChildChar = arrCalTypeP[i].Split('.');
                                                sTableName = arrChildChar[0];
                                                string sTableColumn = "";
                                                string[] arrChildChar1 = arrCalTypeP[i].Split('.');
                                                sTableColumn = arrChildChar1[1];
                                                int iPreYear = dsPreYea.Tables.IndexOf(sTableName);

                                                if (iPreYear == -1)
                                                {
                                                    hst.Clear();
                                                    hst.Add("Action", "GetRecord");
                                                    hst.Add("TableName", sTableName);
                                                    hst.Add("uCompID", Session["CompID"].ToString());
                                                    hst.Add("nClientId", Session["ClientId"].ToString());
                                                    hst.Add("sFinYear", sFinYear);
                                                    if (sXmlId != "610000" && Session["IsConsolidated"] != null)
                                                        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                                                    dsPreYea.Merge(objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, sTableName));


                                                }

                                                if (dsPreYea.Tables[sTableName].Rows.Count > 0)
                                                {

                                                    hlblP.Value = Convert.ToDecimal(Convert.ToDecimal(hlblP.Value == "" ? "0" : hlblP.Value) + Convert.ToDecimal(dsPreYea.Tables[sTableName].Rows[0][sTableColumn].ToString() == "" ? "0" : dsPreYea.Tables[sTableName].Rows[0][sTableColumn].ToString())).ToString();
                                                }
                                            }
                                        }
                                    }

                                   
                                    
                                }
                                
                            }
                            else if (IdOwnControlType.ToLower() == "monetary" || IdOwnControlType.ToLower() == "decimal" || IdOwnControlType.ToLower() == "integer")
                            {
                                // Numeric calculated fields combine the terms of CalId with + and
                                // -; terms naming other fields of this form become client script,
                                // and table.column terms are computed on the server.
                                bool bIsPreChild = false;
                                
                                // A target listed in dtPreChild under its id without P_ is styled
                                // formfieldsReadonlyPreChild instead of formfieldsReadonly.
                                if (dtPreChild.Rows.Count > 0 && dtPreChild.Select("TagId='" + dr11["Id"].ToString().Replace("P_", "") + "'").Length>0)
                                {
                                    bIsPreChild = true;
                                }



                                sControltId = "txt_" + dr11["Id"].ToString();
                                sCalIds = dr11["CalId"].ToString();

                                char[] arrCalculationChar1 = { '+', '-' };

                                TextBox txtBox1 = (TextBox)tb.FindControl(sControltId);
                                txtBox1.Text = "";
                                string[] arrCalType = sCalIds.Split(arrCalculationChar1);
                                // Splitting CalId on + and - gives the terms; splitting CalId on
                                // those terms leaves the operators between them. For "A+B-C" the
                                // terms are A, B, C and the operators are "+", "-", so operator i
                                // follows term i.
                                string[] arrCalOperator = sCalIds.Split(arrCalType, StringSplitOptions.RemoveEmptyEntries);

                                string sCalFinalEvaOne = "";
                                bool blDePrnt = false;
                                
                                for (int i = 0; i < arrCalType.Count(); i++)
                                {
                                    string[] arrChildChar = arrCalType[i].Split('.');
                                    // blDePrnt is reset for each term, so after the loop it
                                    // reflects the last term only.
                                    blDePrnt = false;
                                    if (arrChildChar.Length != 2)
                                    {
                                        // A term without '.' names another control of this form;
                                        // its type decides whether the value is read from its
                                        // hidden field or its text box.
                                        DataRow[] drControlParCheck = dsXml.Tables[IDControlIndex].Select("ID  = '" + arrCalType[i].Replace("P_", "") + "'");
                                        if (drControlParCheck.Count() != 0)
                                        {
                                            if (drControlParCheck[0]["Type"].ToString().ToLower() == "hidden")
                                            {
                                                HiddenField txtBoxPar = (HiddenField)tb.FindControl("hf_" + arrCalType[i]);

                                                if (txtBoxPar != null)
                                                {
                                                    blDePrnt = true;
                                                    if (i != arrCalType.Count() - 1)
                                                    {
                                                        // A found term adds GetValue on its client id plus
                                                        // the last character of the operator that follows
                                                        // it, except after the last term: "A+B-C" gives "
                                                        // GetValue('a')+ GetValue('b')- GetValue('c')" with
                                                        // the client ids of the fields.
                                                        sCalFinalEvaOne = sCalFinalEvaOne + " GetValue('" + txtBoxPar.ClientID + "')" + arrCalOperator[i].Substring(arrCalOperator[i].Length - 1, 1);
                                                    }
                                                    else
                                                    {
                                                        sCalFinalEvaOne = sCalFinalEvaOne + " GetValue('" + txtBoxPar.ClientID + "')";
                                                    }

                                                }
                                                else
                                                {
                                                    // A term whose control is not on the page drops
                                                    // itself and the operator before it, keeping the one
                                                    // after it: with B missing in "A+B-C", "
                                                    // GetValue('a')+" becomes " GetValue('a')-" and C
                                                    // follows.
                                                    if (sCalFinalEvaOne != "")
                                                    {
                                                        blDePrnt = true;
                                                        sCalFinalEvaOne = sCalFinalEvaOne.Substring(0, sCalFinalEvaOne.Length - 1);

                                                        if (i != arrCalType.Count() - 1)
                                                        {
                                                            sCalFinalEvaOne = sCalFinalEvaOne + arrCalOperator[i];
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                TextBox txtBoxPar = (TextBox)tb.FindControl("txt_" + arrCalType[i]);

                                                if (txtBoxPar != null)
                                                {
                                                    blDePrnt = true;
                                                    if (i != arrCalType.Count() - 1)
                                                    {
                                                        sCalFinalEvaOne = sCalFinalEvaOne + " GetValue('" + txtBoxPar.ClientID + "')" + arrCalOperator[i].Substring(arrCalOperator[i].Length - 1, 1);
                                                    }
                                                    else
                                                    {
                                                        sCalFinalEvaOne = sCalFinalEvaOne + " GetValue('" + txtBoxPar.ClientID + "')";
                                                    }
                                                }
                                                else
                                                {
                                                    if (sCalFinalEvaOne != "")
                                                    {
                                                        blDePrnt = true;
                                                        sCalFinalEvaOne = sCalFinalEvaOne.Substring(0, sCalFinalEvaOne.Length - 1);

                                                        if (i != arrCalType.Count() - 1)
                                                        {
                                                            sCalFinalEvaOne = sCalFinalEvaOne + arrCalOperator[i];
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A term with '.' is table.column, read for the session
                                        // year from the fetched table.
                                        string sTableName = "";
                                        sTableName = arrCalType[i].Split('.')[0];
                                        string sTableColumn = "";
                                        sTableColumn = arrCalType[i].Split('.')[1];
                                        int iCurrentYear = dsCurrentY.Tables.IndexOf(sTableName);

                                        if (iCurrentYear == -1)
                                        {



                                            hst.Clear();
                                            hst.Add("Action", "GetRecord");
                                            hst.Add("TableName", sTableName);
                                            hst.Add("uCompID", Session["CompID"].ToString());
                                            hst.Add("nClientId", Session["ClientId"].ToString());
                                            hst.Add("sFinYear", Session["FinYear"].ToString());
                                            if (sXmlId != "610000" && Session["IsConsolidated"] != null)
                                                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                                            dsCurrentY.Merge(objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, sTableName));
                                        }
                                        if (dsCurrentY.Tables[sTableName].Rows.Count > 0)
                                        {
                                            // The running result lives in the text box: the first
                                            // term sets it and later terms add or subtract by the
                                            // operator before them. For "T.a-T.b" with a = 100 and
                                            // b = 30 the box holds 100, then 70.
                                            decimal bVal=Convert.ToDecimal(txtBox1.Text == "" ? "0" : txtBox1.Text);
                                            if (i == 0)
                                            {
                                                bVal = Convert.ToDecimal(dsCurrentY.Tables[sTableName].Rows[0][sTableColumn].ToString() == "" ? "0" : dsCurrentY.Tables[sTableName].Rows[0][sTableColumn].ToString());
                                            }
                                            else if(arrCalOperator[i-1]=="-")
                                            {
                                                bVal = bVal - Convert.ToDecimal(dsCurrentY.Tables[sTableName].Rows[0][sTableColumn].ToString() == "" ? "0" : dsCurrentY.Tables[sTableName].Rows[0][sTableColumn].ToString());
                                            }
                                            else
                                            {
                                                bVal = bVal + Convert.ToDecimal(dsCurrentY.Tables[sTableName].Rows[0][sTableColumn].ToString() == "" ? "0" : dsCurrentY.Tables[sTableName].Rows[0][sTableColumn].ToString());
                                            }

                                            txtBox1.Text = bVal.ToString();
                                            // disableAllkey is attached to keydown of the computed
                                            // field.
                                            txtBox1.Attributes.Add("OnKeyDown", "return disableAllkey(event);");
                                        }

                                        if (bIsPreChild)
                                        {
                                            txtBox1.CssClass = "formfieldsReadonlyPreChild";
                                        }
                                        else
                                        {
                                            txtBox1.CssClass = "formfieldsReadonly";
                                        }

                                        txtBox1.Attributes.Add("OnKeyDown", "return disableAllkey(event);");
                                    }
                                }

                                // When the last term resolved to a script expression,
                                // FillAllControl assigns the result through fix, or through
                                // fixinteger for integer fields.
                                if (blDePrnt)
                                {
                                    if (IdOwnControlType.ToLower() != "integer")
                                    {
                                        JavSCript1 = JavSCript1 + "document.getElementById('" + txtBox1.ClientID + "').value = fix(" + sCalFinalEvaOne + " ) ; ";
                                    }
                                    else
                                    {
                                        JavSCript1 = JavSCript1 + "document.getElementById('" + txtBox1.ClientID + "').value = fixinteger(" + sCalFinalEvaOne + " ) ; ";
                                    }
                                }
                                // String.Split returns at least one term, so the loop body runs
                                // and bisTrue is always true here; the target is therefore always
                                // styled read-only with keys disabled.
                                bool bisTrue = false;
                                foreach (string sControlIdAraay in arrCalType)
                                {
                                    bisTrue = true;
                                    string[] arrChildChar = sControlIdAraay.Split('.');
                                    if (arrChildChar.Length != 2)
                                    {
                                        bisTrue = true;
                                        TextBox txtBoxPar = (TextBox)tb.FindControl("txt_" + sControlIdAraay);
                                        if (txtBoxPar != null)
                                        {
                                            // Each source text box found on the page recomputes on
                                            // blur; sources whose id starts with P_ get a handler
                                            // that starts with FillAllControl.
                                            if (sControlIdAraay.Substring(0, 2).ToString().ToLower() == "P_".ToLower())
                                            {
                                                txtBoxPar.Attributes.Add("onblur", "return FillAllControl();FillAllControlP();");
                                            }
                                            else
                                            {
                                                txtBoxPar.Attributes.Add("onblur", "return FillAllControl();");
                                            }
                                        }

                                    }
                                }

                                if (bisTrue)
                                {
                                    txtBox1.Attributes.Add("OnKeyDown", "return disableAllkey(event);");
                                    if (bIsPreChild)
                                    {
                                        txtBox1.CssClass = "formfieldsReadonlyPreChild";
                                    }
                                    else
                                    {
                                        txtBox1.CssClass = "formfieldsReadonly";
                                    }
                                }

                                //Java for Previous Year

                                bool bIsTrunP = true;
                                if (dr11.Table.Columns.IndexOf("GetPYear") != -1 && dr11["GetPYear"].ToString().ToLower() == "false")
                                {
                                    bIsTrunP = false;
                                }

                                // Previous-year target txt_P_ plus the id, built only when the
                                // control has PYear and GetPYear is not false.
                                if (bIsPYear)
                                {
                                    if (bIsTrunP)
                                    {
                                        sControltId = "txt_P_" + dr11["Id"].ToString();
                                        sCalIds = dr11["CalId"].ToString();
                                        TextBox txtBoxPre = (TextBox)tb.FindControl(sControltId);
                                        txtBoxPre.Text = "";
                                        // arrCalTypePre splits the same CalId string, so it holds
                                        // the same terms as arrCalType, which the loop below uses.
                                        string[] arrCalTypePre = sCalIds.Split(arrCalculationChar1);
                                        string[] arrCalOperatorPre = sCalIds.Split(arrCalTypePre, StringSplitOptions.RemoveEmptyEntries);

                                        sCalFinalEvaOne = "";
                                        blDePrnt = false;

                                        for (int i = 0; i < arrCalType.Count(); i++)
                                        {
                                            blDePrnt = false;
                                            string[] arrChildChar = arrCalType[i].Split('.');
                                            if (arrChildChar.Length != 2)
                                            {
                                                DataRow[] drControlParCheck = dsXml.Tables[IDControlIndex].Select("ID  = '" + arrCalType[i].Replace("P_", "") + "'");
                                                if (drControlParCheck.Count() != 0)
                                                {
                                                    if (drControlParCheck[0]["Type"].ToString().ToLower() == "hidden")
                                                    {
                                                        // Previous-year sources are the P_ twins, hf_P_ or
                                                        // txt_P_ plus the term.
                                                        HiddenField txtBoxPar = (HiddenField)tb.FindControl("hf_P_" + arrCalType[i]);

                                                        if (txtBoxPar != null)
                                                        {
                                                            blDePrnt = true;
                                                            if (i != arrCalType.Count() - 1)
                                                            {
                                                                sCalFinalEvaOne = sCalFinalEvaOne + " GetValue('" + txtBoxPar.ClientID + "')" + arrCalOperatorPre[i].Substring(arrCalOperatorPre[i].Length - 1, 1);
                                                            }
                                                            else
                                                            {
                                                                sCalFinalEvaOne = sCalFinalEvaOne + " GetValue('" + txtBoxPar.ClientID + "')";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (sCalFinalEvaOne != "")
                                                            {
                                                                blDePrnt = true;
                                                                sCalFinalEvaOne = sCalFinalEvaOne.Substring(0, sCalFinalEvaOne.Length - 1);

                                                                if (i != arrCalType.Count() - 1)
                                                                {
                                                                    sCalFinalEvaOne = sCalFinalEvaOne + arrCalOperator[i];
                                                                }
                                                            }

                                                        }
                                                    }
                                                    else
                                                    {

                                                        TextBox txtBoxPar = (TextBox)tb.FindControl("txt_P_" + arrCalType[i]);
                                                        if (txtBoxPar != null)
                                                        {
                                                            blDePrnt = true;
                                                            if (i != arrCalType.Count() - 1)
                                                            {
                                                                sCalFinalEvaOne = sCalFinalEvaOne + " GetValue('" + txtBoxPar.ClientID + "')" + arrCalOperatorPre[i].Substring(arrCalOperatorPre[i].Length - 1, 1);
                                                            }
                                                            else
                                                            {
                                                                sCalFinalEvaOne = sCalFinalEvaOne + " GetValue('" + txtBoxPar.ClientID + "')";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (sCalFinalEvaOne != "")
                                                            {
                                                                blDePrnt = true;
                                                                sCalFinalEvaOne = sCalFinalEvaOne.Substring(0, sCalFinalEvaOne.Length - 1);

                                                                if (i != arrCalType.Count() - 1)
                                                                {
                                                                    sCalFinalEvaOne = sCalFinalEvaOne + arrCalOperator[i];
                                                                }
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                string sTableName = "";
                                                sTableName = arrCalType[i].Split('.')[0];
                                                string sTableColumn = "";
                                                sTableColumn = arrCalType[i].Split('.')[1];
                                                int iPreYear = dsPreYea.Tables.IndexOf(sTableName);

                                                if (iPreYear == -1)
                                                {



                                                    hst.Clear();
                                                    hst.Add("Action", "GetRecord");
                                                    hst.Add("TableName", sTableName);
                                                    hst.Add("uCompID", Session["CompID"].ToString());
                                                    hst.Add("nClientId", Session["ClientId"].ToString());
                                                    hst.Add("sFinYear", sFinYear);
                                                    if (sXmlId != "610000" && Session["IsConsolidated"] != null)
                                                        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());

                                                    dsPreYea.Merge(objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, sTableName));
                                                }
                                                if (dsPreYea.Tables[sTableName].Rows.Count > 0)
                                                {
                                                    
                                                    // The previous-year running result lives in
                                                    // txtBoxPre and is built the same way from tables
                                                    // read for the derived previous year.
                                                    decimal dTempValu = Convert.ToDecimal(txtBoxPre.Text == "" ? "0" : txtBoxPre.Text);
                                                    if(i==0)
                                                    {
                                                        dTempValu = Convert.ToDecimal(dsPreYea.Tables[sTableName].Rows[0][sTableColumn].ToString() == "" ? "0" : dsPreYea.Tables[sTableName].Rows[0][sTableColumn].ToString());
                                                    }
                                                    else if (arrCalOperator[i - 1]=="-")
                                                    {
                                                        dTempValu =dTempValu- Convert.ToDecimal(dsPreYea.Tables[sTableName].Rows[0][sTableColumn].ToString() == "" ? "0" : dsPreYea.Tables[sTableName].Rows[0][sTableColumn].ToString());
                                                    }
                                                    else
                                                    {
                                                        dTempValu =dTempValu+ Convert.ToDecimal(dsPreYea.Tables[sTableName].Rows[0][sTableColumn].ToString() == "" ? "0" : dsPreYea.Tables[sTableName].Rows[0][sTableColumn].ToString());
                                                    }
                                                    txtBoxPre.Text= dTempValu.ToString ();
                                                }
                                                if (bIsPreChild)
                                                {
                                                    txtBoxPre.CssClass = "formfieldsReadonlyPreChild";
                                                }
                                                else
                                                {
                                                    txtBoxPre.CssClass = "formfieldsReadonly";
                                                }
                                            }
                                        }

                                        // Previous-year assignments go into FillAllControlP.
                                        if (blDePrnt)
                                        {
                                            if (IdOwnControlType.ToLower() != "integer")
                                            {
                                                JavSCript1P = JavSCript1P + "document.getElementById('" + txtBoxPre.ClientID + "').value = fix (" + sCalFinalEvaOne + " ); ";
                                            }
                                            else
                                            {
                                                JavSCript1P = JavSCript1P + "document.getElementById('" + txtBoxPre.ClientID + "').value = fixinteger(" + sCalFinalEvaOne + " ); ";
                                            }

                                        }


                                        bisTrue = false;
                                        // Previous-year source fields rerun FillAllControlP on
                                        // blur.
                                        foreach (string sControlIdAraay in arrCalTypePre)
                                        {
                                            bisTrue = true;
                                            string[] arrChildChar = sControlIdAraay.Split('.');
                                            if (arrChildChar.Length != 2)
                                            {
                                                TextBox txtBoxPar = (TextBox)tb.FindControl("txt_P_" + sControlIdAraay);
                                                if (txtBoxPar != null)
                                                {
                                                    txtBoxPar.Attributes.Add("onblur", "return FillAllControlP();");
                                                }
                                            }

                                        }

                                        if (bisTrue)
                                        {
                                            if (bIsPreChild)
                                            {
                                                txtBoxPre.CssClass = "formfieldsReadonlyPreChild";
                                            }
                                            else
                                            {
                                                txtBoxPre.CssClass = "formfieldsReadonly";
                                            }
                                            txtBoxPre.Attributes.Add("OnKeyDown ", "return disableAllkey(event);");
                                        }
                                    }

                                }

                            }
                            else if (IdOwnControlType.ToLower() == "dropdownlist")
                            {
                                // A drop-down fed from the client master selects the item whose
                                // text equals the named column of the first vwclientmaster row.
                                sControltId = "ddl_" + dr11["Id"].ToString();
                                sCalIds = dr11["CalId"].ToString();
                                char[] arrCalculationChar1 = { '+', '-' };

                                DropDownList ddlBox1 = (DropDownList)tb.FindControl(sControltId);


                                string[] arrCalType = sCalIds.Split(arrCalculationChar1);
                                sCalIds.Split(arrCalType, StringSplitOptions.RemoveEmptyEntries);
                                for (int i = 0; i < arrCalType.Count(); i++)
                                {
                                    string[] arrChildChar = arrCalType[i].Split('.');
                                    if (arrChildChar.Length == 2)
                                    {
                                        if (arrChildChar[0].ToString().ToLower() == "vwclientmaster")
                                        {
                                            // Relies on the client master having been fetched
                                            // above, since it reads the first table of dsCurrentY.
                                            ddlBox1.SelectedIndex = ddlBox1.Items.IndexOf(ddlBox1.Items.FindByText
                                                (dsCurrentY.Tables[0].Rows[0][arrChildChar[1].ToString()].ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Both function bodies are closed and registered under fixed keys; like the label
                // function, only the first Form row's versions reach the page.
                JavSCript1 += "}";
                JavSCript1P += "}";
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "FillAllControl", JavSCript1, true);
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "FillAllControlP", JavSCript1P, true);

                // Startup scripts run the previous-year and then the current-year calculations
                // once the page has loaded, so computed fields show values before any edit.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "FillAllControlP();", true);
                ScriptManager.RegisterStartupScript(this, this.GetType(), "343", "FillAllControl();", true);
            }
        }
    }
    /// <summary>
    /// Saves the form: child mode writes one record for the year in ddlYear, top-level mode writes
    /// the current-year row and, for controls with PYear, the previous-year row. Each control's
    /// value is read from its generated control, which exists because Page_Load ran LoadControls
    /// earlier in this request.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Repeats Page_Load's checks because Page_Load only returns after registering the session
        // script, and this handler still runs afterwards.
        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        String sFinYear = "";
        int IsConsolidated = 0;

        // Only a rights value of 1 lets the save go ahead; any other value redirects to the Insert
        // or Edit message.
        int nRights = Permission.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), sXml, Convert.ToInt32(Session["ClientId"].ToString()), (!(clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))), Session["Finyear"].ToString());
        if (nRights == 1)
        {
            // Nothing is written unless the page passed validation.
            if (Page.IsValid)
            {
                string sControltId = string.Empty;
                string sControltIdValue = string.Empty;
                string sControltIdP = string.Empty;
                string sControltIdPValue = string.Empty;

                int IdFormIndex = 0; int IdGroupIndex = 0; int IDColumnIndex = 0; int IDControlIndex = 0; int IDValidationIndex = 0; int IDControlDataIndex = 0; int IDCalControlIndex = 0;
                DataSet dsXml = new DataSet();
                dsXml.CaseSensitive = false;
                // The XML is read again, as on load, to list the controls whose values are saved.
                dsXml.ReadXml(Server.MapPath("..\\DBXML\\" + sXml + ".xml"));
                if (dsXml != null)
                {
                    bool bIsPYear = false;

                    
                    IsConsolidated = 0;
                    // nIsConsolidate is 1 only when the session flag is "1", and always 0 for form
                    // 610000.
                    if (sXml != "610000" && Session["IsConsolidated"].ToString().ToLower()=="1")
                        IsConsolidated = 1;
                    string sQuer = "";
                    string sQuerP = "";
                    string sQuery = "";
                    string sDelQuer = "";
                    string sDelQuerP = "";
                 

                    IdFormIndex = dsXml.Tables.IndexOf("Form");
                    IdGroupIndex = dsXml.Tables.IndexOf("Group");
                    IDColumnIndex = dsXml.Tables.IndexOf("Column");
                    IDControlIndex = dsXml.Tables.IndexOf("Control");
                    IDValidationIndex = dsXml.Tables.IndexOf("Validation");
                    IDControlDataIndex = dsXml.Tables.IndexOf("LISTITEM");
                    IDCalControlIndex = dsXml.Tables.IndexOf("CalControl");
               
                    // Without the structural tables there is nothing to save, and the handler
                    // returns without a message.
                    if (IdFormIndex == -1 || IdGroupIndex == -1 || IDColumnIndex == -1 || IDControlIndex == -1)
                    {
                        return;
                    }

                    // Child mode: the button text decides between an insert and an update of the
                    // single record.
                    if (Request.QueryString["PfrmId"] != null)
                    {
                        
                        bIsPYear = false;
                        if (btnSave.Text.ToLower() == "save")
                        {
                            // The insert starts with the fixed columns; each control adds its
                            // column name to sQuer and its value to sQuerP, both ending in a comma
                            // that is later replaced by ")". A "]" in the form id is doubled so
                            // the bracketed table name stays closed.
                            sQuer = "INSERT INTO dbo.[tblMCA" + sXml.Replace("]", "]]") + "] (uCompID,nClientId,sFinYear,uInsertBy,nIsConsolidate,";
                            sQuerP = "VALUES ('" + Session["CompID"].ToString() + "','" + Session["ClientId"].ToString() + "','" + ddlYear.SelectedItem.Value + "','" + Session["UserId"].ToString() + "'," + IsConsolidated + ",";
                        }
                        else
                        {
                            // The update always sets uInsertBy, then one assignment per control,
                            // and is limited to the row in hfCYear for this company, client and
                            // year.
                            sDelQuer="UPDATE [tblMCA" + sXml.Replace("]", "]]") + "] SET [uInsertBy] = '" + Session["UserId"].ToString() + "' , ";
                            sDelQuerP = " WHERE [nId] = " + GetSqlNumber(hfCYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + ddlYear.SelectedItem.Value + "'";
                        }

                        foreach (DataRow dr in dsXml.Tables[IDControlIndex].Rows)
                        {

                            // Skipped: controls whose Consolidate value is true when the session's
                            // IsConsolidated is "0".
                            if (!(dsXml.Tables[IDControlIndex].Columns.IndexOf("Consolidate") != -1
                                && dr["Consolidate"].ToString() != "" && Session["IsConsolidated"].ToString().ToLower() == "0"
                                && Convert.ToBoolean(dr["Consolidate"].ToString())))
                            {
                                bool bIsReadonly = false;

                                if (dsXml.Tables[IDControlIndex].Columns.IndexOf("ReadOnly") != -1 && dr["ReadOnly"].ToString() != "")
                                {
                                    bIsReadonly = Convert.ToBoolean(dr["ReadOnly"].ToString());
                                }
                                // Read-only controls are not written in child mode.
                                if (!bIsReadonly)
                                {



                                    if (btnSave.Text.ToLower() == "save")
                                    {
                                        // In the insert, a column is listed only when its field is
                                        // non-empty, so empty fields stay at the table's default.
                                        switch (dr["Type"].ToString().ToLower())
                                        {
                                            case "decimal":
                                            case "monetary":
                                            case "percent":
                                            case "integer":
                                                sControltId = "txt_" + dr["Id"].ToString();
                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;
                                                if (sControltIdValue != "")
                                                {
                                                    // bIsPYear here records that at least one column was
                                                    // added; without one, no statement runs.
                                                    bIsPYear = true;
                                                    sQuer = sQuer + dr["Id"].ToString() + ",";
                                                    // GetSqlNumber passes the text through when it
                                                    // parses as a number and writes null otherwise.
                                                    sQuerP = sQuerP + GetSqlNumber(sControltIdValue) + ",";
                                                }
                                                break;
                                            case "string":
                                                sControltId = "txt_" + dr["Id"].ToString();
                                                sControltIdP = "txt_P_" + dr["Id"].ToString();
                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;

                                                if (sControltIdValue != "")
                                                {
                                                    bIsPYear = true;
                                                    sQuer = sQuer + dr["Id"].ToString() + ",";
                                                    // Single quotes are doubled so the text stays inside
                                                    // the SQL string literal.
                                                    sQuerP = sQuerP + "'" + sControltIdValue.Replace("'", "''") + "',";
                                                }
                                                break;
                                            case "dropdownlist":
                                                sControltId = "ddl_" + dr["Id"].ToString();
                                                sControltIdValue = ((DropDownList)tb.FindControl(sControltId)).SelectedItem.Text;
                                                // A drop-down showing the text "Select One" counts
                                                // as empty.
                                                if (sControltIdValue.ToLower() == "select one")
                                                    sControltIdValue = "";

                                                if (sControltIdValue != "")
                                                {
                                                    bIsPYear = true;
                                                    sQuer = sQuer + dr["Id"].ToString() + ",";
                                                    sQuerP = sQuerP + "'" + sControltIdValue.Replace("'", "''") + "',";
                                                }
                                                break;
                                            case "datetime":
                                                sControltId = "dt_" + dr["Id"].ToString();
                                                Control cDt1 = tb.FindControl(sControltId);


                                                // The first text box inside the date user control
                                                // holds the value; the loop stops at it.
                                                foreach (Control c in cDt1.Controls)
                                                {
                                                    if (c.GetType() == typeof(TextBox))
                                                    {


                                                        sControltIdValue = ((TextBox)c).Text;
                                                        if (sControltIdValue != "")
                                                        {
                                                            bIsPYear = true;
                                                            sQuer = sQuer + "["+dr["Id"].ToString() + "] ,";
                                                            // Dates are written as day/abbreviated month/year
                                                            // text, parsed and formatted in the server's current
                                                            // culture.
                                                            sQuerP = sQuerP + "'" + Convert.ToDateTime(((TextBox)c).Text).ToString("dd/MMM/yyyy") + "',";
                                                        }
                                                        break;
                                                    }
                                                }

                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (dr["Type"].ToString().ToLower())
                                        {
                                            case "decimal":
                                            case "monetary":
                                            case "percent":
                                            case "integer":
                                                sControltId = "txt_" + dr["Id"].ToString();
                                                bIsPYear = true;
                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;
                                                // In the update, an empty number sets the column to
                                                // null, while empty text and drop-down values set
                                                // ''.
                                                sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = " + (sControltIdValue == "" ? "null" : GetSqlNumber(sControltIdValue)) + " ,";
                                                break;
                                            case "string":
                                                sControltId = "txt_" + dr["Id"].ToString();
                                                sControltIdP = "txt_P_" + dr["Id"].ToString();
                                                bIsPYear = true;
                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;
                                                sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = '" + (sControltIdValue == "" ? "" : sControltIdValue.Replace("'", "''")) + "' ,";
                                                break;
                                            case "dropdownlist":
                                                sControltId = "ddl_" + dr["Id"].ToString();
                                                bIsPYear = true;
                                                sControltIdValue = ((DropDownList)tb.FindControl(sControltId)).SelectedItem.Text;
                                                if (sControltIdValue.ToLower() == "select one")
                                                    sControltIdValue = "";
                                                sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = '" + (sControltIdValue == "" ? "" : sControltIdValue.Replace("'", "''")) + "' ,";
                                                break;
                                            case "datetime":
                                                sControltId = "dt_" + dr["Id"].ToString();
                                                Control _cDt1 = tb.FindControl(sControltId);

                                                foreach (Control c in _cDt1.Controls)
                                                {
                                                    if (c.GetType() == typeof(TextBox))
                                                    {
                                                        bIsPYear = true;
                                                        if (((TextBox)c).Text != "")
                                                            sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = '" + Convert.ToDateTime(((TextBox)c).Text).ToString("dd/MMM/yyyy") + "' ,";
                                                        else
                                                            sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = null ,";
                                                        break;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }

                        if (btnSave.Text.ToLower() == "save")
                        {
                            // The trailing commas of both parts are replaced by closing
                            // parentheses, giving "INSERT INTO ... (cols) VALUES (vals)".
                            sQuer = sQuer.Substring(0, sQuer.Length - 1) + ")";
                            sQuerP = sQuerP.Substring(0, sQuerP.Length - 1) + ")";
                            sQuer = sQuer + " " + sQuerP;
                            sQuery = sQuer;
                            // In the same batch, footnotes still at parent id -1 for this company,
                            // client, year, consolidation and form are moved to the new row's
                            // SCOPE_IDENTITY().
                            sQuery = sQuer + " ; UPDATE tblMCAfootnote SET nPId = SCOPE_IDENTITY() WHERE nPId = -1 And uCompId = '" + Session["CompID"].ToString() + "'  And nClientId = '" + Session["ClientId"].ToString() + "' And sFinYear = '" + ddlYear.SelectedItem.Value + "' And nIsConsolidate = '" + IsConsolidated + "'  And FormId  = '" + sXml.Replace("'", "''") + "'"; ;
                        }
                        else
                        {
                            sQuery = sDelQuer.Substring(0, sDelQuer.Length - 1) + " " + sDelQuerP;
                        }

                        // The statement runs only when a column was collected; Response.Redirect
                        // in lnkBack_Click then ends the request on the parent form.
                        if (bIsPYear)
                        {
                            hst.Clear();
                            hst.Add("Query", sQuery);
                            objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hst);
                            lnkBack_Click(null, null);
                            return;
                        }
                        
                    }
                    else
                    {
                        // Empty row ids count as "0", meaning no stored row for that year.
                        hfCYear.Value = hfCYear.Value == "" ? "0" : hfCYear.Value;
                        hfPYear.Value = hfPYear.Value == "" ? "0" : hfPYear.Value;
                        // When both rows are missing or both exist, the current and previous years
                        // are saved together: two inserts or two updates. Exactly one missing row
                        // is handled by the else-if branch below.
                        if ((Convert.ToInt32(hfCYear.Value) == 0 && Convert.ToInt32(hfPYear.Value) == 0) || (Convert.ToInt32(hfCYear.Value) > 0 && Convert.ToInt32(hfPYear.Value) > 0))
                        {
                            string[] ArrFinYear = Session["FinYear"].ToString().Split('-');
                            // Previous year derived as on load: each half of "X-Y" minus one.
                            sFinYear = Convert.ToString(Convert.ToInt16(ArrFinYear[0].ToString()) - 1) + "-" + Convert.ToString(Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1]) - 1);


                            // Current-year columns collect in sQuer/sQuerP and previous-year
                            // columns in sDelQuer/sDelQuerP.
                            if (btnSave.Text.ToLower() == "save")
                            {
                                sQuer = "INSERT INTO dbo.[tblMCA" + sXml.Replace("]", "]]") + "] (uCompID,nClientId,sFinYear,uInsertBy,nIsConsolidate,";
                                sQuerP = "VALUES ('" + Session["CompID"].ToString() + "','" + Session["ClientId"].ToString() + "','" + Session["FinYear"].ToString() + "','" + Session["UserId"].ToString() + "'," + IsConsolidated + ",";

                                sDelQuer = "INSERT INTO dbo.[tblMCA" + sXml.Replace("]", "]]") + "] (uCompID,nClientId,sFinYear,uInsertBy,nIsConsolidate,";
                                sDelQuerP = "VALUES ('" + Session["CompID"].ToString() + "','" + Session["ClientId"].ToString() + "','" + sFinYear + "','" + Session["UserId"].ToString() + "'," + IsConsolidated + ",";

                            }
                            else
                            {
                                // The two updates are limited by hfCYear with the session year and
                                // hfPYear with the derived previous year.
                                sQuer = "UPDATE [tblMCA" + sXml.Replace("]", "]]") + "] SET [uInsertBy] = '" + Session["UserId"].ToString() + "' ,";
                                sQuerP = " WHERE [nId] = " + GetSqlNumber(hfCYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + Session["FinYear"].ToString() + "'";

                                sDelQuer = "UPDATE [tblMCA" + sXml.Replace("]", "]]") + "] SET [uInsertBy] = '" + Session["UserId"].ToString() + "' ,";
                                sDelQuerP = " WHERE [nId] = " + GetSqlNumber(hfPYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + sFinYear + "'";
                            }

                            foreach (DataRow dr in dsXml.Tables[IDControlIndex].Rows)
                            {

                                bool bIsTrue = false; ;
                                string sCalId = "";
                                // bIsTrue marks a control that has a CalControl row; such controls
                                // are saved even when read-only, so computed values are stored.
                                if (IDCalControlIndex != -1)
                                {
                                    foreach (DataRow drCal in dsXml.Tables[IDCalControlIndex].Rows)
                                    {
                                        if (drCal["Id"].ToString().ToLower() == dr["Id"].ToString().ToLower())
                                        {
                                            sCalId = drCal["CalId"].ToString();
                                            bIsTrue = true;
                                        }
                                    }
                                }

                                bool bIsReadonly = false;

                                if (dsXml.Tables[IDControlIndex].Columns.IndexOf("ReadOnly") != -1 && dr["ReadOnly"].ToString() != "")
                                {
                                    bIsReadonly = Convert.ToBoolean(dr["ReadOnly"].ToString());
                                }


                                // For form 610000 read-only controls are saved too.
                                if (sXml == "610000")
                                {
                                    bIsReadonly = false;
                                }


                                bool bIsPYear1 = false;

                                // Only controls with PYear write a previous-year value.
                                if (dsXml.Tables[IDControlIndex].Columns.IndexOf("PYear") != -1 && dr["PYear"].ToString() != "")
                                {
                                    bIsPYear1 = Convert.ToBoolean(dr["PYear"].ToString());
                                }


                                // Writable controls, and read-only ones with a calculation, are
                                // saved.
                                if (!bIsReadonly || bIsTrue)
                                {



                                    if (btnSave.Text.ToLower() == "save")
                                    {
                                        switch (dr["Type"].ToString().ToLower())
                                        {
                                            case "decimal":
                                            case "monetary":
                                            case "percent":
                                            case "integer":
                                                sControltId = "txt_" + dr["Id"].ToString();

                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;
                                                if (sControltIdValue != "")
                                                {
                                                    sQuer = sQuer + dr["Id"].ToString() + ",";
                                                    sQuerP = sQuerP + GetSqlNumber(sControltIdValue) + ",";
                                                }
                                                if (bIsPYear1)
                                                {
                                                    bIsPYear = true;
                                                    sControltIdP = "txt_P_" + dr["Id"].ToString();
                                                    sControltIdValue = ((TextBox)tb.FindControl(sControltIdP)).Text;
                                                    if (sControltIdValue != "")
                                                    {
                                                        sDelQuer = sDelQuer + dr["Id"].ToString() + ",";
                                                        sDelQuerP = sDelQuerP + GetSqlNumber(sControltIdValue) + ",";
                                                    }
                                                }
                                                break;
                                            case "string":
                                                sControltId = "txt_" + dr["Id"].ToString();
                                                sControltIdP = "txt_P_" + dr["Id"].ToString();
                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;
                                                // In the insert, strings and drop-downs are listed
                                                // even when empty, writing ''; numbers and dates
                                                // only when filled.
                                                sQuer = sQuer + dr["Id"].ToString() + ",";
                                                sQuerP = sQuerP + "'" + sControltIdValue.Replace("'", "''") + "',";
                                                if (bIsPYear1)
                                                {
                                                    bIsPYear = true;
                                                    sControltIdP = "txt_P_" + dr["Id"].ToString();
                                                    sControltIdValue = ((TextBox)tb.FindControl(sControltIdP)).Text;
                                                    sDelQuer = sDelQuer + dr["Id"].ToString() + ",";
                                                    sDelQuerP = sDelQuerP + "'" + sControltIdValue.Replace("'", "''") + "',";
                                                }
                                                break;
                                            case "dropdownlist":
                                                sControltId = "ddl_" + dr["Id"].ToString();
                                                sControltIdValue = ((DropDownList)tb.FindControl(sControltId)).SelectedItem.Text;
                                                if (sControltIdValue.ToLower() == "select one")
                                                    sControltIdValue = "";
                                                sQuer = sQuer + dr["Id"].ToString() + ",";
                                                sQuerP = sQuerP + "'" + sControltIdValue.Replace("'", "''") + "',";
                                                if (bIsPYear1)
                                                {
                                                    bIsPYear = true;
                                                    sControltIdP = "ddl_P_" + dr["Id"].ToString();
                                                    sControltIdPValue = ((DropDownList)tb.FindControl(sControltIdP)).SelectedItem.Text;
                                                    if (sControltIdPValue.ToLower() == "select one")
                                                        sControltIdPValue = "";
                                                    sDelQuer = sDelQuer + dr["Id"].ToString() + ",";
                                                    sDelQuerP = sDelQuerP + "'" + sControltIdPValue.Replace("'", "''") + "',";
                                                }
                                                break;
                                            case "datetime":
                                                sControltId = "dt_" + dr["Id"].ToString();
                                                Control cDt1 = tb.FindControl(sControltId);
                                                foreach (Control c in cDt1.Controls)
                                                {
                                                    if (c.GetType() == typeof(TextBox))
                                                    {


                                                        sControltIdValue = ((TextBox)c).Text;
                                                        if (sControltIdValue != "")
                                                        {
                                                            sQuer = sQuer + "["+dr["Id"].ToString() + "] ,";
                                                            sQuerP = sQuerP + "'" + Convert.ToDateTime(((TextBox)c).Text).ToString("dd/MMM/yyyy") + "',";
                                                        }
                                                        break;
                                                    }
                                                }
                                                if (bIsPYear1)
                                                {
                                                    bIsPYear = true;
                                                    sControltIdP = "dt_P_" + dr["Id"].ToString();
                                                    Control cDt11 = tb.FindControl(sControltIdP);
                                                    foreach (Control c in cDt11.Controls)
                                                    {
                                                        if (c.GetType() == typeof(TextBox))
                                                        {


                                                            sControltIdValue = ((TextBox)c).Text;
                                                            if (sControltIdValue != "")
                                                            {
                                                                sDelQuer = sDelQuer + "["+dr["Id"].ToString() + "],";
                                                                sDelQuerP = sDelQuerP + "'" + Convert.ToDateTime(((TextBox)c).Text).ToString("dd/MMM/yyyy") + "',";
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (dr["Type"].ToString().ToLower())
                                        {
                                            case "decimal":
                                            case "monetary":
                                            case "percent":
                                            case "integer":
                                                sControltId = "txt_" + dr["Id"].ToString();

                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;

                                                sQuer = sQuer + "[" + dr["Id"].ToString() + "] = " + (sControltIdValue == "" ? "null" : GetSqlNumber(sControltIdValue)) + " ,";

                                                if (bIsPYear1)
                                                {
                                                    bIsPYear = true;
                                                    sControltIdP = "txt_P_" + dr["Id"].ToString();
                                                    sControltIdPValue = ((TextBox)tb.FindControl(sControltIdP)).Text;


                                                    sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = " + (sControltIdPValue == "" ? "null" : GetSqlNumber(sControltIdPValue)) + " ,";
                                                }
                                                break;
                                            case "string":
                                                sControltId = "txt_" + dr["Id"].ToString();
                                                sControltIdP = "txt_P_" + dr["Id"].ToString();


                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;

                                                sQuer = sQuer + "[" + dr["Id"].ToString() + "] = '" + (sControltIdValue == "" ? "" : sControltIdValue.Replace("'", "''")) + "' ,";



                                                if (bIsPYear1)
                                                {
                                                    bIsPYear = true;
                                                    sControltIdP = "txt_P_" + dr["Id"].ToString();
                                                    sControltIdPValue = ((TextBox)tb.FindControl(sControltIdP)).Text;


                                                    sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = '" + (sControltIdPValue == "" ? "" : sControltIdPValue.Replace("'", "''")) + "' ,";
                                                }
                                                break;
                                            case "dropdownlist":
                                                sControltId = "ddl_" + dr["Id"].ToString();
                                                sControltIdValue = ((DropDownList)tb.FindControl(sControltId)).SelectedItem.Text;


                                                if (sControltIdValue.ToLower() == "select one")
                                                    sControltIdValue = "";
                                                sQuer = sQuer + "[" + dr["Id"].ToString() + "] = '" + (sControltIdValue == "" ? "" : sControltIdValue.Replace("'", "''")) + "' ,";



                                                if (bIsPYear1)
                                                {
                                                    bIsPYear = true;
                                                    sControltIdP = "ddl_P_" + dr["Id"].ToString();
                                                    sControltIdPValue = ((DropDownList)tb.FindControl(sControltIdP)).SelectedItem.Text;
                                                    if (sControltIdPValue.ToLower() == "select one")
                                                        sControltIdPValue = "";
                                                    sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = '" + (sControltIdPValue == "" ? "" : sControltIdPValue.Replace("'", "''")) + "' ,";

                                                }
                                                break;
                                            case "datetime":
                                                sControltId = "dt_" + dr["Id"].ToString();
                                                sControltIdP = "dt_P_" + dr["Id"].ToString();

                                                Control cDt1 = tb.FindControl(sControltId);
                                                foreach (Control c in cDt1.Controls)
                                                {
                                                    if (c.GetType() == typeof(TextBox))
                                                    {
                                                        if (((TextBox)c).Text != "")
                                                            sQuer = sQuer + "[" + dr["Id"].ToString() + "] = '" + Convert.ToDateTime(((TextBox)c).Text).ToString("dd/MMM/yyyy") + "' ,";
                                                        else
                                                            sQuer = sQuer + "[" + dr["Id"].ToString() + "] = null ,";
                                                        break;
                                                    }
                                                }

                                                if (bIsPYear1)
                                                {
                                                    bIsPYear = true;
                                                    sControltIdP = "dt_P_" + dr["Id"].ToString();

                                                    Control cDt11 = tb.FindControl(sControltIdP);
                                                    foreach (Control c11 in cDt11.Controls)
                                                    {
                                                        if (c11.GetType() == typeof(TextBox))
                                                        {
                                                            if (((TextBox)c11).Text != "")
                                                                sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = '" + Convert.ToDateTime(((TextBox)c11).Text).ToString("dd/MMM/yyyy") + "' ,";
                                                            else
                                                                sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = null ,";
                                                            break;
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }

                            if (btnSave.Text.ToLower() == "save")
                            {
                                sQuer = sQuer.Substring(0, sQuer.Length - 1) + ")";
                                sQuerP = sQuerP.Substring(0, sQuerP.Length - 1) + ")";
                                sQuer = sQuer + " " + sQuerP;
                                sQuery = sQuer;
                                // The previous-year insert is appended after a semicolon only when
                                // some control has PYear, so both run as one batch.
                                if (bIsPYear)
                                {
                                    sDelQuer = sDelQuer.Substring(0, sDelQuer.Length - 1) + ")";
                                    sDelQuerP = sDelQuerP.Substring(0, sDelQuerP.Length - 1) + ")";
                                    sDelQuer = sDelQuer + " " + sDelQuerP;
                                    sQuery = sQuery + " ; " + sDelQuer;
                                }
                            }
                            else
                            {
                                // The trailing comma before WHERE is removed from each update.
                                sQuery = sQuer.Substring(0, sQuer.Length - 1) + " " + sQuerP;
                                if (bIsPYear)
                                {
                                    sQuery = sQuery + "; " + sDelQuer.Substring(0, sDelQuer.Length - 1) + " " + sDelQuerP;
                                }
                            }
                        }
                        else if (hfCYear.Value == "0" || hfPYear.Value == "0")
                        {
                        

                            // Exactly one of the rows exists: the current year is inserted when
                            // hfCYear is "0" and updated otherwise, and the previous year is
                            // handled the same way from hfPYear below.
                            if (hfCYear.Value == "0")
                            {
                                sQuer = "INSERT INTO dbo.[tblMCA" + sXml.Replace("]", "]]") + "] (uCompID,nClientId,sFinYear,uInsertBy,nIsConsolidate,";
                                sQuerP = "VALUES ('" + Session["CompID"].ToString() + "','" + Session["ClientId"].ToString() + "','" + Session["FinYear"].ToString() + "','" + Session["UserId"].ToString() + "'," + IsConsolidated + ",";
                                foreach (DataRow dr in dsXml.Tables[IDControlIndex].Rows)
                                {
                                    bool bIsTrue = false; ;
                                    string sCalId = "";
                                    if (IDCalControlIndex != -1)
                                    {
                                        foreach (DataRow drCal in dsXml.Tables[IDCalControlIndex].Rows)
                                        {
                                            if (drCal["Id"].ToString().ToLower() == dr["Id"].ToString().ToLower())
                                            {
                                                sCalId = drCal["CalId"].ToString();
                                                bIsTrue = true;
                                            }
                                        }
                                    }

                                    bool bIsReadonly = false;

                                    if (dsXml.Tables[IDControlIndex].Columns.IndexOf("ReadOnly") != -1 && dr["ReadOnly"].ToString() != "")
                                    {
                                        bIsReadonly = Convert.ToBoolean(dr["ReadOnly"].ToString());
                                    }


                                    if (sXml == "610000")
                                    {
                                        bIsReadonly = false;
                                    }




                                    if (!bIsReadonly || bIsTrue)
                                    {


                                        switch (dr["Type"].ToString().ToLower())
                                        {
                                            case "decimal":
                                            case "monetary":
                                            case "percent":
                                            case "integer":
                                                sControltId = "txt_" + dr["Id"].ToString();
                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;
                                                if (sControltIdValue != "")
                                                {
                                                    sQuer = sQuer + dr["Id"].ToString() + ",";
                                                    sQuerP = sQuerP + GetSqlNumber(sControltIdValue) + ",";
                                                }

                                                break;
                                            case "string":
                                                sControltId = "txt_" + dr["Id"].ToString();

                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;
                                                sQuer = sQuer + dr["Id"].ToString() + ",";
                                                sQuerP = sQuerP + "'" + sControltIdValue.Replace("'", "''") + "',";
                                                break;
                                            case "dropdownlist":
                                                sControltId = "ddl_" + dr["Id"].ToString();
                                                sControltIdValue = ((DropDownList)tb.FindControl(sControltId)).SelectedItem.Text;
                                                if (sControltIdValue.ToLower() == "select one")
                                                    sControltIdValue = "";
                                                sQuer = sQuer + dr["Id"].ToString() + ",";
                                                sQuerP = sQuerP + "'" + sControltIdValue.Replace("'", "''") + "',";
                                                break;
                                            case "datetime":
                                                sControltId = "dt_" + dr["Id"].ToString();
                                                Control cDt1 = tb.FindControl(sControltId);
                                                foreach (Control c in cDt1.Controls)
                                                {
                                                    if (c.GetType() == typeof(TextBox))
                                                    {


                                                        sControltIdValue = ((TextBox)c).Text;
                                                        if (sControltIdValue != "")
                                                        {
                                                            sQuer = sQuer + "["+dr["Id"].ToString() + "] ,";
                                                            sQuerP = sQuerP + "'" + Convert.ToDateTime(((TextBox)c).Text).ToString("dd/MMM/yyyy") + "',";
                                                        }
                                                        break;
                                                    }
                                                }

                                                break;
                                        }
                                    }
                                }

                                sQuer = sQuer.Substring(0, sQuer.Length - 1) + ")";
                                sQuerP = sQuerP.Substring(0, sQuerP.Length - 1) + ")";
                                sQuer = sQuer + " " + sQuerP;
                                sQuery = sQuer;
                            }
                            else if (hfCYear.Value != "0")
                            {

                                // Updates the existing current-year row, with the same column
                                // rules as the two-row update.
                                sQuer = "UPDATE [tblMCA" + sXml.Replace("]", "]]") + "] SET [uInsertBy] = '" + Session["UserId"].ToString() + "' ,";
                                sQuerP = " WHERE [nId] = " + GetSqlNumber(hfCYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + Session["FinYear"].ToString() + "'";
                              
                                foreach (DataRow dr in dsXml.Tables[IDControlIndex].Rows)
                                {
                                    bool bIsTrue = false;
                                    string sCalId = "";
                                    if (IDCalControlIndex != -1)
                                    {
                                        foreach (DataRow drCal in dsXml.Tables[IDCalControlIndex].Rows)
                                        {
                                            if (drCal["Id"].ToString().ToLower() == dr["Id"].ToString().ToLower())
                                            {
                                                sCalId = drCal["CalId"].ToString();
                                                bIsTrue = true;
                                            }
                                        }
                                    }

                                    bool bIsReadonly = false;

                                    if (dsXml.Tables[IDControlIndex].Columns.IndexOf("ReadOnly") != -1 && dr["ReadOnly"].ToString() != "")
                                    {
                                        bIsReadonly = Convert.ToBoolean(dr["ReadOnly"].ToString());
                                    }


                                    if (sXml == "610000")
                                    {
                                        bIsReadonly = false;
                                    }

                                    if (!bIsReadonly || bIsTrue)
                                    {
                                        switch (dr["Type"].ToString().ToLower())
                                        {
                                            case "decimal":
                                            case "monetary":
                                            case "percent":
                                            case "integer":
                                                sControltId = "txt_" + dr["Id"].ToString();

                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;
                                                sQuer = sQuer + "[" + dr["Id"].ToString() + "] = " + (sControltIdValue == "" ? "null" : GetSqlNumber(sControltIdValue)) + " ,";
                                                break;
                                            case "string":
                                                sControltId = "txt_" + dr["Id"].ToString();

                                                sControltIdValue = ((TextBox)tb.FindControl(sControltId)).Text;
                                                sQuer = sQuer + "[" + dr["Id"].ToString() + "] = '" + (sControltIdValue == "" ? "" : sControltIdValue.Replace("'", "''")) + "' ,";
                                                break;
                                            case "dropdownlist":
                                                sControltId = "ddl_" + dr["Id"].ToString();
                                                sControltIdValue = ((DropDownList)tb.FindControl(sControltId)).SelectedItem.Text;
                                                if (sControltIdValue.ToLower() == "select one")
                                                    sControltIdValue = "";
                                                sQuer = sQuer + "[" + dr["Id"].ToString() + "] = '" + (sControltIdValue == "" ? "" : sControltIdValue.Replace("'", "''")) + "' ,";
                                                break;
                                            case "datetime":
                                                sControltId = "dt_" + dr["Id"].ToString();
                                                Control cDt1 = tb.FindControl(sControltId);
                                                foreach (Control c in cDt1.Controls)
                                                {
                                                    if (c.GetType() == typeof(TextBox))
                                                    {


                                                        if (((TextBox)c).Text != "")
                                                            sQuer = sQuer + "[" + dr["Id"].ToString() + "] = '" + Convert.ToDateTime(((TextBox)c).Text).ToString("dd/MMM/yyyy") + "' ,";
                                                        else
                                                            sQuer = sQuer + "[" + dr["Id"].ToString() + "] = null ,";
                                                        break;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                sQuery = sQuer.Substring(0, sQuer.Length - 1) + " " + sQuerP;
                            }
                            // The previous year is recomputed here because sFinYear is empty when
                            // this branch is taken.
                            string[] ArrFinYear = Session["FinYear"].ToString().Split('-');
                            sFinYear = Convert.ToString(Convert.ToInt16(ArrFinYear[0].ToString()) - 1) + "-" + Convert.ToString(Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1]) - 1);

                            // The previous year has no row yet: an insert is built from PYear
                            // controls only.
                            if (hfPYear.Value == "0")
                            {
                                sDelQuer = "INSERT INTO dbo.[tblMCA" + sXml.Replace("]", "]]") + "] (uCompID,nClientId,sFinYear,uInsertBy,nIsConsolidate,";
                                sDelQuerP = "VALUES ('" + Session["CompID"].ToString() + "','" + Session["ClientId"].ToString() + "','" + sFinYear + "','" + Session["UserId"].ToString() + "'," + IsConsolidated + ",";

                                bIsPYear = false;
                                if (dsXml.Tables[IDControlIndex].Columns.IndexOf("PYear") != -1)
                                {
                                    // Only controls whose PYear is 'true' (any case) are
                                    // considered.
                                    DataRow[] drP = dsXml.Tables[IDControlIndex].Select("PYear='true'");
                                    foreach (DataRow dr in drP)
                                    {
                                        bool bIsTrue = false; ;
                                        string sCalId = "";
                                        if (IDCalControlIndex != -1)
                                        {
                                            foreach (DataRow drCal in dsXml.Tables[IDCalControlIndex].Rows)
                                            {
                                                if (drCal["Id"].ToString().ToLower() == dr["Id"].ToString().ToLower())
                                                {
                                                    sCalId = drCal["CalId"].ToString();
                                                    bIsTrue = true;
                                                }
                                            }
                                        }

                                        bool bIsReadonly = false;

                                        if (dsXml.Tables[IDControlIndex].Columns.IndexOf("ReadOnly") != -1 && dr["ReadOnly"].ToString() != "")
                                        {
                                            bIsReadonly = Convert.ToBoolean(dr["ReadOnly"].ToString());
                                        }

                                        if (sXml == "610000")
                                        {
                                            bIsReadonly = false;
                                        }
                                        if (!bIsReadonly || bIsTrue)
                                        {
                                            switch (dr["Type"].ToString().ToLower())
                                            {

                                                case "decimal":
                                                case "monetary":
                                                case "percent":
                                                case "integer":
                                                    bIsPYear = true;
                                                    sControltIdP = "txt_P_" + dr["Id"].ToString();

                                                    sControltIdValue = ((TextBox)tb.FindControl(sControltIdP)).Text;
                                                    if (sControltIdValue != "")
                                                    {
                                                        sDelQuer = sDelQuer + dr["Id"].ToString() + ",";
                                                        sDelQuerP = sDelQuerP + GetSqlNumber(sControltIdValue) + ",";
                                                    }
                                                    break;
                                                case "string":
                                                    bIsPYear = true;
                                                    sControltIdP = "txt_P_" + dr["Id"].ToString();

                                                    sControltIdValue = ((TextBox)tb.FindControl(sControltIdP)).Text;
                                                    sDelQuer = sDelQuer + dr["Id"].ToString() + ",";
                                                    sDelQuerP = sDelQuerP + "'" + sControltIdValue.Replace("'", "''") + "',";

                                                    break;
                                                case "dropdownlist":
                                                    bIsPYear = true;
                                                    sControltIdP = "ddl_P_" + dr["Id"].ToString();

                                                    sControltIdValue = ((DropDownList)tb.FindControl(sControltIdP)).SelectedItem.Text;
                                                    if (sControltIdValue.ToLower() == "select one")
                                                        sControltIdValue = "";
                                                    sDelQuer = sDelQuer + dr["Id"].ToString() + ",";
                                                    sDelQuerP = sDelQuerP + "'" + sControltIdValue.Replace("'", "''") + "',";

                                                    break;
                                                case "datetime":
                                                    bIsPYear = true;
                                                    sControltIdP = "dt_P_" + dr["Id"].ToString();
                                                    Control cDt1 = tb.FindControl(sControltIdP);
                                                    foreach (Control c in cDt1.Controls)
                                                    {
                                                        if (c.GetType() == typeof(TextBox))
                                                        {


                                                            sControltIdValue = ((TextBox)c).Text;
                                                            if (sControltIdValue != "")
                                                            {
                                                                sDelQuer = sDelQuer + "["+dr["Id"].ToString() + "],";
                                                                sDelQuerP = sDelQuerP + "'" + Convert.ToDateTime(((TextBox)c).Text).ToString("dd/MMM/yyyy") + "',";
                                                            }
                                                            break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }


                                    }
                                }
                                // The previous-year insert runs after the current-year statement
                                // in the same batch, when some PYear control contributed.
                                if (bIsPYear)
                                {
                                    sDelQuer = sDelQuer.Substring(0, sDelQuer.Length - 1) + ")";
                                    sDelQuerP = sDelQuerP.Substring(0, sDelQuerP.Length - 1) + ")";
                                    sDelQuer = sDelQuer + " " + sDelQuerP;
                                    sQuery = sQuery + " ; " + sDelQuer;
                                }
                            }
                            else if (hfPYear.Value != "0")
                            {

                                // The previous-year row exists: an update limited to hfPYear and
                                // the derived previous year.
                                sDelQuer = "UPDATE [tblMCA" + sXml.Replace("]", "]]") + "] SET [uInsertBy] = '" + Session["UserId"].ToString() + "' ,";
                                sDelQuerP = " WHERE [nId] = " + GetSqlNumber(hfPYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + sFinYear + "'";

                                bIsPYear = false;
                                if (dsXml.Tables[IDControlIndex].Columns.IndexOf("PYear") != -1)
                                {
                                    DataRow[] drP = dsXml.Tables[IDControlIndex].Select("PYear='true'");
                                    foreach (DataRow dr in drP)
                                    {
                                        bool bIsTrue = false; ;
                                        string sCalId = "";
                                        if (IDCalControlIndex != -1)
                                        {
                                            foreach (DataRow drCal in dsXml.Tables[IDCalControlIndex].Rows)
                                            {
                                                if (drCal["Id"].ToString().ToLower() == dr["Id"].ToString().ToLower())
                                                {
                                                    sCalId = drCal["CalId"].ToString();
                                                    bIsTrue = true;
                                                }
                                            }
                                        }

                                        bool bIsReadonly = false;

                                        if (dsXml.Tables[IDControlIndex].Columns.IndexOf("ReadOnly") != -1 && dr["ReadOnly"].ToString() != "")
                                        {
                                            bIsReadonly = Convert.ToBoolean(dr["ReadOnly"].ToString());
                                        }


                                        if (sXml == "610000")
                                        {
                                            bIsReadonly = false;
                                        }


                                        if (!bIsReadonly || bIsTrue)
                                        {
                                            switch (dr["Type"].ToString().ToLower())
                                            {

                                                case "decimal":
                                                case "monetary":
                                                case "percent":
                                                case "integer":
                                                    bIsPYear = true;
                                                    sControltIdP = "txt_P_" + dr["Id"].ToString();

                                                    sControltIdValue = ((TextBox)tb.FindControl(sControltIdP)).Text;
                                                    sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = " + (sControltIdValue == "" ? "null" : GetSqlNumber(sControltIdValue)) + " ,";
                                                    break;
                                                case "string":
                                                    bIsPYear = true;
                                                    sControltIdP = "txt_P_" + dr["Id"].ToString();

                                                    sControltIdValue = ((TextBox)tb.FindControl(sControltIdP)).Text;
                                                    sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = '" + (sControltIdValue == "" ? "" : sControltIdValue.Replace("'", "''")) + "' ,";
                                                    break;
                                                case "dropdownlist":
                                                    bIsPYear = true;
                                                    sControltIdP = "ddl_P_" + dr["Id"].ToString();

                                                    sControltIdValue = ((DropDownList)tb.FindControl(sControltIdP)).SelectedItem.Text;
                                                    if (sControltIdValue.ToLower() == "select one")
                                                        sControltIdValue = "";
                                                    sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = '" + (sControltIdValue == "" ? "" : sControltIdValue.Replace("'", "''")) + "' ,";
                                                    break;
                                                case "datetime":
                                                    bIsPYear = true;
                                                    sControltIdP = "dt_P_" + dr["Id"].ToString();
                                                    Control cDt1 = tb.FindControl(sControltIdP);
                                                    foreach (Control c in cDt1.Controls)
                                                    {
                                                        if (c.GetType() == typeof(TextBox))
                                                        {


                                                            if (((TextBox)c).Text != "")
                                                                sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = '" + Convert.ToDateTime(((TextBox)c).Text).ToString("dd/MMM/yyyy") + "' ,";
                                                            else
                                                                sDelQuer = sDelQuer + "[" + dr["Id"].ToString() + "] = null ,";
                                                            break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                }
                                if (bIsPYear)
                                {
                                    // Drops the trailing comma before the WHERE clause and appends
                                    // this update to the batch.
                                    sDelQuer = sDelQuer.Substring(0, sDelQuer.Length - 1) + " " + sDelQuerP;
                                    sQuery = sQuery + "; " + sDelQuer;
                                }
                            }

                        }


                      

                        // All statements built above run as one batch through spRunQuery.
                        if (sQuery != "")
                        {
                            hst.Clear();
                            hst.Add("Query", sQuery);
                            objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hst);
                        }

                        // The alert text follows the button text as it was when clicked.
                        if (btnSave.Text.ToLower() == "save")
                        {
                            ScriptManager.RegisterStartupScript(this.Page, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this.Page, typeof(UpdatePanel), "Stop", "alert('Record Update successfully');", true);
                        }

                        // Forms 610000, 401410 and 401420 reload through lnkBack, whose
                        // CommandArgument in top-level mode is the form's own id; the others stay
                        // on the page with the button set to Update.
                        if (sXml == "610000" || sXml == "401410" || sXml =="401420" )
                        {
                            lnkBack_Click(null, null);
                        }
                        else
                        {
                            btnSave.Text = "Update";
                        }
                    }
                  }
              }
            }
            else
            {
                // No save rights: redirect to the message page with the encoded Insert or Edit
                // message id.
                if(btnSave.Text.ToLower()=="save")
                {
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Insert"));
                }
                else
                {
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Edit")); 
                }
            }
    }
    /// <summary>
    /// Deletes the record shown and its footnotes, then returns through lnkBack; it needs a rights
    /// value of 1, otherwise the Delete message is shown.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {

        int nRights = Permission.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), sXml, Convert.ToInt32(Session["ClientId"].ToString()), (!(clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))), Session["Finyear"].ToString());        


        if (nRights == 1)
        {
            string sDelQuer = "";

            // Forms 401410 and 401420 delete the current-year row and the previous-year row,
            // together with footnote rows filtered by hfCYear for each year.
            if(sXml == "401410" || sXml =="401420")
            {
                 string sFinYear = "";
                string[] ArrFinYear = Session["FinYear"].ToString().Split('-');
                sFinYear = Convert.ToString(Convert.ToInt16(ArrFinYear[0].ToString()) - 1) + "-" + Convert.ToString(Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1]) - 1);

                // An empty or non-numeric id becomes "= null", which under SQL Server's default
                // ANSI_NULLS setting matches no row.
                sDelQuer = "DELETE FROM [tblMCA" + sXml.Replace("]", "]]") + "] WHERE [nId] = " + GetSqlNumber(hfCYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + Session["FinYear"].ToString() + "' ";

            sDelQuer = sDelQuer + " ; DELETE FROM [tblMCAfootnote] WHERE [nPId] = " + GetSqlNumber(hfCYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + Session["FinYear"].ToString() + "' ";

            sDelQuer = sDelQuer + "; DELETE FROM [tblMCA" + sXml.Replace("]", "]]") + "] WHERE [nId] = " + GetSqlNumber(hfPYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + sFinYear.ToString() + "' ";
            sDelQuer = sDelQuer + " ; DELETE FROM [tblMCAfootnote] WHERE [nPId] = " + GetSqlNumber(hfCYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + sFinYear.ToString() + "' ";
            }
            else
            {
                // Other forms delete the record in hfCYear for the year shown in ddlYear, and the
                // footnotes attached to it.
                sDelQuer = "DELETE FROM [tblMCA" + sXml.Replace("]", "]]") + "] WHERE [nId] = " + GetSqlNumber(hfCYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + ddlYear.SelectedItem.Value + "' ";

                sDelQuer = sDelQuer + " ; DELETE FROM [tblMCAfootnote] WHERE [nPId] = " + GetSqlNumber(hfCYear.Value) + " And [uCompID] = '" + Session["CompID"].ToString() + "' And [nClientId] = '" + Session["ClientId"].ToString() + "' And [sFinYear] = '" + ddlYear.SelectedItem.Value + "' ";

                // This form also removes the related-party transaction rows tied to it through
                // nMasterId.
                if (sXml.ToLower() == "401000_detailsofrelatedpartytransactions")
                {
                    sDelQuer = sDelQuer + " ; DELETE FROM [tblMCA401000_Detailsofamountandnatureofrelatedpartytransactions] WHERE [nMasterId] = " + GetSqlNumber(hfCYear.Value);

                }
            }

            hst.Clear();
            hst.Add("Query", sDelQuer);
            objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hst);

            // lnkBack_Click ends the request with a redirect.
            lnkBack_Click(null, null);

        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Delete"));
        }
    }
    /// <summary>
    /// Reloads the form named by lnkBack's CommandArgument with a fresh GET: the parent form in
    /// child mode, this form otherwise; its sender and arguments are not used, so other handlers
    /// call it with nulls.
    /// </summary>
    protected void lnkBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmexbace.aspx?frmId=" + lnkBack.CommandArgument);
    }
    /// <summary>
    /// Opens the child form for a grid's Add Record link: the five forms with their own pages go
    /// there, any other child opens in this page, and this form is passed as PfrmId.
    /// </summary>
    protected void lnkBtn_Click(object sender, EventArgs e)
    {
        string nlltext = ((LinkButton)sender).CommandArgument.ToString();

        if (nlltext == "620000_DetailsRegardingAuditors")
        {

            Response.Redirect("~/Forms/620000_DetailsRegardingAuditors.aspx?frmId=" + nlltext + "&PfrmId=" + sXml);
        }
        else if (nlltext == "630000_DetailsofDirectorsSigningBoardReport")
        {
            

            Response.Redirect("~/Forms/630000_DetailsofDirectorsSigningBoardReport.aspx?frmId=" + nlltext + "&PfrmId=" + sXml);
        }
        else if (nlltext == "640000_DetailsofDirectorsSigningBalanceSheet")
        {


            Response.Redirect("~/Forms/640000_DetailsofDirectorsSigningBalanceSheet.aspx?frmId=" + nlltext + "&PfrmId=" + sXml);
        }
        else if (nlltext == "402300_DetailsOfDirectors")
        {


            Response.Redirect("~/Forms/402300_DetailsOfDirectors.aspx?frmId=" + nlltext + "&PfrmId=" + sXml);
        }
        else if (nlltext == "401000_Detailsofamountandnatureofrelatedpartytransactions")
        {
            // Without a RecordId there is no redirect and the page simply reloads.
            if(Request.QueryString["RecordId"] !=null)

            Response.Redirect("~/Forms/401000_Detailsofamountandnatureofrelatedpartytransactions.aspx?frmId=" + nlltext + "&PfrmId=" + sXml + "&PRecordId=" + Request.QueryString["RecordId"].ToString() + "&PYear=" + ddlYear.SelectedValue.ToString());
        }
        else
        {
            Response.Redirect("~/Forms/frmexbace.aspx?frmId=" + nlltext + "&PfrmId=" + sXml);
        }
    }

    /// <summary>
    /// Cancel returns to the parent when the back link is shown, which happens only in child mode,
    /// and to the home page otherwise.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        if (lnkBack.Visible)
        {
            lnkBack_Click(sender,e);
        }
        else
        {
            Response.Redirect("~/Forms/Home.aspx");
        }
    }
    /// <summary>
    /// Computes an arithmetic expression through a DataTable computed column: the column's
    /// expression is evaluated for the single row, read as text and parsed as a double. "2*(3+4)"
    /// gives 14; an expression the DataTable parser rejects throws when the column is added.
    /// </summary>
    public static double Evaluate(string expression)
    {
        DataTable loDataTable = new DataTable();
        loDataTable.Columns.Add("expression", string.Empty.GetType(), expression);
        DataRow loDataRow = loDataTable.NewRow();
        loDataTable.Rows.Add(loDataRow);
        return double.Parse((string)loDataRow["expression"]);
    }

    /// <summary>
    /// Accepts names whose extension is one of the Excel, Word, PDF or HTML types, in any case, and
    /// that are not blank or dots only: "report.xlsx" passes, "notes.txt" and "." do not.
    /// </summary>
    private static bool IsPreviewFile(string sFileName)
    {
        string sExt = System.IO.Path.GetExtension(sFileName).Replace(".", "").ToUpper();
        string[] arrExt = { "XLS", "XLSX", "XLSM", "DOC", "DOCX", "DOCM", "PDF", "HTML", "HTM" };
        return sFileName.Trim('.', ' ') != "" && arrExt.Contains(sExt);
    }

    /// <summary>
    /// Returns the input unchanged when it parses as a decimal with an optional leading sign and
    /// decimal point in the invariant culture, and the SQL word null otherwise: "-12.50" stays
    /// "-12.50", while "1,000", " 7" with a space, "1e3" and "" give "null". The text is returned
    /// as typed, not reformatted.
    /// </summary>
    private static string GetSqlNumber(string sValue)
    {
        decimal dValue;
        if (decimal.TryParse(sValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dValue))
        {
            return sValue;
        }
        return "null";
    }


    #region Excel To Html

    /// <summary>
    /// Full path of the uploaded file, kept in session so a later postback of the display button
    /// can convert the same file; a missing entry reads as "".
    /// </summary>
    protected string m_strFileName
    {
        get { return Convert.ToString(Session["m_strFileName"]); }
        set { Session["m_strFileName"] = value; }
    }

    // the Excel process of this page's conversion; 0 where it cannot be known (no user32, as under Mono, where the call throws a TypeLoadException): then none is killed
    private int m_nExcelPid;

    /// <summary>
    /// Returns the id of the thread that created the window and writes the id of its process to
    /// lpdwProcessId.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

    /// <summary>
    /// Kills only the Excel process whose id matches m_nExcelPid; other Excel processes on the
    /// server are left running.
    /// </summary>
    public void KillExcelProcess()
    {
        System.Diagnostics.Process[] PROC;
        PROC = System.Diagnostics.Process.GetProcessesByName("Excel");
        foreach (System.Diagnostics.Process PK in PROC)
        {
            if (PK.Id == m_nExcelPid)
                PK.Kill();
        }
    }
    /// <summary>
    /// Uploads the chosen file, lists what can be previewed from it in drpShtAndChrt, and shows the
    /// first preview straight away.
    /// </summary>
    protected void btnAvailableShtAndChrt_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
        if (txtfileValue.HasFile)
        {
            // GetFileName keeps only the name, dropping any client path the browser sends.
            string sUploadName = System.IO.Path.GetFileName(txtfileValue.FileName);
            if (!IsPreviewFile(sUploadName))
            {
                m_strFileName = "";
                lblErrText.Text = "* Selected File is not Required Format";
                tr1.Visible = false;
                tr2.Visible = false;
                return;
            }
            // The saved name is the upload name prefixed with a 32-character GUID and "_", so two
            // uploads with the same name do not overwrite each other.
            m_strFileName = Server.MapPath("~") + @"\attachments\" + Guid.NewGuid().ToString("N") + "_" + sUploadName;
            txtfileValue.SaveAs(m_strFileName);
        }
        else
        {
            m_strFileName = "";
        }

        lblErrText.Text = "";
        tr1.Visible = false;
        tr2.Visible = false;
        // With no file uploaded the path is empty and only the message is shown.
        if (m_strFileName == "")
        {
            lblErrText.Text = "* File is not Available";
            return;
        }
        string sExt = System.IO.Path.GetExtension(m_strFileName).Replace(".", "");
        sExt = sExt.ToUpper();
        if (sExt == "XLS" || sExt == "XLSX" || sExt == "XLSM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            // Excel workbooks list their worksheets and charts; btnDisplay_Click expects each
            // item's text as name*WorkSheet or name*Chart.
            ExcelToHTML.GetListofSheetsAndCharts(m_strFileName, true, drpShtAndChrt);
        }
        else if (sExt == "DOC" || sExt == "DOCX" || sExt == "DOCM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            // Other types get a single item whose text starts with '*', so splitting on '*' yields
            // "" and the type name.
            ListItem Listitm1 = new ListItem("*DOC", "1", true);
            drpShtAndChrt.Items.Add(Listitm1);
            Listitm1 = null;
        }
        else if (sExt == "PDF")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            ListItem Listitm1 = new ListItem("*PDF", "1", true);
            drpShtAndChrt.Items.Add(Listitm1);
            Listitm1 = null;
        }
        else if (sExt == "HTML" || sExt == "HTM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            ListItem Listitm1 = new ListItem("*HTML", "1", true);
            drpShtAndChrt.Items.Add(Listitm1);
            Listitm1 = null;
        }
        else
        {
            lblErrText.Text = "* Selected File is not Required Format";
            return;
        }
        // Calls the display handler directly so the preview appears without a second postback.
        btnDisplay_Click(sender, e);
    }
    /// <summary>
    /// Shows the selected item as HTML in pnlBottPane: worksheets, charts and Word documents are
    /// converted to an .htm file that is read in, HTML uploads are embedded and PDFs are framed by
    /// URL.
    /// </summary>
    protected void btnDisplay_Click(object sender, EventArgs e)
    {
        tr2.Visible = true;
        lblErrText.Text = "";
        string m_strCnvrtFileName = "";
        // Nothing is shown while no item is selected or the Select One item is.
        if (drpShtAndChrt.SelectedIndex != -1 && drpShtAndChrt.SelectedItem.Text.ToLower() != "select one")
        {
            string strList = drpShtAndChrt.SelectedItem.Text;
            char[] sep = { '*' };
            // "Sheet1*WorkSheet" splits into "Sheet1" and "WorkSheet"; "*DOC" into "" and "DOC".
            string[] arrString = strList.Split(sep);
            if (arrString[1] == "WorkSheet")
            {
                m_strCnvrtFileName = ConvertExcelSheettoHtml(m_strFileName, arrString[0], lblErrText, false);
            }
            else if (arrString[1] == "Chart")
            {
                m_strCnvrtFileName = ConvertExcelSheettoHtml(m_strFileName, arrString[0], lblErrText, true);
            }
            else if (arrString[1] == "DOC")
            {
                m_strCnvrtFileName = ConvertWordtoHtml(m_strFileName, lblErrText);
            }
            else if (arrString[1] == "HTML")
            {
                Response.ContentType = "text/html";
                // The uploaded HTML is attribute-encoded into srcdoc, and an empty sandbox
                // attribute gives the frame every browser restriction, scripts included.
                pnlBottPane.InnerHtml = "<iframe sandbox=\"\" width=100% height='600px' srcdoc=\"" + HttpUtility.HtmlAttributeEncode(System.IO.File.ReadAllText(m_strFileName)) + "\"></iframe>";
            }
            else if (arrString[1] == "PDF")
            {
                m_strCnvrtFileName = System.IO.Path.GetFileName(m_strFileName);

                // The PDF is framed by its URL under the application's attachments folder, built
                // with http and the request's host.
                m_strCnvrtFileName = "http://" + Request.Url.Authority + Request.ApplicationPath + @"/attachments/" +
                    (System.IO.Path.GetFileName(m_strFileName));
                Response.ContentType = "text/html";
                pnlBottPane.InnerHtml = "<iframe width=100% height='600px' src='" + m_strCnvrtFileName + "'></iframe>";
                // Cleared so the file-reading step below is skipped.
                m_strCnvrtFileName = "";
            }
            else
            {
                m_strCnvrtFileName = System.IO.Path.GetFileName(m_strCnvrtFileName);
                m_strCnvrtFileName = "http://" + Request.Url.Authority + Request.ApplicationPath + @"/attachments/" +
                    (System.IO.Path.GetFileName(m_strCnvrtFileName));
                Response.ContentType = "text/html";
                pnlBottPane.InnerHtml = "<iframe id='myiframe' width=100% height='600px' src='" + m_strCnvrtFileName + "'></iframe>";
                m_strCnvrtFileName = "";
            }
            // For converted files the whole .htm output is read and placed in the pane.
            if (m_strCnvrtFileName != "")
            {
                Response.ContentType = "text/html";
                StreamReader sr = File.OpenText(m_strCnvrtFileName);
                String strFileTx = sr.ReadToEnd();
                pnlBottPane.InnerHtml = strFileTx;
            }
        }
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
    }

    // Saves a Word document as HTML beside the source file and returns the HTML file path.
    // Errors are written to lblErrorText.
    public string ConvertWordtoHtml(string strFileName, Label lblErrorText)
    {
        // Starts a Word instance for each conversion.
        Word.ApplicationClass wd = new Word.ApplicationClass();
        Word.Document doc = null;
        object missing = System.Reflection.Missing.Value;
        // Alerts are turned off so no dialog waits for input on the server.
        wd.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;
        // The output sits beside the source with the extension replaced: "dir\report.docx" gives
        // "dir\report.htm".
        object ConvFile = Path.GetDirectoryName(strFileName) + @"\" + Path.GetFileNameWithoutExtension(strFileName) + ".htm";
        object OpenFile = strFileName;
        object ReadOnly = false;
        // wdFormatHTML makes SaveAs2 write HTML.
        object newFormat = Word_Shared.wdFormatHTML;
        try
        {
            doc = wd.Documents.Open(ref OpenFile, ref missing, ref missing, ref missing, ref missing,
             ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
             ref missing, ref missing, ref missing, ref missing, ref missing);

            doc.SaveAs2(ref ConvFile, ref newFormat, ref ReadOnly, ref missing,  ref ReadOnly, ref missing, 
                ref ReadOnly, ref ReadOnly,  ref ReadOnly, ref ReadOnly, ref missing, ref missing, 
                ref missing, ref missing, ref missing, ref missing , ref missing 
             );
        }
        catch (Exception catchException)
        {
            lblErrorText.Text = catchException.Message;
        }
        finally
        {
            // Cleanup runs when a document was opened: close it, quit Word and release the COM
            // object; the collections let pending finalizers release remaining references.
            if (doc != null)
            {
                doc.Close(ref missing, ref missing, ref missing);
                if (wd != null)
                {
                    wd.Quit(ref missing, ref missing, ref missing);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(wd)) System.Runtime.InteropServices.Marshal.ReleaseComObject(wd);
                    wd = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // m_nExcelPid is set only by ConvertExcelSheettoHtml, so in a request that
                    // converts only a Word document it holds 0.
                    KillExcelProcess();
                }
                doc = null;
            }
        }
        // The path is returned even when conversion failed; lblErrorText then holds the message
        // and the caller still tries to read the file.
        return ConvFile.ToString();
    }

    // Publishes a worksheet (or a chart when bIsChart is true) of an Excel workbook as HTML
    // beside the source file and returns the HTML file path. Errors are written to lblErrorText.
    public string ConvertExcelSheettoHtml(string strFileName, string strSheetRChartName, Label lblErrorText, bool bIsChart)
    {
        // Starts an Excel instance for each conversion, with alerts off so no dialog waits on the
        // server.
        Excel.ApplicationClass app = new Excel.ApplicationClass();
        app.DisplayAlerts = false;
        // Records the process behind Excel's main window so KillExcelProcess can end exactly that
        // process.
        try { GetWindowThreadProcessId(new IntPtr(app.Hwnd), out m_nExcelPid); }
        catch (TypeLoadException) { }
        Excel.Workbook xlWorkBookOpenSave = null;

        // The output sits beside the workbook with the sheet or chart name appended:
        // "dir\book.xlsx" with "Sheet1" gives "dir\book_Sheet1.htm".
        string ConvFile = System.IO.Path.GetDirectoryName(strFileName) + @"\" + System.IO.Path.GetFileNameWithoutExtension(strFileName) + "_" + strSheetRChartName + ".htm";

        Excel_Shared setSave = Excel_Shared.xlSourceSheet;
        if (bIsChart == true)
        {
            setSave=Excel_Shared.xlSourceChart;
        }
        try
        {
            xlWorkBookOpenSave = app.Workbooks.Open(strFileName);
            // Publishes the named sheet or chart to ConvFile; passing true makes Excel replace an
            // existing file of that name.
            xlWorkBookOpenSave.PublishObjects.Add(setSave, ConvFile,
                    strSheetRChartName, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing).Publish(true);
            if (xlWorkBookOpenSave != null)
            {
                // On success the workbook is closed without saving, Excel is quit and released,
                // and the workbook reference is nulled so the finally block does nothing more.
                xlWorkBookOpenSave.Close(false, false, System.Type.Missing);
                if (app != null)
                {
                    app.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(app)) System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                    app = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();
                }
                xlWorkBookOpenSave = null;
            }
        }
        catch (Exception catchException)
        {
            lblErrorText.Text = catchException.Message;
        }
        finally
        {
            // Reached with an open workbook only when publishing threw; the same cleanup then runs
            // here.
            if (xlWorkBookOpenSave != null)
            {
                xlWorkBookOpenSave.Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
                if (app != null)
                {
                    app.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(app)) System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                    app = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();

                }
                xlWorkBookOpenSave = null;
            }
        }
        return ConvFile.ToString();
    }
    #endregion


    /// <summary>
    /// Switches between the two preview tables; for values 0 and 1 Internet Explorer gets table2
    /// and other browsers table1, and 2 and 3 show table1. The preview pane is cleared first.
    /// </summary>
    protected void rbList_SelectedIndexChanged(object sender, EventArgs e)
    {
        pnlBottPane.InnerHtml = "";
        if (rbList.SelectedValue == "0" || rbList.SelectedValue == "1")
        {
            
           // Request.Browser.Browser names the browser family; the comparison is trimmed and
           // upper-cased.
           if (Request.Browser.Browser.Trim().ToUpper() == "IE")
            {
                table2.Visible = true;
                table1.Visible = false;
                tr1.Visible=false;
            }
            else
            {
                table1.Visible = true;
                table2.Visible = false;
                tr1.Visible = false;
            }
        }
        else if (rbList.SelectedValue == "1")
        {
            table1.Visible = true;
            table2.Visible = false;
            tr1.Visible = false;
        }
        else if (rbList.SelectedValue == "2")
        {
            table1.Visible = true;
            table2.Visible = false;
            tr1.Visible = false;
        }
        else if (rbList.SelectedValue == "3")
        {
            table1.Visible = true;
            table2.Visible = false;
            tr1.Visible = false;
        }
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
    }
    /// <summary>
    /// Toggles the tag data area by the link's own text, which also serves as its state.
    /// </summary>
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        if (LinkButton1.Text == "Tag Data Show")
        {
            tdTag.Visible=true;
            LinkButton1.Text = "Tag Data Hide";
            rbList.ClearSelection();
            rbList.Visible = true;
            pnlBottPane.InnerHtml = "";
            table1.Visible = false;
            table2.Visible = false;
            tr1.Visible = false;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
            // Selects the first option and runs its handler directly so the tables match the
            // selection at once.
            rbList.Items[0].Selected = true;
            rbList_SelectedIndexChanged(sender, e);
            
        }
        else
        {
            LinkButton1.Text = "Tag Data Show";
            tdTag.Visible=false;
            rbList.Visible = false;
            table1.Visible = false;
            table2.Visible = false;
            tr1.Visible = false;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('Hide');", true);
            
        }
    }
    /// <summary>
    /// Opens the import page for this child form, passing its parent along.
    /// </summary>
    protected void lnkGoto_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmImportTupple.aspx?frmId=" + sXml + "&PfrmId=" + Request.QueryString["PfrmId"]);
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // A redirect to the same URL reloads by GET, dropping posted values and view state, so
        // LoadControls fills every field again from the stored record.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
