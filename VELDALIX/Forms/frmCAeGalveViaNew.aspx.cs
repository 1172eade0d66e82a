/*
 * Renders a data-entry form whose fields are defined by rows in the database, and saves the
 * entered values back into the table that the form names. Page_Load checks the session and access
 * rights, then LoadControls reads the form definition and builds labels, typed inputs, dropdowns,
 * text-block links and child-record grids on every request, giving each input an ID made of a
 * fixed prefix plus its field name. btnOK_Click later finds those inputs by the same IDs, gathers
 * their values into FieldValue lists and hands them to saveRecord, which writes one row per year
 * or, for a tuple form, one child row. Several helpers share the page fields hst, objMain and
 * IsTupple and the hidden-field record IDs, so they rely on LoadControls having run first in the
 * same request. The rest of the page stores an uploaded Excel, Word, PDF or HTML file and shows it
 * as HTML in a side pane, using Office automation for the conversions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Diagnostics;
using AjaxControlToolkit;
using System.IO;
using Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using BLayer;
using System.Web.Services;


public partial class Forms_frmCAeGalveViaNew : System.Web.UI.Page
{
    /// <summary>
    /// Database helper created in Page_Load and used by most query helpers on the page; saveRecord
    /// replaces it with a fresh instance before it saves.
    /// </summary>
    clsDBOperation objMain;
    clsGeneralInfo objGenInfo;
    /// <summary>
    /// Form definition loaded by LoadControls: table 0 holds the form's header row
    /// (InsertTableName, IsTupple, FormNumber, HeadingName) and table 1 holds one row per field, in
    /// drawing order.
    /// </summary>
    DataSet ds;
    /// <summary>
    /// Shared parameter table used as scratch space by LoadControls, BindGrid, IsFootNoteTextExist,
    /// the getValueFromDatabase overloads and the delete and import handlers. Each of them clears
    /// and refills it, so its contents are valid only until the next such call.
    /// </summary>
    Hashtable hst;
    /// <summary>
    /// Tag nID taken from the TagId query string. getLable and BindGrid draw a field or grid
    /// highlighted when its TagId equals this value, and it stays empty when no TagId is given.
    /// </summary>
    private string searchTagId = "";

    /// <summary>
    /// Form number from the frmID query string. It selects the form definition and is passed to the
    /// rights check, the axis queries, the footnote lookups and the import procedure.
    /// </summary>
    string sFormNumber;
    /// <summary>
    /// nClientId, nIsconsolidate, uCompID, sFinYear and nUserID are copied from the session in
    /// Page_Load and kept as strings. They are passed as stored-procedure parameters and are also
    /// concatenated into query text.
    /// </summary>
    string nClientId;
    string nIsconsolidate;
    string uCompID;
    string sFinYear;
    /// <summary>
    /// Previous year derived from sFinYear by clsGeneralInfo.getPreviousYear. The control builders
    /// compare their year argument with this value to decide whether an input gets the _P_ ID
    /// prefix used for previous-year cells.
    /// </summary>
    string sPFinYear;
    string nUserID;
    /// <summary>
    /// True when the form's header row has IsTupple = 1. The page then edits one child record,
    /// chosen by RecordId and a year dropdown, instead of a current/previous-year pair.
    /// LoadControls sets it, so btnOK_Click, btnCancel_Click and IsFootNoteTextExist see the right
    /// value only because Page_Load runs LoadControls before any event handler.
    /// </summary>
    bool IsTupple;
    /// <summary>
    /// True when any field has ApplyYear 'b' or 'p', which adds a Previous Year column. It is
    /// forced back to false for tuple forms, where the year comes from ddlYear instead.
    /// </summary>
    bool pYearColumnDisplay;
    bool IsImportPyearBtn;
    /// <summary>
    /// Starts true, but Page_Load overwrites it from clsImportPyear.GetImportPYearStatus on every
    /// request that gets past the early checks.
    /// </summary>
    bool IsImportPyearAuto = true;
    clsfrmGroupPermissions Permission;
    clsImportPyear objImportPYear;
    /// <summary>
    /// Full path of the last uploaded preview file. It is kept in session so that btnDisplay_Click,
    /// on a later postback, reaches the same file; Convert.ToString turns a missing session entry
    /// into an empty string.
    /// </summary>
    protected string m_strFileName
    {
        get { return Convert.ToString(Session["m_strFileName"]); }
        set { Session["m_strFileName"] = value; }
    }

    /// <summary>
    /// Runs on every request, postbacks included. The checks below can end the request early;
    /// otherwise LoadControls, near the end, rebuilds the dynamic inputs so that posted values and
    /// the button handlers can find them again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Cleared first so that the hidden field holds a table name only when LoadControls finds
        // one in this request. btnOK_Click and btnDelete_Click read it as the target table.
        hfinsertName.Value = "";
        // With no company or user in session, a startup script sends the parent window to the
        // default page with a session-false flag. Returning here skips everything else, so no form
        // controls are built.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);

            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx"); return;

        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx"); return;
        }

        // The helpers are created before the frmID check, so they exist even on requests that stop
        // right after it.
        objMain = new clsDBOperation();
        objGenInfo = new clsGeneralInfo();
        objImportPYear = new clsImportPyear();
        ds = new DataSet();
        // Without a non-empty frmID the page stops here, so no form is drawn and sFormNumber stays
        // null.
        if (Request.QueryString["frmID"] == null) return;
        if (Request.QueryString["frmID"].ToString() == "") return;
        sFormNumber = Request.QueryString["frmID"].ToString();
        // Any missing or empty TagId leaves searchTagId empty.
        if (Request.QueryString["TagId"] != null)
        {
            if (Request.QueryString["TagId"].ToString() != "")
            {
                this.searchTagId = Request.QueryString["TagId"].ToString();
            }
            else
            {
                this.searchTagId = "";
            }
        }
        else
        {
            searchTagId = "";
        }

        // True only when pYearImport is exactly "1", which is the value the redirect at the end of
        // btnImportpYear_Click adds.
        IsImportPyearBtn = (Request.QueryString["pYearImport"] == null ? false : Request.QueryString["pYearImport"].ToString() == "1" ? true : false);
        
        // These session keys differ in case from the ones checked above. ASP.NET session state
        // compares keys without regard to case, so both spellings name the same entries.
        nClientId = Session["ClientID"].ToString();
        nIsconsolidate = Session["IsConsolidated"].ToString();
        uCompID = Session["CompID"].ToString();
        sFinYear = Session["finyear"].ToString();
        sPFinYear = objGenInfo.getPreviousYear(sFinYear);
        nUserID = Session["UserID"].ToString();
        // Copies the current year into the SessionYear hidden field so that it travels with the
        // page.
        SessionYear.Value = sFinYear.ToString();

        Permission = new clsfrmGroupPermissions();
        // The rights check returns a flag. Here, -1 sends the user to the no-rights message page.
        // btnOK_Click and btnDelete_Click repeat the call and act only on 1, so any other value
        // lets the user view the form but not save or delete. The fourth argument is the negated
        // result of clsVersion.GetRegURM for the registration values held in session.
        int nFlag = Permission.CompanyRightsCA(Convert.ToInt32(nUserID), (sFormNumber), Convert.ToInt32(nClientId), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()),sFinYear);
        if (nFlag == -1)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
            return;
        }

        if (!IsPostBack)
        {
            // On first load only, the client's master record supplies the hidden field value
            // IsConsolidated#CIN#PAN: three fields joined by '#'. On postbacks the posted hidden
            // field keeps the value.
            BLayer.clsFrmClientMaster objDetail = new clsFrmClientMaster();
            BLayer.clsCPfrmClientMaster cPfrmClientMaster = objDetail.GetClientListByClientId(new Guid(uCompID), Convert.ToInt32(nClientId));
            hfMasterInfo.Value = nIsconsolidate + "#" + cPfrmClientMaster.sCIN + "#" + cPfrmClientMaster.sPermanentAccountNo;
         }
        IsImportPyearAuto = objImportPYear.GetImportPYearStatus(uCompID, nClientId, sPFinYear, sFormNumber);
   
        // Called on postbacks as well. The inputs are created in code, so they must be recreated
        // with the same IDs on every request for ASP.NET to restore their posted values and for
        // btnOK_Click to find them.
        LoadControls(sFormNumber);


        // Button will show for Below Formss
        PYearImport(sFormNumber);
    }
    /// <summary>
    /// Page method, reachable from client script, that tests whether an axis-value combination
    /// already exists for the form named by frmID in the referring page's URL. It returns "true"
    /// when no row matches and "Axis Combination Already Exists" when one does. It returns "error"
    /// for missing input or session, "Invalid Arg" when the name and value lists differ in length,
    /// and the exception message when the query throws. It returns an empty string when the
    /// referrer has no frmID or the query returns null.
    /// </summary>
    [WebMethod]
    public static string CheckDuplicateAxis(string year, string tagname, string tagvalue, string nID, string NIdArray)
    {

        string ssResult = "";
        // This one axis is reported as unique straight away, before any input or session check.
        if (tagname == "NatureOfRelatedPartyTransactionsAxis")
        {
            return "true";
        }
        if (string.IsNullOrEmpty(year) || string.IsNullOrEmpty(tagname) || string.IsNullOrEmpty(tagvalue))
        {
            ssResult = "error";
        }
        else if (HttpContext.Current.Session["CompID"] == null || HttpContext.Current.Session["ClientID"] == null || HttpContext.Current.Session["IsConsolidated"] == null)
        {
            ssResult = "error";
        }
        else
        {
            string curentPageUrl = ""; string Session_nCompID = ""; string Session_nClientID = ""; string Session_nIsconsolidate = ""; string Main_FormId = "";

            // A static method has no page query string, so the form number is read from the
            // Referer of the call, which is the URL of the form page that issued it.
            curentPageUrl = HttpContext.Current.Request.UrlReferrer.Query.ToString();
            if (!String.IsNullOrEmpty(HttpUtility.ParseQueryString(curentPageUrl).Get("frmID")))
            {
                Session_nCompID = HttpContext.Current.Session["CompID"].ToString();
                Session_nClientID = HttpContext.Current.Session["ClientID"].ToString();
                Session_nIsconsolidate = HttpContext.Current.Session["IsConsolidated"].ToString();
                Main_FormId = HttpUtility.ParseQueryString(curentPageUrl).Get("frmID");

                // The three arguments are parallel comma-separated lists. For example, tagname
                // "A,B", tagvalue "x,y" and NIdArray "3,4" become AxisName1=A, AxisValue1=x,
                // AxisnIDValue1=3 and AxisName2=B, AxisValue2=y, AxisnIDValue2=4. NIdArray needs
                // at least as many entries as tagvalue.
                string[] lTagvalue = tagvalue.Split(',');
                string[] lTagName = tagname.Split(',');
                string[] lNIdtagvalue = NIdArray.Split(',');

                if (lTagvalue.Length != lTagName.Length)
                {
                    ssResult = "Invalid Arg";
                }
                else
                {
                    #region

                    Hashtable lHashTable = new Hashtable();
                    clsDBOperation tDbo = new clsDBOperation();

                    lHashTable.Add("Action", "CheckAxisValidation");
                    lHashTable.Add("uCompID", Session_nCompID);
                    lHashTable.Add("nClientID", Session_nClientID);
                    lHashTable.Add("FormNumber", Main_FormId);
                    lHashTable.Add("cYear", year);
                    lHashTable.Add("nIsConsolidate", Session_nIsconsolidate);
                    // An empty or null nID is sent as "0".
                    if (!String.IsNullOrEmpty(nID))
                    {
                        lHashTable.Add("nID", nID);
                    }
                    else
                    {
                        lHashTable.Add("nID", "0");
                    }

                    for (int i = 0; i < lTagvalue.Length; i++)
                    {
                        lHashTable.Add("AxisName" + (i + 1), lTagName[i].ToString());
                        lHashTable.Add("AxisValue" + (i + 1), lTagvalue[i].ToString());
                        lHashTable.Add("AxisnIDValue" + (i + 1), lNIdtagvalue[i].ToString());
                    }


                    try
                    {
                        // Any returned row means that another record already holds this
                        // combination of axis values.
                        DataTable dt = tDbo.GetDataTable("spCAFormsDetail", CommandType.StoredProcedure, lHashTable);
                        if (dt != null)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                ssResult = "Axis Combination Already Exists";
                            }
                            else
                            {
                                ssResult = "true";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception text itself becomes the result string returned to the
                        // caller.
                        ssResult = ex.Message;
                    }
                    #endregion

                }

            }

        }
        return ssResult;

    }

    /// <summary>
    /// Builds the whole form into the tb placeholder from the definition for sFormNumberID. It
    /// fills each input with a stored, default or calculated value and sets up the Save/Update and
    /// Delete buttons. It expects the query to return at least two tables, and it expects Page_Load
    /// to have already set uCompID, nClientId and the year fields.
    /// </summary>
    public void LoadControls(string sFormNumberID)
    {
        hst = new Hashtable();
        hst.Clear();
        hst.Add("Action", "GetControl");
        hst.Add("FormNumber", sFormNumberID);
        // Table 0 is the form's header row and table 1 its field rows, which are drawn in the
        // order they come back.
        ds = objMain.GetDataSet("spCAFormsDetail",  CommandType.StoredProcedure, hst);

        if (ds != null)
        {
            // A form with no header row or no field rows draws nothing, but the client script at
            // the end is still registered.
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[1].Rows.Count > 0)
            {
                // An empty InsertTableName means there is no data table to read or write, and only
                // the message in the else branch is shown.
                if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["InsertTableName"].ToString()))
                {
                    
                    IsTupple = false;
                    pYearColumnDisplay = false;
                    bool IsFootNoteExist = false;

                    if (ds.Tables[1] != null)
                    {
                        if (ds.Tables[1].Rows.Count > 0)
                        {
                            // ApplyYear 'b' or 'p' marks a field that also has a previous-year
                            // value, and one such row is enough to add the Previous Year column.
                            DataRow[] drPYearRows = ds.Tables[1].Select("ApplyYear='b' OR ApplyYear='p' ");
                            if (drPYearRows.Length > 0)
                            {
                                pYearColumnDisplay = true;
                            }
                        }
                    }
                    

                    if (ds.Tables[0].Rows[0]["IsTupple"].ToString() == "1")
                    {
                        IsTupple = true;
                    }
                   
                    // hst is reused for the record query: the GetRecord action on the form's data
                    // table for this company and client.
                    hst.Clear();
                    hst.Add("Action", "GetRecord");
                    hst.Add("TableName", ds.Tables[0].Rows[0]["InsertTableName"].ToString());
                    hst.Add("uCompID", uCompID);
                    hst.Add("nClientId", nClientId);

                    // Form 100100 is queried without the consolidation flag; every other form
                    // passes nIsconsolidate.
                    if(sFormNumberID != "100100")
                         hst.Add("nIsconsolidate", nIsconsolidate);

                    DataSet dsTemp;

                    // A tuple form edits one child record whose year comes from ddlYear. The
                    // dropdown's items are added only on first load and are restored from view
                    // state afterwards.
                    if (IsTupple)
                    {                        
                        ddlYear.Visible = ltYear.Visible= true;
                        
                        if (!IsPostBack)
                        {
                            ddlYear.Items.Clear();
                            ddlYear.Items.Add(new ListItem("Current Year", sFinYear));

                            // The Previous Year choice appears only when some field applies to the
                            // previous year.
                            if (pYearColumnDisplay)
                                ddlYear.Items.Add(new ListItem("Previous Year", sPFinYear));
                        }
                        // Cleared after the year list is built, so the tuple form is laid out with
                        // a single value column.
                        pYearColumnDisplay = false;

                        // With a RecordId, the existing child row is loaded. When the row exists,
                        // the year dropdown is locked to the row's sFinYear, the button reads
                        // Update and Delete is shown. A RecordId that matches no row leaves the
                        // form in Save mode.
                        if (Request.QueryString["RecordId"] != null)
                        {
                            // hfcYearId keeps the record ID so that btnOK_Click updates that row
                            // and btnDelete_Click deletes it.
                            hfcYearId.Value = Request.QueryString["RecordId"].ToString();
                            hst.Add("nId", Request.QueryString["RecordId"].ToString());
                            dsTemp = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                            if (dsTemp.Tables.Count > 0)
                            {
                                if (dsTemp.Tables[0].Rows.Count > 0)
                                {
                                    ddlYear.Enabled = false;
                                    ddlYear.SelectedIndex = ddlYear.Items.IndexOf(ddlYear.Items.FindByValue(dsTemp.Tables[0].Rows[0]["sFinYear"].ToString()));
                                    btnDelete.Visible = true;
                                    btnOK.Text = "Update";
                                }
                                else
                                {
                                    btnDelete.Visible = false;
                                    btnOK.Text = "Save";
                                }
                            }
                        }
                        else
                        {
                            // A new child record has no ID yet, so the record query gets nId -1.
                            // The same -1 is the parent ID that getTextBlockControl passes to the
                            // text-block popup for an unsaved record, and saveRecord moves those
                            // text blocks to the new ID.
                            hfcYearId.Value = "";
                            hfpYearId.Value = "";
                            ddlYear.Enabled = true ;
                            btnDelete.Visible = false;
                            btnOK.Text = "Save";
                            hst.Add("nId", "-1");
                            dsTemp = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                            // On first load, text blocks left under nPid -1 for this company and
                            // client are deleted, so a fresh record does not pick up entries from
                            // an earlier unsaved attempt.
                            if (!IsPostBack)
                            {
                                string sSQL = " DELETE FROM [tblCATextBlock] WHERE [nPid] = -1 And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "'  ";
                                hst.Clear();
                                hst.Add("Query", sSQL);
                                objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hst);
                            }
                        }

                        lnkBack.Visible = true;
                        // PfrmId names the parent form that listed this record, and the Back link
                        // and btnCancel_Click return to it. A tuple page is therefore expected to
                        // carry PfrmId in its query string.
                        lnkBack.CommandArgument = Request.QueryString["PfrmId"].ToString();
                    }
                    else
                    {
                        lnkBack.CommandArgument = "Home.aspx";
                        // Non-tuple forms keep one row per year. The nId values of the
                        // current-year and previous-year rows go into hidden fields, which stay
                        // empty when a year has no row; saveRecord later inserts or updates
                        // depending on them.
                        dsTemp = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                        hfcYearId.Value = getValueFromDataSet(dsTemp, "nId", sFinYear);
                        hfpYearId.Value = getValueFromDataSet(dsTemp, "nId", sPFinYear);
                    }

                    // These hidden fields are posted back, which is how btnOK_Click and
                    // btnDelete_Click know the form number and the target table.
                    hffrmId.Value = ds.Tables[0].Rows[0]["FormNumber"].ToString();
                    hfinsertName.Value = ds.Tables[0].Rows[0]["InsertTableName"].ToString();
                    lblFormName.Text = ds.Tables[0].Rows[0]["HeadingName"].ToString();     

                    if (sFormNumberID == "100100")
                    {
                        IsFootNoteExist = false;
                    }
                 
                    // If either year already has a row, the button switches to Update. btnOK_Click
                    // also uses this text to choose its success or denial message.
                    if (hfcYearId.Value != "" || hfpYearId.Value != "")
                    {
                        btnOK.Text = "Update";
                    }
                    else
                    {
                        btnOK.Text = "Save";
                    }

                    // The whole table is built inside a new panel that is added to tb before it is
                    // filled.
                    Panel pn = new Panel();
                    // The panel gets a random six-character ID. Panel is not a naming container,
                    // so this ID does not change the IDs of the inputs that btnOK_Click looks up.
                    pn.ID = "pn_" + Guid.NewGuid().ToString().Replace("-", "").Substring(0, 6);
                    pn.Width = Unit.Percentage(100);
                    pn.Height = Unit.Percentage(100);
                    tb.Controls.Add(pn);
                    HtmlTable ht = new HtmlTable();
                    ht.Width = "98%";
                    HtmlTableRow hr = new HtmlTableRow();
                    HtmlTableCell hc;
                    HtmlTableCell hcc;
                    HtmlTableCell hc2;
                    // internal variable
                    TagDetail td = new TagDetail();
                    bool IsYP = false;
                    bool IsRequied = false;
                    bool IsFound = false;

                    // Only non-tuple forms get a header row. With one value column it holds an
                    // empty label cell and Current Year; with two columns it adds Previous Year,
                    // lining up with the cells of each field row.
                    if (!IsTupple)
                    {
                        if (!pYearColumnDisplay)
                        {
                            Literal ltyear = new Literal();
                            ltyear.Text = "<span class='formtxtyear'>Current Year</span>";
                            hcc = new HtmlTableCell();
                            hc2 = new HtmlTableCell();
                            hcc.Width = "40%";
                            hc2.Width = "40%" ;
                            hc2.Align = "left";
                            hc2.VAlign = "top";
                            hc2.Controls.Add(ltyear);
                            hc2.Controls.Add(new LiteralControl("<BR>"));

                            hr.Controls.Add(hcc);
                            hr.Controls.Add(hc2);
                        }
                        else
                        {
                            Literal ltyear = new Literal();
                            ltyear.Text = "<span class='formtxtyear'>Current Year</span>";
                            Literal ltyear2 = new Literal();
                            ltyear2.Text = "<span class='formtxtyear'>Previous Year</span>";

                            hcc = new HtmlTableCell();
                            hcc.Width = "40%" ;
                            hc2 = new HtmlTableCell();
                            hc2.Controls.Add(ltyear);
                            hc2.Width = "20%";
                            hc2.Align = "left";
                            hc2.VAlign = "top";

                            hcc.Align = "left";
                            hcc.VAlign = "top";
                            hcc.Width = "20%";
                            hc = new HtmlTableCell();
                            hc.Controls.Add(ltyear2);
                            hc.Controls.Add(new LiteralControl("<BR>"));

                            hr.Controls.Add(hcc);
                            hr.Controls.Add(hc2);
                            hr.Controls.Add(hc);
                        }

                        ht.Controls.Add(hr);
                    }

                    // Each field row becomes one table row made of label cell hcc, current-year
                    // cell hc2 and previous-year cell hc. Rows of an unknown type set IsFound to
                    // false and are left out.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        IsFound = true;
                        // A row whose PControlID is "0" is the form's own heading, and its label
                        // replaces the HeadingName set above.
                        if (dr["PControlID"].ToString() == "0")
                        {
                            lblFormName.Text = dr["Label"].ToString();
                        }
                        else
                        {
                            hr = new HtmlTableRow();
                            hcc = new HtmlTableCell();
                            hc2 = new HtmlTableCell();
                            hc = new HtmlTableCell();
                            IsYP = false;
                            IsRequied = false;

                            getControlsProperty(out td, dr);

                            // Previous-year inputs are drawn only when ApplyYear is 'b' or 'p' and
                            // the form is not a tuple form. IsFootNoteExist is only ever set to
                            // false in this method, so IsRequied simply copies RequiredField here.
                            if (td.ApplyYear.ToLower() == "b" || td.ApplyYear.ToLower() == "p")
                            {
                                IsYP = true ;
                                if (Convert.ToBoolean(td.RequiredField))
                                    if (IsFootNoteExist)
                                        IsRequied = false;
                                    else
                                        IsRequied = true;
                            }
                            
                            // ElementType chooses the input. Axis and combo rows become bound
                            // dropdowns, element rows become typed inputs chosen by DataType,
                            // enumerated rows become list dropdowns, and gridtable rows become
                            // grids of child records.
                            switch (td.ElementType.ToLower())
                            {
                                case "abstract":
                                    hcc.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, Convert.ToBoolean(td.RequiredField),td));
                                    break;
                                // Axis dropdowns are always required and are drawn for the current
                                // year only. They list the members of the axis named by the row's
                                // PControlID.
                                case "axis":
                                    hcc.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, true,td));
                                    hc2.Controls.Add(getDropdownForAxisControl(sFinYear, GetAxisData(td), getValue(dsTemp, td, sFinYear, IsTupple), true, 
                                        Unit.Pixel(250), false, "", Convert.ToBoolean(true), AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save",td));
                                    break;

                                case "element":
                                    switch (td.DataType.ToLower())
                                    {
                                        // Each typed input gets the current-year value and, for
                                        // previous-year rows, a second input for sPFinYear. The
                                        // year argument decides whether the ID gets the _P_
                                        // prefix.
                                        case "date":
                                            hcc.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField),td));
                                            if (IsYP && !IsTupple)
                                            {
                                                hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theDate, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(100), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", false, "",td));
                                            }
                                            hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theDate, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(100), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", false, "",td));
                                            break;
                                        // The decimal, monetary and per-share types share the
                                        // theDecimal validation type and a width of 150 pixels.
                                        // The numeric groups below differ only in their validation
                                        // type.
                                        case "decimal":
                                        case "decimalnotnegative":
                                        case "monetary":
                                        case "monetarynotnegative":
                                        case "pershare":
                                        case "persharenotnegative":

                                            hcc.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField),td));
                                            if (IsYP && !IsTupple)
                                            {
                                                if (IsFootNoteExist)
                                                {
                                                    // The footnote flag is passed to
                                                    // getGALNELIOTextBlockControl through Session, which
                                                    // that method reads. It must be set right before
                                                    // each call because every field overwrites it.
                                                    Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                                    // Single quotes are removed from the tag ID and
                                                    // label so they cannot close the quoted JavaScript
                                                    // string arguments early.
                                                    string footnoteOnClick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                    hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theDecimal, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", true, footnoteOnClick,td));
                                                }
                                                else
                                                    hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theDecimal, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", false, "",td));
                                            }
                                            if (IsFootNoteExist)
                                            {
                                                Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                                string footnoteOnClick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theDecimal, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", true, footnoteOnClick,td));           
                                            }
                                            else
                                                hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theDecimal, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", false, "",td));
                                            break;

                                        // percent and pure map to theDouble, pershareall and
                                        // percentall to theAllNumeric, and the integer and share
                                        // types to theNumeric.
                                        case "percent":
                                        case "pure":
                                            hcc.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField),td));
                                            if (IsYP && !IsTupple)
                                            {
                                                if (IsFootNoteExist)
                                                {
                                                    Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                                    string footnoteOnClick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                    hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theDouble, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", true, footnoteOnClick,td));
                                                }
                                                else
                                                    hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theDouble, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", false, "",td));
                                            }
                                            if (IsFootNoteExist)
                                            {
                                                Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                                string footnoteOnClick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theDouble, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", true, footnoteOnClick,td));                                            
                                            }
                                            else
                                                hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theDouble, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", false, "",td));
                                            break;

                                        case "pershareall":
                                        case "percentall":
                                            hcc.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField),td));
                                            if (IsYP && !IsTupple)
                                            {
                                                if (IsFootNoteExist)
                                                {
                                                    Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                                    string footnoteOnClick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                    hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theAllNumeric, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", true, footnoteOnClick,td));                                            
                                                }
                                                else
                                                    hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theAllNumeric, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", false, "",td));
                                            }
                                            if (IsFootNoteExist)
                                            {
                                                Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                                string footnoteOnClick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theAllNumeric, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", true, footnoteOnClick,td));                                            
                                            }
                                            else
                                                hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theAllNumeric, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", false, "",td));
                                            break;
                                        case "int":
                                        case "intnotnegative":
                                        case "sharesnotnegative":
                                        case "shares":
                                            hcc.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField),td));
                                            if (IsYP && !IsTupple)
                                            {
                                                if (IsFootNoteExist)
                                                {
                                                    Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                                    string footnoteOnClick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                    hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theNumeric, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", true, footnoteOnClick,td));
                                                }
                                                else
                                                    hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theNumeric, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", false, "",td));
                                            }
                                            if (IsFootNoteExist)
                                            {
                                                Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                                string footnoteOnClick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theNumeric, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", true, footnoteOnClick,td));
                                            }
                                            else
                                                hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theNumeric, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", false, "",td));
                                            break;

                                        case "string":
                                            hcc.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField),td));
                                            if (IsYP && !IsTupple)
                                            {
                                                if (IsFootNoteExist)
                                                {
                                                    Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                                    string footnoteOnClick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                    hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theString, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", true, footnoteOnClick,td));
                                                }
                                                else
                                                    hc.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.theString, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", false, "",td));
                                            }
                                            if (IsFootNoteExist)
                                            {
                                                Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                                string footnoteOnClick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theString, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", true, footnoteOnClick,td));
                                            }
                                            else
                                                hc2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.theString, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save", false, "",td));
                                            break;

                                        // Text blocks are not edited inline: each year gets a link
                                        // that opens a popup. btnOK_Click collects nothing for
                                        // them, because their text lives in tblCATextBlock, which
                                        // the save and delete code link to a record by parent ID.
                                        case "textblock":
                                             hcc.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, Convert.ToBoolean(td.RequiredField),td));
                                             if (IsYP && !IsTupple)
                                             {
                                                 hc.Controls.Add(getTextBlockControl(sPFinYear,td));
                                             }
                                             hc2.Controls.Add(getTextBlockControl(sFinYear,td));
                                            break;

                                        // Combo fields list the options returned by the BindCombo
                                        // query for this client and year. They share the axis_ ID
                                        // prefix, which btnOK_Click and
                                        // ddlYear_SelectedIndexChanged rely on.
                                        case "combo":
                                            hcc.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, true,td));
                                            hc2.Controls.Add(getDropdownForComboControl(sFinYear, GetAxisData1(td), getValue(dsTemp, td, sFinYear, IsTupple), true,
                                                Unit.Pixel(250), false, "", Convert.ToBoolean(true), AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save", td));
                                            break;

                                        default:
                                            IsFound = false;
                                            break;

                                    }
                                    break;

                                // Enumerated fields take their items from the item list named by
                                // the row's ItemListID.
                                case "enumerated":
                                    hcc.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField),td));
                                    if (IsYP && !IsTupple)
                                    {
                                        hc.Controls.Add(getDropdownControl(sPFinYear, td.ListId, getValue(dsTemp, td, sPFinYear, IsTupple), true, Unit.Pixel(150), false, "", IsRequied, AjaxControlToolkit.ValidatorCalloutPosition.TopLeft, "save",td));
                                    }
                                    hc2.Controls.Add(getDropdownControl(sFinYear, td.ListId, getValue(dsTemp, td, sFinYear, IsTupple), true, Unit.Pixel(150), false, "", Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.TopRight, "save",td));
                                    break;
                                // A grid table fills the whole row and lists the child records of
                                // the form named by the row's FieldName.
                                case "gridtable":
                                    hcc.Controls.Add(BindGrid(td, this.searchTagId));
                                    break;

                                default:
                                    IsFound = false;
                                    break;

                            }
                            // Grid rows take all three columns. Other rows use 60/40 widths with
                            // one value column, or 40/20/20 when the previous-year column is
                            // shown.
                            if (IsFound)
                            {
                                if (td.ElementType.ToLower() == "gridtable")
                                {
                                    hcc.Width = "100%";
                                    hcc.ColSpan = 3;
                                    hr.Controls.Add(hcc);
                                }
                                else
                                {
                                    if (!pYearColumnDisplay)
                                    {
                                        hcc.Width = "60%";
                                        hc2.ColSpan = 2;
                                        hc2.Width = "40%";
                                        hc2.Align = "left";
                                        hc2.VAlign = "top";
                                        hr.Controls.Add(hcc);
                                        hr.Controls.Add(hc2);
                                    }
                                    else
                                    {
                                        hcc.Width = "40%";
                                        hc2.Width = "20%";
                                        hc2.Align = "left";
                                        hc2.VAlign = "top";
                                        hc.Width = "20%";
                                        hc.Align = "left";
                                        hc.VAlign = "top";
                                        hr.Controls.Add(hcc);
                                        hr.Controls.Add(hc2);
                                        hr.Controls.Add(hc);
                                    }                                                                
                                }
                                ht.Controls.Add(hr);
                            }
                        }
                    }
                    // The finished table is inserted at the front of the panel.
                    pn.Controls.AddAt(0, ht);
                }
                else
                {
                    // This message is shown when the form definition names no data table.
                    lblFormName.Text = "Please create table " +  sFormNumberID; 
                }
            }
        }
        // Registered on every call, even when no form was drawn, so the client functions
        // SYNotAllApplicable and CACheckCalculation run after each load.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SYNotAllApplicable();CACheckCalculation();", true);
    }

    #region Drawing Controls

    /// <summary>
    /// Returns a link that opens the text-block popup for one field and year, instead of an input.
    /// Its ID is lnkTb_ or lnkTb_P_ followed by the field name.
    /// </summary>
    private Control getTextBlockControl(string sFinYear,TagDetail td)
    {
        LinkButton lnkText = new LinkButton();
        if (sPFinYear == sFinYear)
        {
            lnkText.ID = "lnkTb_P_" + td.FieldName;
        }
        else
        {
            lnkText.ID = "lnkTb_" + td.FieldName;
        }

        lnkText.Text = "Add Detail";
        lnkText.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF7100");
        lnkText.EnableTheming = false;

        string id = "0";
       
        // On a tuple form the popup needs the parent record: -1 while the record is unsaved,
        // otherwise the record ID together with the year selected in ddlYear, which replaces the
        // year argument. Non-tuple forms pass 0.
        if (IsTupple)
        {
            if (hfcYearId.Value == "0" || hfcYearId.Value == "")
            {
                id = "-1";
            }
            else
            {
                id = hfcYearId.Value;
                sFinYear = ddlYear.SelectedItem.Value ;
            }
        }
        // Clicking runs opentextblock with the tag ID, year, label and parent ID, for example
        // opentextblock('12', '<year>','Notes','-1'), and returns that function's result.
        string onClickScript = "return opentextblock('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + id + "'); return false;";
        lnkText.Attributes.Add("onClick", onClickScript);
               
        return lnkText;
    }


    /// <summary>
    /// Copies one field definition row into a TagDetail. IDs, the data and element types, the
    /// calculation flag and the current-year formula are converted to lower case, so later switches
    /// compare against lower-case names.
    /// </summary>
    private void getControlsProperty(out TagDetail td, DataRow drControls)
    {
        td = new TagDetail();

        td.TagId = drControls["nID"].ToString();
        td.ControlID = drControls["ControlID"].ToString().ToLower();
        td.PControlID = drControls["PControlID"].ToString().ToLower();

        // Label and default value are trimmed, so a default made only of spaces counts as empty in
        // getValue.
        td.DisplayName = drControls["Label"].ToString().Trim();
        td.FieldName = drControls["FieldName"].ToString();
        td.TagName = drControls["Name"].ToString();
        td.DefaultValue = drControls["DefaultValue"].ToString().Trim();
        td.DataType = drControls["DataType"].ToString().ToLower();
        td.ElementType = drControls["ElementType"].ToString().ToLower();
        // Because the formula is lowered, the table and column names in it reach
        // getValueFromDatabase in lower case, which is where the vwclientmaster case is matched.
        td.cYearFormula = drControls["CalculationValue"].ToString().ToLower();
        td.IsCalculationField = drControls["IsCalculationField"].ToString().ToLower();
        td.pYearFormula = "";
        td.ApplyYear = drControls["ApplyYear"].ToString();
        td.ListId = drControls["ItemListID"].ToString();
        // Kept as text: "True" when IsRequired is 'y' in any case, "False" otherwise. Callers use
        // Convert.ToBoolean on it, and BindGrid compares it with "True".
        td.RequiredField = (drControls["IsRequired"].ToString().ToLower() == "y") ? (true.ToString()) : (false.ToString());
        td.ToolTip = drControls["ToolTip"].ToString();
    }

    /// <summary>
    /// Lists the members of one axis of the current form, taking the axis from the row's
    /// PControlID. getDropdownForAxisControl binds the Label and name columns of the result.
    /// </summary>
    private DataTable GetAxisData(TagDetail td)
    {
        DataTable dtTemp = new DataTable();
        Hashtable hstAxis = new Hashtable();
        hstAxis.Add("Action", "GetAxisMemberList");
        hstAxis.Add("FormNumber", sFormNumber);
        hstAxis.Add("AxisID", td.PControlID);
        dtTemp = objMain.GetDataTable("spCAFormsDetail", CommandType.StoredProcedure, hstAxis);
        return dtTemp;
    }

    /// <summary>
    /// Fetches the combo options with the BindCombo action for this client, current year and
    /// consolidation flag.
    /// </summary>
    private DataTable GetAxisData1(TagDetail td)
    {
        DataTable dtTemp = new DataTable();
        Hashtable hstAxis = new Hashtable();
        hstAxis.Clear();
        hstAxis.Add("Action", "BindCombo");
        hstAxis.Add("nClientId", nClientId);
        hstAxis.Add("uCompId", uCompID);
        hstAxis.Add("cYear", sFinYear);
        hstAxis.Add("nIsConsolidate", nIsconsolidate);

        dtTemp = objMain.GetDataTable("spCAFormsDetail", CommandType.StoredProcedure, hstAxis);
        return dtTemp;
    }
    /// <summary>
    /// Builds the block for a gridtable field: a header, an Add Record link to this page for the
    /// child form, and a grid of existing child records with a Modify link on each row. The child
    /// form number is the field's FieldName, and this form is passed as PfrmId so the child page
    /// can return to it.
    /// </summary>
    private Control BindGrid(TagDetail td, string searchId)
    {

        string sFinDataFieldName = td.FieldName;

        HtmlTable ht = new HtmlTable();
        HtmlTableRow hr = new HtmlTableRow();
        HtmlTableCell hc = new HtmlTableCell();
        Literal ltHeader = new Literal();
        ltHeader.ID = "lt_" + td.FieldName;

        // The header is highlighted when the search tag is this grid itself. Otherwise, a required
        // grid gets a red star after its label.
        if (td.TagId != searchId)
        {
            if (td.RequiredField == "True")
            {
                ltHeader.Text = "<span class='formtxth1'>" + td.DisplayName + "<span class='errLoc'>*</span> </span>";
            }
            else
            {
                ltHeader.Text = "<span class='formtxth1'>" + td.DisplayName + "</span>";
            }
        }
        else
        {
            ltHeader.Text = "<span class='errLoc'>" + td.DisplayName + "</span>";
        }

        string tableId = "";
        DataTable dt1;
        int nSearchId;
        // When searchId is a numeric tag ID, the grid is also highlighted if the searched tag
        // belongs to the form this grid opens. The tag's FormNameID is looked up and compared with
        // a grid label.
        if (searchId != "" && searchId != null && int.TryParse(searchId, out nSearchId))
        {
            tableId = Convert.ToString(objMain.ExecuteScalar("select FormNameID from tblCAFormDetail where nID=" + nSearchId));

            if (tableId != "" && tableId != null)
            {
                dt1 = new DataTable();
                // For the listed tag IDs, the label is taken from the GridTable row of the tag's
                // form; three of those IDs first switch to a fixed form number. For any other tag,
                // the label is taken from the row whose FieldName equals the tag's FormNameID.
                if (searchId == "22" || searchId == "91" || searchId == "128" || searchId == "207" || searchId == "233" || searchId == "234" || searchId == "258" || searchId == "280" || searchId == "309" || searchId == "421" || searchId == "504" || searchId == "505")
                {
                    if (searchId == "309" || searchId == "504" || searchId == "505")
                    {
                        if (searchId == "504") { tableId = "200401"; }
                        else if (searchId == "309") { tableId = "100361"; } else { tableId = "200402"; }
                        dt1 = objMain.GetDataTable("select Label from tblCAFormDetail where FormNameID='" + checkvalue(tableId) + "'  AND ElementType='GridTable'");
                    }
                    else
                    {
                        dt1 = objMain.GetDataTable("select Label from tblCAFormDetail where FormNameID='" + checkvalue(tableId) + "'  AND ElementType='GridTable'");
                    }
                }
                else
                {
                    dt1 = objMain.GetDataTable("select Label from tblCAFormDetail where FieldName='" + checkvalue(tableId) + "'");
                }
                string dtDisName = "";
                if (dt1.Rows.Count > 0)
                {
                    dtDisName = dt1.Rows[0][0].ToString();
                }
                // Tag 310 uses a fixed label instead of the lookup result.
                if (searchId == "310")
                {

                    dtDisName = "Profit reconciliation of company as whole [abstract]";
                }
                // On a match the header is replaced with the highlighted form, without the
                // required star.
                if (td.DisplayName == dtDisName)
                {
                    ltHeader.Text = "<span class='errLoc'>" + td.DisplayName + "<span class='errLoc'></span> </span>";
                }
            }
        }
        hc.Controls.Add(ltHeader);
        hc.Controls.Add(new LiteralControl("<BR>"));

        System.Web.UI.WebControls.HyperLink hlAddRecord = new System.Web.UI.WebControls.HyperLink();
        hlAddRecord.Text = "Add Record";
        hlAddRecord.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF7100");
        // No RecordId is passed, so the child page opens to create a new record under this parent
        // form.
        hlAddRecord.NavigateUrl = "~/Forms/frmCAeGalveViaNew.aspx?frmId=" + td.FieldName + "&PfrmId=" + sFormNumber; ;
        hc.Controls.Add(hlAddRecord);

        // BindTuppleGrid returns two tables: table 0 describes the child form's fields
        // (ElementType, DataType, FieldName, Label) and table 1 holds the records that are bound
        // to the grid.
        hst.Clear();
        hst.Add("Action", "BindTuppleGrid");
        hst.Add("uCompID", uCompID);
        hst.Add("nClientID", nClientId);
        hst.Add("cYear", sFinYear);
        hst.Add("nIsConsolidate", nIsconsolidate);
        hst.Add("FormNumber", td.FieldName);


        DataSet dsTupple = objMain.GetDataSet("spCAFormsDetail", CommandType.StoredProcedure, hst);
        GridView grv = new GridView();
        grv.AutoGenerateColumns = false;
        grv.ID = "grv_" + td.FieldName;



        // After the Modify and Year columns, at most five field columns are added, taken from the
        // first five rows of table 0.
        int columnCount = 0;
        if (dsTupple !=null)
        {
            if (dsTupple.Tables[0].Rows.Count >0 )
            {

                if (dsTupple.Tables[0].Rows.Count >0)
                {
                    string[] datakeys = new string[1];
                    datakeys[0] = "nId";
                    grv.DataKeyNames = datakeys;
                    HyperLinkField hlr = new HyperLinkField();
                    hlr.Text = "Modify";
                    hlr.DataNavigateUrlFields = datakeys;
                    // Each Modify link carries the row's nId as RecordId, for example RecordId=25,
                    // which LoadControls uses to load that record for editing.
                    hlr.DataNavigateUrlFormatString = "~/Forms/frmCAeGalveViaNew.aspx?frmId=" + sFinDataFieldName + "&PfrmId=" + sFormNumber + "&RecordId={0}";
                    grv.Columns.Add(hlr);
                    BoundField bfYear = new BoundField();
                    bfYear.DataField = "sFinYear";
                    bfYear.HeaderText = "Year";
                    bfYear.ItemStyle.Width = Unit.Pixel(100);
                    grv.Columns.Add(bfYear);

                    foreach (DataRow dr in dsTupple.Tables[0].Rows)
                    {
                        if (columnCount < 5)
                        {
                            BoundField bfColumn = new BoundField();
                            columnCount++;
                            // Each column's DataField is the field name, so table 1 needs a column
                            // for every FieldName used.
                            switch (dr["ElementType"].ToString().ToLower())
                            {
                                case "axis":
                                case "enumerated":
                                    bfColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
                                    bfColumn.DataField = dr["FieldName"].ToString();
                                    bfColumn.HeaderText = dr["Label"].ToString();
                                    break;
                                case "element":
                                    switch (dr["DataType"].ToString().ToLower())
                                    {
                                        case "percent":
                                            bfColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                            bfColumn.DataField = dr["FieldName"].ToString();
                                            bfColumn.HeaderText = dr["Label"].ToString();
                                            // Percent values show up to five decimals without
                                            // trailing zeros: 12.5 shows as 12.5 and 0.123456 as
                                            // 0.12346.
                                            bfColumn.DataFormatString = "{0:0.#####}";
                                            break;
                                        case "date":
                                            bfColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                            bfColumn.DataFormatString = ("{0:dd-MM-yyyy}");
                                            bfColumn.DataField = dr["FieldName"].ToString();
                                            bfColumn.HeaderText = dr["Label"].ToString();
                                            break;
                                        case "decimal":
                                        case "percentall":
                                        case "monetary":
                                        case "pershare":
                                        case "shares":
                                        case "pure":
                                        case"decimalnotnegative":
                                        case"monetarynotnegative":
                                        case"sharesnotnegative":
                                        case "int":
                                        case "intnotnegative":                                           
                                        case "persharenotnegative":
                                            bfColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                            bfColumn.DataField = dr["FieldName"].ToString();
                                            bfColumn.HeaderText = dr["Label"].ToString();
                                            break;
                                        default:
                                            bfColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
                                            bfColumn.DataField = dr["FieldName"].ToString();
                                            bfColumn.HeaderText = dr["Label"].ToString();
                                            break;
                                    }
                                    break;
                            }
                            grv.Columns.Add(bfColumn);
                        }
                    }
                    grv.DataSource = dsTupple.Tables[1];
                    grv.DataBind();
                }
            }
        }

        grv.Font.Size = FontUnit.Small;
        grv.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
        grv.GridLines = GridLines.Both;
        grv.Width = Unit.Percentage(98);
        // This text is shown when the grid is bound to a table 1 that has no rows.
        grv.EmptyDataText = " Record Not Found ";
        grv.FooterStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#507CD1");
        grv.FooterStyle.ForeColor = System.Drawing.Color.White;
        grv.FooterStyle.Font.Bold = true;
        grv.HeaderStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#507CD1");
        grv.HeaderStyle.ForeColor = System.Drawing.Color.White;
        grv.HeaderStyle.Font.Bold = true;
        grv.RowStyle.BackColor = System.Drawing.Color.White;
        grv.EmptyDataRowStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#EFF3FB");
        grv.EmptyDataRowStyle.ForeColor = System.Drawing.Color.Red;
        grv.EmptyDataRowStyle.Font.Bold = true;
        grv.EmptyDataRowStyle.HorizontalAlign = HorizontalAlign.Center;
        grv.EmptyDataRowStyle.VerticalAlign = VerticalAlign.Middle;
        grv.SelectedRowStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#D1DDF1");
        grv.SelectedRowStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
        grv.SelectedRowStyle.Font.Bold = true;
        
        hc.Width = "98%";
        hc.Controls.Add(grv);
        
        hr.Controls.Add(hc);
        ht.Controls.Add(hr);

        ht.Width = "98%";
        return ht;
    }

    /// <summary>
    /// Looks up the label of one axis member by form, axis ID and member tag name, and returns an
    /// empty string when no row comes back. It uses its own local hst and objMain, so the page's
    /// shared parameter table is left untouched.
    /// </summary>
    private string getAxisLableFormAxisTagName(string AxisMemberName, string FormNumberID, string AxisID)
    {
        Hashtable hst = new Hashtable();
        clsDBOperation objMain = new clsDBOperation();
        string strRetrunValue = "";

        hst.Add("Action", "getMemberName");
        hst.Add("FormNumber", FormNumberID);
        hst.Add("AxisID ", AxisID);
        hst.Add("TagName", AxisMemberName);
        DataTable dt = objMain.GetDataTable("spCAFormsDetail", CommandType.StoredProcedure, hst);
        if (dt != null)
        {
            if (dt.Rows.Count > 0)
            {
                strRetrunValue = dt.Rows[0]["Label"].ToString().Trim();
            }
        }
        return strRetrunValue;
    }

    /// <summary>
    /// Builds a dropdown of axis members, with text from Label and value from name, plus a "--
    /// Select One --" item with value "0" at the top. When IsRequired is set it also adds a
    /// required validator and a callout.
    /// </summary>
    private Control getDropdownForAxisControl(String year, DataTable dtAxisMember, String ControlValue, Boolean Enable, Unit unit, Boolean Readonly,
      string skinID, Boolean IsRequired, AjaxControlToolkit.ValidatorCalloutPosition validatorCalloutPosition, string Validationgroup, TagDetail td)
    {
        clsFillControl objFill = new clsFillControl();
        Control ctrlResult = new Control();
        DropDownList ddlControl = new DropDownList();
        // Only a call with the previous year gets the axis_P_ prefix. LoadControls calls this for
        // the current year, so the ID is axis_ plus the field name, which is the ID btnOK_Click
        // reads.
        if (sPFinYear == year)
        {
            ddlControl.ID = "axis_P_" + td.FieldName;
        }
        else
        {
            ddlControl.ID = "axis_" + td.FieldName;
        }
        ddlControl.Items.Clear();
        ddlControl.DataSource = dtAxisMember;
        ddlControl.DataTextField = "Label" ;
        ddlControl.DataValueField = "name";
        ddlControl.DataBind();
        // The placeholder is inserted after DataBind so that binding does not remove it.
        ddlControl.Items.Insert(0, new ListItem("-- Select One --", "0"));

        // A field with a current-year formula is drawn disabled.
        if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            ddlControl.Enabled = false;
        }
        // The stored value is selected on first load only; on postbacks the posted selection is
        // restored instead. A value that is not in the list leaves no item selected, because
        // IndexOf returns -1.
        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (!IsPostBack && !string.IsNullOrEmpty(ControlValue))
            {
                ddlControl.SelectedIndex = ddlControl.Items.IndexOf(ddlControl.Items.FindByValue(ControlValue));
            }
        }
        else
        {
            ddlControl.SelectedIndex = 0;
        }

        ddlControl.Attributes.Add("Class", "_comboboxList" );
        ddlControl.Width = unit;

        if (!string.IsNullOrEmpty(td.ToolTip))
        {
            ddlControl.ToolTip = td.ToolTip;
        }

        ctrlResult.Controls.Add(ddlControl);
        if (IsRequired)
        {
            // InitialValue "0" makes the placeholder count as empty, so the save validation fails
            // until a real member is chosen. Display ends up as None, so the message appears only
            // through the callout extender.
            RequiredFieldValidator rfv = new RequiredFieldValidator();
            rfv.ID = "rfv_" + td.FieldName;
            rfv.ControlToValidate = ddlControl.ID;
            rfv.InitialValue = "0";
            rfv.ValidationGroup = Validationgroup;
            rfv.Display = ValidatorDisplay.Dynamic;
            rfv.SetFocusOnError = true;
            rfv.Display = ValidatorDisplay.None;
            rfv.ErrorMessage = "Please select value";

            ValidatorCalloutExtender vce = new ValidatorCalloutExtender();
            vce.ID = "vce_" + td.FieldName;
            vce.TargetControlID = rfv.ID;
            vce.PopupPosition = validatorCalloutPosition;
            ctrlResult.Controls.Add(rfv);
            ctrlResult.Controls.Add(vce);
        }
        // On form 100421, SYNotAllApplicable runs again whenever this selection changes.
        if (sFormNumber == "100421")
        {
            ddlControl.Attributes.Add("onchange", "return SYNotAllApplicable();");
        }
        return ctrlResult;
    }

    /// <summary>
    /// Builds combo dropdowns the same way as getDropdownForAxisControl, with the same axis_ ID
    /// scheme, but without the form-specific change handler.
    /// </summary>
    private Control getDropdownForComboControl(String year, DataTable dtAxisMember, String ControlValue, Boolean Enable, Unit unit, Boolean Readonly,
      string skinID, Boolean IsRequired, AjaxControlToolkit.ValidatorCalloutPosition validatorCalloutPosition, string Validationgroup, TagDetail td)
    {
        clsFillControl objFill = new clsFillControl();
        Control ctrlResult = new Control();
        DropDownList ddlControl = new DropDownList();
        if (sPFinYear == year)
        {
            ddlControl.ID = "axis_P_" + td.FieldName;
        }
        else
        {
            ddlControl.ID = "axis_" + td.FieldName;
        }
        ddlControl.Items.Clear();
        ddlControl.DataSource = dtAxisMember;
        ddlControl.DataTextField = "Label";
        ddlControl.DataValueField = "name";
        ddlControl.DataBind();
        ddlControl.Items.Insert(0, new ListItem("-- Select One --", "0"));

        #region

        if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            ddlControl.Enabled = false;
        }
        #endregion

        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (!IsPostBack && !string.IsNullOrEmpty(ControlValue))
            {
                ddlControl.SelectedIndex = ddlControl.Items.IndexOf(ddlControl.Items.FindByValue(ControlValue));
            }
        }
        else
        {
            ddlControl.SelectedIndex = 0;
        }


        ddlControl.Attributes.Add("Class", "_comboboxList");
        ddlControl.Width = unit;

        if (!string.IsNullOrEmpty(td.ToolTip))
        {
            ddlControl.ToolTip = td.ToolTip;
        }

        ctrlResult.Controls.Add(ddlControl);
        if (IsRequired)
        {
            RequiredFieldValidator rfv = new RequiredFieldValidator();
            rfv.ID = "rfv_" + td.FieldName;
            rfv.ControlToValidate = ddlControl.ID;
            rfv.InitialValue = "0";
            rfv.ValidationGroup = Validationgroup;
            rfv.Display = ValidatorDisplay.Dynamic;
            rfv.SetFocusOnError = true;
            rfv.Display = ValidatorDisplay.None;
            rfv.ErrorMessage = "Please select value";

            ValidatorCalloutExtender vce = new ValidatorCalloutExtender();
            vce.ID = "vce_" + td.FieldName;
            vce.TargetControlID = rfv.ID;
            vce.PopupPosition = validatorCalloutPosition;
            ctrlResult.Controls.Add(rfv);
            ctrlResult.Controls.Add(vce);
        }
        return ctrlResult;
    }

    /// <summary>
    /// Builds the dropdown for an enumerated field from the item list named by ListItemID, using
    /// sListItemName for both text and value. Its ID is ddl_ or ddl_P_ followed by the field name.
    /// </summary>
    private Control getDropdownControl(String year, string ListItemID, String ControlValue, Boolean Enable,
        Unit unit, Boolean Readonly, string skinID, Boolean IsRequired, AjaxControlToolkit.ValidatorCalloutPosition validatorCalloutPosition, string Validationgroup, TagDetail td)
    {
        clsFillControl objFill = new clsFillControl();
        Control ctrlResult = new Control();
        DropDownList ddlControl = new DropDownList();
        if (sPFinYear == year)
        {
            ddlControl.ID = "ddl_P_" + td.FieldName;
        }
        else
        {
            ddlControl.ID = "ddl_" + td.FieldName;
        }
        // A missing list ID becomes 0. Convert.ToInt16 throws for text that is not a whole number
        // in the Int16 range, such as "40000".
        if(string.IsNullOrEmpty(ListItemID))
        {
            ListItemID= "0";
        }
        objFill.FillItemList(ddlControl, Convert.ToInt16(ListItemID), "sListItemName", "sListItemName");
        #region
        
        if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            ddlControl.Enabled = false;
        }
        #endregion
 

        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (!IsPostBack && !string.IsNullOrEmpty(ControlValue))
            {
                // The stored value is matched by text rather than by value, because btnOK_Click
                // saves the selected item's text.
                ddlControl.SelectedIndex = ddlControl.Items.IndexOf(ddlControl.Items.FindByText(ControlValue));
            }
        }
        else
        {
            ddlControl.SelectedIndex = 0;
        }

        ddlControl.Attributes.Add("Class", "_comboboxList");
        // The width is fixed at 155 pixels whatever unit is passed in.
        ddlControl.Width = Unit.Pixel(155);

        if (!string.IsNullOrEmpty(td.ToolTip))
        {
            ddlControl.ToolTip = td.ToolTip;
        }

        ctrlResult.Controls.Add(ddlControl);
        if (IsRequired)
        {
            RequiredFieldValidator rfv = new RequiredFieldValidator();
            // The validator and callout IDs have a previous-year form, so the validators for both
            // years can sit on one page without an ID clash.
            if (sPFinYear == year)
            {
                rfv.ID = "rfv_P" + td.FieldName;
            }
            else
            {
                rfv.ID = "rfv_" + td.FieldName;
            }
            rfv.ControlToValidate = ddlControl.ID;
            rfv.InitialValue = "0";
            rfv.ValidationGroup = Validationgroup;
            rfv.Display = ValidatorDisplay.Dynamic;
            rfv.SetFocusOnError = true;
            rfv.Display = ValidatorDisplay.None;
            rfv.ErrorMessage = "Please select value";

            ValidatorCalloutExtender vce = new ValidatorCalloutExtender();
            if (sPFinYear == year)
            {
                vce.ID = "vce_P_" + td.FieldName;
            }
            else
            {
                vce.ID = "vce_" + td.FieldName;
            }
            vce.TargetControlID = rfv.ID;
            vce.PopupPosition = validatorCalloutPosition;
            ctrlResult.Controls.Add(rfv);
            ctrlResult.Controls.Add(vce);
        }
        return ctrlResult;
    }

    /// <summary>
    /// Returns the HTML label literal for a field, with the CSS class chosen from DataType.
    /// Abstract rows get formtxth2; h1, h2, h3 and an empty type get heading classes; anything else
    /// gets formtxt. The searched tag is drawn in _lableError and in bold, and a required field
    /// gets a red star. For example, a required decimal field labelled Revenue becomes &lt;span
    /// class='formtxt'&gt;Revenue&lt;/span&gt;&lt;span style='color:red'&gt;*&lt;/span&gt;.
    /// </summary>
    private Literal getLable(String ControlName, String Value, string DataType, Boolean IsRequried, TagDetail td)
    {
        Literal ltlLable = new Literal();
        // Callers pass TagName as ControlName for abstract, axis, text-block and combo rows, and
        // FieldName for the other rows.
        ltlLable.ID = "lt_" + ControlName;

        // An empty label gets no span, but the bold and star steps below still apply to the empty
        // text.
        if (!string.IsNullOrEmpty(Value))
        {
            if (DataType == "abstract")
            {
                if (this.searchTagId == td.TagId)
                {
                    ltlLable.Text = "<span class='_lableError'>" + Value + "</span>";
                }
                else
                {

                    ltlLable.Text = "<span class='formtxth2'>" + Value + "</span>";
                }
            }
            else
            {
                if (DataType == "h1")
                {
                    ltlLable.Text = "<span class='formtxth1'>" + Value + "</span>";
                }
                else if (DataType == "h2")
                {
                    ltlLable.Text = "<span class='formtxth2'>" + Value + "</span>";
                }
                else if (DataType == "h3" || DataType == "")
                {
                    ltlLable.Text = "<span class='formtxth3'>" + Value + "</span>";
                }
                else
                {
                    if (this.searchTagId == td.TagId)
                    {
                        ltlLable.Text = "<span class='_lableError'>" + Value + "</span>";
                    }
                    else
                    {
                        ltlLable.Text = "<span class='formtxt'>" + Value + "</span>";
                    }
                }
            }
        }
        if (searchTagId == td.TagId)
        {
            ltlLable.Text = "<b>" + ltlLable.Text + "</b>";
        }
        if (IsRequried)
        {
            ltlLable.Text = ltlLable.Text + "<span style='color:red'>*</span>";
        }
        return ltlLable;
    }

    /// <summary>
    /// Loads the GALNELIOText user control and sets it up for one field and year: its ID,
    /// calculation flag, first-load value, validation type, width, required state, footnote link
    /// and blur handler.
    /// </summary>
    private CONTROLS_GALNELIOText getGALNELIOTextBlockControl(string year, GALNELIOValidationDataType VDT, String ControlValue,
        Unit Width, Boolean Required, AjaxControlToolkit.ValidatorCalloutPosition VCP, String ValidationGroup, Boolean FootnoteApply, String FootNoteOnclick, TagDetail td)
    {
        CONTROLS_GALNELIOText galnelio = (CONTROLS_GALNELIOText)this.Page.LoadControl("../Controls/GALNELIOText.ascx");

        if (sPFinYear == year)
        {
            galnelio.ID = "GALNELIO_P_" + td.FieldName;
        }
        else
        {
            galnelio.ID = "GALNELIO_" + td.FieldName;
        }

        // IsCalculationField 'y' marks both years as calculated, 'p' only the previous-year input
        // and 'c' only the current-year input. For example, with 'p' and year equal to sFinYear,
        // the current-year input stays a plain entry field.
        if (td.IsCalculationField.ToString() == "y")
        {
            galnelio.IsCalcultionField = true;
            // A calculated theProfitStatement input does not get the footnote link.
            if (VDT == GALNELIOValidationDataType.theProfitStatement)
            {
                FootnoteApply = false;
            }
        }
        else if (td.IsCalculationField.ToString() == "p" && year == sPFinYear)
        {
            galnelio.IsCalcultionField = true;
        }
        else if (td.IsCalculationField.ToString() == "c" && year == sFinYear)
        {
            galnelio.IsCalcultionField = true;
        }

        if (!string.IsNullOrEmpty(ControlValue))
        {
            // Values are written on first load only, so a postback keeps what the user typed.
            // Dates are parsed and rewritten in the dd/MMM/yyyy form, which btnOK_Click also uses
            // when saving.
            if (!IsPostBack)
            {
                if (VDT == GALNELIOValidationDataType.theDate )
                {
                    galnelio.Text = Convert.ToDateTime(ControlValue).ToString("dd/MMM/yyyy");
                }
                else
                {
                    galnelio.Text = ControlValue;
                }
            }
        }
        else
        {
            galnelio.Text = "";
        }
        galnelio.Type = VDT;
        galnelio.Enabled = true;
        galnelio.ReadOnly = false;
        galnelio.Width = Width;
        galnelio.Required = Required;
        galnelio.ToolTip = td.ToolTip;
        // The validation group and popup position matter only for a required input, so they are
        // set only in that case.
        if (Required)
        {
            galnelio.ValidationGroup = ValidationGroup;
            galnelio.PopupPosition = VCP;
        }
        // The footnote flag comes from Session["IsFootNoteTextExist"], which the caller sets just
        // before this call.
        if (FootnoteApply)
        {
            galnelio.FootNote = FootnoteApply;
            galnelio.FootNoteOnclick = FootNoteOnclick;
            galnelio.FootNoteTextExist = Convert.ToBoolean(Session["IsFootNoteTextExist"]);
        }
        // Every input reruns the client-side calculation when it loses focus.
        galnelio.OnBlur = "CACheckCalculation();";

        return galnelio;
    }

    #endregion

    /// <summary>
    /// A tuple page returns to the parent form named by PfrmId; any other form goes to Home.aspx.
    /// IsTupple has a value here because Page_Load ran LoadControls before this handler.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        if (IsTupple)
        { 
            Response.Redirect("~/Forms/frmCAeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
            return;
        }
        // Passing false lets the request finish instead of ending it with a ThreadAbortException.
        Response.Redirect("Home.aspx", false); 
    }

    /// <summary>
    /// Deletes the tuple record being shown, together with its footnotes and text blocks, for the
    /// year in ddlYear, then returns to the parent form. A user whose rights flag is not 1 is sent
    /// to the delete-denied message instead.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        Permission = new clsfrmGroupPermissions();
        int nFlag = Permission.CompanyRightsCA(Convert.ToInt32(nUserID), (sFormNumber), Convert.ToInt32(nClientId), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()),sFinYear);
        if (nFlag == 1)
        {
            string sQuery = "";
            long nRecordId;
            // An empty or non-numeric record ID parses to 0, and the statements then target nId or
            // nPId 0.
            long.TryParse(hfcYearId.Value, out nRecordId);
            // Doubling ] keeps the table name inside its square brackets, and checkvalue doubles
            // any single quotes in the year.
            string sTableName = hfinsertName.Value.Replace("]", "]]");
            string sYear = checkvalue(ddlYear.SelectedItem.Value);
            sQuery = "DELETE FROM [" + sTableName + "] WHERE [nId] = " + nRecordId + " And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + sYear + "' ";
            // The three statements run as one batch through spRunQuery. Footnotes and text blocks
            // are linked to the record by nPId.
            sQuery = sQuery + " ; " + "DELETE FROM [tblCAFootNote] WHERE [nPId] = " + nRecordId + " And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + sYear + "' ";
            sQuery = sQuery + " ; " + "DELETE FROM [tblCATextblock] WHERE [nPId] = " + nRecordId + " And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + sYear + "' ";
            hst.Clear();
            hst.Add("Query", sQuery);
            objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hst);
            // Called directly to redirect to the parent form held in lnkBack.CommandArgument.
            lnkBack_Click(null, null);
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Delete"));
        }
    }

    /// <summary>
    /// Saves the form. It repeats the session and rights checks, reads the form definition again,
    /// collects each input's value by its generated ID, and calls saveRecord for the current year
    /// and, when that column is shown, the previous year. It relies on Page_Load having rebuilt the
    /// inputs and set IsTupple, hfinsertName and the hidden record IDs earlier in the same request.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        #region


        // Page_Load only returns when the session is missing, which does not stop this click
        // handler from running, so the same checks are repeated here.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);

            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx"); return;

        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx"); return;
        }
        #endregion

        Permission = new clsfrmGroupPermissions();
        int nFlag = Permission.CompanyRightsCA(Convert.ToInt32(nUserID), (sFormNumber), Convert.ToInt32(nClientId), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()),sFinYear);
        // Only flag 1 may save. Any other value sends the user to the insert-denied or edit-denied
        // message, chosen by the button text.
        if (nFlag == 1)
        {
            // Page.IsValid reflects the validators built in LoadControls. If any input fails,
            // nothing is saved and no message is shown.
            if (this.Page.IsValid)
            {
                hst = new Hashtable();

                hst.Clear();
                hst.Add("Action", "GetControl");
                hst.Add("FormNumber", sFormNumber);
                DataSet dsControls = objMain.GetDataSet("spCAFormsDetail", CommandType.StoredProcedure, hst);

                if (dsControls != null)
                {

                    // pYearColumnDisplay is worked out again from this fresh copy in the same way
                    // as in LoadControls. It can be true for a tuple form here, but the tuple
                    // branch below does not use it.
                    pYearColumnDisplay = false;
                    if (dsControls.Tables[1] != null)
                    {
                        if (dsControls.Tables[1].Rows.Count > 0)
                        {
                            DataRow[] drPYearRows = dsControls.Tables[1].Select("ApplyYear='b' OR ApplyYear='p' ");
                            if (drPYearRows.Length > 0)
                            {
                                pYearColumnDisplay = true;
                            }
                        }
                    }

                    // Empty record IDs become "0", which saveRecord treats as a new record.
                    hfcYearId.Value = hfcYearId.Value == "" ? ("0") : (hfcYearId.Value);
                    hfpYearId.Value = hfpYearId.Value == "" ? ("0") : (hfpYearId.Value);

                    // lstFieldValue collects current-year values and lstFieldValuePYear
                    // previous-year values. A null Value is written as SQL null.
                    List<FieldValue> lstFieldValue = new List<FieldValue>();
                    List<FieldValue> lstFieldValuePYear = new List<FieldValue>();
                    bool IsYP = false;
                    foreach (DataRow drControls in dsControls.Tables[1].Rows)
                    {
                        TagDetail td = new TagDetail();
                        getControlsProperty(out td, drControls);

                        // IsYP is not reset between rows, so once one row has ApplyYear 'b' or
                        // 'p', later rows also look for a _P_ input. Rows that have no such input
                        // find null and add nothing.
                        if (td.ApplyYear.ToLower() == "b" || td.ApplyYear.ToLower() == "p")
                        {
                            IsYP = true;
                        }
                        if (IsTupple)
                        {
                            IsYP = false;
                        }

                        switch (td.ElementType.ToLower())
                        {
                            case "axis":
                                // Only the current-year axis dropdown is read, and its selected
                                // value is saved, including the placeholder "0".
                                DropDownList ddlAxis = (DropDownList)tb.FindControl("axis_" + td.FieldName);
                                if (ddlAxis != null)
                                {
                                    FieldValue fieldValue = new FieldValue();
                                    fieldValue.FieldName = td.FieldName;
                                    fieldValue.Value = ddlAxis.SelectedItem.Value;

                                    lstFieldValue.Add(fieldValue);
                                }
                                break;
                            case "enumerated":
                                DropDownList ddlEnum = (DropDownList)tb.FindControl("ddl_" + td.FieldName);
                                if (ddlEnum != null)
                                {
                                    FieldValue fieldValue = new FieldValue();

                                    fieldValue.FieldName = td.FieldName;
                                    // The placeholder item is saved as null; otherwise the item
                                    // text is stored, which getDropdownControl matches by text
                                    // when the form reloads.
                                    if (ddlEnum.SelectedItem.Text.ToLower() == ("-- Select One --").ToLower())
                                    {
                                        fieldValue.Value = null;
                                    }
                                    else
                                    {
                                        fieldValue.Value = ddlEnum.SelectedItem.Text;
                                    }

                                    lstFieldValue.Add(fieldValue);
                                }
                                if (IsYP)
                                {
                                    DropDownList ddlYearEnum = (DropDownList)tb.FindControl("ddl_P_" + td.FieldName);
                                    if (ddlYearEnum != null)
                                    {
                                        FieldValue fieldValue = new FieldValue();

                                        fieldValue.FieldName = td.FieldName;
                                        if (ddlYearEnum.SelectedItem.Text.ToLower() == ("-- Select One --").ToLower())
                                        {
                                            fieldValue.Value = null;
                                        }
                                        else
                                        {
                                            fieldValue.Value = ddlYearEnum.SelectedItem.Text;
                                        }
                                        lstFieldValuePYear.Add(fieldValue);
                                    }
                                }
                                break;
                            case "element":
                                switch (td.DataType.ToLower())
                                {
                                    case "date":
                                    case "decimal":
                                    case "monetary":
                                    case "percent":
                                    case "pershare":
                                    case "shares":
                                    case "string":
                                    case "pure":
                                    case "percentall":
                                    case "decimalnotnegative":
                                    case "monetarynotnegative":
                                    case "sharesnotnegative":
                                    case "int":
                                    case "intnotnegative":
                                    case "persharenotnegative":
                                    
                                        // The input is found by the GALNELIO_ prefix that
                                        // getGALNELIOTextBlockControl gave it, and empty text is
                                        // saved as null.
                                        CONTROLS_GALNELIOText galnelio = (CONTROLS_GALNELIOText)tb.FindControl("GALNELIO_" + td.FieldName);
                                        if (galnelio != null)
                                        {
                                            FieldValue fieldValue = new FieldValue();
                                            fieldValue.FieldName = td.FieldName;

                                            if (!string.IsNullOrEmpty(galnelio.Text))
                                            {
                                                // Dates are normalised to dd/MMM/yyyy before saving.
                                                // Convert.ToDateTime throws on text it cannot parse
                                                // in the server culture.
                                                if (td.DataType == "date")
                                                {
                                                    fieldValue.Value = Convert.ToDateTime(galnelio.Text).ToString("dd/MMM/yyyy");
                                                }
                                                else
                                                {
                                                    fieldValue.Value = galnelio.Text;
                                                }
                                            }
                                            else
                                            {
                                                fieldValue.Value = null;
                                            }

                                            lstFieldValue.Add(fieldValue);
                                        }
                                        if (IsYP)
                                        {
                                            CONTROLS_GALNELIOText galnelioP = (CONTROLS_GALNELIOText)tb.FindControl("GALNELIO_P_" + td.FieldName);
                                            if (galnelioP != null)
                                            {
                                                FieldValue fieldValue = new FieldValue();
                                                fieldValue.FieldName = td.FieldName;

                                                if (!string.IsNullOrEmpty(galnelioP.Text))
                                                {
                                                    if (td.DataType == "date")
                                                    {
                                                        fieldValue.Value = Convert.ToDateTime(galnelioP.Text).ToString("dd/MMM/yyyy");
                                                    }
                                                    else
                                                    {
                                                        fieldValue.Value = galnelioP.Text;
                                                    }
                                                }
                                                else
                                                {
                                                    fieldValue.Value = null;
                                                }

                                                lstFieldValuePYear.Add(fieldValue);
                                            }
                                        }
                                        break;

                                    // Combo values are read from the axis_ dropdown. For
                                    // NameOfProductOrActivityGroup on forms other than 100321, the
                                    // item text is saved, and saveRecord splits it at hyphens into
                                    // a name and a code.
                                    case "combo":
                                        DropDownList ddlCombo = (DropDownList)tb.FindControl("axis_" + td.FieldName);
                                        if (ddlCombo != null )
                                        {
                                            FieldValue fieldValue = new FieldValue();

                                            fieldValue.FieldName = td.FieldName;
                                            if (td.FieldName == "NameOfProductOrActivityGroup" && sFormNumber != "100321" )
                                            {
                                                fieldValue.Value = ddlCombo.SelectedItem.Text;
                                            }
                                            else
                                            {
                                                fieldValue.Value = ddlCombo.SelectedItem.Value;
                                            }                                           
                                            lstFieldValue.Add(fieldValue);
                                        }
                                        break;
                                }
                                break;


                        }
                    }
                    //------------------------------- TO SAVE
                    if (IsTupple)
                    {
                        // A tuple save writes one row for the year chosen in ddlYear, then
                        // redirects back to the parent form.
                        hfcYearId.Value = saveRecord(uCompID, nClientId, ddlYear.SelectedItem.Value.ToString(), nIsconsolidate, nUserID, hfcYearId.Value, hfinsertName.Value, lstFieldValue, IsTupple);
                        if (btnOK.Text.ToLower() == "save")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record Update successfully');", true);
                        }
                        lnkBack_Click(null, null);
                        return;

                    }
                    else
                    {
                        // Each year is saved separately with its own ID from the hidden fields.
                        // The returned IDs are kept, so saving again on this page updates the rows
                        // instead of inserting new ones.
                        hfcYearId.Value = saveRecord(uCompID, nClientId, sFinYear, nIsconsolidate, nUserID, hfcYearId.Value, hfinsertName.Value, lstFieldValue, IsTupple);
                        if (pYearColumnDisplay)
                        {
                            hfpYearId.Value = saveRecord(uCompID, nClientId, sPFinYear, nIsconsolidate, nUserID, hfpYearId.Value, hfinsertName.Value, lstFieldValuePYear, IsTupple);
                        }
                        if (btnOK.Text.ToLower() == "save")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record Update successfully');", true);
                        }

                        // Forms 200100 and 100100 are reloaded after saving, so they are drawn
                        // again from the stored data.
                        if (hffrmId.Value.ToString().ToLower() == "200100")
                        {
                            Response.Redirect("~/Forms/frmCAeGalveViaNew.aspx?frmId=200100", true);
                            return;
                        }
                        if (hffrmId.Value.ToString().ToLower() == "100100")
                        {
                            Response.Redirect("~/Forms/frmCAeGalveViaNew.aspx?frmId=100100", true);
                            return;
                        }

                        
                        // Other forms stay on the page, with the button switched to Update for the
                        // next save.
                        btnOK.Text = "Update";
                    }
                }
            }
        }
        else
        {
            // The denial message depends on whether the button read Save or Update.
            if (btnOK.Text.ToLower() == "save")
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Insert"));
                return;
            }
            else
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Edit"));
                return;
            }

        }
    }

    /// <summary>
    /// Evaluates a current-year formula. The text is split at + and -, and each term, written as
    /// table.column or table.column.axis, is fetched from the database. With more than one term,
    /// the numeric results are added or subtracted: for "a.x+b.y-c.z" giving 10, 5 and 3, the loop
    /// adds 10, adds 5 (the character before b.y is '+') and subtracts 3 (the character before c.z
    /// is '-'), returning "12". A single term returns the fetched text unchanged.
    /// </summary>
    private string getValueFromDatabase(string sFormula, string Year)
    {
        string sValue = "";
        decimal dTotal = 0;
        bool bSummed = false;
        // nPos tracks where the current term starts in sFormula, so the operator in front of it is
        // sFormula[nPos - 1]. It advances by the term's length plus one for that operator.
        int nPos = 0;

        char[] sInOperator = { '+', '-' };
        string[] sTerms;
        sTerms = sFormula.Split(sInOperator);
        sFormula.Split(sTerms, StringSplitOptions.RemoveEmptyEntries);
        for (int j = 0; j < sTerms.Count(); j++)
        {
            string sTerm = sTerms[j];
            sValue = "";
            char[] splitor = { '.' };
            string[] sTermParts = sTerm.Split(splitor);
            // A term without exactly two or three dot-separated parts yields an empty value and
            // adds nothing to the total.
            if (sTermParts.Length == 2)
            {
                switch (sTermParts[0].ToString())
                {
                    // vwclientmaster terms are read without a year or consolidation filter.
                    case "vwclientmaster":
                        sValue = getValueFromDatabase(sTermParts[0].ToString(), sTermParts[1].ToString(), "", uCompID, nClientId, "");
                        break;
                    default:
                        sValue = getValueFromDatabase(sTermParts[0].ToString(), sTermParts[1].ToString(), Year, uCompID, nClientId, nIsconsolidate);
                        break;
                }
            }
            else if (sTermParts.Length == 3)
            {
                // A three-part term reads one column of a tuple table for the axis member named in
                // the third part.
                sValue = getValueFromDatabase(sTermParts[0].ToString(), sTermParts[1].ToString(), sTermParts[2].ToString(), Year, uCompID, nClientId, nIsconsolidate);
            }
            decimal dTerm;
            // Terms whose text is not a decimal are skipped. If no term parses, the text of the
            // last term is returned instead of a sum.
            if (sTerms.Length > 1 && decimal.TryParse(sValue, out dTerm))
            {
                dTotal += (nPos > 0 && sFormula[nPos - 1] == '-') ? -dTerm : dTerm;
                bSummed = true;
            }
            nPos += sTerms[j].Length + 1;
        }
        if (bSummed)
        {
            // dTotal.ToString() formats the sum with the server's current culture.
            sValue = dTotal.ToString();
        }
        return sValue; ;
    }

    /// <summary>
    /// Fetches one column of the first row of a tuple table through the GetTuppleRecord action,
    /// filtered by company, client and the axis member in axis1, and by year and consolidation flag
    /// when those are not empty. It returns an empty string when no row comes back.
    /// </summary>
    private string getValueFromDatabase(string sTableName, string sColumnName, string axis1, string sFinYear, string uCompID, string nClientId, string nIsconsolidate)
    {
        DataSet ds = new DataSet();
        string value = "";
        // ds is created new on each call, so the lookup below always runs. The result is merged in
        // under the table's own name so it can be read back by that name.
        if (ds.Tables.IndexOf(sTableName) == -1)
        {

            hst.Clear();
            hst.Add("Action", "GetTuppleRecord");
            hst.Add("TableName", sTableName);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientId", nClientId);
            hst.Add("Axis1", axis1);
            hst.Add("ColumnName", sColumnName);
            if (!string.IsNullOrEmpty(sFinYear))
                hst.Add("sFinYear", sFinYear);

            if (!string.IsNullOrEmpty(nIsconsolidate))
                hst.Add("nIsConsolidate", nIsconsolidate);
            ds.Merge(objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, sTableName));
        }
        if (ds.Tables.Count > 0)
        {
            if (ds.Tables[sTableName].Rows.Count > 0)
            {
                value = ds.Tables[sTableName].Rows[0][sColumnName].ToString();
            }
        }
        return value;
    }

    /// <summary>
    /// Same as the axis overload, but it uses the GetRecord action and no axis filter.
    /// </summary>
    private string getValueFromDatabase(string sTableName, string sColumnName, string sFinYear, string uCompID, string nClientId, string nIsconsolidate)
    {
        DataSet ds = new DataSet();
        string value = "";
        if (ds.Tables.IndexOf(sTableName) == -1)
        {

            hst.Clear();
            hst.Add("Action", "GetRecord");
            hst.Add("TableName", sTableName);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientId", nClientId);
            if (!string.IsNullOrEmpty(sFinYear))
                hst.Add("sFinYear", sFinYear);

            if (!string.IsNullOrEmpty(nIsconsolidate))
                hst.Add("nIsConsolidate", nIsconsolidate);
            ds.Merge(objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, sTableName));
        }
        if (ds.Tables[sTableName].Rows.Count > 0)
        {
            value = ds.Tables[sTableName].Rows[0][sColumnName].ToString();
        }
        return value;
    }

    /// <summary>
    /// Returns the value of one column from the first row for the given year. It returns an empty
    /// string when the data set is empty, lacks the column or has no row for that year.
    /// NameOfProductOrActivityGroup is returned as name-code, for example "Widgets-17", which is
    /// the form saveRecord later splits at hyphens; if the code column is missing, the name alone
    /// is returned.
    /// </summary>
    private string getValueFromDataSet(DataSet dsDataSet, string ColumnName, string Year)
    {
        if (dsDataSet.Tables.Count > 0)
        {
            if (dsDataSet.Tables[0].Rows.Count > 0)
            {
                if (dsDataSet.Tables[0].Columns.IndexOf(ColumnName) != -1)
                {
                    // The year is compared as text in a DataTable filter, so it must match the
                    // stored sFinYear text.
                    DataRow[] drTemp = dsDataSet.Tables[0].Select("sFinYear = '" + Year + "'");
                    if (drTemp.Length > 0)
                    {
                        if (ColumnName == "NameOfProductOrActivityGroup")
                        {
                            try
                            {
                                return drTemp[0][ColumnName].ToString() + "-" + drTemp[0]["ProductOrActivityGroupCodenID"].ToString();
                            }
                            catch
                            {
                                return drTemp[0][ColumnName].ToString();
                            }
                        }
                        return drTemp[0][ColumnName].ToString();

                    }
                }
            }
        }
        return "";
    }

    /// <summary>
    /// Builds and runs one SQL batch and returns the nID column of its result. When Recordid is
    /// empty or "0" the batch inserts a new row and nID is the new identity; otherwise it updates
    /// the row with that nId and nID is Recordid itself. For an insert with fields A="1" and
    /// B=null, the statement is INSERT INTO [table]
    /// (uCompID,nClientID,sFinYear,nIsconsolidate,uInsertBy,A,B) VALUES
    /// ('…','…','…','…','…','1',null).
    /// </summary>
    private string saveRecord(string uCompID, string nClientId, string sFinYear, string nIsConsolidate, string uInsertId, string Recordid, string tableName, List<FieldValue> lstFieldValue, bool IsTuppleRecord)
    {
        string sValue = "";
        objMain = new clsDBOperation();
        hst = new Hashtable();
        string sSql = "";
        string firstPart, secondPart, commaSepStr1, commaSepStr2;

        if (Recordid == "" || Recordid == "0")
        {
            firstPart = @"uCompID,nClientID,sFinYear,nIsconsolidate,uInsertBy";
            secondPart = @"'" + uCompID + "','" + nClientId + "','" + sFinYear + "','" + nIsConsolidate + "','" + uInsertId + "'";
            foreach (FieldValue fieldValue in lstFieldValue)
            {
                // Outside tblCA100321 and tblCA200301, NameOfProductOrActivityGroup is stored as
                // two columns: the text before the first hyphen as the name, and the text after
                // the last hyphen as ProductOrActivityGroupCodenID. For example, "Widgets-17"
                // gives Widgets and 17.
                if (fieldValue.FieldName == "NameOfProductOrActivityGroup" && tableName != "tblCA100321" && tableName != "tblCA200301")
                {
                    firstPart = firstPart + "," + fieldValue.FieldName;
                    secondPart += "," + (fieldValue.Value == null ? ("null") : ("'" + checkvalue((fieldValue.Value.ToString()).Split('-')[0]).Trim() + "'"));
                    firstPart = firstPart + ",ProductOrActivityGroupCodenID";
                    secondPart += "," + (fieldValue.Value == null ? ("null") : ("'" + checkvalue((fieldValue.Value.ToString()).Split('-')[(fieldValue.Value.ToString()).Split('-').Length - 1]).Trim() + "'"));
                }
                else
                {
                    firstPart = firstPart + "," + fieldValue.FieldName;
                    secondPart += "," + (fieldValue.Value == null ? ("null") : ("'" + checkvalue(fieldValue.Value.ToString()) + "'"));
                }
            }
            sSql = " INSERT INTO [" + tableName.Replace("]", "]]") + "] (" + firstPart + ") VALUES ( " + secondPart + "); SELECT SCOPE_IDENTITY() AS nID ";
            // For a tuple insert, text blocks saved under nPId -1 for this session's company,
            // client, year, consolidation flag and form are moved to the new row's identity and
            // the chosen year. SCOPE_IDENTITY() still returns the inserted ID after the SELECT in
            // the same batch.
            if (IsTuppleRecord)
            {
                sSql = sSql + " ; UPDATE tblCATextBlock SET nPId = SCOPE_IDENTITY() , sFinYear = '" + sFinYear + "' WHERE nPId = -1 And uCompId = '" + Session["CompID"].ToString() + "'  And nClientId = '" + Session["ClientId"].ToString() + "' And sFinYear = '" + Session["FinYear"].ToString() + "' And nIsConsolidate = '" + nIsConsolidate + "'  And FormId  = '" + checkvalue(sFormNumber) + "'";
            }
        }
        else
        {

            // Updates are keyed by nId, client and year, so a Recordid stored under another year
            // matches no row.
            commaSepStr1 = "nId = '" + checkvalue(Recordid) + "' AND nClientId = '" + nClientId + "' And sFinYear = '" + sFinYear + "'";
            commaSepStr2 = "";
            //To get Update String
            foreach (FieldValue fValue in lstFieldValue)
            {
                if (fValue.FieldName == "NameOfProductOrActivityGroup"  && tableName != "tblCA100321" && tableName != "tblCA200301")
                {
                    commaSepStr2 = commaSepStr2 + fValue.FieldName + "=" +
                       (fValue.Value == null ? ("null") : ("'" + checkvalue((fValue.Value.ToString()).Split('-')[0]).Trim() + "'")) + ",";
                    commaSepStr2 = commaSepStr2 + "ProductOrActivityGroupCodenID" + "=" +
                      (fValue.Value == null ? ("null") : ("'" + checkvalue((fValue.Value.ToString()).Split('-')[(fValue.Value.ToString()).Split('-').Length - 1]).Trim() + "'")) + ",";
                }
                else
                {
                    commaSepStr2 = commaSepStr2 + fValue.FieldName + "=" +
                       (fValue.Value == null ? ("null") : ("'" + checkvalue(fValue.Value.ToString()) + "'")) + ",";
                }
            }
            // With no fields there is nothing to update: sSql stays empty and an empty string is
            // returned.
            if (commaSepStr2.Length > 0)
            {
                // Drops the trailing comma left by the loop, so "A='1',B=null," becomes
                // "A='1',B=null".
                commaSepStr2 = commaSepStr2.Substring(0, (commaSepStr2.Length - 1));
                sSql = "UPDATE [" + tableName.Replace("]", "]]") + "] SET " + commaSepStr2 + " WHERE " + commaSepStr1 + " ; SELECT '" + checkvalue(Recordid) + "' AS nID ";
            }
        }
        if (sSql.Length > 0)
        {
            hst = new Hashtable();
            hst.Clear();
            hst.Add("Query", sSql);
            // The batch runs through spRunQuery. An empty or null result leaves the returned value
            // empty.
            DataTable dt = objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
            if (dt != null)
                if (dt.Rows.Count > 0)
                    sValue = dt.Rows[0]["nID"].ToString();
        }
        return sValue;
    }

    /// <summary>
    /// Doubles each single quote so the value stays inside a quoted SQL string literal; for
    /// example, it's becomes it''s. A null argument throws.
    /// </summary>
    private string checkvalue(string sValue)
    {
       return sValue.Replace("'", "''");
    }

    /// <summary>
    /// Chooses the value shown in an input. A non-empty DefaultValue always wins. Otherwise, on
    /// first load, a tuple form reads the stored record for the year in ddlYear, and other forms
    /// compute the formula or read the stored row for the given year. On postbacks it returns an
    /// empty string and the posted input supplies the value.
    /// </summary>
    private string getValue(DataSet dsTemp, TagDetail td, string Year, bool IsTupple)
    {

        string Value = "";
        if (!string.IsNullOrEmpty(td.DefaultValue))
        {
            Value = td.DefaultValue;
        }
        else if (IsTupple)
        {
            if (!IsPostBack)
            {                
                // The value is taken for the year selected in ddlYear, not for the Year argument.
                Value = getValueFromDataSet(dsTemp, td.FieldName, ddlYear.SelectedItem.Value);
            }
        }
        else
        {

            if (!string.IsNullOrEmpty(td.cYearFormula))
            {
                // For tags 374 and 345, the previous-year input shows the stored value instead of
                // the formula result. This branch is not limited to first load, so it also runs on
                // postbacks.
                if(td.TagId == "374" && Year == sPFinYear)
                {                    
                    Value = getValueFromDataSet(dsTemp, td.FieldName, Year);
                }
                else if(td.TagId == "345" && Year == sPFinYear)
                { 
                    Value = getValueFromDataSet(dsTemp, td.FieldName, Year);
                }
                else if (!IsPostBack)
                {        
                    // Formulas are evaluated against the database on first load only.
                    Value = getValueFromDatabase(td.cYearFormula, Year);
                }
            }
            else if (!IsPostBack)
            {

                Value = getValueFromDataSet(dsTemp, td.FieldName, Year);
            }
      
        }

        return Value;
    }

    /// <summary>
    /// Reloads this page for the form held in CommandArgument, which LoadControls sets to the
    /// parent form for tuple pages.
    /// </summary>
    protected void lnkBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmCAeGalveViaNew.aspx?frmId=" + lnkBack.CommandArgument );
    }
    /// <summary>
    /// Toggles the tag-data pane, using the link's own text to record the state. Showing the pane
    /// selects the first radio option and calls rbList_SelectedIndexChanged directly, because
    /// setting Selected in code raises no change event.
    /// </summary>
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        if (LinkButton1.Text == "Tag Data Show")
        {
            tdTag.Visible = true;
            LinkButton1.Text = "Tag Data Hide";
            rbList.ClearSelection();
            rbList.Visible = true;
            pnlBottPane.InnerHtml = "";
            table1.Visible = false;
            table2.Visible = false;
            tr1.Visible = false;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
            rbList.Items[0].Selected = true;
            rbList_SelectedIndexChanged(sender, e);
        }
        else
        {
            LinkButton1.Text = "Tag Data Show";
            tdTag.Visible = false;
            rbList.Visible = false;
            table1.Visible = false;
            table2.Visible = false;
            tr1.Visible = false;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('Hide');", true);
        }

    }

    /// <summary>
    /// Reloads the current URL with a fresh request, which throws away everything typed since the
    /// last save.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    // the Excel process of this page's conversion; 0 where it cannot be known (no user32, as under Mono, where the call throws a TypeLoadException): then none is killed
    private int m_nExcelPid;

    /// <summary>
    /// Win32 call that returns the ID of the process that owns a window. It is used to learn which
    /// Excel process this page started.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

    /// <summary>
    /// Ends only the Excel process whose ID matches the one recorded when ConvertExcelSheettoHtml
    /// started it, leaving other Excel instances running.
    /// </summary>
    public void KillExcelProcess()
    {
        foreach (Process p in Process.GetProcessesByName("Excel"))
        {
            if (p.Id == m_nExcelPid)
                p.Kill();
        }
    }

    /// <summary>
    /// Stores an uploaded preview file and fills drpShtAndChrt with what can be shown from it: each
    /// sheet and chart of a workbook, or a single item for a Word, PDF or HTML file. It then shows
    /// the first choice right away through btnDisplay_Click.
    /// </summary>
    protected void btnAvailableShtAndChrt_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);


        if (txtfileValue.HasFile)
        {
            string sUploadName = System.IO.Path.GetFileName(txtfileValue.FileName);
            string sUploadExt = System.IO.Path.GetExtension(sUploadName).Replace(".", "").ToUpper();
            // Only these extensions are accepted. The check ignores case because the extension has
            // been upper-cased.
            string[] sPreviewExts = { "XLS", "XLSX", "XLSM", "DOC", "DOCX", "DOCM", "PDF", "HTML", "HTM" };
            if (string.IsNullOrEmpty(sUploadName) || Array.IndexOf(sPreviewExts, sUploadExt) == -1)
            {
                m_strFileName = "";
                tr1.Visible = false;
                tr2.Visible = false;
                lblErrText.Text = "* Selected File is not Required Format";
                return;
            }
            // The file is saved in the attachments folder behind a 32-character GUID prefix, so
            // report.xlsx becomes attachments\<guid>_report.xlsx and uploads with the same name do
            // not overwrite each other. The path goes to session through m_strFileName.
            m_strFileName = Server.MapPath("~") + "\\attachments\\" + Guid.NewGuid().ToString("N") + "_" + sUploadName;
            txtfileValue.SaveAs(m_strFileName);
        }
        else
        {
            m_strFileName = "";
        }

        lblErrText.Text = "";
        tr1.Visible = false;
        tr2.Visible = false;

        // Clicking without choosing a file clears the stored path and stops here.
        if (m_strFileName == "")
        {
            lblErrText.Text = "* File is not Available";
            return;
        }

        string sExt = System.IO.Path.GetExtension(m_strFileName).Replace(".", "");
        sExt = sExt.ToUpper();
        if (sExt == "XLS" || sExt == "XLSX" || sExt=="XLSM")
        {
            // if excel then poppulate sheet and chart in combo
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();

            GetListofSheetsAndCharts(m_strFileName, true, drpShtAndChrt);
        }
        else if (sExt == "DOC" || sExt == "DOCX" || sExt == "DOCM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            // Single items carry the text *DOC, *PDF or *HTML. btnDisplay_Click splits the text at
            // * and switches on the part after it.
            System.Web.UI.WebControls.ListItem withClause = new System.Web.UI.WebControls.ListItem("*DOC", "1", true);
            drpShtAndChrt.Items.Add(withClause);
            withClause = null;
        }
        else if (sExt == "PDF")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            System.Web.UI.WebControls.ListItem withClause = new System.Web.UI.WebControls.ListItem("*PDF", "1", true);
            drpShtAndChrt.Items.Add(withClause);
            withClause = null;
        }
        else if (sExt == "HTML" || sExt == "HTM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            System.Web.UI.WebControls.ListItem withClause = new System.Web.UI.WebControls.ListItem("*HTML", "1", true);
            drpShtAndChrt.Items.Add(withClause);
            withClause = null;
        }
        else
        {
            lblErrText.Text = "* Selected File is not Required Format";
            return;
        }

        // Called directly so the first list item is displayed without a second click.
        btnDisplay_Click(sender, e);
    }
    /// <summary>
    /// Shows the chosen sheet, chart or document in pnlBottPane. Excel and Word items are converted
    /// to an .htm file whose markup is copied into the pane, HTML is placed in a sandboxed iframe,
    /// and a PDF is shown in an iframe that points at the attachments folder.
    /// </summary>
    protected void btnDisplay_Click(object sender, EventArgs e)
    {

        tr2.Visible = true;

        lblErrText.Text = "";
        string sActualFilePath = "";
        // Nothing is shown when no item is selected or when the "select one" placeholder is
        // chosen, compared without regard to case.
        if (drpShtAndChrt.SelectedIndex != -1 && drpShtAndChrt.SelectedItem.Text.ToLower() != "select one")
        {
            string SheetORChart;
            SheetORChart = drpShtAndChrt.SelectedItem.Text;
            char[] sInOperator = { '*' };
            string[] sParts;
            // Item text has the form name*kind. For example, Sheet1*WorkSheet gives ["Sheet1",
            // "WorkSheet"] and *PDF gives ["", "PDF"]. Text without a * makes sParts[1] throw.
            sParts = SheetORChart.Split(sInOperator);
            if (sParts[1] == "WorkSheet")
            {
                sActualFilePath = ConvertExcelSheettoHtml(m_strFileName, sParts[0], lblErrText, false);
            }
            else if (sParts[1] == "Chart")
            {
                sActualFilePath = ConvertExcelSheettoHtml(m_strFileName, sParts[0], lblErrText, true);
            }
            else if (sParts[1] == "DOC")
            {
                sActualFilePath = ConvertWordtoHtml(m_strFileName, lblErrText);
            }
            else if (sParts[1] == "HTML")
            {
                Response.ContentType = "text/html";
                // The file's HTML is attribute-encoded into the srcdoc of an iframe, and the empty
                // sandbox attribute applies every sandbox restriction, which blocks scripts and
                // forms inside it.
                pnlBottPane.InnerHtml = "<iframe sandbox=\"\" width=100% height='600px' srcdoc=\"" + HttpUtility.HtmlAttributeEncode(System.IO.File.ReadAllText(m_strFileName)) + "\"></iframe>";
            }
            else if (sParts[1] == "PDF")
            {
                sActualFilePath = System.IO.Path.GetFileName(m_strFileName); ;
                // The PDF is loaded by URL from the attachments folder under the application path.
                // sActualFilePath is then cleared so the read-and-inject step below is skipped.
                sActualFilePath = "http://" + Request.Url.Authority + Request.ApplicationPath + "/attachments/" + (System.IO.Path.GetFileName(m_strFileName));
                Response.ContentType = "text/html";
                pnlBottPane.InnerHtml = "<iframe width=100% height='600px' src='" + sActualFilePath + "'></iframe>";
                sActualFilePath = "";
            }
            else
            {
                sActualFilePath = System.IO.Path.GetFileName(sActualFilePath);
                sActualFilePath = "http://" + Request.Url.Authority + Request.ApplicationPath + "/attachments/" + (System.IO.Path.GetFileName(sActualFilePath));
                Response.ContentType = "text/html";
                pnlBottPane.InnerHtml = "<iframe id='myiframe' width=100% height='600px' src='" + sActualFilePath + "'></iframe>";
                sActualFilePath = "";
            }

            // Only the Excel and Word branches leave a path here. The converted file is read
            // whole, and its markup becomes the pane content.
            if (sActualFilePath != "")
            {
                Response.ContentType = "text/html";
                using (StreamReader readfile = System.IO.File.OpenText(sActualFilePath))
                {
                    string readfiledata = readfile.ReadToEnd(); ;
                    pnlBottPane.InnerHtml = readfiledata;
                }

            }
        }
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
    }

    /// <summary>
    /// Opens the document in Word through Office automation and saves it as HTML next to the
    /// source, with the same base name and an .htm extension. For
    /// attachments\&lt;guid&gt;_notes.docx it returns attachments\&lt;guid&gt;_notes.htm. Errors
    /// are written to lblErrorText, and the path is returned in either case.
    /// </summary>
    public string ConvertWordtoHtml(string strFileName, System.Web.UI.WebControls.Label lblErrorText)
    {
        Microsoft.Office.Interop.Word.ApplicationClass oWord = new Microsoft.Office.Interop.Word.ApplicationClass();
        Microsoft.Office.Interop.Word.Document oWordDoc = null;
        object missing = System.Reflection.Missing.Value;
        // Alerts are switched off so Word does not stop on a dialog box while it runs unattended
        // on the server.
        oWord.DisplayAlerts = WdAlertLevel.wdAlertsNone;
        object htmlFile = System.IO.Path.GetDirectoryName(strFileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(strFileName) + ".htm";
        object docName = strFileName;
        object isVisible = false;
        object format = WdSaveFormat.wdFormatHTML;
        try
        {

            oWordDoc = oWord.Documents.Open(ref docName, ref missing,
             ref missing, ref missing, ref missing, ref missing,
             ref missing, ref missing, ref missing, ref missing,
             ref missing, ref missing, ref missing, ref missing,
             ref missing, ref missing);
            oWordDoc.SaveAs2(ref htmlFile, ref format, ref isVisible,
              ref missing, ref isVisible, ref missing,
              ref isVisible, ref isVisible, ref isVisible,
               ref isVisible, ref missing, ref missing,
              ref missing, ref missing, ref missing,
              ref missing, ref missing);
        }


        catch (Exception ex)
        {
            lblErrorText.Text = ex.Message;
        }
        finally
        {
            // Word is closed and released only when the document opened. The forced garbage
            // collection lets the runtime release its COM wrappers promptly.
            if (oWordDoc != null)
            {
                oWordDoc.Close(ref missing, ref missing, ref missing);
                if (oWord != null)
                {
                    oWord.Quit(ref missing, ref missing, ref missing);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(oWord)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oWord);
                    oWord = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                oWordDoc = null;
            }
        }
        return htmlFile.ToString();
    }

    /// <summary>
    /// Opens the workbook in Excel, publishes the named sheet or chart as an .htm file beside the
    /// source and returns its path. For example, &lt;guid&gt;_book.xlsx with sheet Sales gives
    /// &lt;guid&gt;_book_Sales.htm. Errors are written to lblErrorText, and the path is still
    /// returned.
    /// </summary>
    public string ConvertExcelSheettoHtml(string strFileName, String strSheetRChartName, System.Web.UI.WebControls.Label lblErrorText, bool bIsChart)
    {
        Excel.ApplicationClass oExcel = new Excel.ApplicationClass();
        oExcel.DisplayAlerts = false;
        // The ID of the process behind Excel's main window is stored in m_nExcelPid, so that
        // KillExcelProcess can end exactly this instance after it is released.
        try { GetWindowThreadProcessId(new IntPtr(oExcel.Hwnd), out m_nExcelPid); }
        catch (TypeLoadException) { }
        Excel.Workbook oExcelBook = null;
        String sPath = System.IO.Path.GetDirectoryName(strFileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(strFileName) + "_" + strSheetRChartName + ".htm";
        Excel.XlSourceType iXLSourceType = Excel.XlSourceType.xlSourceSheet;
        if (bIsChart == true)
        {
            iXLSourceType = Excel.XlSourceType.xlSourceChart;
        }

        try
        {
            oExcelBook = oExcel.Workbooks.Open(strFileName, System.Type.Missing, System.Type.Missing, System.Type.Missing,
                                                        System.Type.Missing, System.Type.Missing, System.Type.Missing,
                                                        System.Type.Missing, System.Type.Missing, System.Type.Missing,
                                                        System.Type.Missing, System.Type.Missing, System.Type.Missing,
                                                        System.Type.Missing, System.Type.Missing);
            // PublishObjects.Add with xlSourceSheet or xlSourceChart selects what to export, and
            // Publish(true) writes the file.
            oExcelBook.PublishObjects.Add(iXLSourceType, sPath, strSheetRChartName, System.Type.Missing, System.Type.Missing,
                                                               System.Type.Missing, System.Type.Missing
                                                     ).Publish(true);
            // After a successful publish, the workbook and Excel are closed here and oExcelBook is
            // set to null, so the finally block skips its own cleanup. The finally block cleans up
            // only when an error left the workbook open.
            if (oExcelBook != null)
            {
                oExcelBook.Close(false, false, System.Type.Missing);
                if (oExcel != null)
                {
                    oExcel.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(oExcel)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oExcel);
                    oExcel = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();

                }
                oExcelBook = null;
            }
        }
        catch (Exception ex)
        {
            lblErrorText.Text = ex.Message;
        }
        finally
        {
            if (oExcelBook != null)
            {
                oExcelBook.Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
                if (oExcel != null)
                {
                    oExcel.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(oExcel)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oExcel);
                    oExcel = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();

                }
                oExcelBook = null;
            }
        }
        return sPath;
    }

    // the sheets and charts of an uploaded workbook, as "Name*WorkSheet" / "Name*Chart" (btnDisplay_Click shows the selected one)
    public void GetListofSheetsAndCharts(string strFileName, bool bSelectFirst, DropDownList drpList)
    {
        // Delegates to the static ExcelToHTML helper with the same three arguments.
        WebExcelToHTMLConvertor.ExcelToHTML.GetListofSheetsAndCharts(strFileName, bSelectFirst, drpList);
    }

    /// <summary>
    /// Switches the tag-data pane for the chosen option. Options 0 and 1 show table2 for browsers
    /// reported as IE and table1 for others; options 2 and 3 show table1. Every choice hides tr1
    /// and clears the pane.
    /// </summary>
    protected void rbList_SelectedIndexChanged(object sender, EventArgs e)
    {
        pnlBottPane.InnerHtml = "";
        if (rbList.SelectedValue == "0" || rbList.SelectedValue == "1")
        {
            if (Request.Browser.Browser.Trim().ToUpper() == "IE")
            {

                table2.Visible = true;
                table1.Visible = false;
                tr1.Visible = false;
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
    /// Reports whether a non-empty footnote exists for a tag, form and year. It queries
    /// spCAFootNote and checks TagValue in the first row, returning false when there are no rows or
    /// the text is empty. On tuple forms the footnote belongs to the record in hfcYearId; otherwise
    /// parent ID 0 is used.
    /// </summary>
    public bool IsFootNoteTextExist(string FinYear, string FormNumber, string TagId)
    {
        bool returnVal;
        string sFootNoteText = "";
        // Clears the shared hst. LoadControls calls this only after it has fetched its record
        // data, so nothing it still needs is lost.
        hst.Clear();
        hst.Add("Action", "GetCAFootNoteDetail");
        hst.Add("uCompID", uCompID);
        hst.Add("nClientId", nClientId);
        hst.Add("sFinYear", FinYear);
        hst.Add("nIsConsolidate", nIsconsolidate);
        hst.Add("FormId", FormNumber);
        hst.Add("TagID", TagId);
        if (IsTupple && ddlYear.SelectedValue != "")
        {
            hst.Add("nPId", hfcYearId.Value);
        }
        else
        {
            hst.Add("nPId", "0");
        }
        DataSet dsTemp = objMain.GetDataSet("spCAFootNote", CommandType.StoredProcedure, hst);
        if (dsTemp.Tables[0].Rows.Count > 0)
        {
            sFootNoteText = dsTemp.Tables[0].Rows[0]["TagValue"].ToString();

            if (sFootNoteText != "")
            {
                returnVal = true;
            }
            else
            {
                returnVal = false;
            }
        }
        else
        {
            returnVal = false;
        }
        return returnVal;
    }

    /// <summary>
    /// Asks spCAPreviousYearImport to copy previous-year data into the current year for this form,
    /// then reloads the page with pYearImport=1 and the original frmID and TagId. The import runs
    /// only for three listed session years; for any other year the page is simply reloaded.
    /// </summary>
    protected void btnImportpYear_Click(object sender, EventArgs e)
    {
        string sPreviousYear, strQuery, sQueryString;

        if (Session["FinYear"].ToString() == "20122013" || Session["FinYear"].ToString() == "2013-2014" || Session["FinYear"].ToString() == "20142015")
        {

            // The previous year comes from a fixed mapping: each listed year maps to the one
            // listed before it, and the first maps to a fixed earlier year. The stored year
            // strings use two different formats, so the mapping is spelled out literally.
            sPreviousYear = "2011-2012";

            if (Session["FinYear"].ToString() == "2013-2014") { sPreviousYear = "20122013"; }
            else if (Session["FinYear"].ToString() == "20142015") { sPreviousYear = "2013-2014"; }

            strQuery = "";

            // strQuery is an OR clause that selects this client's rows for sPreviousYear, and it
            // is passed to the procedure as the Query parameter.
            strQuery = " Or (nclientID=" + nClientId + " and nIsConsolidate='" + nIsconsolidate + "' and uCompId='" + uCompID + "' and sFinYear='" + sPreviousYear + "')";

            hst.Clear();
            hst.Add("Action", "ImportData");
            hst.Add("uCompId", uCompID);
            hst.Add("nClientId", nClientId);
            hst.Add("nIsConsolidated", nIsconsolidate);
            hst.Add("sFinYear", Session["FinYear"].ToString());
            hst.Add("uInsertBy", nUserID);
            hst.Add("sFormNumber", sFormNumber);
            hst.Add("Query", strQuery);
            objMain.ExecuteNonQuery("spCAPreviousYearImport", CommandType.StoredProcedure, hst);

            sQueryString = "";
            if (Request.QueryString["frmID"] != null)
            {
                sQueryString = sQueryString + "&frmID=" + Request.QueryString["frmID"].ToString();
            }
            if (Request.QueryString["TagId"] != null)
            {
                sQueryString = sQueryString + "&TagId=" + Request.QueryString["TagId"].ToString();
            }
            // Only frmID and TagId are carried over, so any RecordId or PfrmId in the current URL
            // is dropped.
            Response.Redirect("~/Forms/frmCAeGalveViaNew.aspx?pYearImport=1" + sQueryString);
        }
        else
        {
            sQueryString = "";
            if (Request.QueryString["frmID"] != null)
            {
                sQueryString = sQueryString + "&frmID=" + Request.QueryString["frmID"].ToString();
            }
            if (Request.QueryString["TagId"] != null)
            {
                sQueryString = sQueryString + "&TagId=" + Request.QueryString["TagId"].ToString();
            }
            Response.Redirect("~/Forms/frmCAeGalveViaNew.aspx?pYearImport=1" + sQueryString);

        }
    }


    /// <summary>
    /// Shows the import button for the listed form numbers. It only ever sets Visible to true, so
    /// for other forms the button keeps its existing visibility.
    /// </summary>
    private void PYearImport(string sFormNumber)
    {
        if (sFormNumber == "100330" || sFormNumber == "100340" || sFormNumber == "100341" || sFormNumber == "100342" || sFormNumber == "100343" || sFormNumber == "100350" || sFormNumber == "100360" || sFormNumber == "100361" || sFormNumber == "100362" || sFormNumber == "100370" || sFormNumber == "100400")
        {
            btnImportpYear.Visible = true;
        }
       

    }

    /// <summary>
    /// For the listed forms, reloads the NameOfProductOrActivityGroup combo when the tuple year
    /// changes: BindComboOption when Previous Year is chosen, BindCombo otherwise, both queried
    /// with the current sFinYear. It runs after Page_Load has built the combo, so the rebind
    /// replaces the list LoadControls bound and resets it to the placeholder.
    /// </summary>
    protected  void ddlYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (sFormNumber == "100331" || sFormNumber == "1003401" || sFormNumber == "1003411" || sFormNumber == "1003421" || sFormNumber == "1003431" || sFormNumber == "100351")
        {
            DataTable dtAxisMember = new DataTable();
            if (ddlYear.SelectedItem.Text.ToLower() == "previous year")
            {
                Hashtable hstAxis = new Hashtable();
                hstAxis.Clear();
                hstAxis.Add("Action", "BindComboOption");
                hstAxis.Add("nClientId", nClientId);
                hstAxis.Add("uCompId", uCompID);
                hstAxis.Add("cYear", sFinYear);
                hstAxis.Add("nIsConsolidate", nIsconsolidate);
                dtAxisMember = objMain.GetDataTable("spCAFormsDetail", CommandType.StoredProcedure, hstAxis);
            }
            else 
            {
                Hashtable hstAxis = new Hashtable();
                hstAxis.Clear();
                hstAxis.Add("Action", "BindCombo");
                hstAxis.Add("nClientId", nClientId);
                hstAxis.Add("uCompId", uCompID);
                hstAxis.Add("cYear", sFinYear);
                hstAxis.Add("nIsConsolidate", nIsconsolidate);
                dtAxisMember = objMain.GetDataTable("spCAFormsDetail", CommandType.StoredProcedure, hstAxis);
            
            }
           // The combo must exist under this ID; otherwise FindControl returns null and the next
           // line throws.
           DropDownList ddlControl = (DropDownList)tb.FindControl("axis_NameOfProductOrActivityGroup");
           
           ddlControl.Items.Clear();
           ddlControl.DataSource = dtAxisMember;
           ddlControl.DataTextField = "Label";
           ddlControl.DataValueField = "name";
           ddlControl.DataBind();
           ddlControl.Items.Insert(0, new ListItem("-- Select One --", "0"));
           ddlControl.SelectedIndex = 0;   
          
        }

    }
}
