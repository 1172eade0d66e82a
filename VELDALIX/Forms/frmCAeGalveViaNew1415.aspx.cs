using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using AjaxControlToolkit;
using System.Web.Services;
using System.IO;
using WordApp = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;


public partial class Forms_frmCAeGalveViaNew1415 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// TagId from the query string. getLable and BindGrid compare it with each row's nID and mark
    /// the matching label or grid heading in red and bold. When the query value is missing or empty
    /// it stays "".
    /// </summary>
    private string searchTagId = "";
    private clsDBOperation objMain;
    private clsGeneralInfo objGenInfo;
    /// <summary>
    /// Result of the GetControl call. Tables[0] holds one header row (InsertTableName, IsTupple,
    /// FormNumber, HeadingName) and Tables[1] holds one row per control, in display order.
    /// </summary>
    private DataSet ds;
    /// <summary>
    /// Parameter table shared by LoadControls, IsFootNoteTextExist, both getValueFromDatabase
    /// helpers, BBindGrid and btnDelete_Click. Each clears it before adding keys. Only LoadControls
    /// and btnOK_Click create it, so the helpers that merely clear it rely on LoadControls having
    /// run earlier in the same request.
    /// </summary>
    private Hashtable hst;
    /// <summary>
    /// sFormNumber comes from frmID and the ids from the session. yearP and year are scratch year
    /// strings: the import routines set them, and the delete statements that follow those routines
    /// read them. Query1 holds the OR clause those routines hand to the import procedure.
    /// </summary>
    private string sFormNumber, nClientId, nIsconsolidate, uCompID, sFinYear, sPFinYear, nUserID, sFinYearPC,Query1,yearP,year;
    /// <summary>
    /// Set from the header row's IsTupple column in LoadControls. When true, the form edits a
    /// single record for the year picked in ddlYear rather than showing current-year and
    /// previous-year columns side by side.
    /// </summary>
    private bool IsTupple;
    /// <summary>
    /// True when at least one control row has ApplyYear 'b' or 'p'. That adds a third,
    /// previous-year column to the layout. LoadControls forces it back to false for tuple forms
    /// once ddlYear is filled.
    /// </summary>
    private bool pYearColumnDisplay;
    /// <summary>
    /// True only when the pYearImport query value is exactly "1". Any other value, or a missing
    /// key, gives false.
    /// </summary>
    private bool IsImportPyearBtn;
    private BLayer.clsfrmGroupPermissions Permission;
    private clsImportPyear1415 objImportPYear;
    /// <summary>
    /// Whether previous-year data should be imported automatically for this company, client, year
    /// and form. Page_Load reassigns it from clsImportPyear1415.GetImportPYearStatus before the
    /// import blocks test it.
    /// </summary>
    private bool IsImportPyearAuto = true;
    /// <summary>
    /// Path of the uploaded source file. It is kept in the session so that the postback raised by
    /// btnDisplay_Click can still find the file saved by btnAvailableShtAndChrt_Click.
    /// Convert.ToString turns a missing entry into "".
    /// </summary>
    protected string m_strFileName
    {
        get { return Convert.ToString(Session["m_strFileName"]); }
        set { Session["m_strFileName"] = value; }
    }

    /// <summary>
    /// Runs the checks in a fixed order: session, client, year, then form number, then rights. A
    /// failing check redirects or returns before any control is built. After the checks it may run
    /// the imports, always rebuilds the form through LoadControls, and finally sets the visibility
    /// of the import buttons.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        hfinsertName.Value = "";
        // Without a company or user id the page does no work. The startup script loads the default
        // page into the parent frame with a session-expired flag, and the method returns.
        if (Session["CompID"] == null || Session["UserID"] == null)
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

        objMain = new clsDBOperation();
        objGenInfo = new clsGeneralInfo();
        objImportPYear = new clsImportPyear1415();
        ds = new DataSet();

        // A missing, empty or non-numeric frmID makes the method return early. sFormNumber then
        // stays null and no form is built. Keeping it to digits matters because it is pasted
        // straight into table names such as "tblcanew" + sFormNumber.
        if (Request.QueryString["frmID"] == null)
            return;

        if (Request.QueryString["frmID"].ToString() == "")
            return;

        sFormNumber = Request.QueryString["frmID"].ToString();

        if (!sFormNumber.All(char.IsDigit))
            return;

        // A TagId key that is present but empty falls through both branches, so searchTagId keeps
        // its initial "".
        if (Request.QueryString["TagId"] == null)
        {
            searchTagId = "";
        }
        else if (Request.QueryString["TagId"].ToString() != "")
        {
            searchTagId = Request.QueryString["TagId"].ToString();
        }

        // Example: "?pYearImport=1" gives true; "?pYearImport=0" or no key at all gives false.
        IsImportPyearBtn = (Request.QueryString["pYearImport"] == null ? false : Request.QueryString["pYearImport"].ToString() == "1" ? true : false);

        nClientId = Session["ClientID"].ToString();
        nIsconsolidate = Session["IsConsolidated"].ToString();
        uCompID = Session["CompID"].ToString();
        sFinYear = Session["finyear"].ToString();
        // Previous financial year, as clsGeneralInfo derives it from the session year. It becomes
        // the value of the "Previous Year" ddlYear item, and every control builder compares it
        // with its year argument to choose the _P_ ID prefix.
        sPFinYear = objGenInfo.getPreviousYear(sFinYear);
        nUserID = Session["UserID"].ToString();
        SessionYear.Value = sFinYear.ToString();
        Permission = new BLayer.clsfrmGroupPermissions();
        // The rights check returns an int. -1 sends the user to the no-rights message here.
        // btnOK_Click and btnDelete_Click later need exactly 1 before they write. The fourth
        // argument is the negation of clsVersion.GetRegURM for the registered product and value
        // held in the session.
        int result = Permission.CompanyRightsCA(Convert.ToInt32(nUserID), sFormNumber, Convert.ToInt32(nClientId), (!clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())), sFinYear);
        if (result == -1)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
            return;
        }

        // Only on the first load, the consolidation flag and the client's sCIN and
        // sPermanentAccountNo are joined with '#' for client script, for example "1#X#Y". On
        // postbacks the hidden field keeps the value it already had.
        if (!IsPostBack)
        {
            BLayer.clsFrmClientMaster clsFrmClientMasterObj = new BLayer.clsFrmClientMaster();
            BLayer.clsCPfrmClientMaster Item = clsFrmClientMasterObj.GetClientListByClientId(new Guid(uCompID), Convert.ToInt32(nClientId));
            hfMasterInfo.Value = nIsconsolidate + "#" + Item.sCIN + "#" + Item.sPermanentAccountNo;
        }

        // Both year spellings used in the session start with the four-digit start year.
        // "2015-2016" gives 2015 and "20162017" gives 2016, so Substring(0, 4) works for either
        // form.
        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2015)
        {

            // Child table for this form, or "" when the form has none. The row-count checks below
            // look at this table as well as the master table.
            string tupplename = gettuppletable(sFormNumber);

            IsImportPyearAuto = objImportPYear.GetImportPYearStatus(uCompID, nClientId, sFinYear, sFormNumber);
            IsImportPyearAuto = false;

            // btnDelete_Click sets Session["Delete"] and then redirects back here. The load that
            // follows skips the import block and removes the flag, so the table that was just
            // emptied is not filled again by an automatic import.
            if (Session["Delete"] == null || Session["Delete"] == "")
            {
                if (IsImportPyearAuto == true && !IsPostBack == true)
                {
                    // Only these two session spellings get a previous-year string here. Any other
                    // year leaves yearP null.
                    if (Session["FinYear"].ToString() == "2015-2016")
                    {
                        yearP = "2014-2015";
                    }
                    if (Session["FinYear"].ToString() == "20162017")
                    {
                        yearP = "20152016";
                    }
                    // checkapplyyear returns "B" when the form carries previous-year as well as
                    // current-year data. Only in that case are the previous-year rows examined.
                    if (checkapplyyear() == "B")
                    {
                        if (tupplename == "")
                        {
                            objMain.GetDataTable("select * from tblcanew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                        }
                        else
                        {
                            objMain.GetDataTable("select * from tblcanew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                            objMain.GetDataTable("select * from " + tupplename + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                        }
                    }
                }
            }
            else
            {
                Session.Remove("Delete");
            }
        }
        else
        {
            // Years before 2015 take this branch. Here the automatic import also fills the current
            // year when its rows are missing.
            string tupplename = gettuppletable(sFormNumber);

            IsImportPyearAuto = objImportPYear.GetImportPYearStatus(uCompID, nClientId, sFinYear, sFormNumber);

            if (Session["Delete"] == null || Session["Delete"] == "")
            {

                // The listed child forms never import automatically. The remaining forms import
                // only on a first load, never on a postback.
                if (sFormNumber != "1003410" && sFormNumber != "1003420" && sFormNumber != "100342011"
                    && sFormNumber != "100342012" && sFormNumber != "100342013" && sFormNumber != "10034101"
                    && sFormNumber != "10034201" && sFormNumber != "1003420111" && sFormNumber != "1003420121" && sFormNumber != "1003420131"
                    && IsImportPyearAuto == true && !IsPostBack == true)
                {
                    // Pairs the session year with the prior year and the current year. Example:
                    // "2013-2014" gives yearP "2012-2013" and year "2013-2014". Session values
                    // outside these four leave both strings null.
                    if (Session["FinYear"].ToString() == "20142015")
                    {
                        yearP = "20132014";
                        year = "20142015";
                    }
                    if (Session["FinYear"].ToString() == "2013-2014")
                    {
                        yearP = "2012-2013";
                        year = "2013-2014";
                    }
                    if (Session["FinYear"].ToString() == "20122013")
                    {
                        yearP = "20112012";
                        year = "20122013";
                    }
                    if (Session["FinYear"].ToString() == "2011-2012")
                    {
                        yearP = "20102011";
                        year = "2011-2012";
                    }
                    if (checkapplyyear() == "B")
                    {
                        // Without a child table, each year is imported only when the master table
                        // has no rows for that year. The counts are read before any import runs.
                        if (tupplename == "")
                        {
                            DataTable dtpyear = objMain.GetDataTable("select * from tblcanew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                            DataTable dtcyear = objMain.GetDataTable("select * from tblcanew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");
                            if (dtpyear.Rows.Count == 0)
                            {
                                PreviousYearImport();
                            }
                            if (dtcyear.Rows.Count == 0)
                            {
                                CurrentYearImport();
                            }
                        }
                        else
                        {
                            DataTable dtpyearmaster = objMain.GetDataTable("select * from tblcanew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                            DataTable dtpyeartupple = objMain.GetDataTable("select * from " + tupplename + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                            DataTable dtcyearmaster = objMain.GetDataTable("select * from tblcanew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");
                            DataTable dtcyeartupple = objMain.GetDataTable("select * from " + tupplename + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");

                            // With a child table, a year is imported only when neither the master
                            // table nor the child table has rows for it.
                            if (dtpyearmaster.Rows.Count == 0 && dtpyeartupple.Rows.Count == 0)
                            {
                                PreviousYearImport();
                            }
                            // For form 100320, once the previous year has been imported into empty
                            // tables, the child table's rows for the current-year string are
                            // removed. This test uses the counts taken before the import, so it
                            // fires exactly when PreviousYearImport above did.
                            if (sFormNumber == "100320" && dtpyearmaster.Rows.Count == 0 && dtpyeartupple.Rows.Count == 0)
                            {
                                objMain.GetDataTable("delete from  " + tupplename + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");
                            }
                            if (dtcyearmaster.Rows.Count == 0 && dtcyeartupple.Rows.Count == 0)
                            {
                                CurrentYearImport();
                            }
                        }
                    }
                    else
                    {
                        // When the form does not carry previous-year data, only the current year
                        // is checked and imported.
                        if (tupplename == "")
                        {
                            DataTable dtcyear = objMain.GetDataTable("select * from tblcanew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");
                            if (dtcyear.Rows.Count == 0)
                            {
                                CurrentYearImport();
                            }
                        }
                        else
                        {
                            DataTable dtpyearmaster = objMain.GetDataTable("select * from tblcanew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");
                            DataTable dtpyeartupple = objMain.GetDataTable("select * from " + tupplename + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");

                            if (dtpyearmaster.Rows.Count == 0 && dtpyeartupple.Rows.Count == 0)
                            {
                                CurrentYearImport();
                            }

                        }
                    }
                }
            }
            else
            {
                Session.Remove("Delete");
            }
        }
        // The form's controls are created in code, so they must be rebuilt on every request,
        // postbacks included. Otherwise ASP.NET cannot restore their posted values and btnOK_Click
        // cannot find them by ID in tb.
        LoadControls(sFormNumber);

        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2015)
        {
            btnImportpYear.Enabled = false;
            btnImportpYear.Visible = false;

            btnImportpYear22.Enabled = false;
            btnImportpYear22.Visible = false;

            // IsTupple is set inside LoadControls, so this test has to come after that call. The
            // 2015-onwards import button appears only for non-tuple forms whose apply-year is "B".
            if (IsTupple == false && checkapplyyear() == "B")
            {
                btnImportpYear22.Visible = true;
                btnImportpYear22.Enabled = true;
            }
        }
        else
        {
            // Before 2015 the older import button is shown for a fixed list of forms, and the
            // newer button is hidden.
            PYearImport(sFormNumber);

            btnImportpYear22.Enabled = false;
            btnImportpYear22.Visible = false;
        }

    }

    /// <summary>
    /// Maps a master form number to the table that holds its child (tuple) records. Example:
    /// "100320" gives "tblcanew100321". Any other form gives "", which the callers read as "check
    /// the master table only".
    /// </summary>
    private string gettuppletable(string sFormNumber)
    {
        switch (sFormNumber)
        {
            case "100300":
                return "tblcanew100301";
            case "10030011":
                return "tblcanew100300111";
            case "100320":
                return "tblcanew100321";
            case "100330":
                return "tblcanew100331";
            case "100340":
                return "tblcanew1003401";
            case "100341":
                return "tblcanew1003411";
            case "100342":
                return "tblcanew1003421";
            case "100343":
                return "tblcanew1003431";
            case "100361":
                return "tblcanew1003611";
            case "100362":
                return "tblcanew1003621";
            case "100410":
                return "tblcanew100411";
            case "100420":
                return "tblcanew100421";
            case "1003410":
                return "tblcanew10034101";
            case "1003420":
                return "tblcanew10034201";
            case "100342011":
                return "tblcanew1003420111";
            case "100342012":
                return "tblcanew1003420121";
            case "100342013":
                return "tblcanew1003420131";
            case "100350":
                return "tblcanew100351";
            default: return "";
        }
    }

    /// <summary>
    /// Chooses the prior year in both spellings for the import procedure. Example: session
    /// "20142015" sets yearP "2013-2014" and year "20132014". A session year outside this list
    /// leaves yearP and year at whatever Page_Load set earlier in the request, or null.
    /// </summary>
    private void PreviousYearImport()
    {// Global code for previous year import 
        if (Session["FinYear"].ToString() == "20142015")
          {
               yearP = "2013-2014";
                year = "20132014";
          }
          if (Session["FinYear"].ToString() == "2013-2014")
          {
               yearP = "20122013";
               year = "2012-2013";
      }
          if (Session["FinYear"].ToString() == "20122013")
          {
               yearP = "2011-2012";
               year = "20112012";
      }
          if (Session["FinYear"].ToString() == "2011-2012")
          {
               yearP = "2010-2011";
               year = "20102011";
      }
        // Text fragment that the stored procedure appends as an extra OR condition on company,
        // client, consolidation and yearP. nIsConsolidate is quoted as a string while nclientID is
        // not.
        Query1 = " Or (nclientID=" + nClientId +
                    " and nIsConsolidate='" + nIsconsolidate +
                    "' and uCompId='" + uCompID +
                    "' and sFinYear='" + yearP + "')";
        // year goes in as sFinYear and yearP as sFinYearPC, so the two spellings chosen above
        // reach the procedure separately.
        ImportFromPreviousTaxonomy(uCompID, nClientId, nIsconsolidate, year, nUserID, Query1, sFormNumber, yearP);
    }
    
    /// <summary>
    /// Like PreviousYearImport, but yearP and year both equal the session year. The procedure
    /// therefore gets the same year as both sFinYear and sFinYearPC. Example: session "2011-2012"
    /// sends "2011-2012" twice.
    /// </summary>
    private void CurrentYearImport()
    {//  Global code for current year import
        if (Session["FinYear"].ToString() == "20142015")
      {
             yearP = "20142015";
             year = "20142015";
      }
      if (Session["FinYear"].ToString() == "2013-2014")
      {
             yearP = "2013-2014";
             year = "2013-2014";
      }
      if (Session["FinYear"].ToString() == "20122013")
      {
             yearP = "20122013";
             year = "20122013";
      }
      if (Session["FinYear"].ToString() == "2011-2012")
      {
             yearP = "2011-2012";
             year = "2011-2012";
      }
      if (Session["FinYear"].ToString() == "2010-2011")
      {
             yearP = "2010-2011";
             year = "2010-2011";
      }
        Query1 = " Or (nclientID=" + nClientId +
                    " and nIsConsolidate='" + nIsconsolidate +
                    "' and uCompId='" + uCompID +
                    "' and sFinYear='" + yearP + "')";
        ImportFromPreviousTaxonomy(uCompID, nClientId, nIsconsolidate, year, nUserID, Query1, sFormNumber, yearP);
    }
   
    /// <summary>
    /// Packs the arguments under the stored procedure's parameter names, with Action "ImportData",
    /// and runs spCAPreviousYearImport1415. The parameters hide the page fields of the same names,
    /// so the values come from the caller and not from the fields.
    /// </summary>
    private void ImportFromPreviousTaxonomy(string uCompID, string nClientId, string nIsconsolidate, string sFinYear, string nUserID, string Query1, string sFormNumber, string sFinYearPC)
    {
        Hashtable hst = new Hashtable();
        hst.Clear();
        hst.Add("Action", "ImportData");
        hst.Add("uCompId", uCompID);
        hst.Add("nClientId", nClientId);
        hst.Add("nIsConsolidated", nIsconsolidate);
        hst.Add("sFinYear", sFinYear);
        hst.Add("uInsertBy", nUserID);
        hst.Add("sFormNumber", sFormNumber);
        hst.Add("Query", Query1);
        hst.Add("sFinYearPC", sFinYearPC);
        objMain.ExecuteNonQuery("spCAPreviousYearImport1415", CommandType.StoredProcedure, hst);
    }

    /// <summary>
    /// Prior-year import for session years from 2015 onwards. Example: "2015-2016" sets yearP
    /// "20142015" and year "2014-2015". Years not listed keep the earlier values of yearP and year.
    /// </summary>
    private void PreviousYearImport_2()
    {// final year import 
        if (Session["FinYear"].ToString() == "2015-2016")
        {
            yearP = "20142015";
            year = "2014-2015";
        }
        if (Session["FinYear"].ToString() == "20162017")
        {
            yearP = "2015-2016";
            year = "20152016";
        }
        if (Session["FinYear"].ToString() == "2017-2018")
        {
            yearP = "20162017";
            year = "2016-2017";
        }
        Query1 = " Or (nclientID=" + nClientId +
                    " and nIsConsolidate='" + nIsconsolidate +
                    "' and uCompId='" + uCompID +
                    "' and sFinYear='" + yearP + "')";
        ImportFromPreviousTaxonomy_2(uCompID, nClientId, nIsconsolidate, year, nUserID, Query1, sFormNumber, yearP);
    }

    /// <summary>
    /// Takes the same parameter set as ImportFromPreviousTaxonomy, but runs the separate procedure
    /// spCAPreviousYearImport1415_2.
    /// </summary>
    private void ImportFromPreviousTaxonomy_2(string uCompID, string nClientId, string nIsconsolidate, string sFinYear, string nUserID, string Query1, string sFormNumber, string sFinYearPC)
    {

        Hashtable hst = new Hashtable();
        hst.Clear();
        hst.Add("Action", "ImportData");
        hst.Add("uCompId", uCompID);
        hst.Add("nClientId", nClientId);
        hst.Add("nIsConsolidated", nIsconsolidate);
        hst.Add("sFinYear", sFinYear);
        hst.Add("uInsertBy", nUserID);
        hst.Add("sFormNumber", sFormNumber);
        hst.Add("Query", Query1);
        hst.Add("sFinYearPC", sFinYearPC);
        objMain.ExecuteNonQuery("spCAPreviousYearImport1415_2", CommandType.StoredProcedure, hst);
    }

    /// <summary>
    /// Returns the first cell of the first row from spIsDataContain1415 for this form. Callers
    /// compare the result with "B". Form 100320 always gets "B", although the procedure still runs
    /// first. For any other form, an empty result makes Rows[0] throw IndexOutOfRangeException.
    /// </summary>
    private string checkapplyyear()
    {
        Hashtable ht = new Hashtable();
        ht.Add("Action", "checkApplyYear");
        ht.Add("sFormNumber", sFormNumber);
        DataTable dt = objMain.GetDataTable("spIsDataContain1415", CommandType.StoredProcedure, ht);
        if (sFormNumber == "100320")
        {
            return "B";
        }
        return dt.Rows[0][0].ToString();
    }
    /// <summary>
    /// Page method called from client script. Because it is static it sees no page fields, so it
    /// reads the company, client and consolidation from the session and the form number from the
    /// frmID of the referring page's URL. It returns "true" when the axis combination is free,
    /// "Axis Combination Already Exists" when a row matches, "error" or "Invalid Arg" for bad
    /// input, or an exception message.
    /// </summary>
    [WebMethod]
    public static string CheckDuplicateAxis(string year, string tagname, string tagvalue, string nID, string NIdArray)
    {
        // Combinations on this axis are never checked for duplicates; it always answers "true".
        if (tagname == "NatureOfRelatedPartyTransactionsAxis")
        {
            return "true";
        }

        string CheckDuplicateAxis = "";
        if ((string.IsNullOrEmpty(year) == true) || (string.IsNullOrEmpty(tagname) == true) || (string.IsNullOrEmpty(tagvalue) == true))
        {
            CheckDuplicateAxis = "error";
        }
        else
        {
            if (HttpContext.Current.Session["CompID"] == null || HttpContext.Current.Session["ClientID"] == null || HttpContext.Current.Session["IsConsolidated"] == null)
            {
                CheckDuplicateAxis = ("error");
            }
            else
            {
                string url = "";
                // The form number comes from the Referer header of the calling request. Without
                // that header UrlReferrer is null, and reading .Query throws.
                url = HttpContext.Current.Request.UrlReferrer.Query.ToString();

                if (String.IsNullOrEmpty(HttpUtility.ParseQueryString(url).Get("frmID")) == false)
                {
                    string uCompId = HttpContext.Current.Session["CompID"].ToString();
                    string nClientID = HttpContext.Current.Session["ClientID"].ToString();
                    string nIsConsolidate = HttpContext.Current.Session["IsConsolidated"].ToString();
                    string FormNumber = HttpUtility.ParseQueryString(url).Get("frmID");
                    // The three inputs are parallel comma lists. Example: tagname "A,B", tagvalue
                    // "x,y", NIdArray "1,2" add AxisName1=A, AxisValue1=x, AxisnIDValue1=1, then
                    // the same keys with 2. A value that contains a comma splits into extra
                    // entries.
                    string[] sValues = tagvalue.Split(',');
                    string[] sNames = tagname.Split(',');
                    string[] sIDs = NIdArray.Split(',');
                    // Only names and values are checked against each other. NIdArray needs at
                    // least as many entries as values, or sIDs[i] throws IndexOutOfRangeException,
                    // which no catch block here covers.
                    if ((sValues.Length != sNames.Length))
                    {
                        CheckDuplicateAxis = ("Invalid Arg");
                    }
                    else
                    {
                        Hashtable hst = new Hashtable();
                        clsDBOperation objMain = new clsDBOperation();
                        hst.Add("Action", "CheckAxisValidation");
                        hst.Add("uCompID", uCompId);
                        hst.Add("nClientID", nClientID);
                        hst.Add("FormNumber", FormNumber);
                        hst.Add("cYear", year);
                        hst.Add("nIsConsolidate", nIsConsolidate);
                        // An empty nID is sent as "0", the id used while the record being entered
                        // has not yet been saved.
                        if (string.IsNullOrEmpty(nID) == false)
                        {
                            hst.Add("nID", nID);
                        }
                        else
                        {
                            hst.Add("nID", "0");
                        }

                        for (int i = 0; i < sValues.Length; i++)
                        {
                            hst.Add("AxisName" + (i + 1), sNames[i].ToString());
                            hst.Add("AxisValue" + (i + 1), sValues[i].ToString());
                            hst.Add("AxisnIDValue" + (i + 1), sIDs[i].ToString());
                        }
                        try
                        {
                            // Any returned row counts as a duplicate. A null table leaves the
                            // result "", which the caller receives as is.
                            DataTable dtDuplicateAxis = objMain.GetDataTable("spCAFormsDetail1415", CommandType.StoredProcedure, hst);
                            if (dtDuplicateAxis != null)
                            {
                                if (dtDuplicateAxis.Rows.Count > 0)
                                {
                                    CheckDuplicateAxis = ("Axis Combination Already Exists");
                                }
                                else
                                {
                                    CheckDuplicateAxis = ("true");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            CheckDuplicateAxis = (ex.Message);
                        }
                    }
                }
            }
        }
        return CheckDuplicateAxis;
    }
    /// <summary>
    /// Builds the whole form inside tb. First it reads the metadata and loads the saved values once
    /// into dsTemp. Then it adds a header row for non-tuple forms and one table row per control
    /// row, choosing a builder from ElementType and DataType. Every builder gets its starting value
    /// from getValue.
    /// </summary>
    public void LoadControls(string sFormNumberID)
    {
        hst = new Hashtable();
        hst.Clear();
        hst.Add("Action", "GetControl");
        hst.Add("FormNumber", sFormNumberID);

        ds = objMain.GetDataSet("spCAFormsDetail1415", CommandType.StoredProcedure, hst);


        // Both the header table and the control table must have rows. Otherwise nothing is built
        // and only the closing startup script is registered.
        if (ds != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[1].Rows.Count > 0)//Table Check 
        {
            if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["InsertTableName"].ToString()))//Check Insert Table Name is blank or not
            {
                IsTupple = false;
                pYearColumnDisplay = false;
                bool isPYearColumnDisplay = false;

                if (ds.Tables[1] != null)
                {
                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        // DataTable.Select compares strings without regard to case by default, so
                        // 'b' here also matches rows whose ApplyYear is stored as 'B'.
                        DataRow[] dr = ds.Tables[1].Select("ApplyYear='b' OR ApplyYear='p' ");
                        if (dr.Length > 0)
                        {
                            pYearColumnDisplay = true;
                        }
                    }
                }

                if (ds.Tables[0].Rows[0]["IsTupple"].ToString() == "1")
                {
                    IsTupple = true;
                }

                // The same Hashtable is reused for GetRecord. It names the insert table and the
                // company and client. Form 100100 is read without a consolidation filter.
                hst.Clear();
                hst.Add("Action", "GetRecord");
                hst.Add("TableName", ds.Tables[0].Rows[0]["InsertTableName"].ToString());
                hst.Add("uCompID", uCompID);
                hst.Add("nClientId", nClientId);
                if (sFormNumberID != "100100")
                    hst.Add("nIsconsolidate", nIsconsolidate);

                DataSet dsTemp = null;

                if (IsTupple == true)
                {
                    ddlYear.Visible = ltYear.Visible = true;

                    // ddlYear items are added only on the first load. On postbacks view state
                    // brings back the list and the user's choice.
                    if (!IsPostBack)
                    {
                        ddlYear.Items.Clear();
                        ddlYear.Items.Add(new ListItem("Current Year", sFinYear));
                        if (pYearColumnDisplay)
                        {
                        ddlYear.Items.Add(new ListItem("Previous Year", sPFinYear));
                        }
                    }
                    // Tuple forms never get a previous-year column. Turning this off after ddlYear
                    // is filled makes the layout below use two columns.
                    pYearColumnDisplay = false;

                    // RecordId selects an existing record to edit. If a row comes back, the year
                    // list is locked to that row's sFinYear, Delete is shown and the button reads
                    // Update. A year missing from the list gives IndexOf -1, which leaves no item
                    // explicitly selected.
                    if (Request.QueryString["RecordId"] != null)
                    {
                        hfcYearId.Value = Request.QueryString["RecordId"].ToString();
                        hst.Add("nId", Request.QueryString["RecordId"].ToString());
                        dsTemp = objMain.GetDataSet("spRunQuery1415", CommandType.StoredProcedure, hst);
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
                        hfcYearId.Value = "";
                        hfpYearId.Value = "";
                        ddlYear.Enabled = true;
                        btnDelete.Visible = false;
                        btnOK.Text = "Save";

                        // For a new tuple record the data is read with nId -1. On the first load,
                        // text-block rows left with nPid -1 for this company and client are
                        // removed. saveRecord later moves any -1 rows written during entry over to
                        // the new record's id.
                        hst.Add("nId", "-1");
                        dsTemp = objMain.GetDataSet("spRunQuery1415", CommandType.StoredProcedure, hst);

                        if (!IsPostBack)
                        {
                            string sTempQuery = " DELETE FROM [tblCATextblock1415] WHERE [nPid] = -1 And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "'  ";

                            hst.Clear();
                            hst.Add("Query", sTempQuery);
                            objMain.ExecuteNonQuery("spRunQuery1415", CommandType.StoredProcedure, hst);
                        }

                    }
                    lnkBack.Visible = true;
                    // Tuple pages expect PfrmId in the query string. Without it, ToString on the
                    // missing value throws. It becomes the target of the back link.
                    lnkBack.CommandArgument = Request.QueryString["PfrmId"].ToString();

                }
                else
                {
                    // For a non-tuple form, the ids of the rows whose sFinYear equals the current
                    // year and the previous year go into the hidden fields. Either one is "" when
                    // no such row exists.
                    lnkBack.CommandArgument = "Home.aspx";
                    dsTemp = objMain.GetDataSet("spRunQuery1415", CommandType.StoredProcedure, hst);
                    hfcYearId.Value = getValueFromDataSet(dsTemp, "nId", sFinYear);
                    hfpYearId.Value = getValueFromDataSet(dsTemp, "nId", sPFinYear);
                }

                // Hidden fields carry the form number and the insert table name into btnOK_Click
                // and btnDelete_Click on later postbacks.
                hffrmId.Value = ds.Tables[0].Rows[0]["FormNumber"].ToString();
                hfinsertName.Value = ds.Tables[0].Rows[0]["InsertTableName"].ToString();
                lblFormName.Text = ds.Tables[0].Rows[0]["HeadingName"].ToString();

                if (sFormNumberID == "100100")
                {
                    isPYearColumnDisplay = false;
                }

                // Any stored id gives Update. For tuple pages hfcYearId holds RecordId whenever
                // one was passed, so this replaces the text chosen above.
                if (hfcYearId.Value != "" || hfpYearId.Value != "")
                {
                    btnOK.Text = "Update";
                }
                else
                {
                    btnOK.Text = "Save";
                }

                // A new six-character name each request, taken from a GUID. A Panel is not a
                // naming container, so the field controls placed in it keep their plain IDs for
                // tb.FindControl in btnOK_Click.
                Panel pnl = new Panel();
                pnl.ID = string.Concat("pn_", Guid.NewGuid().ToString().Replace("-", "").Substring(0, 6));
                pnl.Width = Unit.Percentage(100);
                pnl.Height = Unit.Percentage(100);
                tb.Controls.Add(pnl);

                HtmlTable tbl = new HtmlTable();
                tbl.Width = "98%";

                HtmlTableRow tr = new HtmlTableRow();
                HtmlTableCell tdLable = new HtmlTableCell();
                HtmlTableCell tdControl = new HtmlTableCell();
                HtmlTableCell tPControl = new HtmlTableCell();

                TagDetail td = new TagDetail();
                bool ControlValuePYear = false;
                bool RequiredFieldPYear = false;
                bool IsAddControl = false;

                // Header row for forms with year columns: a "Current Year" caption, plus a
                // "Previous Year" caption when pYearColumnDisplay is true.
                if (IsTupple == false)
                {
                    Hashtable hstPrvYear = new Hashtable();
                    hstPrvYear.Add("Action", "checkprvyear");
                    hstPrvYear.Add("uCompID", Session["CompID"].ToString());
                    hstPrvYear.Add("nClientID", Session["ClientID"].ToString());
                    hstPrvYear.Add("cYear", Session["FinYear"]);
                    hstPrvYear.Add("nIsConsolidate", Session["IsConsolidated"].ToString());

                    DataSet dsPrvYear = objMain.GetDataSet("spCAFormsDetail1415", CommandType.StoredProcedure, hstPrvYear);
                    int cnt = Convert.ToInt32(dsPrvYear.Tables[0].Rows[0][0].ToString());
                    if (!pYearColumnDisplay)
                    {
                        Literal lblCYear = new Literal();
                        lblCYear.Text = "<span class='formtxtyear'>Current Year</span>";

                        tdLable.Width = "40%";
                        tdControl.Width = "40%";
                        tdControl.Align = "left";
                        tdControl.VAlign = "top";
                        tdControl.Controls.Add(lblCYear);
                        tdControl.Controls.Add(new LiteralControl("<BR>"));

                        tr.Controls.Add(tdLable);
                        tr.Controls.Add(tdControl);
                    }
                    else
                    {
                        Literal lblCYear = new Literal();
                        lblCYear.Text = "<span class='formtxtyear'>Current Year</span>";

                        Literal lblPYear = new Literal();
                        lblPYear.Text = "<span class='formtxtyear'>Previous Year</span>";

                        tdLable.Width = "40%";
                        tdControl.Controls.Add(lblCYear);
                        tdControl.Width = "20%";
                        tdControl.Align = "left";
                        tdControl.VAlign = "top";

                        tPControl.Controls.Add(lblPYear);
                        tPControl.Controls.Add(new LiteralControl("<BR>"));
                        tPControl.Width = "20%";
                        tPControl.Align = "left";
                        tPControl.VAlign = "top";

                        tr.Controls.Add(tdLable);
                        tr.Controls.Add(tdControl);
                        tr.Controls.Add(tPControl);
                    }
                    tbl.Controls.Add(tr);
                }

                foreach (DataRow drControls in ds.Tables[1].Rows)
                {
                    IsAddControl = true;
                    // A row whose PControlID is "0" only supplies the form heading and adds no
                    // table row.
                    if (drControls["PControlID"].ToString() == "0")
                    {
                        lblFormName.Text = drControls["Label"].ToString();
                    }
                    else
                    {
                        tr = new HtmlTableRow();
                        tdLable = new HtmlTableCell();
                        tdControl = new HtmlTableCell();
                        tPControl = new HtmlTableCell();
                        td = new TagDetail();
                        ControlValuePYear = false;
                        RequiredFieldPYear = false;

                        // Each row is rebuilt into a fresh TagDetail, so settings cannot carry
                        // over from the previous control.
                        getControlsProperty(out td, drControls);

                        // Rows that apply to both years or to the previous year also get a
                        // previous-year input. isPYearColumnDisplay is only ever false in this
                        // method, so RequiredFieldPYear simply follows the field's required flag.
                        if (td.ApplyYear.ToLower() == "b" || td.ApplyYear.ToLower() == "p")
                        {
                            ControlValuePYear = true;
                            if (Convert.ToBoolean(td.RequiredField))
                            {
                                if (isPYearColumnDisplay)
                                {
                                    RequiredFieldPYear = false;
                                }
                                else
                                {
                                    RequiredFieldPYear = true;
                                }
                            }
                        }

                        // Dispatches on ElementType, then on DataType for elements. Example
                        // mapping: "decimalnotnegative" gives NDecimal, "decimal" gives DNDecimal,
                        // "percent" and "pure" give NPercent, "intnotnegative" gives NInteger,
                        // "int" gives DNInteger, and "string" gives NText.
                        switch (td.ElementType.ToLower())
                        {
                            case "abstract":
                                tdLable.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, Convert.ToBoolean(td.RequiredField), td));
                                break;
                            case "axis":
                                tdLable.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, true, td));
                                // Axis dropdowns are always required and always hold the
                                // current-year value. Their members come from GetAxisData.
                                tdControl.Controls.Add(getDropdownForAxisControl(sFinYear, GetAxisData(td), getValue(dsTemp, td, sFinYear, IsTupple), true, Unit.Pixel(250), false, "", Convert.ToBoolean(true), ValidatorCalloutPosition.Right, "save", td));
                                break;
                            case "element":
                                switch (td.DataType.ToLower())
                                {
                                    case "date":
                                        tdLable.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                        // Date inputs get no footnote link. The previous-year
                                        // input goes into the third cell and its validator callout
                                        // opens to the left.
                                        if (ControlValuePYear && IsTupple == false)
                                        {
                                            tPControl.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.NDate, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(100), RequiredFieldPYear, ValidatorCalloutPosition.Left, "save", false, "", td));
                                        }
                                        tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NDate, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(100), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", false, "", td));
                                        break;
                                    case "decimalnotnegative":
                                    case "monetarynotnegative":
                                    case "persharenotnegative":
                                        tdLable.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                        // Three cases. Non-tuple forms build the current input
                                        // and, for b/p rows, a previous one. Tuple forms with a
                                        // chosen year key the value and footnote to that year and
                                        // to hfcYearId. A tuple form without a chosen year falls
                                        // back to the session year.
                                        if (IsTupple == false)
                                        {
                                            if (ControlValuePYear)
                                            {
                                                // getGALNELIOTextBlockControl reads
                                                // Session["IsFootNoteTextExist"] while building, so
                                                // the flag must be set for the same year and tag
                                                // just before each call. Otherwise the marker would
                                                // show the previous input's footnote state.
                                                Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                                // Single quotes are stripped from the tag id and
                                                // label because both are placed inside single-quoted
                                                // JavaScript arguments. Non-tuple inputs pass 0 as
                                                // the record id.
                                                string FootNoteOnclickPYear = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                tPControl.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.NDecimal, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Left, "save", true, FootNoteOnclickPYear, td));
                                            }
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NDecimal, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            // Tuple inputs take their required flag from
                                            // RequiredFieldPYear. That equals the field's flag
                                            // only for b/p rows and is false otherwise. They keep
                                            // the GALNELIO_ prefix because sFinYear is passed as
                                            // the year.
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NDecimal, getValue(dsTemp, td, ddlYear.SelectedValue.ToString(), IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NDecimal, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        break;
                                    case "percentall":
                                    case "decimal":
                                    case "monetary":
                                    case "pershare":
                                        tdLable.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                        if (IsTupple == false)
                                        {
                                            if (ControlValuePYear)
                                            {
                                                Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                                string FootNoteOnclickPYear = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                tPControl.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.DNDecimal, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Left, "save", true, FootNoteOnclickPYear, td));
                                            }
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.DNDecimal, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.DNDecimal, getValue(dsTemp, td, ddlYear.SelectedValue.ToString(), IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.DNDecimal, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        break;
                                    case "percent":
                                    case "pure":
                                        tdLable.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                        if (IsTupple == false)
                                        {
                                            if (ControlValuePYear)
                                            {
                                                Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                                string FootNoteOnclickPYear = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                tPControl.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.NPercent, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Left, "save", true, FootNoteOnclickPYear, td));
                                            }
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NPercent, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NPercent, getValue(dsTemp, td, ddlYear.SelectedValue.ToString(), IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NPercent, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        break;
                                    case "intnotnegative":
                                    case "sharesnotnegative":
                                        tdLable.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                        if (IsTupple == false)
                                        {
                                            if (ControlValuePYear)
                                            {
                                                Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                                string FootNoteOnclickPYear = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                tPControl.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.NInteger, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Left, "save", true, FootNoteOnclickPYear, td));
                                            }
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NInteger, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NInteger, getValue(dsTemp, td, ddlYear.SelectedValue.ToString(), IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NInteger, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        break;
                                    case "int":
                                    case "shares":
                                        tdLable.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                        if (IsTupple == false)
                                        {
                                            if (ControlValuePYear)
                                            {
                                                Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                                string FootNoteOnclickPYear = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                tPControl.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.DNInteger, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Left, "save", true, FootNoteOnclickPYear, td));
                                            }
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.DNInteger, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.DNInteger, getValue(dsTemp, td, ddlYear.SelectedValue.ToString(), IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.DNInteger, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        break;
                                    case "string":
                                        tdLable.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                        if (IsTupple == false)
                                        {
                                            if (ControlValuePYear)
                                            {
                                                Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                                string FootNoteOnclickPYear = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                                tPControl.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.NText, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), RequiredFieldPYear, ValidatorCalloutPosition.Left, "save", true, FootNoteOnclickPYear, td));
                                            }
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NText, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            // This branch passes sFinYear to getValue, but
                                            // getValue reads tuple values by the ddlYear selection
                                            // whatever year it gets, so the result matches the
                                            // numeric branches.
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NText, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", ""));
                                            string FootNoteOnclick = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdControl.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.NText, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, FootNoteOnclick, td));
                                        }
                                        break;
                                    // A text block is a link that opens a client-side editor. No
                                    // value goes through btnOK_Click for it; the text is handled
                                    // by the editor.
                                    case "textblock":
                                        tdLable.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, Convert.ToBoolean(td.RequiredField), td));
                                        if (ControlValuePYear && IsTupple == false)
                                        {
                                            tPControl.Controls.Add(getTextBlockControl(sPFinYear, td));
                                        }
                                        tdControl.Controls.Add(getTextBlockControl(sFinYear, td));
                                        break;
                                    case "combo":
                                        tdLable.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, true, td));
                                        // Combo members come from GetAxisData1, whose action
                                        // depends on the form number. ddlYear_SelectedIndexChanged
                                        // later rebinds the same dropdown by its axis_ ID.
                                        tdControl.Controls.Add(getDropdownForComboControl(sFinYear, GetAxisData1(td), getValue(dsTemp, td, sFinYear, IsTupple), true, Unit.Pixel(250), false, "", Convert.ToBoolean(true), ValidatorCalloutPosition.Right, "save", td));
                                        break;
                                    default:
                                        IsAddControl = false;
                                        break;
                                }
                                break;
                            case "enumerated":
                                tdLable.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                if (ControlValuePYear && IsTupple == false)
                                {
                                    tPControl.Controls.Add(getDropdownControl(sPFinYear, td.ListId, getValue(dsTemp, td, sPFinYear, IsTupple), true, Unit.Pixel(150), false, "", RequiredFieldPYear, ValidatorCalloutPosition.Left, "save", td));
                                }
                                tdControl.Controls.Add(getDropdownControl(sFinYear, td.ListId, getValue(dsTemp, td, sFinYear, IsTupple), true, Unit.Pixel(150), false, "", Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", td));
                                break;
                            case "gridtable":
                                // A grid table takes the whole row. Its label cell holds the
                                // heading, the Add Record link and the list of child records built
                                // by BindGrid.
                                tdLable.Controls.Add(BindGrid(td, searchTagId));
                                break;
                            case "axistyped":
                            case "member":
                            case "memberabstract":
                            case "table":
                                // Axis members, typed axes and tables produce no input of their
                                // own, so no row is added for them.
                                IsAddControl = false;
                                break;
                            default:
                                IsAddControl = false;
                                break;
                        }

                        if (IsAddControl)
                        {
                            if (td.ElementType.ToLower() == "gridtable")
                            {
                                tdLable.Width = "100%";
                                tdLable.ColSpan = 3;
                                tr.Controls.Add(tdLable);
                            }
                            else
                            {
                                // Without a previous-year column the label takes 60% and the input
                                // spans two cells. With one, the split is 40/20/20.
                                if (!pYearColumnDisplay)
                                {
                                    tdLable.Width = "60%";
                                    tdControl.ColSpan = 2;
                                    tdControl.Width = "40%";
                                    tdControl.Align = "left";
                                    tdControl.VAlign = "top";

                                    tr.Controls.Add(tdLable);
                                    tr.Controls.Add(tdControl);
                                }
                                else
                                {
                                    tdLable.Width = "40%";
                                    tdControl.Width = "20%";
                                    tdControl.Align = "left";
                                    tdControl.VAlign = "top";
                                    tPControl.Width = "20%";
                                    tPControl.Align = "left";
                                    tPControl.VAlign = "top";

                                    tr.Controls.Add(tdLable);
                                    tr.Controls.Add(tdControl);
                                    tr.Controls.Add(tPControl);
                                }
                            }

                            tbl.Controls.Add(tr);
                        }
                    }
                }


                // The finished table goes in first, ahead of anything the panel already holds.
                pnl.Controls.AddAt(0, tbl);
            }
            else
            {
                lblFormName.Text = "Please create table " + sFormNumberID;
            }
        }

        // Runs the client functions after every load, postbacks included, so calculated totals and
        // not-applicable states are worked out again for the rebuilt inputs.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SYNotAllApplicable();CACheckCalculation();", true);
    }

    /// <summary>
    /// The link's ID gets _P_ when the year is the previous year. For tuple forms the record id
    /// sent to the editor is -1 until the record exists. That matches the placeholder rows
    /// LoadControls clears and saveRecord re-links. Once the record exists, the id and the ddlYear
    /// year are used.
    /// </summary>
    private Control getTextBlockControl(string sFinYear, TagDetail td)
    {
        var lnkAddText = new LinkButton();
        if (sPFinYear == sFinYear)
        {
            lnkAddText.ID = "lnkTb_P_" + td.FieldName;
        }
        else
        {
            lnkAddText.ID = "lnkTb_" + td.FieldName;
        }
        lnkAddText.Text = "Add Detail";
        lnkAddText.ForeColor = ColorTranslator.FromHtml("#FF7100");
        lnkAddText.EnableTheming = false;
        string id = "0";
        
        if (IsTupple == true)
        {
            if (hfcYearId.Value == "0" || hfcYearId.Value == "")
            {
                id = "-1";
            }
            else
            {
                id = hfcYearId.Value;
                sFinYear = ddlYear.SelectedItem.Value;
            }
        }

        lnkAddText.Attributes.Add("onClick", "return opentextblock('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + id + "'); return false;");
        return lnkAddText;
    }

    /// <summary>
    /// Copies one metadata row into a TagDetail. Type fields, formulas and the calculation flag are
    /// lowercased, but ApplyYear is not, so callers lowercase it themselves. IsRequired "y" or "Y"
    /// becomes the string "True", anything else "False". BindGrid relies on that exact spelling.
    /// </summary>
    private void getControlsProperty(out TagDetail td, DataRow drControls)
    {
        td = new TagDetail();

        td.TagId = drControls["nID"].ToString();
        td.ControlID = drControls["ControlID"].ToString().ToLower();
        td.PControlID = drControls["PControlID"].ToString().ToLower();
        td.DisplayName = drControls["Label"].ToString().Trim();
        td.FieldName = drControls["FieldName"].ToString();
        td.TagName = drControls["Name"].ToString();
        td.DefaultValue = drControls["DefaultValue"].ToString().Trim();
        td.DataType = drControls["DataType"].ToString().ToLower();
        td.ElementType = drControls["ElementType"].ToString().ToLower();
        td.cYearFormula = drControls["CalculationValue"].ToString().ToLower();
        td.IsCalculationField = drControls["IsCalculationField"].ToString().ToLower();
        td.pYearFormula = "";
        td.ApplyYear = drControls["ApplyYear"].ToString();
        td.ListId = drControls["ItemListID"].ToString();
        td.RequiredField = drControls["IsRequired"].ToString().ToLower() == "y" ? true.ToString() : false.ToString();
        td.ToolTip = drControls["ToolTip"].ToString();
    }
    
    //to generate combo box 
    private DataTable GetAxisData(TagDetail td)
    {
        DataTable dtAxisMember = new DataTable();
        Hashtable hst = new Hashtable();
        hst.Add("Action", "GetAxisMemberList");
        hst.Add("FormNumber", sFormNumber);
        hst.Add("AxisID", td.PControlID);

        dtAxisMember = objMain.GetDataTable("spCAFormsDetail1415", CommandType.StoredProcedure, hst);

        return dtAxisMember;
    }

    //to generate combo box
    private DataTable GetAxisData1(TagDetail td)
    {
        DataTable dtAxisMember = new DataTable();
        Hashtable hst = new Hashtable();

        hst.Clear();

        if (sFormNumber == "10034101" || sFormNumber == "10034201" || sFormNumber == "1003420111" || sFormNumber == "1003420121" || sFormNumber == "1003420131" )
        {
            hst.Add("Action", "BindCombo1");                
        }
        else if (sFormNumber == "100351")
        {
            hst.Add("Action", "BindCombo2");
        }    
        else
        {
            hst.Add("Action", "BindCombo");
        }
        hst.Add("nClientId", nClientId);
        hst.Add("uCompId", uCompID);
        hst.Add("cYear", sFinYear);
        hst.Add("nIsConsolidate", nIsconsolidate);
       
        dtAxisMember = objMain.GetDataTable("spCAFormsDetail1415", CommandType.StoredProcedure, hst);

        return dtAxisMember;
    }

    /// <summary>
    /// Builds a small table with the child form's heading (starred when required, red when
    /// searched), an Add Record link, and a GridView of the client's child records for the current
    /// year.
    /// </summary>
    private Control BindGrid(TagDetail td, string searchId)
    {
        var FormId = td.FieldName;
        var tbl = new HtmlTable();

        var tr = new HtmlTableRow();
        var tdGrid = new HtmlTableCell();

        var lblHead = new Literal();
        lblHead.ID = "lt_" + td.FieldName;
        if (td.TagId != searchId)
        {
            if (td.RequiredField == "True")
            {
                lblHead.Text = "<span class='formtxth1'>" + td.DisplayName + "<span class='errLoc'>*</span> </span>";
            }
            else
            {
                lblHead.Text = "<span class='formtxth1'>" + td.DisplayName + "</span>";
            }
        }
        else
        {
            lblHead.Text = "<span class='errLoc'>" + td.DisplayName + "</span>";

        }

        var lableHighligh = "";
        // searchId is used only after an all-digits check, because it is pasted into the query.
        // The result names the form, or field, that should be highlighted.
        if (searchId != "" && searchId != null && searchId.All(char.IsDigit))
        {
            lableHighligh = Convert.ToString(objMain.ExecuteScalar("select FormNameID from tblCAFormDetail1415 where nID=" + searchId));
        }
        if ((lableHighligh != "") && (lableHighligh != null))
        {
            var result = new DataTable();

            // For these search ids the grid heading is looked up by FormNameID among GridTable
            // rows. For 309, 504 and 505 the FormNameID is first replaced by a fixed one. Every
            // other id is looked up by FieldName.
            if ((searchId == "22") || (searchId == "91") || (searchId == "128") || (searchId == "207") || (searchId == "233") ||
                    (searchId == "234") || (searchId == "258") || (searchId == "280") || (searchId == "309") || (searchId == "421") ||
                    (searchId == "504") || (searchId == "505"))
            {
                if ((searchId == "309") || (searchId == "504") || (searchId == "505"))
                {
                    if (searchId == "504")
                    {
                        lableHighligh = "200401";
                    }
                    else if (searchId == "309")
                    {
                        lableHighligh = "100361";
                    }
                    else
                    {
                        lableHighligh = "200402";
                    }

                    result = objMain.GetDataTable("select Label from tblCAFormDetail1415 where FormNameID='" + checkvalue(lableHighligh) + "'" + " " + "AND ElementType='GridTable'");
                }
                else
                {
                    result = objMain.GetDataTable("select Label from tblCAFormDetail1415 where FormNameID='" + checkvalue(lableHighligh) + "'" + " " + "AND ElementType='GridTable'");
                }
            }
            else
                result = objMain.GetDataTable("select Label from tblCAFormDetail1415 where FieldName='" + checkvalue(lableHighligh) + "'");

            var highlight_label = "";
            if (result.Rows.Count > 0)
            {
                highlight_label = result.Rows[0][0].ToString();
            }


            switch (searchId)
            {
                // Search id 310 gets a fixed heading instead of the looked-up label.
                case "310":
                    highlight_label = "Profit reconciliation of company as whole [abstract]";
                    break;

            }
            // The match is on exact label text. DisplayName was trimmed in getControlsProperty,
            // while the looked-up label is not.
            if (td.DisplayName == highlight_label)
            {
                lblHead.Text = "<span class='errLoc'>" + td.DisplayName + "<span class='errLoc'></span> </span>";
            }

        }

        tdGrid.Controls.Add(lblHead);
        tdGrid.Controls.Add(new LiteralControl("<BR>"));

        HyperLink lnkAdd = new HyperLink();
        lnkAdd.Text = "Add Record";
        lnkAdd.ForeColor = ColorTranslator.FromHtml("#FF7100");
        // Opens this page for the child form, with the current form as PfrmId. There the page runs
        // as a tuple form, and its back link returns here.
        lnkAdd.NavigateUrl = "~/Forms/frmCAeGalveViaNew1415.aspx?frmId=" + td.FieldName + "&" + "PfrmId=" + sFormNumber;

        tdGrid.Controls.Add(lnkAdd);
        hst.Clear();
        hst.Add("Action", "BindTuppleGrid");
        hst.Add("uCompID", uCompID);
        hst.Add("nClientID", nClientId);
        hst.Add("cYear", sFinYear);
        hst.Add("nIsConsolidate", nIsconsolidate);
        hst.Add("FormNumber", td.FieldName);
        // Tables[0] of the result lists the columns to show and Tables[1] holds the child records.
        DataSet dtTupple = objMain.GetDataSet("spCAFormsDetail1415", CommandType.StoredProcedure, hst);

        GridView gridview = new GridView();
        gridview.AutoGenerateColumns = false;
        gridview.ID = "grv_" + td.FieldName;

        int colCount = 0;

        if (dtTupple != null)
        {
            if ((dtTupple.Tables[0].Rows.Count != 0) && (dtTupple.Tables[0].Rows.Count > 0))
            {
                String[] DataKeys = { "nId" };
                gridview.DataKeyNames = DataKeys;

                HyperLinkField hyperlinkfield = new HyperLinkField();
                hyperlinkfield.Text = "Modify";
                hyperlinkfield.DataNavigateUrlFields = DataKeys;
                // Each Modify link puts the row's nId into RecordId, which LoadControls then loads
                // for editing.
                hyperlinkfield.DataNavigateUrlFormatString = "~/Forms/frmCAeGalveViaNew1415.aspx" + "?" + "frmId=" + FormId + "&" + "PfrmId=" + sFormNumber + "&" + "RecordId={0}";
                gridview.Columns.Add(hyperlinkfield);

                BoundField bfYear = new BoundField();
                bfYear.DataField = "sFinYear";
                bfYear.HeaderText = "Year";
                bfYear.ItemStyle.Width = Unit.Pixel(100);
                gridview.Columns.Add(bfYear);

                foreach (DataRow row in dtTupple.Tables[0].Rows)
                {
                    // At most five metadata columns follow the Modify and Year columns. Example:
                    // seven metadata rows show only the first five.
                    if (colCount < 5)//Column Count
                    {
                        BoundField bf = new BoundField();
                        colCount++;
                        switch (row["ElementType"].ToString().ToLower())
                        {
                            case "axis":
                            case "enumerated":
                                bf.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
                                bf.DataField = row["FieldName"].ToString();
                                bf.HeaderText = row["Label"].ToString();
                                break;
                            case "element":
                                switch (row["DataType"].ToString().ToLower())
                                {
                                    case "percent":
                                        bf.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                        bf.DataField = row["FieldName"].ToString();
                                        bf.HeaderText = row["Label"].ToString();
                                        // Up to five decimals with no trailing zeros. For example
                                        // 12.5 shows "12.5" and 0.1234567 shows "0.12346".
                                        bf.DataFormatString = "{0:0.#####}";
                                        break;
                                    case "date":
                                        bf.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                        bf.DataFormatString = "{0:dd-MM-yyyy}";
                                        bf.DataField = row["FieldName"].ToString();
                                        bf.HeaderText = row["Label"].ToString();
                                        break;
                                    case "percentall":
                                    case "monetary":
                                    case "decimal":
                                    case "pershare":
                                    case "shares":
                                    case "pure":
                                    case "decimalnotnegative":
                                    case "monetarynotnegative":
                                    case "sharesnotnegative":
                                    case "int":
                                    case "intnotnegative":
                                    case "persharenotnegative":
                                        bf.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                        bf.DataField = row["FieldName"].ToString();
                                        bf.HeaderText = row["Label"].ToString();
                                        break;
                                    default:
                                        bf.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
                                        bf.DataField = row["FieldName"].ToString();
                                        bf.HeaderText = row["Label"].ToString();
                                        break;
                                }
                                break;
                        }

                        gridview.Columns.Add(bf);
                    }
                }

                gridview.DataSource = dtTupple.Tables[1];
                gridview.DataBind();
            }
        }

        gridview.Font.Size = FontUnit.Small;
        gridview.ForeColor = ColorTranslator.FromHtml("#333333");
        gridview.GridLines = GridLines.Both;
        gridview.Width = Unit.Percentage(98);
        gridview.EmptyDataText = " Record Not Found ";
        gridview.FooterStyle.BackColor = ColorTranslator.FromHtml("#507CD1");
        gridview.FooterStyle.ForeColor = Color.White;
        gridview.FooterStyle.Font.Bold = true;
        gridview.HeaderStyle.BackColor = ColorTranslator.FromHtml("#507CD1");
        gridview.HeaderStyle.ForeColor = Color.White;
        gridview.HeaderStyle.Font.Bold = true;
        gridview.RowStyle.BackColor = Color.White;
        gridview.EmptyDataRowStyle.BackColor = ColorTranslator.FromHtml("#EFF3FB");
        gridview.EmptyDataRowStyle.ForeColor = Color.Red;
        gridview.EmptyDataRowStyle.Font.Bold = true;
        gridview.EmptyDataRowStyle.HorizontalAlign = HorizontalAlign.Center;
        gridview.EmptyDataRowStyle.VerticalAlign = VerticalAlign.Middle;
        gridview.SelectedRowStyle.BackColor = ColorTranslator.FromHtml("#D1DDF1");
        gridview.SelectedRowStyle.ForeColor = ColorTranslator.FromHtml("#333333");
        gridview.SelectedRowStyle.Font.Bold = true;

        tdGrid.Width = "98%";
        tdGrid.Controls.Add(gridview);
        tr.Controls.Add(tdGrid);
        tbl.Controls.Add(tr);
        tbl.Width = "98%";

        return tbl;
    }
     
    /// <summary>
    /// Returns the trimmed Label of the first member row for the given axis and tag name, or ""
    /// when nothing comes back. It opens its own clsDBOperation rather than using the page's.
    /// </summary>
    private string getAxisLableFormAxisTagName(string AxisMemberName, string FormNumberID, string AxisID)
    {
        Hashtable hst = new Hashtable();
        clsDBOperation objMain = new clsDBOperation();
        string sLabel = "";
        hst.Add("Action", "getMemberName");
        hst.Add("FormNumber", FormNumberID);
        hst.Add("AxisID ", AxisID);
        hst.Add("TagName", AxisMemberName);
        DataTable dtres = objMain.GetDataTable("spCAFormsDetail1415", CommandType.StoredProcedure, hst);
        if (dtres != null && dtres.Rows.Count > 0)
        {
            sLabel = dtres.Rows[0]["Label"].ToString().Trim();
        }
        return sLabel;
    }

    /// <summary>
    /// Builds an axis dropdown with ID axis_ or axis_P_ from the members' Label and name columns.
    /// The "0" placeholder at index 0 is the value the RequiredFieldValidator treats as empty. A
    /// dropdown is disabled when the row has a current-year formula.
    /// </summary>
    private Control getDropdownForAxisControl(string year, DataTable dtAxisMember, string ControlValue, bool Enable, Unit unit, bool Readonly, string skinID, bool IsRequired, ValidatorCalloutPosition validatorCalloutPosition, string Validationgroup, TagDetail td)
    {
        BLayer.clsFillControl clsObj = new BLayer.clsFillControl();
        Control ctl = new Control();
        
        DropDownList ddl = new DropDownList();

        if (sPFinYear == year)
        {
            ddl.ID = "axis_P_" + td.FieldName;
        }
        else
        {
            ddl.ID = "axis_" + td.FieldName;
        }

        ddl.Items.Clear();

        ddl.DataSource = dtAxisMember;
        ddl.DataTextField = "Label";
        ddl.DataValueField = "name";
        ddl.DataBind();
              
        ddl.Items.Insert(0, new ListItem("-- Select One --", "0"));

        if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            ddl.Enabled = false;
        }
                       
       // The stored value is selected only on the first load. On postbacks the user's choice,
       // restored from the post, is left alone. A value missing from the list gives SelectedIndex
       // -1.
       if (!string.IsNullOrEmpty(ControlValue))
        {
           if (IsPostBack == false)
            {
                if (!string.IsNullOrEmpty(ControlValue))
                {
                    ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByValue(ControlValue));
                }
            }
        }
        else
        {
           ddl.SelectedIndex = 0;
        }

     
        ddl.Attributes.Add("Class", "_comboboxList");
        ddl.Width = unit;
        
        if (!string.IsNullOrEmpty(td.ToolTip))
        {
            ddl.ToolTip = td.ToolTip;
        } 
        
        ctl.Controls.Add(ddl);

        if (IsRequired)
        {
            RequiredFieldValidator rfv = new RequiredFieldValidator();
            rfv.ID = "rfv_" + td.FieldName;
            rfv.ControlToValidate = ddl.ID;
            rfv.InitialValue = "0";
            rfv.ValidationGroup = Validationgroup;
            rfv.Display = ValidatorDisplay.Dynamic;
            rfv.SetFocusOnError = true;
            // Display ends as None, so the message appears only through the callout extender that
            // targets this validator.
            rfv.Display = ValidatorDisplay.None;
            rfv.ErrorMessage = "Please select value";

            ValidatorCalloutExtender vce = new ValidatorCalloutExtender();
            vce.ID = "vce_" + td.FieldName;
            vce.TargetControlID = rfv.ID;
            vce.PopupPosition = validatorCalloutPosition;

            ctl.Controls.Add(rfv);
            ctl.Controls.Add(vce);
        }


        if (sFormNumber == "100421")
        {
            // Only form 100421 re-runs SYNotAllApplicable when the selection changes.
            ddl.Attributes.Add("onchange", "return SYNotAllApplicable();");
        }
        return ctl;
    }

    //to generate comobo box
    private Control getDropdownForComboControl(string year, DataTable dtAxisMember, string ControlValue, bool Enable, Unit unit, bool Readonly, string skinID, bool IsRequired, ValidatorCalloutPosition validatorCalloutPosition, string Validationgroup, TagDetail td)
    {
        BLayer.clsFillControl clsObj = new BLayer.clsFillControl();
        Control ctl = new Control();

        DropDownList ddl = new DropDownList();

        if (sPFinYear == year)
        {
            ddl.ID = "axis_P_" + td.FieldName;
        }
        else
        {
            ddl.ID = "axis_" + td.FieldName;
        }

        ddl.Items.Clear();
        ddl.DataSource = dtAxisMember;
        ddl.DataTextField = "Label";
        ddl.DataValueField = "name";
        ddl.DataBind();

        ddl.Items.Insert(0, new ListItem("-- Select One --", "0"));

        if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            ddl.Enabled = false;
        }

        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (IsPostBack == false)
            {
                if (!string.IsNullOrEmpty(ControlValue))
                {
                    ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByValue(ControlValue));
                }
            }
        }
        else
        {
            ddl.SelectedIndex = 0;
        }


        ddl.Attributes.Add("Class", "_comboboxList");
        ddl.Width = unit;
        if (!string.IsNullOrEmpty(td.ToolTip))
        {
            ddl.ToolTip = td.ToolTip;
        } 

        ctl.Controls.Add(ddl);

        if (IsRequired)
        {
            RequiredFieldValidator rfv = new RequiredFieldValidator();
            rfv.ID = "rfv_" + td.FieldName;
            rfv.ControlToValidate = ddl.ID;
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

            ctl.Controls.Add(rfv);
            ctl.Controls.Add(vce);
        }


        return ctl;
    }

    /// <summary>
    /// Dropdown for an enumerated field, filled by FillItemList from the item list id. A stored
    /// value is matched by text, not by value, because btnOK_Click saves SelectedItem.Text.
    /// Validator and callout IDs also carry the previous-year prefix, so two copies of the same
    /// field do not clash.
    /// </summary>
    private Control getDropdownControl(string year, string ListItemID, string ControlValue, bool Enable, Unit unit, bool Readonly, string skinID, bool IsRequired, ValidatorCalloutPosition validatorCalloutPosition, string Validationgroup, TagDetail td)
    {
        BLayer.clsFillControl clsObj = new BLayer.clsFillControl();
        Control ctl = new Control();
              
        DropDownList ddl = new DropDownList();

        if (sPFinYear == year)
        {
            ddl.ID = "ddl_P_" + td.FieldName;
        }
        else
        {
            ddl.ID = "ddl_" + td.FieldName;
        }

        // An empty list id becomes "0". Convert.ToInt16 throws on text that is not numeric or that
        // exceeds 32767.
        if (string.IsNullOrEmpty(ListItemID))
        {
            ListItemID = "0";
        }

        clsObj.FillItemList(ddl, Convert.ToInt16(ListItemID), "sListItemName", "sListItemName");

        if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            ddl.Enabled = false;
        }

        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (IsPostBack == false)
            {
                if (!string.IsNullOrEmpty(ControlValue))
                {
                    ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByText(ControlValue));
                }
            }
        }
        else
        {
            ddl.SelectedIndex = 0;
        }

        ddl.Attributes.Add("Class", "_comboboxList");
        ddl.Width = Unit.Pixel(155);

        if (!string.IsNullOrEmpty(td.ToolTip))
        {
            ddl.ToolTip = td.ToolTip;
        }

        ctl.Controls.Add(ddl);

        if (IsRequired)
        {
            RequiredFieldValidator rfv = new RequiredFieldValidator();
            if (sPFinYear == year)
            {
                rfv.ID = "rfv_P" + td.FieldName;
            }
            else
            {
                rfv.ID = "rfv_" + td.FieldName;
            }
            rfv.ControlToValidate = ddl.ID;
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

            ctl.Controls.Add(rfv);
            ctl.Controls.Add(vce);
        }

        return ctl;
    }
    
    /// <summary>
    /// Wraps the label in a span whose class depends on the type string passed in. Callers pass
    /// ElementType for abstracts, axes, text blocks and combos and DataType for other elements.
    /// Example: a required, unsearched decimal gives "&lt;span
    /// class='formtxt'&gt;L&lt;/span&gt;&lt;span style='color:red'&gt;*&lt;/span&gt;". An empty
    /// label still gets the bold and star parts.
    /// </summary>
    private Literal getLable(string ControlName, string Value, string DataType, bool IsRequried, TagDetail td)
    {
        Literal lbl = new Literal();
        lbl.ID = "lt_" + ControlName;
                
        if (!string.IsNullOrEmpty(Value))
        {
            if (DataType == "abstract")
            {
                if (searchTagId == td.TagId)
                {
                    lbl.Text = "<span class='_lableError'>" + Value + "</span>";
                }
                else
                {
                    lbl.Text = "<span class='formtxth2'>" + Value + "</span>";
                }
            }            
            else if (DataType == "h1")
            {
                lbl.Text = "<span class='formtxth1'>" + Value + "</span>";
            }
            else if (DataType == "h2")
            {
                lbl.Text = "<span class='formtxth2'>" + Value + "</span>";
            }
            else if (DataType == "h3" || DataType=="")
            {
                lbl.Text = "<span class='formtxth3'>" + Value + "</span>";
            }
            else
            {
                if (searchTagId == td.TagId)
                {
                    lbl.Text = "<span class='_lableError'>" + Value + "</span>";
                }
                else
                {
                    lbl.Text = "<span class='formtxt'>" + Value + "</span>";
                }
            }
        }
        if (searchTagId == td.TagId)
        {
           lbl.Text = "<b>" + lbl.Text + "</b>";
        }
        if (IsRequried)
        {
            lbl.Text = lbl.Text + "<span style='color:red'>*</span>";
        }

        return lbl; 
    }

    /// <summary>
    /// Loads the shared text user control and names it GALNELIO_ or GALNELIO_P_, the prefixes
    /// btnOK_Click searches for. It sets the calculation flag, the first-load value, validation,
    /// the footnote link and a blur hook that reruns CACheckCalculation.
    /// </summary>
    private CONTROLS_GALNELIOText getGALNELIOTextBlockControl(string year, GALNELIOValidationDataType VDT, string ControlValue, Unit Width, bool Required, ValidatorCalloutPosition VCP, string ValidationGroup, bool FootnoteApply, string FootNoteOnclick, TagDetail td)
    {
        CONTROLS_GALNELIOText ctrl = (CONTROLS_GALNELIOText)this.Page.LoadControl("../Controls/GALNELIOText.ascx");
        if (sPFinYear == year)
        {
            ctrl.ID = "GALNELIO_P_" + td.FieldName;           
        }
        else
        {
            ctrl.ID = "GALNELIO_" + td.FieldName;
        }
         
        // "y" marks both years as calculated, "p" only the previous-year input, "c" only the
        // current-year input. Calculated text inputs get no footnote link.
        if (td.IsCalculationField.ToString() == "y")
        {
            ctrl.IsCalcultionField = true;
            if (VDT == GALNELIOValidationDataType.NText)
            {
                FootnoteApply = false;
            }
        }
        else if (td.IsCalculationField.ToString() == "p" && year == sPFinYear)
        {
            ctrl.IsCalcultionField = true;
        }
        else if (td.IsCalculationField.ToString() == "c" && year == sFinYear)
        {
            ctrl.IsCalcultionField = true;            
        }

        // Text is set only on the first load, so a postback keeps what the user typed. Dates go
        // through Convert.ToDateTime under the current culture and are shown as dd/MMM/yyyy, for
        // example 05/Apr/2015 under an English culture. Text that cannot be parsed throws.
        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (IsPostBack == false)
            {
                if (VDT == GALNELIOValidationDataType.NDate)
                {
                    ctrl.Text = Convert.ToDateTime(ControlValue).ToString("dd/MMM/yyyy");
                }
                else 
                {
                    ctrl.Text = ControlValue;
                }
            }
        }
        else
        {
            ctrl.Text = "";
        }

        ctrl.Type = VDT;
        ctrl.Enabled = true;
        ctrl.ReadOnly = false;
        ctrl.Width = Width;
        ctrl.Required = Required;
        ctrl.ToolTip = td.ToolTip;
        if (Required)
        {
            ctrl.ValidationGroup = ValidationGroup;
            ctrl.PopupPosition = VCP;
        }
        if (FootnoteApply)
        {
            ctrl.FootNote = FootnoteApply;
            ctrl.FootNoteOnclick = FootNoteOnclick;
            ctrl.FootNoteTextExist = Convert.ToBoolean(Session["IsFootNoteTextExist"]);
        }
        
        ctrl.OnBlur = "CACheckCalculation();";


        return ctrl;
    }

    /// <summary>
    /// Tuple pages go back to their parent form through PfrmId; other forms go to Home.aspx.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        if (IsTupple == true)
        {
            Response.Redirect("~/Forms/frmCAeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
        {
            Response.Redirect("Home.aspx", false);
        }
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // The flag is set before the rights check, so even a refused delete makes the next load
        // skip the automatic import once.
        Session["Delete"] = "Delete";
        Permission = new BLayer.clsfrmGroupPermissions();
        int result = Permission.CompanyRightsCA(Convert.ToInt32(nUserID), sFormNumber, Convert.ToInt32(nClientId), (!clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())), sFinYear);
        if (result == 1)
        {
            string Query = "";
            // Deletes the record and then the footnotes and text blocks whose nPId is that record,
            // all for the year selected in ddlYear, in one batch. checkname doubles ']' inside the
            // bracketed name, for example a]b becomes [a]]b]. The selected year comes from
            // ddlYear, which only tuple forms fill.
            Query = "DELETE FROM [" + checkname(hfinsertName.Value) + "] WHERE [nId] = '" + checkvalue(hfcYearId.Value) + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + ddlYear.SelectedItem.Value + "' ";
            Query = Query + " ; DELETE FROM [tblCAFootNote1415] WHERE [nPId] = '" + checkvalue(hfcYearId.Value) + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + ddlYear.SelectedItem.Value + "' ";
            Query = Query + " ; DELETE FROM [tblCATextblock1415] WHERE [nPId] = '" + checkvalue(hfcYearId.Value) + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + ddlYear.SelectedItem.Value + "' ";

            hst.Clear();
            hst.Add("Query", Query);
            objMain.ExecuteNonQuery("spRunQuery1415", CommandType.StoredProcedure, hst);
            lnkBack_Click(null, null);
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Delete"));
        }
    }

    /// <summary>
    /// Repeats the session checks, needs rights result 1 and a valid page, then reads the inputs
    /// back by the IDs LoadControls gave them. The values are saved as one record per year, and the
    /// resulting ids go into the hidden fields so the next save updates those rows.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["UserID"] == null)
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
        Permission = new BLayer.clsfrmGroupPermissions();
        int result = Permission.CompanyRightsCA(Convert.ToInt32(nUserID), sFormNumber, Convert.ToInt32(nClientId), (!clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())), sFinYear);
        if (result == 1)
        {
            if (Page.IsValid)
            {
                hst = new Hashtable();
                hst.Clear();
                hst.Add("Action", "GetControl");
                hst.Add("FormNumber", sFormNumber);

                DataSet ds = objMain.GetDataSet("spCAFormsDetail1415", CommandType.StoredProcedure, hst);

                if (ds != null)
                {
                    // pYearColumnDisplay is worked out again from fresh metadata. It decides
                    // whether a previous-year record is written, and the tuple path below never
                    // reads it.
                    pYearColumnDisplay = false;

                    if (ds.Tables[1] != null)
                    {
                        if (ds.Tables[1].Rows.Count > 0)
                        {

                            DataRow[] dr = ds.Tables[1].Select("ApplyYear='b' OR ApplyYear='p' ");

                            if (dr.Length > 0)
                            {
                                pYearColumnDisplay = true;
                            }
                        }
                    }
                    if(Session["FinYear"].ToString() != "20122013" && Session["FinYear"].ToString() != "20142015" && Session["FinYear"].ToString() != "20142015" && Session["FinYear"].ToString() != "20162017")
                    {
                        string yearP = (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1).ToString() + '-' + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1).ToString();
                    }

                  
                    // An empty id becomes "0", which saveRecord reads as "insert a new row".
                    hfcYearId.Value = (hfcYearId.Value == "" ? "0" : hfcYearId.Value);
                    hfpYearId.Value = (hfpYearId.Value == "" ? "0" : hfpYearId.Value);

                    List<FieldValue> CYearValue = new List<FieldValue>();
                    List<FieldValue> PYearValue = new List<FieldValue>();

                    // The flag is not reset for each row. A GALNELIO_P_ or ddl_P_ control exists
                    // only for rows built with a previous-year cell, though, so the null checks
                    // keep other rows out of PYearValue.
                    bool ControlValuePYear = false;

                    foreach (DataRow drControls in ds.Tables[1].Rows)
                    {
                        TagDetail td = new TagDetail();
                        getControlsProperty(out td, drControls);
                        if (td.ApplyYear.ToLower() == "b" || td.ApplyYear.ToLower() == "p")
                        {
                            ControlValuePYear = true;
                        }

                        if (IsTupple == true)
                        {
                            ControlValuePYear = false;
                        }

                        switch (td.ElementType.ToLower())
                        {
                            case "axis":                                
                                // Axis values are saved by member name (the item value). An empty
                                // choice saves the placeholder "0".
                                System.Web.UI.WebControls.DropDownList drpTemp = (DropDownList)tb.FindControl("axis_" + td.FieldName);
                                if (drpTemp != null)
                                {
                                    FieldValue fv = new FieldValue();
                                    fv.FieldName = td.FieldName;
                                    fv.Value = drpTemp.SelectedItem.Value;
                                    CYearValue.Add(fv);
                                }
                                break;
                            case "enumerated":
                                System.Web.UI.WebControls.DropDownList ddlTemp = (DropDownList)tb.FindControl("ddl_" + td.FieldName);
                                if (ddlTemp != null)
                                {
                                    FieldValue fv = new FieldValue();
                                    fv.FieldName = td.FieldName;
                                    // Choosing the placeholder saves SQL null rather than its
                                    // text.
                                    if (ddlTemp.SelectedItem.Text.ToLower() == ("-- Select One --").ToLower())
                                    {
                                        fv.Value = null;
                                    }
                                    else
                                    {
                                        fv.Value = ddlTemp.SelectedItem.Text;
                                    }
                                    CYearValue.Add(fv);
                                }

                                if (ControlValuePYear)
                                {
                                    System.Web.UI.WebControls.DropDownList ddlTemp2 = (DropDownList)tb.FindControl("ddl_P_" + td.FieldName);
                                    if (ddlTemp2 != null)
                                    {
                                        FieldValue fv = new FieldValue();
                                        fv.FieldName = td.FieldName;
                                        if (ddlTemp2.SelectedItem.Text.ToLower() == ("-- Select One --").ToLower())
                                        {
                                            fv.Value = null;
                                        }
                                        else
                                        {
                                            fv.Value = ddlTemp2.SelectedItem.Text;
                                        }
                                        PYearValue.Add(fv);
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
                                        // Empty inputs save null. Dates are parsed and rewritten
                                        // as dd/MMM/yyyy, so the stored text matches what
                                        // getGALNELIOTextBlockControl shows.
                                        Control ctrl = (Control)tb.FindControl("GALNELIO_" + td.FieldName);
                                        if (ctrl != null)
                                        {
                                            FieldValue fv = new FieldValue();
                                            fv.FieldName = td.FieldName;
                                            if (!string.IsNullOrEmpty(((CONTROLS_GALNELIOText)(ctrl)).Text))
                                            {
                                                if (td.DataType=="date")
                                                {
                                                    fv.Value = Convert.ToDateTime(((CONTROLS_GALNELIOText)(ctrl)).Text).ToString("dd/MMM/yyyy");
                                                }
                                                else
                                                {
                                                    fv.Value = ((CONTROLS_GALNELIOText)(ctrl)).Text;
                                                }
                                            }
                                            else
                                            {
                                                fv.Value = null;
                                            }
                                            CYearValue.Add(fv);
                                        }

                                        if (ControlValuePYear)
                                        {
                                            Control ctrl2 = (Control)tb.FindControl("GALNELIO_P_" + td.FieldName);
                                            if (ctrl2 != null)
                                            {
                                                FieldValue fv = new FieldValue();
                                                fv.FieldName = td.FieldName;
                                                if (!string.IsNullOrEmpty(((CONTROLS_GALNELIOText)(ctrl2)).Text))
                                                {
                                                    if (td.DataType == "date")
                                                    {
                                                        fv.Value = Convert.ToDateTime(((CONTROLS_GALNELIOText)(ctrl2)).Text).ToString("dd/MMM/yyyy");
                                                    }
                                                    else
                                                    {
                                                        fv.Value = ((CONTROLS_GALNELIOText)(ctrl2)).Text;
                                                    }
                                                }
                                                else
                                                {
                                                    fv.Value = null;
                                                }
                                                PYearValue.Add(fv);
                                            }
                                        }
                                        break;
                                    case "combo":
                                         System.Web.UI.WebControls.DropDownList drpTemp3 = (DropDownList)tb.FindControl("axis_" + td.FieldName);
                                         if (drpTemp3 != null)
                                         {
                                             FieldValue fv = new FieldValue();
                                             fv.FieldName = td.FieldName;

                                             // For product and service names, most forms save the
                                             // visible text, while form 100321 saves the item
                                             // value. saveRecord then splits such values at '-'
                                             // into name and code.
                                             if ((td.FieldName == "NameOfManufacturedProduct") || (td.FieldName == "NameOfManufacturedProductOrService") || (td.FieldName == "NameOfService"))
                                             {
                                                 if (sFormNumber != "100321")
                                                 {
                                                     fv.Value = drpTemp3.SelectedItem.Text;
                                                 }
                                                 else
                                                 {
                                                     fv.Value = drpTemp3.SelectedItem.Value;
                                                 }
                                             }
                                             else
                                             {
                                                 fv.Value = drpTemp3.SelectedItem.Value;
                                             }
                                             
                                             CYearValue.Add(fv);
                                         }
                                         break;
                                }
                                break;
                        }
                    }

                    if (IsTupple == true)
                    {
                        // A tuple record is saved under the year chosen in ddlYear, and the page
                        // then redirects back to the parent form.
                        hfcYearId.Value = saveRecord(uCompID, nClientId, ddlYear.SelectedItem.Value.ToString(), nIsconsolidate, nUserID, hfcYearId.Value, hfinsertName.Value, CYearValue, IsTupple);

                        if (btnOK.Text.ToLower() == "save")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.UpdatePanel), "Stop", "alert('Record saved successfully');", true);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.UpdatePanel), "Stop", "alert('Record Update successfully');", true);
                        }
                        lnkBack_Click(null, null);
                    }
                    else
                    {
                        // The current-year record is always written. The previous-year record is
                        // written only when some row applies to that year. Each returned id
                        // replaces the hidden value, so a second click updates rather than
                        // inserts.
                        hfcYearId.Value = saveRecord(uCompID, nClientId, sFinYear, nIsconsolidate, nUserID, hfcYearId.Value, hfinsertName.Value, CYearValue, IsTupple);

                        if (pYearColumnDisplay)
                        {
                            hfpYearId.Value = saveRecord(uCompID, nClientId, sPFinYear, nIsconsolidate, nUserID, hfpYearId.Value, hfinsertName.Value, PYearValue, IsTupple);
                        }

                        if (btnOK.Text.ToLower() == "save")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.UpdatePanel), "Stop", "alert('Record saved successfully');", true);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.UpdatePanel), "Stop", "alert('Record Update successfully');", true);
                        }

                        // Forms 200100 and 100100 are reloaded from scratch after saving. Other
                        // forms stay on the page, showing Update.
                        if (hffrmId.Value.ToString().ToLower() == "200100")
                        {
                            Response.Redirect("~/Forms/frmCAeGalveViaNew1415.aspx?frmId=200100", true);
                        }
                        else if (hffrmId.Value.ToString().ToLower() == "100100")
                        {
                            Response.Redirect("~/Forms/frmCAeGalveViaNew1415.aspx?frmId=100100", true);
                        }
                        else
                            if (btnOK.Text.ToLower() == "save")
                            {
                                btnOK.Text = "Update";
                            }
                            else
                            {
                                btnOK.Text = "Update";
                            }
                    }
                }
            }
        }
        else
        {
            // Without the right, the message id depends on whether the button read Save or Update.
            if (btnOK.Text.ToLower() == "save")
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
    /// Works out a formula of terms joined by '+' and '-'. Each term is table.column or
    /// table.column.axis, already lowercased by getControlsProperty. With one term the raw value
    /// comes back; with more, the numeric values are summed with signs. Example: "t.a+t.b-u.c" with
    /// 10, 5 and 3 gives 12.
    /// </summary>
    private string getValueFromDatabase(string sFormula, string Year)
    {
        string sValue = "";
        decimal dTotal = 0;
        bool bSummed = false;
        int nPos = 0;
        
        char[] delimiters = new char[] { '+', '-' };
        string[] sTerms = sFormula.Split(delimiters);
        sFormula.Split(sTerms, StringSplitOptions.RemoveEmptyEntries);
        string[] sTermParts;
        
        for (int i = 0; i < sTerms.Count(); i++)
        {
            sValue = "";
            sTermParts = sTerms[i].Split('.');

            if (sTermParts.Length == 2)
            {
                switch (sTermParts[0].ToString())
                {
                    // Terms on vwclientmaster are read without year or consolidation filters.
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
                sValue = getValueFromDatabase(sTermParts[0].ToString(), sTermParts[1].ToString(), sTermParts[2].ToString(), Year, uCompID, nClientId, nIsconsolidate);
            }
            decimal dTerm;
            // The sign comes from the character just before the term. nPos steps past each term
            // and its operator, so in "t.a+t.b-u.c" the third term starts at 8 and formula[7] is
            // '-'. Terms that are not numeric are left out of the sum.
            if (sTerms.Length > 1 && decimal.TryParse(sValue, out dTerm))
            {
                dTotal += (nPos > 0 && sFormula[nPos - 1] == '-') ? -dTerm : dTerm;
                bSummed = true;
            }
            nPos += sTerms[i].Length + 1;
        }
        // When no term parsed as a number, the text of the last term is returned instead of a
        // total.
        if (bSummed)
        {
            sValue = dTotal.ToString();
        }
        return sValue;
    }


    /// <summary>
    /// Reads one column of the first child row that matches the axis value, through
    /// GetTuppleRecord. The year and consolidation filters are added only when they are non-empty.
    /// The result is merged under the table's own name so that it can be looked up by name.
    /// </summary>
    private string getValueFromDatabase(string sTableName, string sColumnName, string axis1, string sFinYear, string uCompID, string nClientId, string nIsconsolidate)
    {
        DataSet dsTemp = new DataSet();
        string Value = "";

        if (dsTemp.Tables.IndexOf(sTableName) == -1)
        {
            hst.Clear();
            hst.Add("Action", "GetTuppleRecord");
            hst.Add("TableName", sTableName);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientId", nClientId);
            hst.Add("Axis1", axis1);
            hst.Add("ColumnName", sColumnName);
            if (!string.IsNullOrEmpty(sFinYear))
            {
                hst.Add("sFinYear", sFinYear);
            }

            if (!string.IsNullOrEmpty(nIsconsolidate))
            {
                hst.Add("nIsConsolidate", nIsconsolidate);
            }

            dsTemp.Merge(objMain.GetDataSet("spRunQuery1415", CommandType.StoredProcedure, hst, sTableName));
        }

        if (dsTemp.Tables.Count > 0)
        {
            if (dsTemp.Tables[sTableName].Rows.Count > 0)
            {
                Value = dsTemp.Tables[sTableName].Rows[0][sColumnName].ToString();
            }
        }

        return Value;
    }
    
    /// <summary>
    /// Same as the axis overload but uses GetRecord, with no axis or column name sent to the
    /// procedure. It is used for table.column terms, including vwclientmaster with an empty year.
    /// </summary>
    private string getValueFromDatabase(string sTableName, string sColumnName, string sFinYear, string uCompID, string nClientId, string nIsconsolidate)
    {
        DataSet dsTemp = new DataSet();
        string Value = "";

        if (dsTemp.Tables.IndexOf(sTableName) == -1)
        {
            hst.Clear();
            hst.Add("Action", "GetRecord");
            hst.Add("TableName", sTableName);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientId", nClientId);

            if (!string.IsNullOrEmpty(sFinYear))
            {
                hst.Add("sFinYear", sFinYear);
            }

            if (!string.IsNullOrEmpty(nIsconsolidate))
            {
                hst.Add("nIsConsolidate", nIsconsolidate);
            }

            dsTemp.Merge(objMain.GetDataSet("spRunQuery1415", CommandType.StoredProcedure, hst, sTableName));
        }
        if (dsTemp.Tables[sTableName].Rows.Count > 0)
        {
            Value = dsTemp.Tables[sTableName].Rows[0][sColumnName].ToString();
        }

        return Value;
    }

    /// <summary>
    /// Returns the column from the first row whose sFinYear equals Year, or "" when there is no
    /// table, no row, no such column or no match.
    /// </summary>
    private string getValueFromDataSet(DataSet dsDataSet, string ColumnName, string Year)
    {
        if (dsDataSet.Tables.Count > 0 && dsDataSet.Tables[0].Rows.Count > 0)
        {
            if (dsDataSet.Tables[0].Columns.IndexOf(ColumnName) != -1)
            {
                DataRow[] dr = dsDataSet.Tables[0].Select("sFinYear = '" + Year + "'");

                if (dr.Length > 0)
                {
                    // Product names come back as "name-code", for example "Steel-12", so the
                    // dropdown can select them by value. saveRecord splits the pair back into two
                    // columns.
                    if (ColumnName == "NameOfManufacturedProduct")
                    {
                        try
                        {
                            return dr[0][ColumnName].ToString() + "-" + dr[0]["CETACodeOfManufacturedProductnID"].ToString();
                        }
                        catch (Exception ex)
                        {
                            // When the code column is missing, reading it throws, and the name is
                            // returned on its own.
                            return dr[0][ColumnName].ToString();
                        }
                    }
                    // For these two fields, when the code column is present, the code alone is
                    // used as the selected value.
                    if ((ColumnName == "NameOfManufacturedProductOrService")||(ColumnName == "NameOfService"))
                    {
                        if (dsDataSet.Tables[0].Columns.IndexOf("CETACodeOfManufacturedProductnID") != -1)
                        {
                            return dr[0]["CETACodeOfManufacturedProductnID"].ToString();
                        }                        
                    }

                    return dr[0][ColumnName].ToString();
                }
            }
        }
        return "";
    }

    /// <summary>
    /// Inserts when Recordid is "" or "0" and updates otherwise, building the SQL from the field
    /// list. Values are quoted through checkvalue, and null becomes SQL null. The insert returns
    /// SCOPE_IDENTITY and the update returns Recordid, both as nID; "" comes back when no row does.
    /// </summary>
    private string saveRecord(string uCompID, string nClientId, string sFinYear, string nIsConsolidate, string uInsertId, string Recordid, string tableName, List<FieldValue> lstFieldValue, bool IsTuppleRecord)
    {
        #region insert update tupple
        string result = "";
        objMain = new clsDBOperation();
        Hashtable ht = new Hashtable();
        string sSql = "";
        if (Recordid == "" || Recordid == "0")
        {
            string sCol = "uCompID,nClientID,sFinYear,nIsconsolidate,uInsertBy";
            string sData = "'" + uCompID + "','" + nClientId + "','" + sFinYear + "','" + nIsConsolidate + "','" + uInsertId + "'";

            foreach (FieldValue fv in lstFieldValue)
            {
                // Outside tables tblCANew100321 and tblCANew200301 (an exact, case-sensitive
                // match), a product or service value is split. The part before the first '-' goes
                // to the field and the part after the last '-' goes to
                // CETACodeOfManufacturedProductnID. Example: "A-B-7" stores 'A' and '7'. A value
                // with no '-' goes to both columns whole.
                if ((fv.FieldName == "NameOfManufacturedProductOrService") || (fv.FieldName == "NameOfManufacturedProduct") || (fv.FieldName == "NameOfService"))
                {
                    if ((tableName != "tblCANew100321") && (tableName != "tblCANew200301"))
                    {
                        sCol = sCol + "," + fv.FieldName;
                        sData = sData + "," + ((fv.Value == null) ? "null" : "'" + checkvalue(fv.Value.ToString().Split('-')[0]).Trim() + "'");
                        sCol += ",CETACodeOfManufacturedProductnID";
                        sData = sData + "," + ((fv.Value == null) ? "null" : "'" + checkvalue(fv.Value.ToString().Split('-')[(fv.Value.ToString().Split('-').Length) - 1]).Trim() + "'");
                        continue;
                    }
                }
                sCol = sCol + "," + fv.FieldName;
                sData = sData + "," + ((fv.Value == null) ? "null" : "'" + checkvalue(fv.Value.ToString()) + "'");
            }

            sSql = " INSERT INTO [" + checkname(tableName) + "] (" + sCol + ") VALUES ( " + sData + "); SELECT SCOPE_IDENTITY() AS nID ";
            if (IsTuppleRecord == true)
            {
                // Moves the text-block rows written while the record had id -1 over to the new id.
                // It matches on the session's company, client and year, and sets sFinYear to the
                // record's year.
                sSql = sSql + " ; UPDATE tblCATextblock1415 SET nPId = SCOPE_IDENTITY() , sFinYear = '" + sFinYear + "' WHERE nPId = -1 And uCompId = '" + Session["CompID"].ToString() + "'  And nClientId = '" + Session["ClientId"].ToString() + "' And sFinYear = '" + Session["FinYear"].ToString() + "' And nIsConsolidate = '" + nIsConsolidate + "'  And FormId  = '" + sFormNumber + "'";
            }
        }
        else
        {
            // The update matches on id, client and year.
            string sWhere = "nId = '" + checkvalue(Recordid) + "' AND nClientId = '" + nClientId + "' And sFinYear = '" + sFinYear + "'";
            string Updatespl = "";
            foreach (FieldValue fv in lstFieldValue)
            {
                if ((fv.FieldName == "NameOfManufacturedProductOrService") || (fv.FieldName == "NameOfManufacturedProduct") || (fv.FieldName == "NameOfService"))
                {
                    if ((tableName != "tblCANew100321") && (tableName != "tblCANew200301"))
                    {
                        Updatespl = Updatespl + fv.FieldName + "=" + ((fv.Value == null) ? "null" : "'" + checkvalue(fv.Value.ToString().Split('-')[0]).Trim() + "'") + ",";
                        Updatespl = Updatespl + "CETACodeOfManufacturedProductnID" + "=" + ((fv.Value == null) ? "null" : "'" + checkvalue(fv.Value.ToString().Split('-')[(fv.Value.ToString().Split('-').Length) - 1]).Trim() + "'") + ",";
                        continue;
                    }
                }
                Updatespl = Updatespl + fv.FieldName + "=" + ((fv.Value == null) ? "null" : "'" + checkvalue(fv.Value.ToString()) + "'") + ",";
            }
            Updatespl = ((Updatespl == null) ? "" : Updatespl);
            // The trailing comma is cut off. An empty field list leaves sSql empty, so no query
            // runs and "" is returned.
            if (Updatespl.Length > 0)
            {
                Updatespl = Updatespl.Substring(0, Updatespl.Length - 1);
                sSql = "UPDATE [" + checkname(tableName) + "] SET " + Updatespl + " WHERE " + sWhere + " ; SELECT '" + checkvalue(Recordid) + "' AS nID ";
            }
        }

        if (sSql.Length > 0)
        {
            ht = new Hashtable();
            ht.Clear();
            ht.Add("Query", sSql);
            DataTable dtresult = objMain.GetDataTable("spRunQuery1415", CommandType.StoredProcedure, ht);

            if (dtresult != null && dtresult.Rows.Count > 0)
            {
                result = dtresult.Rows[0]["nID"].ToString();
            }
       }

        return result;
        #endregion
    }
 //method for actual single quote
    private string checkvalue(string sValue)
    {
        return sValue.Replace("'", "''");
    }

    /// <summary>
    /// Doubles ']' so a name fits inside [ ] brackets.
    /// </summary>
    private string checkname(string sName)
    {
        return sName.Replace("]", "]]");
    }

    /// <summary>
    /// Picks the starting value for an input. A default value wins, even on postbacks. Tuple forms
    /// read the row for the ddlYear year. Formula fields are evaluated, except that tag 374's
    /// previous-year value is read from the saved row. Everything else is read from the row for
    /// Year. Apart from defaults, every path returns "" on postbacks so posted values are kept.
    /// </summary>
    private string getValue(DataSet dsTemp, TagDetail td, string Year, bool IsTupple)
    {
        string ControlValue = "";
        
        if (!string.IsNullOrEmpty(td.DefaultValue))
        {
            ControlValue = td.DefaultValue;
        }
        else if (IsTupple == true)
        {
            if (IsPostBack == false)
            {
                ControlValue = getValueFromDataSet(dsTemp, td.FieldName, (ddlYear.SelectedItem.Value));
            }
        }
        else
            if (!string.IsNullOrEmpty(td.cYearFormula))
            {
                if (td.TagId == "374" && Year == sPFinYear)
                {
                    ControlValue = getValueFromDataSet(dsTemp, td.FieldName, Year);
                }
                else
                    if (IsPostBack == false)
                    {
                        ControlValue = getValueFromDatabase(td.cYearFormula, Year); 
                    }
            }
            else
                if (IsPostBack == false)
                {
                    ControlValue = getValueFromDataSet(dsTemp, td.FieldName, Year);
                }
        
        return ControlValue;
    }

    /// <summary>
    /// The back link carries PfrmId on tuple pages and "Home.aspx" on other forms. Either way it is
    /// appended to this page's frmId.
    /// </summary>
    protected void lnkBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmCAeGalveViaNew1415.aspx?frmId=" + lnkBack.CommandArgument);
    }

    /// <summary>
    /// Toggles the tag-data pane. On show it selects the first radio item and calls the handler
    /// directly, because selecting in code does not raise SelectedIndexChanged.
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

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // A redirect to the same URL makes the next load a first load, so every input is refilled
        // from saved data and typed values are dropped.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
        
    #region KillExcel
    // the Excel process of this page's conversion; 0 where it cannot be known (no user32, as under Mono, where the call throws a TypeLoadException): then none is killed
    private int m_nExcelPid;

    [DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

    /// <summary>
    /// Kills only the Excel process whose id was recorded for this page's conversion, so other
    /// running Excel processes are left alone.
    /// </summary>
    public void KillExcelProcess()
    {
        Process[] AllProcesses = Process.GetProcessesByName("Excel");
        foreach (Process ExcelProcess in AllProcesses)
        {
            if (ExcelProcess.Id == m_nExcelPid)
                ExcelProcess.Kill();
        }
    }
    #endregion KillExcel

    /// <summary>
    /// Checks the extension before saving anything. The file is stored under attachments with a
    /// GUID prefix, the dropdown is filled, and btnDisplay_Click is called directly to show the
    /// first entry.
    /// </summary>
    protected void btnAvailableShtAndChrt_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
        
        if (txtfileValue.HasFile)
        {
            String FileName = Path.GetFileName(txtfileValue.FileName);
            if (!IsSupportedSourceDocument(FileName))
            {
                tr1.Visible = false;
                tr2.Visible = false;
                lblErrText.Text = "* Selected File is not Required Format";
                return;
            }
            // Format "N" gives 32 hex digits without hyphens, so two uploads with the same name do
            // not overwrite each other.
            m_strFileName = Server.MapPath("~") + "\\attachments\\" + Guid.NewGuid().ToString("N") + "_" + FileName;
            txtfileValue.SaveAs(m_strFileName);
        }
        else
        {
            m_strFileName = "";
        }

        lblErrText.Text = "";

        tr1.Visible = false;
        tr2.Visible = false;

        if (m_strFileName == "")
        {
            lblErrText.Text = "* File is not Available";
            return;
        }

        
        string sExt = Path.GetExtension(m_strFileName).Replace(".", "");
        sExt = sExt.ToUpper();
        
        if (sExt == "XLS" || sExt == "XLSX" || sExt =="XLSM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            GetListofSheetsAndCharts(m_strFileName, true, drpShtAndChrt);
        }
        else if (sExt == "DOC" || sExt == "DOCX"|| sExt == "DOCM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            // Non-workbook files get a single item whose text starts with '*'. Splitting "*DOC" on
            // '*' gives "" and "DOC", which btnDisplay_Click reads.
            ListItem li = new ListItem("*DOC", "1", true);
            drpShtAndChrt.Items.Add(li);
            li = null;
        }
        else if (sExt == "PDF")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            ListItem li = new ListItem("*PDF", "1", true);
            drpShtAndChrt.Items.Add(li);
            li = null;
        }
        else if (sExt.ToUpper() == "HTML" || sExt.ToUpper() == "HTM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            ListItem li = new ListItem("*HTML", "1", true);
            drpShtAndChrt.Items.Add(li);
            li = null;
        }
        else
        {
            lblErrText.Text = "* Selected File is not Required Format";
            return;
        }
        
        btnDisplay_Click(sender, e);
    }

    private static bool IsSupportedSourceDocument(string fileName)
    {
        string ext = Path.GetExtension(fileName).Replace(".", "").ToUpper();
        return ext == "XLS" || ext == "XLSX" || ext == "XLSM"
            || ext == "DOC" || ext == "DOCX" || ext == "DOCM"
            || ext == "PDF" || ext == "HTML" || ext == "HTM";
    }

    /// <summary>
    /// Splits the selected item's text on '*'. For example "Sheet1*WorkSheet" gives the sheet name
    /// and its kind. Workbooks and Word files are converted to .htm files whose content is copied
    /// into the pane. PDFs are shown in an iframe under attachments, and HTML files go into a
    /// sandboxed iframe. Text without a '*' makes sParts[1] throw.
    /// </summary>
    protected void btnDisplay_Click(object sender, EventArgs e)
    {
        tr2.Visible = true;
        lblErrText.Text = "";
        string Filepath = "";
        if (drpShtAndChrt.SelectedIndex != -1)
        {
            if (drpShtAndChrt.SelectedItem.Text.ToLower() != "select one")
            {
                string FileName = drpShtAndChrt.SelectedItem.Text;

                char[] delimiters = new char[] { '*' };
                string[] sParts = FileName.Split(delimiters);
                if (sParts[1] == "WorkSheet")
                {

                    Filepath = ConvertExcelSheettoHtml(m_strFileName, sParts[0], lblErrText, false);

                }
                else if (sParts[1] == "Chart")
                {
                    Filepath = ConvertExcelSheettoHtml(m_strFileName, sParts[0], lblErrText, true);
                }
                else if (sParts[1] == "DOC")
                {
                    Filepath = ConvertWordtoHtml(m_strFileName, lblErrText);
                }
                else if (sParts[1] == "HTML")
                {
                    Response.ContentType = "text/html";
                    // The file's text is attribute-encoded into srcdoc, and the empty sandbox
                    // attribute gives the frame every sandbox restriction, including no script.
                    pnlBottPane.InnerHtml = "<iframe sandbox=\"\" width=100% height='600px' srcdoc=\"" + HttpUtility.HtmlAttributeEncode(System.IO.File.ReadAllText(m_strFileName)) + "\"></iframe>";
                }
                else if (sParts[1] == "PDF")
                {
                    Filepath = Path.GetFileName(m_strFileName);
                    Filepath = "http://" + Request.Url.Authority + Request.ApplicationPath + "/attachments/" + Path.GetFileName(m_strFileName);
                    Response.ContentType = "text/html";
                    pnlBottPane.InnerHtml = "<iframe width=100% height='600px' src='" + Filepath + "'></iframe>";
                    Filepath = "";
                }
                else
                {
                    Filepath = Path.GetFileName(Filepath);
                    Filepath = "http://" + Request.Url.Authority + Request.ApplicationPath + "/attachments/" + Path.GetFileName(Filepath);
                    Response.ContentType = "text/html";
                    pnlBottPane.InnerHtml = "<iframe id='myiframe' width=100% height='600px' src='" + Filepath + "'></iframe>";
                    Filepath = "";
                }


                // Converters return the path of the .htm file they wrote, and its content replaces
                // the pane's HTML. The PDF and fallback branches clear Filepath so that nothing is
                // read here.
                if (Filepath != "")
                {
                    Response.ContentType = "text/html";

                    using (StreamReader Mysr = System.IO.File.OpenText(Filepath))
                    {
                        string Content = Mysr.ReadToEnd();

                        pnlBottPane.InnerHtml = Content;
                    }
                }
            }
        }
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
        
    }

    // the sheets and charts of an uploaded workbook, as "Name*WorkSheet" / "Name*Chart" (btnDisplay_Click shows the selected one)
    public void GetListofSheetsAndCharts(string strFileName, bool bSelectFirst, DropDownList drpList)
    {
        WebExcelToHTMLConvertor.ExcelToHTML.GetListofSheetsAndCharts(strFileName, bSelectFirst, drpList);
    }

    /// <summary>
    /// Opens the file in Word and saves it as HTML next to the source with an .htm extension, for
    /// example x\abc_report.docx becomes x\abc_report.htm. Errors go to the label, but the path is
    /// returned in any case, so reading it afterwards fails if nothing was written.
    /// </summary>
    public string ConvertWordtoHtml(string strFileName, Label lblErrorText)
    {
        WordApp.ApplicationClass appWord = new WordApp.ApplicationClass();
        WordApp.Document wordDocument = null;

        object oMissing = System.Reflection.Missing.Value;

        appWord.DisplayAlerts = WordApp.WdAlertLevel.wdAlertsNone;

        object oEndOfDoc = System.IO.Path.GetDirectoryName(strFileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(strFileName) + ".htm";
        object oSource = strFileName;

        object oReadOnly = false;
        object oFormat = WordApp.WdSaveFormat.wdFormatHTML;


        try
        {
            wordDocument = appWord.Documents.Open(ref oSource, ref oMissing,
                                                  ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                                  ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                                  ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            wordDocument.SaveAs2(ref oEndOfDoc, ref oFormat, ref oReadOnly, ref oMissing, ref oReadOnly, ref oMissing, ref oReadOnly, ref oReadOnly,
                         ref oReadOnly, ref oReadOnly, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
        }
        catch (Exception ex)
        {
            lblErrorText.Text = ex.Message;
        }
        finally
        {
            // Cleanup runs only when the document was opened. It closes the document, quits Word,
            // releases the COM object and then collects garbage so the Word process can end.
            if (wordDocument != null)
            {
                ((WordApp._Document)wordDocument).Close(ref oMissing, ref oMissing, ref oMissing);
                if (appWord != null)
                {
                    appWord.Quit(ref oMissing, ref oMissing, ref oMissing);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(appWord)) System.Runtime.InteropServices.Marshal.ReleaseComObject(appWord);
                    appWord = null;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

                wordDocument = null;
            }
        }



        return oEndOfDoc.ToString();

    }

    public string ConvertExcelSheettoHtml(string strFileName, string strSheetRChartName, Label lblErrorText, bool bIsChart)
    {
        Excel.ApplicationClass excelDocument = new Excel.ApplicationClass();
        excelDocument.DisplayAlerts = false;
        // The process id has to be read while the window handle is still valid, before Quit, so
        // that KillExcelProcess can find this instance later.
        try { GetWindowThreadProcessId(new IntPtr(excelDocument.Hwnd), out m_nExcelPid); }
        catch (TypeLoadException) { }
        
        Excel.Workbook aWorkbook = null;

        string filePath = System.IO.Path.GetDirectoryName(strFileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(strFileName) + "_" + strSheetRChartName + ".htm";
        Excel.XlSourceType aSource = Excel.XlSourceType.xlSourceSheet;
        if (bIsChart == true)
        {
            aSource = Excel.XlSourceType.xlSourceChart;
        }
        try
        {
            aWorkbook = excelDocument.Workbooks.Open(strFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            aWorkbook.PublishObjects.Add(aSource, filePath, strSheetRChartName, Type.Missing, Type.Missing, Type.Missing, Type.Missing).Publish(true);

            if (aWorkbook != null)
            {
                // Closes without saving, so the uploaded workbook is left unchanged.
                aWorkbook.Close(false, false, Type.Missing);
                if (excelDocument != null)
                {
                    excelDocument.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(excelDocument)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excelDocument);
                    excelDocument = null;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();
                }

                aWorkbook = null;
            }
        }
        catch (Exception ex)
        {
            lblErrorText.Text = ex.Message;
        }
        finally
        {
            if (aWorkbook != null)
            {
                aWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);
                if (excelDocument != null)
                {
                    excelDocument.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(excelDocument)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excelDocument);
                    excelDocument = null;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();
                }

                aWorkbook = null;
            }
        }

        return filePath;

    }
    /// <summary>
    /// Items "0" and "1" show table2 in browsers reported as IE and table1 in others. Items "2" and
    /// "3" always show table1. Each change clears the preview pane.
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
    /// Asks spCAFootNote1415 whether a footnote exists for the year, form and tag. nPId is the
    /// tuple record id when a year is chosen, and "0" otherwise. It returns true only when the
    /// first row's TagValue is non-empty. It clears the shared hst, which LoadControls has already
    /// finished using by the time it calls this.
    /// </summary>
    public bool IsFootNoteTextExist(string FinYear, string FormNumber, string TagId)
    {
        bool retVal;
        string TagValue = "";

        hst.Clear();
        hst.Add("Action", "GetCAFootNoteDetail");
        hst.Add("uCompID", uCompID);
        hst.Add("nClientId", nClientId);
        hst.Add("sFinYear", FinYear);
        hst.Add("nIsConsolidate", nIsconsolidate);
        hst.Add("FormId", FormNumber);
        hst.Add("TagID", TagId);
        if (IsTupple == true)
        {
            if (ddlYear.SelectedValue != "")
            {
                hst.Add("nPId", hfcYearId.Value);
            }
            else
            {
                hst.Add("nPId", "0");
            }
        }
        else
        {
            hst.Add("nPId", "0");
        }
        DataSet dt = objMain.GetDataSet("spCAFootNote1415", CommandType.StoredProcedure, hst);

        if (dt.Tables[0].Rows.Count > 0)
            {
            TagValue = dt.Tables[0].Rows[0]["TagValue"].ToString();

            if (TagValue != "")
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }

           }
        else
        {
            retVal = false;
        }

        return retVal;
    }

    /// <summary>
    /// For "B" forms it imports the previous year, then the current year, and redirects with both
    /// import flags. Other forms import only the current year. The redirect makes the next load a
    /// first load, so inputs refill from the imported rows.
    /// </summary>
    protected void btnImportpYear_Click(object sender, EventArgs e)
    {
        if (checkapplyyear() == "B")
        {
            PreviousYearImport();
            if (sFormNumber == "100320")
            {

                // year holds the value PreviousYearImport has just set. For example session
                // "20142015" leaves year "20132014", so those child rows of tblcanew100321 are
                // removed.
                objMain.GetDataTable("delete from  tblcanew100321 where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");

            }
            CurrentYearImport();

            string qString = "";

            if (Request.QueryString["frmID"] != null)
            {
                qString = qString + "&frmID=" + Request.QueryString["frmID"].ToString();
            }

            if (Request.QueryString["TagId"] != null)
            {
                qString = qString + "&TagId=" + Request.QueryString["TagId"].ToString();
            }

            Response.Redirect("~/Forms/frmCAeGalveViaNew1415.aspx?pYearImport=1&cYearImport=1" + qString);
        }
        else
        {
            CurrentYearImport();

            string qString = "";

            if (Request.QueryString["frmID"] != null)
            {
                qString = qString + "&frmID=" + Request.QueryString["frmID"].ToString();
            }

            if (Request.QueryString["TagId"] != null)
            {
                qString = qString + "&TagId=" + Request.QueryString["TagId"].ToString();
            }

            Response.Redirect("~/Forms/frmCAeGalveViaNew1415.aspx?cYearImport=1" + qString);
        }
    }

    /// <summary>
    /// Shows the pre-2015 import button only for this fixed list of forms.
    /// </summary>
    private void PYearImport(string sFormNumber)
    {
        if (sFormNumber == "100320" || sFormNumber == "100330" || sFormNumber == "100340" || sFormNumber == "100341" || sFormNumber == "100342" || sFormNumber == "100343" || sFormNumber == "100100" || sFormNumber == "100360" || sFormNumber == "100361" || sFormNumber == "100362" || sFormNumber == "100370" || sFormNumber == "100400" || sFormNumber == "100300" || sFormNumber == "10030011" || sFormNumber == "100310" || sFormNumber == "100410" || sFormNumber == "100420")
        {
            btnImportpYear.Visible = true;
        }
    }

    /// <summary>
    /// For the listed child forms, a change of year rebinds the product or service dropdown. The
    /// Option actions are used for the previous year and the plain actions for the current year,
    /// and the dropdown goes back to the placeholder. It runs after Page_Load has rebuilt the
    /// dropdown, so FindControl can find it.
    /// </summary>
    protected void ddlYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (sFormNumber == "100331" || sFormNumber == "1003401" || sFormNumber == "1003411" || sFormNumber == "1003421" || sFormNumber == "1003431" || sFormNumber == "100351" || sFormNumber == "10034101" || sFormNumber == "10034201" || sFormNumber == "1003420111" || sFormNumber == "1003420121" || sFormNumber == "1003420131" || sFormNumber == "100300111")
        {
            DataTable dtAxisMember = new DataTable();
            
            if (ddlYear.SelectedItem.Text.ToLower() == "previous year")
            {

                Hashtable hst = new Hashtable();
                hst.Clear();

                if (sFormNumber == "10034101" || sFormNumber == "10034201" || sFormNumber == "1003420111" || sFormNumber == "1003420121" || sFormNumber == "1003420131")
                {
                    hst.Add("Action", "BindComboOption1");
                }
                else if (sFormNumber == "100351")
                {
                    hst.Add("Action", "BindComboOption2");
                }    
                else
                {
                    hst.Add("Action", "BindComboOption");
                }

                hst.Add("nClientId", nClientId);
                hst.Add("uCompId", uCompID);
                hst.Add("cYear", sFinYear);
                hst.Add("nIsConsolidate", nIsconsolidate);

                dtAxisMember = objMain.GetDataTable("spCAFormsDetail1415", CommandType.StoredProcedure, hst);

            }
            else
            {
                Hashtable hst = new Hashtable();
                hst.Clear();

                if (sFormNumber == "10034101" || sFormNumber == "10034201" || sFormNumber == "1003420111" || sFormNumber == "1003420121" || sFormNumber == "1003420131")
                {
                    hst.Add("Action", "BindCombo1");
                }
                else if (sFormNumber == "100351")
                {
                    hst.Add("Action", "BindCombo2");
                }    
                else
                {
                    hst.Add("Action", "BindCombo");
                }

                hst.Add("nClientId", nClientId);
                hst.Add("uCompId", uCompID);
                hst.Add("cYear", sFinYear);
                hst.Add("nIsConsolidate", nIsconsolidate);

                dtAxisMember = objMain.GetDataTable("spCAFormsDetail1415", CommandType.StoredProcedure, hst);
            }


            if (sFormNumber == "100351")
            {
            DropDownList axis1;

            axis1 = (DropDownList)tb.FindControl("axis_NameOfManufacturedProductOrService");
            axis1.Items.Clear();
            axis1.DataSource = dtAxisMember;
            axis1.DataTextField = "Label";
            axis1.DataValueField = "name";
            axis1.DataBind();

            axis1.Items.Insert(0, new ListItem("-- Select One --", "0"));                    
            axis1.SelectedIndex = 0;
            }
            else if (sFormNumber == "10034101" || sFormNumber == "10034201" || sFormNumber == "1003420111" || sFormNumber == "1003420121" || sFormNumber == "1003420131")
            {
                DropDownList axis1;

                axis1 = (DropDownList)tb.FindControl("axis_NameOfService");
                axis1.Items.Clear();
                axis1.DataSource = dtAxisMember;
                axis1.DataTextField = "Label";
                axis1.DataValueField = "name";
                axis1.DataBind();

                axis1.Items.Insert(0, new ListItem("-- Select One --", "0"));
                axis1.SelectedIndex = 0;
            }
            else
            {
                DropDownList axis2;

                axis2 = (DropDownList)tb.FindControl("axis_NameOfManufacturedProduct");
                axis2.Items.Clear();
                axis2.DataSource = dtAxisMember;
                axis2.DataTextField = "Label";
                axis2.DataValueField = "name";
                axis2.DataBind();

                axis2.Items.Insert(0, new ListItem("-- Select One --", "0"));
                axis2.SelectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// From 2015 on, and for "B" forms only, it runs the second prior-year import and, for form
    /// 100320, clears the child rows for the year that import set. For example session "2015-2016"
    /// clears year "2014-2015". It then reloads with cYearImport=1, even though no current-year
    /// import runs here.
    /// </summary>
    protected void btnImportpYear22_Click(object sender, EventArgs e)
    {
        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2015 && checkapplyyear() == "B")
        {
            PreviousYearImport_2();
            if (sFormNumber == "100320")
            {

                objMain.GetDataTable("delete from  tblcanew100321 where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");

            }
            string qString = "";

            if (Request.QueryString["frmID"] != null)
            {
                qString = qString + "&frmID=" + Request.QueryString["frmID"].ToString();
            }

            if (Request.QueryString["TagId"] != null)
            {
                qString = qString + "&TagId=" + Request.QueryString["TagId"].ToString();
            }
            Response.Redirect("~/Forms/frmCAeGalveViaNew1415.aspx?cYearImport=1" + qString);
        }
    }
}
