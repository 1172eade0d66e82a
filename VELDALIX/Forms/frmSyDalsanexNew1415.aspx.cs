using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Linq;
using BLayer;
using Excel = Microsoft.Office.Interop.Excel;

public partial class Forms_frmSyDalsanexNew1415 : System.Web.UI.Page
{
    /// <summary>
    /// Database helper created in Page_Load after the session checks. saveRecord replaces it with a
    /// fresh instance, so any handler that runs later in the same request uses that new one.
    /// </summary>
    clsDBOperation objMain;
    clsGeneralInfo objGenInfo;
    /// <summary>
    /// Tag id taken from the TagId query string. getLable and BindGrid compare it with each
    /// control's tag id to highlight the field the caller navigated to; it stays empty when TagId
    /// is absent or blank, which turns highlighting off.
    /// </summary>
    string searchTagId = "";
    /// <summary>
    /// Metadata DataSet filled by LoadControls: table 0 holds the form row, whose first row
    /// supplies InsertTableName, IsTupple, FormNumber and HeadingName, and table 1 holds one row
    /// per control.
    /// </summary>
    DataSet ds;
    /// <summary>
    /// Parameter table shared by several methods. LoadControls creates it, and BindGrid, the second
    /// getValueFromDatabase overload, IsFootNoteTextExist and btnDelete_Click clear and refill it,
    /// so a caller must finish with its parameters before any of these runs. IsFootNoteTextExist
    /// calls Clear on it and therefore needs LoadControls to have assigned it first.
    /// </summary>
    Hashtable hst;
    /// <summary>
    /// Form number from frmID. Page_Load takes Substring(5, 1) of it and gettuppletable takes
    /// Substring(0, 5), so a value shorter than six characters throws ArgumentOutOfRangeException
    /// during load.
    /// </summary>
    string sFormNumber;
    /// <summary>
    /// Session identifiers kept as strings and concatenated into SQL text and procedure parameters.
    /// nClientId is placed unquoted in several WHERE clauses and is passed through Convert.ToInt32
    /// in Page_Load, so it is expected to be numeric.
    /// </summary>
    string nClientId;
    string nIsconsolidate;
    string uCompID;
    /// <summary>
    /// sFinYear is the session year and sPFinYear the previous year from getPreviousYear. The
    /// control builders compare the year they are given with sPFinYear to choose the "_P_" IDs, so
    /// the two values must differ for current- and previous-year controls to get distinct IDs.
    /// </summary>
    string sFinYear;
    string sPFinYear;
    string nUserID;
    string sFinYearPC;

    /// <summary>
    /// Working values for the import helpers: yearP and year are set from the session year before
    /// each import, and Query1 holds the SQL fragment passed on as the Query parameter.
    /// </summary>
    string Query1;
    string yearP;
    string year;

    /// <summary>
    /// Set by LoadControls when the form row's IsTupple column is "1". Tuple forms edit one record
    /// at a time for the year picked in ddlYear, while other forms show current- and previous-year
    /// columns side by side; import-button visibility, the save path and the footnote lookups all
    /// branch on this flag.
    /// </summary>
    bool IsTupple = false;
    /// <summary>
    /// True when any control row has ApplyYear 'b' or 'p'. LoadControls forces it back to false for
    /// tuple forms so they render a single value column, and btnOK_Click uses its own recomputed
    /// value to decide whether a previous-year record is saved as well.
    /// </summary>
    bool pYearColumnDisplay = false;

    /// <summary>
    /// Whether Page_Load may import prior-year data automatically; each load reassigns it from
    /// GetImportPYearStatusSY and then applies the form-number rules.
    /// </summary>
    bool IsImportPyearAuto = true;

    bool IsImportCurrentyear;
    bool IsImportPyearBtn;



    /// <summary>
    /// Rights checker. Page_Load rejects only a result of -1, while the save and delete handlers
    /// call CompanyRights again and proceed only on exactly 1.
    /// </summary>
    BLayer.clsfrmGroupPermissions Permission;

    /// <summary>
    /// Supplies GetImportPYearStatusSY, the per-form flag consulted before any automatic import.
    /// </summary>
    clsImportPyear1415 objImportPYear;
    /// <summary>
    /// Runs on every request, postbacks included. It validates session and query string, loads
    /// identifiers and rights, optionally imports data, and then rebuilds the dynamic form. The
    /// order matters: LoadControls needs the identifier fields set above it, and the import-button
    /// logic at the end needs IsTupple as LoadControls sets it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Cleared first so that a request which stops early, or whose form metadata is missing,
        // leaves no table name for btnDelete_Click or btnOK_Click; LoadControls sets it again from
        // InsertTableName when the metadata is found.
        hfinsertName.Value = "";
        // A missing company or user opens default.aspx with _session_false in the parent frame
        // through a startup script and returns. The checks run in order, so a missing company or
        // user is reported before a missing client or year.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        else if (Session["ClientId"] == null)
        {
            // Response.Redirect with one argument ends the response by throwing
            // ThreadAbortException; the return only matters on a path where the redirect does not
            // end the request.
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        // The helpers are created only after the session checks pass, so the early returns above
        // leave them null.
        objMain = new clsDBOperation();
        objGenInfo = new clsGeneralInfo();
        objImportPYear = new clsImportPyear1415();

        ds = new DataSet();

        // Without a non-empty frmID the method returns before any control is created, so the page
        // renders without a form and the button handlers find no dynamic controls.
        if (Request.QueryString["frmID"] == null)
            return;
        else if (Request.QueryString["frmID"].ToString() == "")
            return;

        // The form number is later appended to "tblsynew" to name tables in the import checks and
        // is sent to every metadata procedure.
        sFormNumber = Request.QueryString["frmID"].ToString();


        // An absent TagId sets searchTagId to empty, and a present but empty one leaves the
        // initial empty string, so both cases turn off highlighting.
        if (Request.QueryString["TagId"] == null)
        {
            searchTagId = "";
        }
        else if (Request.QueryString["TagId"].ToString() != "")
        {
            searchTagId = Request.QueryString["TagId"].ToString();
        }

        IsImportPyearBtn = Request.QueryString["pYearImport"] == null ? false : Request.QueryString["pYearImport"].ToString() == "1";

        // ASP.NET session keys are not case-sensitive, so ClientID and finyear here read the same
        // entries checked above as ClientId and FinYear.
        nClientId = Session["ClientID"].ToString();

        nIsconsolidate = Session["IsConsolidated"].ToString();

        uCompID = Session["CompID"].ToString();

        sFinYear = Session["finyear"].ToString();

        // Every "_P_" control and every previous-year save uses this value, so its format must
        // match the sFinYear values stored in the data tables for the by-year lookups to find
        // rows.
        sPFinYear = objGenInfo.getPreviousYear(sFinYear);

        nUserID = Session["UserID"].ToString();

        // Copies the session year into the SessionYear hidden field so that client script can read
        // it.
        SessionYear.Value = sFinYear.ToString();

        Permission = new BLayer.clsfrmGroupPermissions();
        // CompanyRights receives the user, form, client, the negated GetRegURM result and the
        // year. A result of -1 sends the user to the message page with the encoded "NoRights" id;
        // any other value lets the page load, and save and delete check again for exactly 1.
        int Permissionresult = Permission.CompanyRights(Convert.ToInt32(nUserID),
                                                      sFormNumber,
                                                      Convert.ToInt32(nClientId), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), sFinYear);
        if (Permissionresult == -1)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
            return;
        }

        // On the first request only, hfMasterInfo becomes the consolidation flag, CIN and PAN
        // joined by '#', for example "1#" + CIN + "#" + PAN; ViewState keeps the value for
        // postbacks.
        if (!IsPostBack)
        {
            BLayer.clsFrmClientMaster objClient = new BLayer.clsFrmClientMaster();
            BLayer.clsCPfrmClientMaster oClient = objClient.GetClientListByClientId(new Guid(uCompID), Convert.ToInt32(nClientId));
            hfMasterInfo.Value = nIsconsolidate + "#" + oClient.sCIN + "#" + oClient.sPermanentAccountNo;
        }

        // Both session formats start with the start year, so "2015-2016" gives 2015 and takes this
        // branch, while "20142015" gives 2014 and takes the pre-2015 branch. A year string that
        // does not begin with four digits makes this conversion throw.
        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2015)
        {

            #region yearimport_2014

            string tuppletableName = gettuppletable(sFormNumber);

            IsImportPyearAuto = objImportPYear.GetImportPYearStatusSY(uCompID, nClientId, sFinYear, sFormNumber);
            IsImportPyearAuto = false;

            // Automatic import is allowed only for form numbers made entirely of digits whose
            // sixth character is '0', and never for 400410. For example "200100" qualifies while
            // "200101" does not.
            if (sFormNumber.Substring(5, 1) != "0" || sFormNumber == "400410" || !sFormNumber.All(char.IsDigit))
            { IsImportPyearAuto = false; }

            // btnDelete_Click sets Session["Delete"]. The load that follows a delete skips
            // automatic import once and removes the flag, so the rows just deleted are not
            // imported again straight away.
            if ((Session["Delete"] == null) || (Session["Delete"] == ""))
            {
                if (IsImportPyearAuto == true && !IsPostBack)
                {
                    // Session years are compared as exact strings, hyphenated or not exactly as
                    // written; a year that matches no branch leaves yearP and year unchanged.
                    if (Session["FinYear"].ToString() == "2015-2016")
                    {
                        yearP = "2014-2015"; year = "2014-2015";
                    }
                    if (Session["FinYear"].ToString() == "20162017")
                    {
                        yearP = "20152016"; year = "20152016";
                    }
                    if (Session["FinYear"].ToString() == "2017-2018")
                    {
                        yearP = "2016-2017"; year = "2016-2017";
                    }
                    if (Session["FinYear"].ToString() == "20182019")
                    {
                        yearP = "20172018"; year = "20172018";
                    }
                    if (Session["FinYear"].ToString() == "2019-2020")
                    {
                        yearP = "2019-2020"; year = "2019-2020";
                        yearP = "20182019"; year = "2018-2019";
                    }
                    if (Session["FinYear"].ToString() == "20202021")
                    {
                        yearP = "2019-2020"; year = "20192020";
                    }
                    if (Session["FinYear"].ToString() == "2021-2022")
                    {
                        yearP = "20202021"; year = "2020-2021";
                    }
                    if (Session["FinYear"].ToString() == "20222023")
                    {
                        yearP = "2021-2022"; year = "20212022";
                    }
                    if (Session["FinYear"].ToString() == "2023-2024")
                    {
                        yearP = "20222023"; year = "2022-2023";
                    }
                    // A checkapplyyear result of "B" marks forms whose values apply to both the
                    // current and the previous year.
                    if (checkapplyyear() == "B")
                    {

                        if (tuppletableName == "") //non Tupple                        
                        {
                            DataTable dsTemp = objMain.GetDataTable("select * from tblsynew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");// previous year
                        }
                        else // with tupple
                        {
                            DataTable dsTemp = objMain.GetDataTable("select * from tblsynew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                            DataTable dsTemp1 = objMain.GetDataTable("select * from " + tuppletableName + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                        }
                    }
                }
            }
            else
            {
                // Removing the flag here means that only one load is skipped after a delete.
                Session.Remove("Delete");
            }
            #endregion
        }
        else
        {
            #region yearimport_pre2014          
            // Same resolution as above, here for start years up to 2014; when data is missing,
            // this branch goes on to call the import helpers.
            string tuppletableName = gettuppletable(sFormNumber);

            // GetImportPYearStatusSY supplies the per-form import flag, which the form-number
            // rules below can still switch off.
            IsImportPyearAuto = objImportPYear.GetImportPYearStatusSY(uCompID, nClientId, sFinYear, sFormNumber);

            if ((sFormNumber.Substring(5, 1) != "0") || sFormNumber == "400410" || !sFormNumber.All(char.IsDigit))
            { IsImportPyearAuto = false; }

            if ((Session["Delete"] == null) || (Session["Delete"] == ""))
            {
                // Forms 301000 and 400500 never auto-import, matching PYearImport, which hides
                // their import button. Import also runs only on the first request, never on a
                // postback.
                if (sFormNumber != "301000" && sFormNumber != "400500" && IsImportPyearAuto == true && !IsPostBack)
                {
                    // For example, session "20142015" gives yearP "20132014" and year "20142015",
                    // the previous and current years whose rows are counted below.
                    if (Session["FinYear"].ToString() == "20142015")
                    {
                        yearP = "20132014"; year = "20142015";
                    }
                    if (Session["FinYear"].ToString() == "2013-2014")
                    {
                        yearP = "2012-2013"; year = "2013-2014";
                    }
                    if (Session["FinYear"].ToString() == "20122013")
                    {
                        yearP = "20112012"; year = "20122013";
                    }
                    if (Session["FinYear"].ToString() == "2011-2012")
                    {
                        yearP = "20102011"; year = "2011-2012";
                    }

                    // For forms that apply to both years, the previous year and the current year
                    // are each imported only when no row exists yet for that year.
                    if (checkapplyyear() == "B")
                    {

                        if (tuppletableName == "") //non Tupple
                        {
                            // These counts only decide whether to import. PreviousYearImport and
                            // CurrentYearImport set yearP and year again from their own year
                            // tables before calling the import procedure.
                            DataTable dsTemp = objMain.GetDataTable("select * from tblsynew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                            DataTable dsTemp1 = objMain.GetDataTable("select * from tblsynew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");

                            if (dsTemp.Rows.Count == 0)
                                PreviousYearImport();

                            if (dsTemp1.Rows.Count == 0)
                                CurrentYearImport();
                        }
                        else // with tupple
                        {
                            // For tuple forms, a year counts as empty only when neither the main
                            // table nor its companion table from gettuppletable has rows for it,
                            // so existing detail rows on their own also prevent the import.
                            DataTable dsTemp = objMain.GetDataTable("select * from tblsynew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                            DataTable dsTemp1 = objMain.GetDataTable("select * from tblsynew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");
                            DataTable dsTemp2 = objMain.GetDataTable("select * from " + tuppletableName + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + yearP + "'");
                            DataTable dsTemp3 = objMain.GetDataTable("select * from  " + tuppletableName + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");

                            if (dsTemp.Rows.Count == 0 && dsTemp2.Rows.Count == 0)
                                PreviousYearImport();

                            if (dsTemp1.Rows.Count == 0 && dsTemp3.Rows.Count == 0)
                                CurrentYearImport();
                        }
                    }
                    else
                    {
                        // Forms that do not apply to both years check and import only the current
                        // year.
                        if (tuppletableName == "") //non Tupple
                        {
                            DataTable dsTemp1 = objMain.GetDataTable("select * from tblsynew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");

                            if (dsTemp1.Rows.Count == 0)
                                CurrentYearImport();
                        }
                        else // with tupple
                        {
                            DataTable dsTemp1 = objMain.GetDataTable("select * from tblsynew" + sFormNumber + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");
                            DataTable dsTemp3 = objMain.GetDataTable("select * from " + tuppletableName + " where uCompid='" + uCompID + "' and nclientid=" + nClientId + " and nIsconsolidate=" + nIsconsolidate + " and sfinyear='" + year + "'");

                            if (dsTemp1.Rows.Count == 0 && dsTemp3.Rows.Count == 0)
                                CurrentYearImport();
                        }

                    }
                }
            }
            else
            {
                Session.Remove("Delete");
            }
            #endregion
        }

        // Called on every request, postbacks included, because dynamically added controls are not
        // kept between requests. btnOK_Click and btnDelete_Click depend on the recreated controls
        // and on the hidden fields this call fills.
        LoadControls(sFormNumber);

        // The tr201000 row in the markup is shown for form 201000 only.
        if (sFormNumber == "201000")
        {
            tr201000.Visible = true;
        }
        else
        {
            tr201000.Visible = false;
        }

        // From 2015 onward the first import button is always hidden, and btnImportpYear22 is shown
        // only for non-tuple forms whose checkapplyyear result is "B". IsTupple is valid here
        // because LoadControls has just run.
        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2015)
        {
            this.btnImportpYear.Enabled = this.btnImportpYear.Visible = false;

            this.btnImportpYear22.Enabled = this.btnImportpYear22.Visible = false;

            if (IsTupple == false && this.checkapplyyear() == "B")
            {
                this.btnImportpYear22.Visible = true;
                this.btnImportpYear22.Enabled = true;
            }
        }
        else
        {
            // Earlier years use the two helpers, which apply the same rules plus the 301000 and
            // 400500 exclusions.
            PYearImport(sFormNumber);
            PYearImport22(sFormNumber);
        }
    }

    /// <summary>
    /// For forms that apply to both years it imports the previous year and then the current year;
    /// otherwise it imports only the current year. It then redirects to frmSYeGalveViaNew1415.aspx
    /// with cYearImport=1, and the redirect ends the request.
    /// </summary>
    protected void btnImportpYear_Click(object sender, EventArgs e)
    {
        if (checkapplyyear() == "B")
        {
            PreviousYearImport();
            CurrentYearImport();
            // Carries frmID and TagId over exactly as received; for example, frmID 200100 and
            // TagId 55 produce "?cYearImport=1&frmID=200100&TagId=55".
            string sValue = "";
            if (Request.QueryString["frmID"] != null)
            {
                sValue += "&frmID=" + Request.QueryString["frmID"].ToString();
            }
            if (Request.QueryString["TagId"] != null)
            {
                sValue += "&TagId=" + Request.QueryString["TagId"].ToString();
            }
            Response.Redirect("~/Forms/" + "frmSYeGalveViaNew1415.aspx" + "?cYearImport=1" + sValue);
        }
        else
        {
            CurrentYearImport();
            string sValue = "";
            if (Request.QueryString["frmID"] != null)
            {
                sValue += "&frmID=" + Request.QueryString["frmID"].ToString();
            }
            if (Request.QueryString["TagId"] != null)
            {
                sValue += "&TagId=" + Request.QueryString["TagId"].ToString();
            }
            Response.Redirect("~/Forms/" + "frmSYeGalveViaNew1415.aspx" + "?cYearImport=1" + sValue);
        }
    }

    /// <summary>
    /// Returns the companion table of a tuple form: "tblsynew" plus the first five characters of
    /// the form number plus "1", so "200600" maps to "tblsynew200601". The listed form numbers
    /// return an empty string, which callers treat as having no companion table.
    /// </summary>
    private string gettuppletable(string sFormNumber)
    {
        if (sFormNumber == "100100" || sFormNumber == "100200" || sFormNumber == "100300" || sFormNumber == "100400" ||
            sFormNumber == "200800" || sFormNumber == "200900" || sFormNumber == "201700" || sFormNumber == "201800" ||
            sFormNumber == "201900" || sFormNumber == "202200"  || sFormNumber == "202700" || sFormNumber == "300500" ||
            sFormNumber == "300800" || sFormNumber == "300900"|| sFormNumber == "300100" || sFormNumber == "300200" || sFormNumber == "300300")
        {
            return "";
        }

        string tuppletableName = "tblsynew" + sFormNumber.Substring(0, 5) + "1";

        return tuppletableName;
    }

    /// <summary>
    /// Sets btnImportpYear visibility from IsTupple, so it must run after LoadControls. For 301000
    /// and 400500 only Visible is set to false, and Enabled keeps whatever value it had before.
    /// </summary>
    private void PYearImport(string sFormNumber)
    {
        if (sFormNumber == "301000" || sFormNumber == "400500")
        {
            btnImportpYear.Visible = false;
        }
        else if (IsTupple == false)
        {
            btnImportpYear.Visible = true;
            btnImportpYear.Enabled = true;
        }
        else
        {
            btnImportpYear.Enabled = false;
            btnImportpYear.Visible = false;
        }
    }

    /// <summary>
    /// Works like PYearImport but for btnImportpYear22, and a non-tuple form additionally needs
    /// checkapplyyear to return "B", which costs one stored-procedure call per load.
    /// </summary>
    private void PYearImport22(string sFormNumber)
    {
        if (sFormNumber == "301000" || sFormNumber == "400500")
        {
            btnImportpYear22.Visible = false;
            btnImportpYear22.Enabled = false;
        }
        else if (IsTupple == false && checkapplyyear() == "B")
        {
            btnImportpYear22.Visible = true;
            btnImportpYear22.Enabled = true;
        }
        else
        {
            btnImportpYear22.Visible = false;
            btnImportpYear22.Enabled = false;
        }
    }

    /// <summary>
    /// Maps the session year to a source year yearP and a target year year; for example "20122013"
    /// gives yearP "2011-2012" and year "20112012". It builds Query1 from them and runs
    /// ImportFromPreviousTaxonomy with year as sFinYear and yearP as sFinYearPC. A session year
    /// that is not listed leaves both values as they were before the call.
    /// </summary>
    private void PreviousYearImport()
    {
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

        // Query1 is an SQL fragment that starts with " Or " and is built from the client id,
        // consolidation flag, company id and yearP; the client id goes in without quotes and the
        // other values inside single quotes.
        Query1 = " Or (nclientID=" + nClientId + " and nIsConsolidate='" + nIsconsolidate + "' and uCompId='" + uCompID + "' and sFinYear='" + yearP + "')";

        ImportFromPreviousTaxonomy(uCompID, nClientId, nIsconsolidate, year, nUserID, Query1, sFormNumber, yearP);
    }

    /// <summary>
    /// Same steps as PreviousYearImport, but yearP and year are both set to the session year, for
    /// example "2013-2014" for both, so the import procedure receives the current year as its
    /// target and as sFinYearPC.
    /// </summary>
    private void CurrentYearImport()
    {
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
        Query1 = " Or (nclientID=" + nClientId + " and nIsConsolidate='" + nIsconsolidate + "' and uCompId='" + uCompID + "' and sFinYear='" + yearP + "')";

        ImportFromPreviousTaxonomy(uCompID, nClientId, nIsconsolidate, year, nUserID, Query1, sFormNumber, yearP);
    }

    /// <summary>
    /// Packs the nine values into a fresh local Hashtable, which leaves the shared hst untouched,
    /// and runs spSYPreviousYearImport1415 with action ImportData; uInsertBy receives the session
    /// user id.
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
        objMain.ExecuteNonQuery("spSYPreviousYearImport1415", System.Data.CommandType.StoredProcedure, hst);
    }

    /// <summary>
    /// Asks spIsDataContain1415, with action checkApplyYearSY, about the sFormNumber field and
    /// returns the first cell of the first row as a string, which callers compare with "B". An
    /// empty result table throws IndexOutOfRangeException, and each call is a separate database
    /// round trip.
    /// </summary>
    private string checkapplyyear()
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "checkApplyYearSY");
        hst.Add("sFormNumber", sFormNumber);
        return objMain.GetDataTable("spIsDataContain1415", System.Data.CommandType.StoredProcedure, hst).Rows[0][0].ToString();
    }

    /// <summary>
    /// Sends the same parameter set as ImportFromPreviousTaxonomy to spSYPreviousYearImport1415_2;
    /// btnImportpYear22_Click reaches it through PreviousYearImport_2 for start years from 2015
    /// onward.
    /// </summary>
    private void ImportFromPreviousYear_2(string uCompID, string nClientId, string nIsconsolidate, string sFinYear, string nUserID, string Query1, string sFormNumber, string sFinYearPC)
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
        objMain.ExecuteNonQuery("spSYPreviousYearImport1415_2", System.Data.CommandType.StoredProcedure, hst);
    }

    /// <summary>
    /// Year mapping for 2015-2016 through 2023-2024; for example "20182019" gives yearP "2017-2018"
    /// and year "20172018". Later session years match no branch and keep whatever yearP and year
    /// already held, which is null on a fresh postback.
    /// </summary>
    private void PreviousYearImport_2()
    {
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
        if (Session["FinYear"].ToString() == "20182019")
        {
            yearP = "2017-2018";
            year = "20172018";
        }
        if (Session["FinYear"].ToString() == "2019-2020")
        {
            yearP = "20182019";
            year = "2018-2019";
        }
        if (Session["FinYear"].ToString() == "20202021")
        {
            yearP = "2019-2020";
            year = "20192020";
        }
        if (Session["FinYear"].ToString() == "2021-2022")
        {
            yearP = "20202021";
            year = "2020-2021";
        }
        if (Session["FinYear"].ToString() == "20222023")
        {
            yearP = "2021-2022";
            year = "20212022";
        }
        if (Session["FinYear"].ToString() == "2023-2024")
        {
            yearP = "20222023";
            year = "2022-2023";
        }

        // Same " Or (...)" fragment as in PreviousYearImport, built from the yearP chosen above.
        Query1 = " Or (nclientID=" + nClientId + " and nIsConsolidate='" + nIsconsolidate + "' and uCompId='" + uCompID + "' and sFinYear='" + yearP + "')";

        ImportFromPreviousYear_2(uCompID, nClientId, nIsconsolidate, year, nUserID, Query1, sFormNumber, yearP);
    }

    /// <summary>
    /// Page method called from client script to check whether an axis-member combination already
    /// exists for this company, client, year and form. Because it is static it cannot see page
    /// fields, so it reads the session itself and takes the form number from the frmID in the
    /// referring page's query string.
    /// </summary>
    [System.Web.Services.WebMethod()]
    public static string CheckDuplicateAxis(string year, string tagname, string tagvalue, string nID)
    {
        // Possible results are "error" for missing arguments or session values, "Invalid Arg" when
        // the name and value counts differ, "Axis Combination Already Exists", "true", or an
        // exception message. The result stays empty when the referrer has no frmID or the
        // procedure returns null.
        string result = "";

        if (string.IsNullOrEmpty(year) || string.IsNullOrEmpty(tagname) || string.IsNullOrEmpty(tagvalue))
        {
            result = "error";
        }
        else if (HttpContext.Current.Session["CompID"] == null || HttpContext.Current.Session["ClientID"] == null || HttpContext.Current.Session["IsConsolidated"] == null)
        {
            result = "error";
        }
        else
        {
            #region url param to get formname
            string strvalue = "";
            string FormName = "";

            // The call is made from this form, so the referrer URL carries the frmID the form was
            // opened with.
            strvalue = HttpContext.Current.Request.UrlReferrer.Query.ToString();
            if (!string.IsNullOrEmpty(System.Web.HttpUtility.ParseQueryString(strvalue).Get("frmID")))
            {
                #endregion
                string uCompID = HttpContext.Current.Session["CompID"].ToString();
                string nClientId = HttpContext.Current.Session["ClientID"].ToString();
                string nIsconsolidate = HttpContext.Current.Session["IsConsolidated"].ToString();

                FormName = System.Web.HttpUtility.ParseQueryString(strvalue).Get("frmID");

                // tagname and tagvalue are parallel comma-separated lists: "AAxis,BAxis" with
                // "M1,M2" become AxisName1=AAxis, AxisValue1=M1, AxisName2=BAxis and
                // AxisValue2=M2. A value that itself contains a comma splits into extra items and
                // usually makes the counts differ.
                string[] Values = tagvalue.Split(',');
                string[] TagNamearr = tagname.Split(',');
                if (Values.Length != TagNamearr.Length)
                {
                    result = "Invalid Arg";
                }
                else
                {
                    Hashtable hst = new Hashtable();
                    clsDBOperation objMain = new clsDBOperation();
                    hst.Add("Action", "CheckAxisValidation");
                    hst.Add("uCompID", uCompID);
                    hst.Add("nClientID", nClientId);
                    hst.Add("FormNumber", FormName);
                    hst.Add("cYear", year);
                    hst.Add("nIsConsolidate", nIsconsolidate);
                    // An empty nID is sent as "0", the id the page uses for a record that has not
                    // been saved yet.
                    if (!string.IsNullOrEmpty(nID))
                    {
                        hst.Add("nID", nID);
                    }
                    else
                    {
                        hst.Add("nID", "0");
                    }
                    for (int i = 0; i < Values.Length; i++)
                    {
                        hst.Add("AxisName" + (i + 1), TagNamearr[i].ToString());
                        hst.Add("AxisValue" + (i + 1), Values[i].ToString());

                    }
                    try
                    {
                        DataTable dtAxisMember = objMain.GetDataTable("spSYFormsDetail1415", System.Data.CommandType.StoredProcedure, hst);
                        // Any returned row counts as a clash, while an empty table means the
                        // combination is free.
                        if (dtAxisMember != null)
                        {
                            if (dtAxisMember.Rows.Count > 0)
                            {

                                result = "Axis Combination Already Exists";
                            }
                            else
                            {
                                result = "true";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message goes back to the client as the result string
                        // instead of failing the call.
                        result = ex.Message;
                    }
                }
            }
        }

        return result;
    }

    #region Private Methods - Load Data

    /// <summary>
    /// Fetches the form metadata with action GetControl and the saved record or records with action
    /// GetRecord, then adds one table row per control row into a new Panel inside tb. Both metadata
    /// tables must contain rows, otherwise only the closing startup script is registered. A form
    /// row with an empty InsertTableName shows "Please create table" followed by the form number
    /// instead.
    /// </summary>
    public void LoadControls(string sFormNumberID)
    {
        hst = new Hashtable();

        hst.Clear();
        hst.Add("Action", "GetControl");
        hst.Add("FormNumber", sFormNumberID);

        ds = objMain.GetDataSet("spSYFormsDetail1415", System.Data.CommandType.StoredProcedure, hst);
        // ds.Tables[1] is read in the same condition, so the procedure must return at least two
        // tables.
        if (ds != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[1].Rows.Count > 0)
        {
            // InsertTableName is the data table that saveRecord writes to; hfinsertName hands it
            // on to the delete handler.
            if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["InsertTableName"].ToString()))
            {
                IsTupple = false;
                pYearColumnDisplay = false;
                bool bFirstRun = false;
                if (ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                {
                    // DataTable.Select compares strings case-insensitively by default, so
                    // ApplyYear 'B' or 'P' also counts, and any such row turns on the
                    // previous-year column.
                    DataRow[] drs = ds.Tables[1].Select("ApplyYear='b' OR ApplyYear='p' ");
                    if (drs.Length > 0)
                    {
                        pYearColumnDisplay = true;
                    }
                }

                if (ds.Tables[0].Rows[0]["IsTupple"].ToString() == "1")
                {
                    IsTupple = true;
                }

                // Add table and columns.

                hst.Clear();
                // The same hst is reused: it is cleared after GetControl and refilled for
                // GetRecord. Form 400100 leaves nIsconsolidate out of these parameters.
                hst.Add("Action", "GetRecord");
                DataSet dsTemp;

                string tableName = ds.Tables[0].Rows[0]["InsertTableName"].ToString();
                hst.Add("TableName", tableName);

                hst.Add("uCompID", uCompID);
                hst.Add("nClientId", nClientId);

                if (sFormNumberID != "400100")
                {
                    hst.Add("nIsconsolidate", nIsconsolidate);
                }

                // Tuple forms hide the import button and show ddlYear, whose selection decides
                // which year's values are loaded and saved.
                if (IsTupple)
                {
                    btnImportpYear.Visible = false;
                    ddlYear.Visible = ltYear.Visible = true;

                    // The year list is built only on the first request; on postback ViewState
                    // restores its items and selection, which getValue and btnOK_Click rely on.
                    if (!IsPostBack)
                    {
                        ddlYear.Items.Clear();
                        ddlYear.Items.Add(new ListItem("Current Year", sFinYear));
                        if (pYearColumnDisplay)
                        {
                            ddlYear.Items.Add(new ListItem("Previous Year", sPFinYear));
                        }
                    }
                    // Cleared after ddlYear is filled so that tuple forms render one value column
                    // and no previous-year controls.
                    pYearColumnDisplay = false;
                    // With a RecordId the page edits that record: hfcYearId takes its id, and when
                    // a row is found the year list is locked to the record's sFinYear, Delete is
                    // shown and the button reads Update.
                    if (Request.QueryString["RecordId"] != null)
                    {
                        hfcYearId.Value = Request.QueryString["RecordId"].ToString();

                        hst.Add("nId", Request.QueryString["RecordId"].ToString());

                        dsTemp = objMain.GetDataSet("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                        if (dsTemp.Tables.Count > 0)
                        {
                            if (dsTemp.Tables[0].Rows.Count > 0)
                            {
                                ddlYear.Enabled = false;
                                // FindByValue returns null when the record's year is not one of
                                // the two items, which gives index -1 and clears the selection.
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
                        hfcYearId.Value = ""; hfpYearId.Value = "";
                        ddlYear.Enabled = true;
                        btnDelete.Visible = false;
                        btnOK.Text = "Save";
                        // An nId of -1 selects no record, which gives a blank form for a new
                        // entry. On the first request, text blocks left with nPid -1 for this
                        // company and client are deleted; saveRecord later moves blocks entered
                        // under -1 to the new record's id.
                        hst.Add("nId", "-1");

                        dsTemp = objMain.GetDataSet("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                        if (!IsPostBack)
                        {
                            String Query = " DELETE FROM [tblSYnewTextBlock] WHERE [nPid] = -1 And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "'  ";
                            hst.Clear();
                            hst.Add("Query", Query);
                            objMain.ExecuteNonQuery("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                        }
                    }

                    // errorcmd=errorlink shows the link to the error checker. Without errorcmd the
                    // back link targets the PfrmId parent form, so PfrmId must be present in the
                    // query string whenever errorcmd is absent.
                    if (Request.QueryString["errorcmd"] != null)
                    {
                        if (Request.QueryString["errorcmd"].ToString() == "errorlink")
                        {
                            lnkgotoerror.Visible = true;
                        }
                    }
                    else
                    {
                        lnkBack.Visible = true;
                        lnkBack.CommandArgument = Request.QueryString["PfrmId"].ToString();
                    }
                }
                else
                {
                    if (Request.QueryString["errorcmd"] != null)
                    {
                        if (Request.QueryString["errorcmd"].ToString() == "errorlink")
                        {
                            lnkgotoerror.Visible = true;
                        }
                    }
                    // Non-tuple forms take the import button's visibility from BothYearApply and
                    // load every stored row for the company and client, one per year.
                    clsSYeGalveVia objeblocks = new clsSYeGalveVia();

                    btnImportpYear.Visible = objeblocks.BothYearApply(sFormNumberID);
                    lnkBack.CommandArgument = "Home.aspx";
                    dsTemp = objMain.GetDataSet("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);

                    // The record ids for the current and previous year are picked by sFinYear; an
                    // empty result means that year has no row yet, and saveRecord will insert one.
                    hfcYearId.Value = getValueFromDataSet(dsTemp, "nId", sFinYear);
                    hfpYearId.Value = getValueFromDataSet(dsTemp, "nId", sPFinYear);
                }

                // hffrmId and hfinsertName keep the form number and the data table name for
                // btnOK_Click and btnDelete_Click.
                hffrmId.Value = ds.Tables[0].Rows[0]["FormNumber"].ToString();
                hfinsertName.Value = ds.Tables[0].Rows[0]["InsertTableName"].ToString();

                lblFormName.Text = ds.Tables[0].Rows[0]["HeadingName"].ToString();

                #region For BNC

                if (sFormNumberID == "400100")
                {
                    bFirstRun = false;
                }

                #endregion

                // If either id is present, at least one year is already stored, so the button
                // offers Update.
                if (hfcYearId.Value != "" || hfpYearId.Value != "")
                {
                    btnOK.Text = "Update";
                }
                else
                {
                    btnOK.Text = "Save";
                }

                Panel pn = new Panel();
                // The panel gets a random six-character ID on each request. Panel is not a naming
                // container, so the IDs of the controls inside it stay the same across postbacks
                // and FindControl on tb still finds them.
                pn.ID = "pn_" + Guid.NewGuid().ToString().Replace("-", "").Substring(0, 6);
                pn.Width = Unit.Percentage(100);
                pn.Height = Unit.Percentage(100);
                tb.Controls.Add(pn);
                #region for Heading
                HtmlTable tbl = new HtmlTable();
                tbl.Width = "98%";
                tbl.CellSpacing = 0;
                HtmlTableRow tr = new HtmlTableRow();
                HtmlTableCell tdTextHeading = new HtmlTableCell();
                HtmlTableCell tdValueHeading = new HtmlTableCell();
                HtmlTableCell tdValuePY = new HtmlTableCell();
                #endregion

                TagDetail td = new TagDetail();

                bool IsApply = false;
                bool IsRequire = false;
                bool bShow = false;
                #region For Heading
                // Non-tuple forms get a heading row: a single "Current Year" column, or "Current
                // Year" and "Previous Year" columns when any control row applies to the previous
                // year.
                if (IsTupple == false)// case for non tupple
                {
                    if (pYearColumnDisplay == false)
                    {
                        Literal ltrHeadingYear = new Literal();
                        ltrHeadingYear.Text = "<span class='formtxtyear'>Current Year</span>";
                        tdTextHeading.Width = "40%";
                        tdValueHeading.Width = "40%";
                        tdValueHeading.Align = "left";
                        tdValueHeading.VAlign = "top";
                        tdValueHeading.Controls.Add(ltrHeadingYear);
                        tdValueHeading.Controls.Add(new LiteralControl("<BR>"));
                        tr.Controls.Add(tdTextHeading);
                        tr.Controls.Add(tdValueHeading);
                    }
                    else
                    {
                        Literal ltrHeadingYear = new Literal();
                        ltrHeadingYear.Text = "<span class='formtxtyear'>Current Year</span>";
                        Literal ltrHeadingPYear = new Literal();
                        ltrHeadingPYear.Text = "<span class='formtxtyear'>Previous Year</span>";
                        tdTextHeading.Width = "40%";
                        tdValueHeading.Controls.Add(ltrHeadingYear);
                        tdValueHeading.Width = "20%";
                        tdValueHeading.Align = "left";
                        tdValueHeading.VAlign = "top";
                        tdValuePY.Controls.Add(ltrHeadingPYear);
                        tdValuePY.Controls.Add(new LiteralControl("<BR>"));
                        tdValuePY.Width = "20%";
                        tdValuePY.Align = "left";
                        tdValuePY.VAlign = "top";

                        tr.Controls.Add(tdTextHeading);
                        tr.Controls.Add(tdValueHeading);
                        tr.Controls.Add(tdValuePY);
                    }
                    tbl.Controls.Add(tr);
                    #endregion
                }
                // Each control row becomes one table row, except that a row whose PControlID is
                // "0" only supplies the form title and produces no row.
                foreach (DataRow drControls in ds.Tables[1].Rows)
                {
                    bShow = true;
                    if (drControls["PControlID"].ToString() == "0")
                    {
                        lblFormName.Text = drControls["Label"].ToString();

                        continue;
                    }
                    // Fresh cells and flags are created for each row, because the row is added to
                    // tbl only after the switch below has set bShow.
                    tr = new HtmlTableRow();
                    tdTextHeading = new HtmlTableCell();
                    tdValueHeading = new HtmlTableCell();
                    tdValuePY = new HtmlTableCell();
                    td = new TagDetail();
                    IsApply = false;
                    IsRequire = false;

                    getControlsProperty(out td, drControls);

                    // IsApply means the row also gets a previous-year control. bFirstRun stays
                    // false in this method, so for those rows IsRequire simply follows the row's
                    // required flag.
                    if (td.ApplyYear.ToLower() == "b" || td.ApplyYear.ToLower() == "p")
                    {
                        IsApply = true;
                        if (Convert.ToBoolean(td.RequiredField))
                        {
                            if (bFirstRun)
                                IsRequire = false;
                            else
                                IsRequire = true;
                        }
                    }

                    // ElementType picks the layout: abstract gives a label only, axis a member
                    // dropdown, element a control chosen by DataType, enumerated a list dropdown
                    // and gridtable a child grid. Any other type sets bShow to false and the row
                    // is dropped.
                    switch (td.ElementType.ToLower())
                    {
                        case "abstract":
                            tdTextHeading.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, Convert.ToBoolean(td.RequiredField), td));
                            break;
                        case "axis":
                            // Axis labels always carry the required asterisk, and every axis
                            // dropdown is built with a required validator; only the width changes
                            // by form, 330 pixels for 400409, 285 for 201201 and 250 otherwise.
                            // Axis dropdowns are built for the current year only, which is why
                            // btnOK_Click reads just the "axis_" IDs.
                            tdTextHeading.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, true, td)); // Must add value from Grid view         
                            if (sFormNumber == "400409")
                            {
                                tdValueHeading.Controls.Add(getDropdownForAxisControl(sFinYear, GetAxisData(td), getValue(dsTemp, td, sFinYear, IsTupple), true, Unit.Pixel(330), false, "", Convert.ToBoolean(true), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", td));
                            }
                            else if (sFormNumber == "201201")
                            {
                                tdValueHeading.Controls.Add(getDropdownForAxisControl(sFinYear, GetAxisData(td), getValue(dsTemp, td, sFinYear, IsTupple), true, Unit.Pixel(285), false, "", Convert.ToBoolean(true), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", td));
                            }
                            else
                            {
                                tdValueHeading.Controls.Add(getDropdownForAxisControl(sFinYear, GetAxisData(td), getValue(dsTemp, td, sFinYear, IsTupple), true, Unit.Pixel(250), false, "", Convert.ToBoolean(true), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", td));
                            }
                            break;
                        case "element":
                            #region For Element
                            switch (td.DataType.ToLower())
                            {
                                case "date":
                                    tdTextHeading.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                    // Date rows add a previous-year box on the left when the row
                                    // applies to both years on a non-tuple form; date boxes get no
                                    // footnote link.
                                    if (IsApply == true && IsTupple == false)
                                    {
                                        tdValuePY.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.Date, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(100), IsRequire, AjaxControlToolkit.ValidatorCalloutPosition.Left, "save", false, "", td));
                                    }
                                    tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.Date, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(100), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", false, "", td));
                                    break;

                                #region "decimalnotnegative,monetarynotnegative,persharenotnegative"
                                case "decimalnotnegative":
                                case "monetarynotnegative":
                                case "persharenotnegative":

                                    #region Heding CtableControl
                                    tdTextHeading.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                    #endregion

                                    #region FootNoteforNM
                                    // IsFootNoteTextExist stores its result in
                                    // Session["IsFootNoteTextExist"], and the text-box builder
                                    // called right after reads that flag, so each Session write
                                    // has to come directly before the control for the same year.
                                    if (IsTupple == false)
                                    {
                                        if (IsApply == true)
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            // The client call is openfootnote(tag id, year, label,
                                            // 0). Apostrophes are removed from the tag id and
                                            // label so they cannot close the JavaScript string
                                            // literal; for example "Director's fee" becomes
                                            // "Directors fee".
                                            string sMsg = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdValuePY.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.DecimalNotNegative, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequire, AjaxControlToolkit.ValidatorCalloutPosition.Left, "save", true, sMsg, td));
                                        }
                                        Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                        string sMsgPY = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                        tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.DecimalNotNegative, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgPY, td));

                                    }
                                    else
                                    {
                                        // Tuple forms use the year chosen in ddlYear and pass
                                        // hfcYearId as the record id, falling back to sFinYear
                                        // when nothing is selected. The control is always built
                                        // with sFinYear, so its ID has no "_P_" part and
                                        // btnOK_Click finds it under the current-year name.
                                        if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.DecimalNotNegative, getValue(dsTemp, td, ddlYear.SelectedValue.ToString(), IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.DecimalNotNegative, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                    }
                                    #endregion
                                    break;

                                #endregion

                                #region "decimal,monetary,pershare"
                                case "decimal":
                                case "monetary":
                                case "pershare":

                                    #region Heding CtableControl
                                    tdTextHeading.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                    #endregion

                                    #region FootNoteforDMP
                                    // Same footnote and two-column pattern as above, with Decimal
                                    // validation.
                                    if (IsTupple == false)
                                    {
                                        if (IsApply == true)
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsg = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdValuePY.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.Decimal, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequire, AjaxControlToolkit.ValidatorCalloutPosition.Left, "save", true, sMsg, td));
                                        }
                                        Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                        string sMsgPY = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                        tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.Decimal, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgPY, td));
                                    }
                                    else
                                    {
                                        if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.Decimal, getValue(dsTemp, td, ddlYear.SelectedValue.ToString(), IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.Decimal, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                    }
                                    #endregion
                                    break;
                                #endregion
                                #region "percent,pure"
                                case "percent":
                                case "pure":


                                    #region Heding CtableControl
                                    tdTextHeading.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                    #endregion

                                    #region FootNoteforPPCH
                                    // Same pattern, with Percent validation for both percent and
                                    // pure rows.
                                    if (IsTupple == false)
                                    {
                                        if (IsApply == true)
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsg = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdValuePY.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.Percent, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequire, AjaxControlToolkit.ValidatorCalloutPosition.Left, "save", true, sMsg, td));
                                        }

                                        Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                        string sMsgPY = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                        tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.Percent, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgPY, td));
                                    }
                                    else
                                    {
                                        if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.Percent, getValue(dsTemp, td, ddlYear.SelectedValue.ToString(), IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.Percent, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                    }
                                    #endregion
                                    break;

                                #endregion

                                #region "sharesnotnegative"
                                case "sharesnotnegative":
                                    #region Heding CtableControl
                                    tdTextHeading.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                    #endregion
                                    #region FootNoteforSN
                                    // Same pattern, with SharesNotNegative validation.
                                    if (IsTupple == false)
                                    {
                                        if (IsApply == true)
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsg = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdValuePY.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.SharesNotNegative, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequire, AjaxControlToolkit.ValidatorCalloutPosition.Left, "save", true, sMsg, td));
                                        }
                                        Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                        string sMsgPY = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                        tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.SharesNotNegative, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgPY, td));
                                    }
                                    else
                                    {
                                        if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.SharesNotNegative, getValue(dsTemp, td, ddlYear.SelectedValue.ToString(), IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.SharesNotNegative, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                    }

                                    #endregion
                                    break;

                                #endregion
                                #region "shares"
                                case "shares":

                                    #region Heding CtableControl
                                    tdTextHeading.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                    #endregion

                                    #region FootNoteforS
                                    // Same pattern, with Shares validation.
                                    if (IsTupple == false)
                                    {
                                        if (IsApply == true)
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsg = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdValuePY.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.Shares, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequire, AjaxControlToolkit.ValidatorCalloutPosition.Left, "save", true, sMsg, td));
                                        }
                                        Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                        string sMsgPY = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                        tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.Shares, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgPY, td));
                                    }
                                    else
                                    {
                                        if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            // In tuple mode getValue reads the year from ddlYear
                                            // itself, so passing sFinYear here loads the same
                                            // value as passing the selected year.
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.Shares, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.Shares, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                    }
                                    #endregion
                                    break;
                                #endregion
                                #region "string"
                                case "string":
                                    tdTextHeading.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));

                                    #region Footnote start for "STR"
                                    // Same pattern for strings; getGALNELIOTextBlockControl
                                    // removes the footnote link from string rows that are
                                    // calculated fields.
                                    if (IsTupple == false)
                                    {
                                        if (IsApply == true)
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sPFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsg = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                            tdValuePY.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, GALNELIOValidationDataType.String, getValue(dsTemp, td, sPFinYear, IsTupple), Unit.Pixel(150), IsRequire, AjaxControlToolkit.ValidatorCalloutPosition.Left, "save", true, sMsg, td));
                                        }
                                        Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                        string sMsgPY = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;";
                                        tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.String, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgPY, td));
                                    }
                                    else
                                    {
                                        if (ddlYear.SelectedValue != "")
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(ddlYear.SelectedValue.ToString(), sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + ddlYear.SelectedValue.ToString() + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.String, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                        else
                                        {
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(this.IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            string sMsgy = "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + hfcYearId.Value + "'); return false;";
                                            tdValueHeading.Controls.Add(getGALNELIOTextBlockControl(sFinYear, GALNELIOValidationDataType.String, getValue(dsTemp, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", true, sMsgy, td));
                                        }
                                    }

                                    #endregion
                                    break;
                                #endregion

                                #region "textblock"

                                // Text blocks get an "Add Detail" link instead of an input box.
                                // The label uses TagName and the element type, so its ID differs
                                // from the labels that are based on FieldName.
                                case "textblock":
                                    tdTextHeading.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, Convert.ToBoolean(td.RequiredField), td));

                                    if (IsApply == true && IsTupple == false)
                                    {
                                        tdValuePY.Controls.Add(getTextBlockControl(sPFinYear, td));
                                    }
                                    tdValueHeading.Controls.Add(getTextBlockControl(sFinYear, td));
                                    break;
                                #endregion

                                // A data type not listed above drops the row.
                                default:
                                    bShow = false;
                                    break;
                            }
                            break;
                        #endregion

                        // Enumerated rows use list-item dropdowns, with a previous-year list on
                        // the left for non-tuple rows that apply to both years.
                        case "enumerated":
                            tdTextHeading.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                            if (IsApply == true && IsTupple == false)
                            {
                                tdValuePY.Controls.Add(getDropdownControl(sPFinYear, td.ListId, getValue(dsTemp, td, sPFinYear, IsTupple), true, Unit.Pixel(150), false, "", IsRequire, AjaxControlToolkit.ValidatorCalloutPosition.Left, "save", td));
                            }
                            tdValueHeading.Controls.Add(getDropdownControl(sFinYear, td.ListId, getValue(dsTemp, td, sFinYear, IsTupple), true, Unit.Pixel(150), false, "", Convert.ToBoolean(td.RequiredField), AjaxControlToolkit.ValidatorCalloutPosition.Right, "save", td));
                            break;

                        // The child grid goes into the label cell, and the layout step below makes
                        // that cell span all three columns.
                        case "gridtable":
                            tdTextHeading.Controls.Add(BindGrid(td, searchTagId));
                            break;

                        default:
                            bShow = false;
                            break;
                    }// switch

                    #region For Add Heading
                    if (bShow)
                    {
                        // Grid rows span three columns. Single-value rows use 30/70 widths for
                        // forms 301001, 400401 and 400402 and 60/40 for other forms; two-year rows
                        // use 40/20/20.
                        if (td.ElementType.ToLower() == "gridtable")
                        {
                            tdTextHeading.Width = "100%";
                            tdTextHeading.ColSpan = 3;
                            tr.Controls.Add(tdTextHeading);
                        }
                        else if (pYearColumnDisplay == false)
                        {
                            if (sFormNumberID == "301001" || sFormNumberID == "400401" || sFormNumberID == "400402")
                            {
                                tdTextHeading.Width = "30%";
                                tdValueHeading.ColSpan = 2;
                                tdValueHeading.Width = "70%";
                                tdValueHeading.Align = "left";
                                tdValueHeading.VAlign = "top";
                                tr.Controls.Add(tdTextHeading);
                                tr.Controls.Add(tdValueHeading);
                            }
                            else
                            {
                                tdTextHeading.Width = "60%";
                                tdValueHeading.ColSpan = 2;
                                tdValueHeading.Width = "40%";
                                tdValueHeading.Align = "left";
                                tdValueHeading.VAlign = "top";
                                tr.Controls.Add(tdTextHeading);
                                tr.Controls.Add(tdValueHeading);
                            }
                        }
                        else
                        {
                            tdTextHeading.Width = "40%";
                            tdValueHeading.Width = "20%";
                            tdValueHeading.Align = "left";
                            tdValueHeading.VAlign = "top";
                            tdValuePY.Width = "20%";
                            tdValuePY.Align = "left";
                            tdValuePY.VAlign = "top";
                            tr.Controls.Add(tdTextHeading);
                            tr.Controls.Add(tdValueHeading);
                            tr.Controls.Add(tdValuePY);
                        }
                        tbl.Controls.Add(tr);
                    }
                    #endregion
                }// foreach

                // The finished table is inserted as the panel's first child.
                pn.Controls.AddAt(0, tbl);
                #endregion
            }
            else
            {
                lblFormName.Text = "Please create table " + sFormNumberID;
            }
        }

        // Registered on every run, so the client functions SYNotAllApplicable and
        // SYCheckCalculation run after each load, including when no form could be built.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SYNotAllApplicable();SYCheckCalculation();", true);
    }

    #region Controls
    /// <summary>
    /// Builds the "Add Detail" link that opens the text-block editor through opentextblock(tag id,
    /// year, label, record id); its ID is "lnkTb_P_" plus FieldName for the previous year and
    /// "lnkTb_" otherwise. Non-tuple forms pass record id "0". Tuple forms pass "-1" for an unsaved
    /// record, matching the blocks saveRecord re-parents, and otherwise pass hfcYearId with the
    /// year selected in ddlYear.
    /// </summary>
    private Control getTextBlockControl(string sFinYear, TagDetail td)
    {
        LinkButton lb = new LinkButton();
        if (sPFinYear == sFinYear)
        {
            lb.ID = "lnkTb_P_" + td.FieldName;
        }
        else
        {
            lb.ID = "lnkTb_" + td.FieldName;
        }
        lb.Text = "Add Detail";
        lb.ForeColor = ColorTranslator.FromHtml("#FF7100");

        lb.EnableTheming = false;

        string nRecordId = "0";

        if (IsTupple)
        {
            if (hfcYearId.Value == "0" || hfcYearId.Value == "")
            {
                nRecordId = "-1";
            }
            else
            {
                nRecordId = hfcYearId.Value;
                sFinYear = ddlYear.SelectedItem.Value;
            }
        }

        lb.Attributes.Add("onClick", "return opentextblock('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + nRecordId + "'); return false;");

        return lb;
    }
    /// <summary>
    /// Copies one control row into a TagDetail. ControlID, PControlID, DataType, ElementType,
    /// CalculationValue and IsCalculationField are lowercased, so callers compare them with
    /// lowercase literals, while ApplyYear is kept as stored and callers lowercase it themselves.
    /// RequiredField becomes the string "True" when IsRequired is "y" in any case and "False"
    /// otherwise, which is what Convert.ToBoolean and BindGrid's comparison with "True" both
    /// expect.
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

    /// <summary>
    /// Loads the members of the axis whose id is the control's PControlID, for the current form;
    /// the dropdown binds the Label and name columns of the result.
    /// </summary>
    private DataTable GetAxisData(TagDetail td)
    {
        Hashtable hst = new Hashtable();
        DataTable dtAxisMember = new DataTable();
        hst.Add("Action", "GetAxisMemberList");
        hst.Add("FormNumber", sFormNumber);
        hst.Add("AxisID", td.PControlID);
        dtAxisMember = objMain.GetDataTable("spSYFormsDetail1415", System.Data.CommandType.StoredProcedure, hst);
        return dtAxisMember;
    }


    /// <summary>
    /// Builds the block for a gridtable row: a label, an "Add Record" link and a GridView of child
    /// records. td.FieldName holds the child form number, and both the add link and each Modify
    /// link pass the current form as PfrmId so the child page can link back here. It clears and
    /// refills the shared hst, which LoadControls has finished using by this point.
    /// </summary>
    private Control BindGrid(TagDetail td, string searchId)
    {

        string sFormNumberID = td.FieldName;
        #region for new panel
        HtmlTable tb = new HtmlTable();
        HtmlTableRow tr = new HtmlTableRow();
        HtmlTableCell tdGridLable = new HtmlTableCell();

        #region for Lable
        Label xlbl = new Label();
        xlbl.ID = "lt_" + td.FieldName;
        // The control matching searchTagId is shown on a red-tinted background instead of the
        // usual heading style and asterisk.
        if (td.TagId != searchId)
        {
            if (td.RequiredField == "True")
            {
                xlbl.Text = "<span class='formtxth1'>" + td.DisplayName + "<span class='errLoc'>*</span> </span>";
            }
            else
            {
                xlbl.Text = "<span class='formtxth1'>" + td.DisplayName + "</span>";
            }

            if (td.ToolTip != "")
            {
                xlbl.ToolTip = td.ToolTip;
            }
        }
        else
        {
            xlbl.Text = "<span style='background:hsla(0, 100%, 50%, 0.3);'>" + td.DisplayName + "</span>";
        }
        #endregion
        tdGridLable.Controls.Add(xlbl);
        #region for BR
        tdGridLable.Controls.Add(new LiteralControl("<BR>"));
        #endregion


        #region for link
        HyperLink hl = new HyperLink();
        hl.Text = "Add Record";
        hl.ForeColor = ColorTranslator.FromHtml("#FF7100");

        // Four child forms have their own editor pages; every other child form opens the generic
        // editor page.
        if (td.FieldName == "300701")//remuneration to directors
        { hl.NavigateUrl = "~/Forms/frmSYnew300700_RemunerationToDirectors.aspx?frmId=" + sFormNumberID + "&PfrmId=" + sFormNumber; }
        else if (td.FieldName == "400202")
        { hl.NavigateUrl = "~/Forms/frmSYnew400200_DetailsRegardingAuditors.aspx?frmId=" + sFormNumberID + "&PfrmId=" + sFormNumber; }
        else if (td.FieldName == "400301")
        { hl.NavigateUrl = "~/Forms/frmSYnew400300_DirectorSigningBalanceSheet.aspx?frmId=" + sFormNumberID + "&PfrmId=" + sFormNumber; }
        else if (td.FieldName == "400417")
        { hl.NavigateUrl = "~/Forms/frmSYNew400400_DirectorsSigningBoardReport.aspx?frmId=" + sFormNumberID + "&PfrmId=" + sFormNumber; }
        else
        { hl.NavigateUrl = "~/Forms/frmSYeGalveViaNew1415.aspx?frmId=" + sFormNumberID + "&PfrmId=" + sFormNumber; }

        tdGridLable.Controls.Add(hl);
        #endregion

        #region Code to Bind All Record

        // BindTuppleGrid returns column metadata in table 0 and the child records for the session
        // year in table 1.
        hst.Clear();
        hst.Add("Action", "BindTuppleGrid");
        hst.Add("uCompID", uCompID);
        hst.Add("nClientID", nClientId);
        hst.Add("cYear", sFinYear);
        hst.Add("nIsConsolidate", nIsconsolidate);
        hst.Add("FormNumber", td.FieldName);
        
        DataSet ds = objMain.GetDataSet("spSYFormsDetail1415", System.Data.CommandType.StoredProcedure, hst);

        // The grid ID is "grv_" plus the child form number, so each child grid on the page has its
        // own ID.
        GridView grv = new GridView();
        grv.AutoGenerateColumns = false;
        grv.ID = "grv_" + td.FieldName;

        int i = 0;

        // When table 0 has no rows, the grid is given neither columns nor data and is not bound.
        if (ds != null && ds.Tables[0].Rows.Count != 0)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                string[] key = { "nId" };
                grv.DataKeyNames = key;

                HyperLinkField hyColumn = new HyperLinkField();
                hyColumn.Text = "Modify";
                // The {0} placeholder is replaced by the row's nId, so a record with nId 42 links
                // with RecordId=42, which LoadControls reads to open that record for editing.
                hyColumn.DataNavigateUrlFields = key;

                if (td.FieldName == "300701")//remuneration to directors
                { hyColumn.DataNavigateUrlFormatString = "~/Forms/frmSYnew300700_RemunerationToDirectors.aspx?frmId=" + sFormNumberID + "&PfrmId=" + sFormNumber + "&RecordId={0}"; }
                else if (td.FieldName == "400202")
                { hyColumn.DataNavigateUrlFormatString = "~/Forms/frmSYnew400200_DetailsRegardingAuditors.aspx?frmId=" + sFormNumberID + "&PfrmId=" + sFormNumber + "&RecordId={0}"; }
                else if (td.FieldName == "400301")
                { hyColumn.DataNavigateUrlFormatString = "~/Forms/frmSYnew400300_DirectorSigningBalanceSheet.aspx?frmId=" + sFormNumberID + "&PfrmId=" + sFormNumber + "&RecordId={0}"; }
                else if (td.FieldName == "400417")
                { hyColumn.DataNavigateUrlFormatString = "~/Forms/frmSYNew400400_DirectorsSigningBoardReport.aspx?frmId=" + sFormNumberID + "&PfrmId=" + sFormNumber + "&RecordId={0}"; }
                else
                { hyColumn.DataNavigateUrlFormatString = "~/Forms/frmSYeGalveViaNew1415.aspx?frmId=" + sFormNumberID + "&PfrmId=" + sFormNumber + "&RecordId={0}"; }


                // Column order is the Modify link, then Year, then up to five data columns.
                grv.Columns.Add(hyColumn);

                BoundField bfColumn = new BoundField();
                bfColumn.DataField = "sFinYear";
                bfColumn.HeaderText = "Year";
                bfColumn.ItemStyle.Width = Unit.Pixel(100);
                grv.Columns.Add(bfColumn);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Only the first five metadata rows become columns; i counts every row it
                    // sees, whatever that row's element type.
                    if (i < 5)
                    {
                        BoundField bfColumnTemp = new BoundField();
                        i = i + 1;

                        switch (dr["ElementType"].ToString().ToLower())
                        {
                            case "axis":
                            case "enumerated":
                                bfColumnTemp.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
                                bfColumnTemp.DataField = dr["FieldName"].ToString();
                                bfColumnTemp.HeaderText = dr["Label"].ToString();

                                break;
                            case "element":
                                switch (dr["DataType"].ToString().ToLower())
                                {
                                    case "percent":
                                        bfColumnTemp.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                        bfColumnTemp.DataField = dr["FieldName"].ToString();
                                        bfColumnTemp.HeaderText = dr["Label"].ToString();
                                        // "{0:0.#####}" keeps up to five decimals, so 0.333333
                                        // shows as "0.33333" and 12.5 as "12.5"; dates show as
                                        // dd-MM-yyyy, for example "31-03-2015".
                                        bfColumnTemp.DataFormatString = "{0:0.#####}";
                                        break;
                                    case "date":
                                        bfColumnTemp.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                        bfColumnTemp.DataFormatString = "{0:dd-MM-yyyy}";
                                        bfColumnTemp.DataField = dr["FieldName"].ToString();
                                        bfColumnTemp.HeaderText = dr["Label"].ToString();
                                        break;
                                    case "decimal":
                                    case "monetary":
                                    case "pershare":
                                    case "shares":
                                    case "pure":
                                    case "decimalnotnegative":
                                    case "monetarynotnegative":
                                    case "sharesnotnegative":
                                    case "persharenotnegative":
                                        bfColumnTemp.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                        bfColumnTemp.DataField = dr["FieldName"].ToString();
                                        bfColumnTemp.HeaderText = dr["Label"].ToString();
                                        break;
                                    default:
                                        bfColumnTemp.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
                                        bfColumnTemp.DataField = dr["FieldName"].ToString();
                                        bfColumnTemp.HeaderText = dr["Label"].ToString();
                                        break;
                                }
                                break;
                        }

                        grv.Columns.Add(bfColumnTemp);
                    }
                }

                // The records come from table 1, while table 0 only described the columns.
                grv.DataSource = ds.Tables[1];
                grv.DataBind();
            }
        }

        // This styling is applied whether or not any data was bound.
        grv.Font.Size = FontUnit.Small;
        grv.ForeColor = ColorTranslator.FromHtml("#333333");
        grv.GridLines = GridLines.Both;
        grv.Width = Unit.Percentage(98);
        grv.EmptyDataText = " Record Not Found ";
        grv.FooterStyle.BackColor = ColorTranslator.FromHtml("#507CD1");
        grv.FooterStyle.ForeColor = Color.White;
        grv.FooterStyle.Font.Bold = true;
        grv.HeaderStyle.BackColor = ColorTranslator.FromHtml("#507CD1");
        grv.HeaderStyle.ForeColor = Color.White;
        grv.HeaderStyle.Font.Bold = true;
        grv.RowStyle.BackColor = Color.White;
        grv.EmptyDataRowStyle.BackColor = ColorTranslator.FromHtml("#EFF3FB");
        grv.EmptyDataRowStyle.ForeColor = Color.Red;
        grv.EmptyDataRowStyle.Font.Bold = true;
        grv.EmptyDataRowStyle.HorizontalAlign = HorizontalAlign.Center;
        grv.EmptyDataRowStyle.VerticalAlign = VerticalAlign.Middle;
        grv.SelectedRowStyle.BackColor = ColorTranslator.FromHtml("#D1DDF1");
        grv.SelectedRowStyle.ForeColor = ColorTranslator.FromHtml("#333333");
        grv.SelectedRowStyle.Font.Bold = true;
        #endregion

        tdGridLable.Width = "98%";
        tdGridLable.Controls.Add(grv);
        tr.Controls.Add(tdGridLable);
        tb.Controls.Add(tr);
        #endregion
        tb.Width = "98%";
        return tb;
    }

    /// <summary>
    /// Looks up an axis member's label by tag name for a given form and axis. It returns the
    /// trimmed Label of the first row, or an empty string when nothing is found, and uses its own
    /// helper and parameter table.
    /// </summary>
    private string getAxisLableFormAxisTagName(string AxisMemberName, string FormNumberID, string AxisID)
    {

        Hashtable hst = new Hashtable();
        clsDBOperation objMain = new clsDBOperation();
        string AxisMemberLable = "";
        hst.Add("Action", "getMemberName");
        hst.Add("FormNumber", FormNumberID);
        hst.Add("AxisID ", AxisID);
        hst.Add("TagName", AxisMemberName);

        DataTable dt = objMain.GetDataTable("spSYFormsDetail1415", System.Data.CommandType.StoredProcedure, hst);

        if (dt != null)
        {
            if (dt.Rows.Count > 0)
            {
                AxisMemberLable = dt.Rows[0]["Label"].ToString().Trim();
            }
        }


        return AxisMemberLable;
    }

    /// <summary>
    /// Builds the axis-member dropdown, plus an optional required validator, inside a plain Control
    /// container. The ID is "axis_P_" plus FieldName for the previous year and "axis_" otherwise.
    /// </summary>
    private Control getDropdownForAxisControl(string year, DataTable dtAxisMember, string ControlValue, bool Enable, Unit unit, bool Readonly, string skinID, bool IsRequired, AjaxControlToolkit.ValidatorCalloutPosition validatorCalloutPosition, string Validationgroup, TagDetail td)
    {
        BLayer.clsFillControl fillContoles = new BLayer.clsFillControl();

        Control ctrMain = new Control();

        DropDownList ddlTag = new DropDownList();
        if (sPFinYear == year)
        {
            ddlTag.ID = "axis_P_" + td.FieldName;
        }
        else
        {
            ddlTag.ID = "axis_" + td.FieldName;
        }

        ddlTag.Items.Clear();
        ddlTag.DataSource = dtAxisMember;
        ddlTag.DataTextField = "Label";
        ddlTag.DataValueField = "name";
        ddlTag.DataBind();

        // The "-- Select One --" item has value "0", which the required validator's InitialValue
        // treats as no choice made.
        ddlTag.Items.Insert(0, new ListItem("-- Select One --", "0"));

        // Calculated axes, and any record opened through RecordId, get a disabled dropdown, so the
        // member cannot be changed there.
        if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            ddlTag.Enabled = false;
        }

        if (Request.QueryString["RecordId"] != null)
        {
            ddlTag.Enabled = false;
        }

        // The stored value is applied only on the first request; on postback the selection comes
        // from ViewState and posted data. A stored member missing from the list gives index -1,
        // which clears the selection, and an empty value selects the placeholder item.
        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(ControlValue))
                {
                    ddlTag.SelectedIndex = ddlTag.Items.IndexOf(ddlTag.Items.FindByValue(ControlValue));
                }
            }
        }
        else
        {
            ddlTag.SelectedIndex = 0;
        }

        ddlTag.Attributes.Add("Class", "_comboboxList");
        ddlTag.Width = unit;

        if (!string.IsNullOrEmpty(td.ToolTip))
        {
            ddlTag.ToolTip = td.ToolTip;
        }

        ctrMain.Controls.Add(ddlTag);

        // The validator and callout IDs have no "_P_" variant because axis dropdowns are built for
        // the current year only. Display ends up as None, so the message appears only in the
        // callout.
        if (IsRequired)
        {
            RequiredFieldValidator reqCtrl = new RequiredFieldValidator();
            reqCtrl.ID = "rfv_" + td.FieldName;
            reqCtrl.ControlToValidate = ddlTag.ID;
            reqCtrl.InitialValue = "0";
            reqCtrl.ValidationGroup = Validationgroup;
            reqCtrl.Display = ValidatorDisplay.Dynamic;
            reqCtrl.SetFocusOnError = true;
            reqCtrl.Display = ValidatorDisplay.None;
            reqCtrl.ErrorMessage = "Please select value";

            AjaxControlToolkit.ValidatorCalloutExtender valCalloutCtrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            valCalloutCtrl.ID = "vce_" + td.FieldName;
            valCalloutCtrl.TargetControlID = reqCtrl.ID;
            valCalloutCtrl.PopupPosition = validatorCalloutPosition;

            ctrMain.Controls.Add(reqCtrl);
            ctrMain.Controls.Add(valCalloutCtrl);
        }

        // On these forms, changing the member reruns the client function SYNotAllApplicable.
        if ((sFormNumber == "200101") || (sFormNumber == "200201") || (sFormNumber == "200606") || (sFormNumber == "201001") || (sFormNumber == "201101") || (sFormNumber == "200301"))
        {
            ddlTag.Attributes.Add("onchange", "return SYNotAllApplicable();");
        }

        return ctrMain;
    }
    /// <summary>
    /// Builds the dropdown for an enumerated field, filled by FillItemList with both item text and
    /// value taken from sListItemName. IDs are "ddl_P_" or "ddl_" plus FieldName. The stored value
    /// is matched by text, which is the same text btnOK_Click saves.
    /// </summary>
    private Control getDropdownControl(string year, string ListItemID, string ControlValue, bool Enable, Unit unit, bool Readonly, string skinID, bool IsRequired, AjaxControlToolkit.ValidatorCalloutPosition validatorCalloutPosition, string Validationgroup, TagDetail td)
    {
        BLayer.clsFillControl fillContoles = new BLayer.clsFillControl();

        Control ctrMain = new Control();

        DropDownList ddlTag = new DropDownList();
        if (sPFinYear == year)
        {
            ddlTag.ID = "ddl_P_" + td.FieldName;
        }
        else
        {
            ddlTag.ID = "ddl_" + td.FieldName;
        }

        // An empty list id becomes "0"; Convert.ToInt16 throws for a non-numeric id or one above
        // 32767.
        if (string.IsNullOrEmpty(ListItemID))
        {
            ListItemID = "0";
        }
        fillContoles.FillItemList(ddlTag, Convert.ToInt16(ListItemID), "sListItemName", "sListItemName");

        if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            ddlTag.Enabled = false;
        }
        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(ControlValue))
                {
                    ddlTag.SelectedIndex = ddlTag.Items.IndexOf(ddlTag.Items.FindByText(ControlValue));
                }
            }
        }
        else
        {
            ddlTag.SelectedIndex = 0;
        }

        ddlTag.Attributes.Add("Class", "_comboboxList");
        // The focus and blur handlers receive the control's client id with
        // "ctl00_ContentPlaceHolder1_" in front of it.
        ddlTag.Attributes.Add("onfocus", "javascript:fnDDLFocus('ctl00_ContentPlaceHolder1_" + ddlTag.ClientID + "')");
        ddlTag.Attributes.Add("onblur", "javascript:fnDDLFocusOut('ctl00_ContentPlaceHolder1_" + ddlTag.ClientID + "')");
        ddlTag.Width = Unit.Pixel(155);

        if (!string.IsNullOrEmpty(td.ToolTip))
        {
            ddlTag.ToolTip = td.ToolTip;
        }

        ctrMain.Controls.Add(ddlTag);

        if (IsRequired)
        {
            RequiredFieldValidator reqCtrl = new RequiredFieldValidator();
            // Validator IDs differ by year, "rfv_P" and "vce_P_" against "rfv_" and "vce_", so
            // both years' validators can exist in the same row.
            if (sPFinYear == year)
            {
                reqCtrl.ID = "rfv_P" + td.FieldName;
            }
            else
            {
                reqCtrl.ID = "rfv_" + td.FieldName;
            }
            reqCtrl.ControlToValidate = ddlTag.ID;
            reqCtrl.InitialValue = "0";
            reqCtrl.ValidationGroup = Validationgroup;
            reqCtrl.Display = ValidatorDisplay.Dynamic;
            reqCtrl.SetFocusOnError = true;
            reqCtrl.Display = ValidatorDisplay.None;
            reqCtrl.ErrorMessage = "Please select value";

            AjaxControlToolkit.ValidatorCalloutExtender valCalloutCtrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            if (sPFinYear == year)
            {
                valCalloutCtrl.ID = "vce_P_" + td.FieldName;
            }
            else
            {
                valCalloutCtrl.ID = "vce_" + td.FieldName;
            }
            valCalloutCtrl.TargetControlID = reqCtrl.ID;
            valCalloutCtrl.PopupPosition = validatorCalloutPosition;

            ctrMain.Controls.Add(reqCtrl);
            ctrMain.Controls.Add(valCalloutCtrl);
        }

        return ctrMain;
    }
    /// <summary>
    /// Builds a label whose span class depends on DataType. "abstract" uses formtxth2, or errLoc
    /// with the tooltip when searchTagId is "1168" and the control is
    /// BreakupOfEquityCapitalAbstract. "h1", "h2", "h3" and the empty string use the heading
    /// classes, and anything else uses formtxt, or _lableError for the searched tag. The searched
    /// tag is then wrapped in bold, and required labels get a red asterisk.
    /// </summary>
    private Label getLable(string ControlName, string Value, string DataType, bool IsRequried, TagDetail td)
    {
        Label lblTag = new Label();
        // Abstract and text-block rows pass TagName here and other rows pass FieldName, so the
        // "lt_" IDs of the two kinds differ.
        lblTag.ID = "lt_" + ControlName;
        // An empty Value leaves Text empty before the bold and asterisk steps, so a required field
        // with no label shows only the asterisk.
        if (!string.IsNullOrEmpty(Value))
        {
            if (DataType == "abstract")
            {
                if (searchTagId == "1168" && ControlName == "BreakupOfEquityCapitalAbstract")
                {
                    lblTag.Text = "<span class='errLoc'>" + Value + "</span>";
                    lblTag.ToolTip = td.ToolTip;
                }
                else
                {
                    lblTag.Text = "<span class='formtxth2'>" + Value + "</span>";
                }
            }
            else if (DataType == "h1")
            {
                lblTag.Text = "<span class='formtxth1'>" + Value + "</span>";
            }
            else if (DataType == "h2")
            {
                lblTag.Text = "<span class='formtxth2'>" + Value + "</span>";
            }
            else if (DataType == "h3" || DataType == "")
            {
                lblTag.Text = "<span class='formtxth3'>" + Value + "</span>";
            }
            else
            {
                if(searchTagId == td.TagId)
                {
                    lblTag.Text = "<span class='_lableError'>" + Value + "</span>";
                }
                else
                {
                    lblTag.Text = "<span class='formtxt'>" + Value + "</span>";
                }                
            }
        }
        if (searchTagId == td.TagId)
        {
            lblTag.Text = "<b>" + lblTag.Text + "</b>";
        }

        if (IsRequried)
        {
            lblTag.Text = lblTag.Text + "<span style='color:red'>*</span>";
        }
        return lblTag;
    }

    /// <summary>
    /// Loads the GALNELIOText user control and configures it. The ID is "GALNELIO_P_" plus
    /// FieldName when year equals sPFinYear and "GALNELIO_" otherwise, which btnOK_Click relies on.
    /// IsCalculationField "y" marks both years as calculated, "p" only the previous-year box and
    /// "c" only the current-year box.
    /// </summary>
    private CONTROLS_GALNELIOText getGALNELIOTextBlockControl(string year, GALNELIOValidationDataType VDT, string ControlValue, Unit Width, bool Required, AjaxControlToolkit.ValidatorCalloutPosition VCP, string ValidationGroup, bool FootnoteApply, string FootNoteOnclick, TagDetail td)
    {
        CONTROLS_GALNELIOText ctrTextBox = (CONTROLS_GALNELIOText)this.Page.LoadControl("../Controls/GALNELIOText.ascx");
        if (sPFinYear == year)
        {
            ctrTextBox.ID = "GALNELIO_P_" + td.FieldName;
        }
        else
        {
            ctrTextBox.ID = "GALNELIO_" + td.FieldName;
        }

        if (td.IsCalculationField.ToString() == "y")
        {
            ctrTextBox.IsCalcultionField = true;

            // A calculated string field drops its footnote link.
            if (VDT == GALNELIOValidationDataType.String)
            {
                FootnoteApply = false;
            }
        }
        else if (td.IsCalculationField.ToString() == "p" && year == sPFinYear)
        {
            ctrTextBox.IsCalcultionField = true;
        }
        else if (td.IsCalculationField.ToString() == "c" && year == sFinYear)
        {
            ctrTextBox.IsCalcultionField = true;
        }


        // The value is applied only on the first request. ASP.NET processes post data a second
        // time after Load for controls added during Load, so on a postback the user's entry
        // replaces whatever Text was set here.
        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (!IsPostBack)
            {
                if (VDT == GALNELIOValidationDataType.Date)
                {
                    // Dates are parsed with the server culture and shown as dd/MMM/yyyy; for
                    // example "2015-03-31" becomes "31/Mar/2015" under an English culture.
                    ctrTextBox.Text = Convert.ToDateTime(ControlValue).ToString("dd/MMM/yyyy");
                }
                else
                {
                    ctrTextBox.Text = ControlValue;

                    // For a calculated field whose formula starts with "tbl", characters 8 to 13
                    // give the source form number and the text after the first dot gives the
                    // source column; "tblsynew200100.reserves" gives "200100" and "reserves".
                    // spTask21415 returns a tag id and a form id, and the button links to that
                    // form with TagId set. The formula must be at least 14 characters long, and
                    // the result must contain a row.
                    if (td.IsCalculationField.ToString() == "y" && td.cYearFormula != "" && td.cYearFormula.Substring(0, 3) == "tbl")
                    {
                        string frmID = Request.QueryString["frmID"].ToString();
                        string frm = td.cYearFormula.Substring(8, 6);

                        Hashtable hst = new Hashtable();
                        clsDBOperation objMain = new clsDBOperation();
                        hst.Add("Action", "getFieldName");
                        hst.Add("fieldname", td.cYearFormula.Split(new char[] { '.' })[1].ToString());
                        hst.Add("FormNameID", Convert.ToInt32(frm));
                        hst.Add("FinYear", Session["FinYear"].ToString());
                        hst.Add("ClientID", Convert.ToInt32(Session["ClientId"].ToString()));

                        DataTable dtFormulaTag = objMain.GetDataTable("spTask21415", System.Data.CommandType.StoredProcedure, hst);
                        long ncalvalue = Convert.ToInt64(dtFormulaTag.Rows[0][0].ToString());
                        frm = dtFormulaTag.Rows[0][1].ToString();
                        ctrTextBox.URL1 = "~/Forms/" + "frmSYeGalveViaNew1415.aspx" + "?frmId=" + frm + "&PfrmId=" + frmID + "&TagId=" + ncalvalue;
                        ctrTextBox.displayButton = true;
                    }
                }
            }
        }
        else
        {
            // An empty value clears the box; on postback the posted entry is applied afterwards
            // anyway.
            ctrTextBox.Text = "";
        }

        ctrTextBox.Type = VDT;
        ctrTextBox.Enabled = true;
        ctrTextBox.ReadOnly = false;
        ctrTextBox.Width = Width;
        ctrTextBox.Required = Required;

        ctrTextBox.ToolTip = td.ToolTip;

        // The validation group and callout position are set only for required boxes.
        if (Required)
        {
            ctrTextBox.ValidationGroup = ValidationGroup;
            ctrTextBox.PopupPosition = VCP;
        }

        if (FootnoteApply == true)
        {
            ctrTextBox.FootNote = FootnoteApply;
            ctrTextBox.FootNoteOnclick = FootNoteOnclick;
            // The flag read here is the Session value the caller wrote immediately before this
            // call.
            ctrTextBox.FootNoteTextExist = Convert.ToBoolean(Session["IsFootNoteTextExist"]);
        }
        // Leaving the box reruns the client function SYCheckCalculation.
        ctrTextBox.OnBlur = "SYCheckCalculation();";
        return ctrTextBox;
    }
    #endregion

    /// <summary>
    /// Tuple forms return to the parent form named by PfrmId. Other forms go to Home.aspx with
    /// endResponse set to false, so the request finishes normally without a ThreadAbortException.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        if (IsTupple == true)
        {
            Response.Redirect("~/Forms/" + "frmSYeGalveViaNew1415.aspx" + "?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
        {
            Response.Redirect("Home.aspx", false);
        }
    }

    /// <summary>
    /// Deletes the open record together with its footnotes and text blocks, then returns through
    /// lnkBack_Click. For hierarchy tables it first captures the record's axis members so the
    /// parent/child procedures can adjust related rows. Session["Delete"] is set before anything
    /// else so the next load skips automatic import.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {

        Session["Delete"] = "Delete";

        string sFieldValuefirst = "";
        string sFieldValueSecond = "";
        string sFieldValueThird = "";
        string sAxisName = "";
        string sAxisNameSecond = "";
        string sAxisNameThird = "";

        // Check for rights -- Start
        Permission = new BLayer.clsfrmGroupPermissions();
        int PermissionDelBtn = Permission.CompanyRights(Convert.ToInt32(nUserID),
                                                      sFormNumber,
                                                      Convert.ToInt32(nClientId), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), sFinYear);
        if (PermissionDelBtn == 1)
        {
            // Reads the record for hfcYearId and the year in ddlYear; quoteName brackets the table
            // name and checkvalue doubles apostrophes in the values.
            DataSet dDataSet = objMain.GetDataSet("Select * from " + quoteName(hfinsertName.Value) + " WHERE [nId] = '" + checkvalue(hfcYearId.Value) + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + checkvalue(ddlYear.SelectedItem.Value) + "' ");

            if (dDataSet.Tables[0].Rows.Count > 0)
            {
                // Axis values are taken by column position, 7, 8 and 9, so this depends on the
                // column order of these tables. For 200301 and 200604, column 8 is treated as the
                // first axis and column 7 as the second.
                if (hfinsertName.Value == "tblsynew200301" || hfinsertName.Value == "tblsynew200604" || hfinsertName.Value == "tblsy2new01001" || hfinsertName.Value == "tblsynew201101")
                {
                    if (hfinsertName.Value == "tblsynew200301" || hfinsertName.Value == "tblsynew200604")
                    {
                        sFieldValuefirst = dDataSet.Tables[0].Rows[0][8].ToString();
                        sAxisName = dDataSet.Tables[0].Columns[8].ColumnName;
                        sFieldValueSecond = dDataSet.Tables[0].Rows[0][7].ToString();
                        sAxisNameSecond = dDataSet.Tables[0].Columns[7].ColumnName;
                        sFieldValueThird = dDataSet.Tables[0].Rows[0][9].ToString();
                        sAxisNameThird = dDataSet.Tables[0].Columns[9].ColumnName;
                    }
                    else
                    {
                        sFieldValuefirst = dDataSet.Tables[0].Rows[0][7].ToString();
                        sAxisName = dDataSet.Tables[0].Columns[7].ColumnName;
                        sFieldValueSecond = dDataSet.Tables[0].Rows[0][8].ToString();
                        sAxisNameSecond = dDataSet.Tables[0].Columns[8].ColumnName;
                        sFieldValueThird = dDataSet.Tables[0].Rows[0][9].ToString();
                        sAxisNameThird = dDataSet.Tables[0].Columns[9].ColumnName;
                    }
                }
                else if (hfinsertName.Value == "tblsynew201002" || hfinsertName.Value == "tblsynew201102" || hfinsertName.Value == "tblsynew300606")
                {
                    sFieldValuefirst = dDataSet.Tables[0].Rows[0][7].ToString();
                    sAxisName = dDataSet.Tables[0].Columns[7].ColumnName;
                    sFieldValueSecond = dDataSet.Tables[0].Rows[0][8].ToString();
                    sAxisNameSecond = dDataSet.Tables[0].Columns[8].ColumnName;
                }
                else
                {
                    sFieldValuefirst = dDataSet.Tables[0].Rows[0][7].ToString();
                    sAxisName = dDataSet.Tables[0].Columns[7].ColumnName;
                }
            }

            string Query = "";

            // Builds one batch of three DELETE statements, for the record, its footnotes and its
            // text blocks, all keyed by the same id, company, client and year.
            Query = "DELETE FROM " + quoteName(hfinsertName.Value) + " WHERE [nId] = '" + checkvalue(hfcYearId.Value) + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + checkvalue(ddlYear.SelectedItem.Value) + "' " +
                " ; DELETE FROM [tblSYnewFootNote] WHERE [nPId] = '" + checkvalue(hfcYearId.Value) + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + checkvalue(ddlYear.SelectedItem.Value) + "' " +
                " ; DELETE FROM [tblSYnewTextblock] WHERE [nPId] = '" + checkvalue(hfcYearId.Value) + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + checkvalue(ddlYear.SelectedItem.Value) + "' ";


            hst.Clear();
            hst.Add("Query", Query);
            // The same list of hierarchy tables appears in saveRecord, and the two lists have to
            // be kept in step.
            if (hfinsertName.Value == "tblsynew200101" || hfinsertName.Value == "tblsynew200201" || hfinsertName.Value == "tblsynew200301" || hfinsertName.Value == "tblsynew200604" || hfinsertName.Value == "tblsynew200606" || hfinsertName.Value == "tblsynew201001" || hfinsertName.Value == "tblsynew201002" || hfinsertName.Value == "tblsynew201101" || hfinsertName.Value == "tblsynew201102" || hfinsertName.Value == "tblsynew201103" || hfinsertName.Value == "tblsynew201301" || hfinsertName.Value == "tblsynew201302" || hfinsertName.Value == "tblsynew202102" || hfinsertName.Value == "tblsynew300603" || hfinsertName.Value == "tblsynew300606" || hfinsertName.Value == "tblsynew400403" || hfinsertName.Value == "tblsynew400405" || hfinsertName.Value == "tblsynew400407" || hfinsertName.Value == "tblsynew400408" || hfinsertName.Value == "tblsynew400409" || hfinsertName.Value == "tblsynew400410" || hfinsertName.Value == "tblsynew200702")
            {
                #region Set Parent null if not exist in db columns

                DataSet dsMembers = new DataSet();

                // Characters 8 to 13 of the table name are the form number, so "tblsynew201001"
                // gives "201001". The members at the smallest depth are the top level of that
                // form's member hierarchy.
                DataSet dsTempDimensionChild = objMain.GetDataSet("Select MIN(Depth) from tblSYFormDetail1415 where FormNameID= '" + checkvalue(hfinsertName.Value.Substring(8, 6)) + "' and ElementType in ('Member','ShowMember')");
                if (dsTempDimensionChild.Tables[0].Rows.Count > 0)
                {
                    int nDepthLimit = Convert.ToInt32(dsTempDimensionChild.Tables[0].Rows[0][0]);
                    dsMembers = objMain.GetDataSet("Select Name,Depth from tblSYFormDetail1415 where FormNameID= '" + checkvalue(hfinsertName.Value.Substring(8, 6)) + "' and ElementType in ('Member','ShowMember') and Depth=" + nDepthLimit + "");
                }

                DataRow[] dr = dsMembers.Tables[0].Select("Name='" + sFieldValuefirst + "'");

                // If the deleted record's first axis member is a top-level member, only the delete
                // batch runs. Otherwise the batch runs and then the parent/child procedures are
                // called with the record's members and axis names.
                if (dr.Length > 0)
                {
                    objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                }
                else
                {
                    objMain.ExecuteNonQuery("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                    if (hfinsertName.Value == "tblsynew200101" || hfinsertName.Value == "tblsynew200201" || hfinsertName.Value == "tblsynew200301" || hfinsertName.Value == "tblsynew200604" || hfinsertName.Value == "tblsynew200606" || hfinsertName.Value == "tblsynew201001" || hfinsertName.Value == "tblsynew201002" || hfinsertName.Value == "tblsynew201101" || hfinsertName.Value == "tblsynew201102" || hfinsertName.Value == "tblsynew201103" || hfinsertName.Value == "tblsynew201301" || hfinsertName.Value == "tblsynew201302" || hfinsertName.Value == "tblsynew202102" || hfinsertName.Value == "tblsynew300603" || hfinsertName.Value == "tblsynew300606" || hfinsertName.Value == "tblsynew400403" || hfinsertName.Value == "tblsynew400405" || hfinsertName.Value == "tblsynew400407" || hfinsertName.Value == "tblsynew400408" || hfinsertName.Value == "tblsynew400409" || hfinsertName.Value == "tblsynew400410" || hfinsertName.Value == "tblsynew200702")
                    {
                        hst.Clear();
                        hst.Add("Member", sFieldValuefirst);
                        hst.Add("Member1", sFieldValueSecond);
                        hst.Add("Member2", sFieldValueThird);
                        hst.Add("AxisName", sAxisName);
                        hst.Add("AxisName1", sAxisNameSecond);
                        hst.Add("AxisName2", sAxisNameThird);
                        hst.Add("uCompId", uCompID);
                        hst.Add("nClientId", nClientId);

                        #region code for ddl in sp is 2 name years
                        // Passes sFinYear when ddlYear holds the session year and sPFinYear
                        // otherwise; for example, session "2017-2018" with "2016-2017" selected
                        // sends sPFinYear. A session year that is not listed falls through to the
                        // last branch, which compares with "2011-2012".
                        if (Session["FinYear"].ToString() == "20142015")
                        {
                            if (ddlYear.SelectedItem.Value == "20142015")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "2013-2014")
                        {
                            if (ddlYear.SelectedItem.Value == "2013-2014")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "20122013")
                        {
                            if (ddlYear.SelectedItem.Value == "20122013")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "2015-2016")
                        {
                            if (ddlYear.SelectedItem.Value == "2015-2016")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "20162017")
                        {
                            if (ddlYear.SelectedItem.Value == "20162017")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "2017-2018")
                        {
                            if (ddlYear.SelectedItem.Value == "2017-2018")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "20182019")
                        {
                            if (ddlYear.SelectedItem.Value == "20182019")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "2019-2020")
                        {
                            if (ddlYear.SelectedItem.Value == "2019-2020")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "20202021")
                        {
                            if (ddlYear.SelectedItem.Value == "20202021")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "2021-2022")
                        {
                            if (ddlYear.SelectedItem.Value == "2021-2022")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "20222023")
                        {
                            if (ddlYear.SelectedItem.Value == "20222023")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "2023-2024")
                        {
                            if (ddlYear.SelectedItem.Value == "2023-2024")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else
                        {
                            if (ddlYear.SelectedItem.Value == "2011-2012")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        #endregion

                        hst.Add("nIsConsolidate", nIsconsolidate);
                        hst.Add("FormName", hfinsertName.Value.Substring(8, 6));
                        hst.Add("TableName", hfinsertName.Value);
                        // uInsertBy is sent as 0 here, whereas saveRecord sends the user id.
                        hst.Add("uInsertBy", 0);
                        objMain.ExecuteNonQuery("sp_ParentChilds1415", System.Data.CommandType.StoredProcedure, hst);
                        objMain.ExecuteNonQuery("SP_ParentChild_Delete1415", System.Data.CommandType.StoredProcedure, hst);
                        // The _400405 procedures are tried for every hierarchy table and any
                        // exception is discarded, so tables they do not handle do not stop the
                        // delete.
                        try
                        {
                            objMain.ExecuteNonQuery("sp_ParentChilds1415__400405", System.Data.CommandType.StoredProcedure, hst);
                            objMain.ExecuteNonQuery("SP_ParentChild_Delete1415__400405", System.Data.CommandType.StoredProcedure, hst);
                        }
                        catch { }
                    }
                }
                #endregion
            }
            else
            {
                // Tables outside the hierarchy list run the batch through GetDataTable.
                objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
            }
            // Called directly with null arguments; its redirect ends the request.
            lnkBack_Click(null, null);
        }
        else
        {
            // Any rights result other than 1 shows the encoded "Delete" message.
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Delete"));
        }
    }

    /// <summary>
    /// Saves the form. The session check is repeated because a postback can arrive after the
    /// session has expired. It needs rights of exactly 1 and a valid page, reloads the control
    /// metadata and collects values from the recreated controls. It then saves one record for tuple
    /// forms, or for other forms the current year plus the previous year when needed.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        #region Session Check
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        #endregion

        // Check for rights -- Start
        Permission = new BLayer.clsfrmGroupPermissions();
        int PermissionSaveBtn = Permission.CompanyRights(Convert.ToInt32(nUserID),
                                                      sFormNumber,
                                                      Convert.ToInt32(nClientId), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), sFinYear);

        if (PermissionSaveBtn == 1)
        {
            #region Call for Save

            if (Page.IsValid)
            {
                hst = new Hashtable();
                hst.Clear();
                hst.Add("Action", "GetControl");
                hst.Add("FormNumber", sFormNumber);


                // A local ds hides the field of the same name; the metadata is read again rather
                // than reused from LoadControls.
                DataSet ds = objMain.GetDataSet("spSYFormsDetail1415", System.Data.CommandType.StoredProcedure, hst);
                if (ds != null)
                {
                    // Recomputed from the metadata here without the tuple override applied in
                    // LoadControls; only the non-tuple branch below reads it.
                    pYearColumnDisplay = false;
                    if (ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                    {
                        DataRow[] drs = ds.Tables[1].Select("ApplyYear='b' OR ApplyYear='p' ");
                        if (drs.Length > 0)
                        {
                            pYearColumnDisplay = true;
                        }
                    }
                    #region Code to get Value from TextBox 
                    if (Session["FinYear"].ToString() == "20122013" || Session["FinYear"].ToString() == "20142015" || Session["FinYear"].ToString() == "20162017" || Session["FinYear"].ToString() == "20182019" || Session["FinYear"].ToString() == "20202021" || Session["FinYear"].ToString() == "20222023")
                    { }
                    else
                    {
                        int pYearStart = Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1;
                        string pY = pYearStart.ToString() + "-" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1).ToString();

                    }

                    // An empty id becomes "0", which saveRecord treats as a new record and turns
                    // into an INSERT.
                    hfcYearId.Value = (hfcYearId.Value == "") ? "0" : hfcYearId.Value;
                    hfpYearId.Value = (hfpYearId.Value == "") ? "0" : hfpYearId.Value;

                    #region code for both input array
                    // Current- and previous-year values are collected separately as field
                    // name/value pairs. saveRecord writes them in list order, and its axis
                    // detection looks at the first three entries.
                    List<FieldValue> lstCYearFieldsValue = new List<FieldValue>();
                    List<FieldValue> lstPYearFieldsValue = new List<FieldValue>();
                    Dictionary<string, string> ddlList = new Dictionary<string, string>();
                    Dictionary<string, string> axisList = new Dictionary<string, string>();

                    #endregion
                    #region code for set axis enumerated value
                    // Once any row with ApplyYear 'b' or 'p' has been seen, bPreviousYear stays
                    // true for every later row; only tuple forms reset it for each row. For later
                    // rows that have no previous-year control, FindControl returns null and
                    // nothing is added.
                    bool bPreviousYear = false;
                    foreach (DataRow drControls in ds.Tables[1].Rows)
                    {
                        #region TagDetail of Controls
                        TagDetail td = new TagDetail();
                        getControlsProperty(out td, drControls);

                        // Code if change as required for previous year -- start
                        if (td.ApplyYear.ToLower() == "b" || td.ApplyYear.ToLower() == "p")
                        {
                            bPreviousYear = true;
                        }
                        if (IsTupple)
                        {
                            bPreviousYear = false;
                        }
                        // Code if change as required for previous year -- end

                        #endregion
                        switch (td.ElementType.ToLower())
                        {
                            case "axis":
                                // FindControl returns null for rows whose control was not
                                // rendered, so those fields are left out of the save.
                                DropDownList ddlAxisMem = (DropDownList)tb.FindControl("axis_" + td.FieldName);
                                if (ddlAxisMem != null)
                                {
                                    FieldValue fvTemp = new FieldValue();
                                    fvTemp.FieldName = td.FieldName;
                                    fvTemp.Value = ddlAxisMem.SelectedItem.Value;
                                    lstCYearFieldsValue.Add(fvTemp);
                                }
                                break;
                            case "enumerated":
                                DropDownList ddlTag = (DropDownList)tb.FindControl("ddl_" + td.FieldName);
                                if (ddlTag != null)
                                {
                                    FieldValue fvTemp = new FieldValue();
                                    fvTemp.FieldName = td.FieldName;
                                    // "-- Select One --", compared in any case, is saved as SQL
                                    // null; any other selection saves the item's text.
                                    if (ddlTag.SelectedItem.Text.ToString().ToLower() == "-- Select One --".ToLower())
                                    {
                                        fvTemp.Value = null;
                                    }
                                    else
                                    {
                                        fvTemp.Value = ddlTag.SelectedItem.Text;
                                    }
                                    lstCYearFieldsValue.Add(fvTemp);
                                }
                                // Different 
                                if (bPreviousYear)
                                {
                                    DropDownList ddlTagP = (DropDownList)tb.FindControl("ddl_P_" + td.FieldName);
                                    if (ddlTagP != null)
                                    {
                                        FieldValue fvTemp = new FieldValue();
                                        fvTemp.FieldName = td.FieldName;
                                        if (ddlTagP.SelectedItem.Text.ToString().ToLower() == "-- Select One --".ToLower())
                                        {
                                            fvTemp.Value = null;
                                        }
                                        else
                                        {
                                            fvTemp.Value = ddlTagP.SelectedItem.Text;
                                        }
                                        lstPYearFieldsValue.Add(fvTemp);
                                    }
                                }

                                break;
                            case "element":
                                #region changes on date as per type of name attribute
                                // td.DataType is already lowercase from getControlsProperty, so
                                // these lowercase labels match.
                                switch (td.DataType)
                                {
                                    case "date":
                                    case "decimal":
                                    case "monetary":
                                    case "percent":
                                    case "pershare":
                                    case "shares":
                                    case "string":
                                    case "pure":
                                    case "decimalnotnegative":
                                    case "monetarynotnegative":
                                    case "sharesnotnegative":
                                    case "persharenotnegative":
                                        CONTROLS_GALNELIOText ctrCurrRec = (CONTROLS_GALNELIOText)tb.FindControl("GALNELIO_" + td.FieldName);// Main Year
                                        if (ctrCurrRec != null)
                                        {

                                            FieldValue fvTemp = new FieldValue();
                                            fvTemp.FieldName = td.FieldName;
                                            if (!string.IsNullOrEmpty(ctrCurrRec.Text))
                                            {
                                                if (td.DataType == "date")
                                                {
                                                    // Dates are normalized to dd/MMM/yyyy before saving,
                                                    // for example "31/Mar/2015"; text that
                                                    // Convert.ToDateTime cannot parse throws
                                                    // FormatException.
                                                    fvTemp.Value = Convert.ToDateTime(ctrCurrRec.Text).ToString("dd/MMM/yyyy");
                                                }
                                                else
                                                {
                                                    fvTemp.Value = ctrCurrRec.Text;
                                                }
                                            }
                                            else
                                            {
                                                fvTemp.Value = null;
                                            }
                                            lstCYearFieldsValue.Add(fvTemp);
                                        }

                                        // Different 
                                        if (bPreviousYear)
                                        {
                                            CONTROLS_GALNELIOText ctrPrevRec = (CONTROLS_GALNELIOText)tb.FindControl("GALNELIO_P_" + td.FieldName);// P Year
                                            if (ctrPrevRec != null)
                                            {
                                                FieldValue fvTemp = new FieldValue();
                                                fvTemp.FieldName = td.FieldName;
                                                if (!string.IsNullOrEmpty(ctrPrevRec.Text))
                                                {
                                                    if (td.DataType == "date")
                                                    {
                                                        fvTemp.Value = Convert.ToDateTime(ctrPrevRec.Text).ToString("dd/MMM/yyyy");
                                                    }
                                                    else
                                                    {
                                                        fvTemp.Value = ctrPrevRec.Text;
                                                    }
                                                }
                                                else
                                                {
                                                    fvTemp.Value = null;
                                                }
                                                lstPYearFieldsValue.Add(fvTemp);
                                            }
                                        }
                                        break;

                                    default:

                                        break;
                                }
                                #endregion

                                break;
                            default:

                                break;
                        }// switch
                    }
                    #endregion

                    #endregion
                    #region  Save code for non posted back all 
                    if (IsTupple == true)
                    {
                        string sMsg = "";
                        // Tuple forms save one record for the year chosen in ddlYear and store the
                        // returned id in hfcYearId. On success an alert is registered and
                        // lnkBack_Click redirects to the parent form.
                        hfcYearId.Value = saveRecord(uCompID, nClientId, ddlYear.SelectedItem.Value.ToString(), nIsconsolidate, nUserID, hfcYearId.Value, hfinsertName.Value, lstCYearFieldsValue, IsTupple, out sMsg);
                        if (sMsg.Trim().Length == 0)
                        {
                            if (btnOK.Text.ToLower() == "save")
                            {
                                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + "Record saved successfully" + "');", true);
                            }
                            else
                            {
                                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + "Record Updated successfully" + "');", true);
                            }
                            lnkBack_Click(null, null);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + sMsg + "');", true);
                        }
                    }
                    else
                    {
                        #region when not tupple
                        string sMsg = "";

                        // The current year is saved first, then the previous year when any row
                        // applies to it; the sMsg tested afterwards is the one returned by the
                        // last saveRecord call.
                        hfcYearId.Value = saveRecord(uCompID, nClientId, sFinYear, nIsconsolidate, nUserID, hfcYearId.Value, hfinsertName.Value, lstCYearFieldsValue, IsTupple, out sMsg);

                        if (pYearColumnDisplay)
                        {
                            hfpYearId.Value = saveRecord(uCompID, nClientId, sPFinYear, nIsconsolidate, nUserID, hfpYearId.Value, hfinsertName.Value, lstPYearFieldsValue, IsTupple, out sMsg);
                        }

                        if (sMsg.Trim().Length == 0)
                        {
                            // For forms 300500 and 300600, the update message adds a reminder to
                            // update the P & L statement.
                            if (hffrmId.Value.ToString().ToLower() == "300500" || hffrmId.Value.ToString().ToLower() == "300600")
                            {
                                if (btnOK.Text.ToLower() == "save")
                                {
                                    ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + "Record saved successfully" + "');", true);
                                }
                                else
                                {
                                    ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + "Record Updated successfully please Update P & L Statement." + "');", true);
                                }
                            }
                            else
                            {
                                if (btnOK.Text.ToLower() == "save")
                                {
                                    ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + "Record saved successfully" + "');", true);
                                }
                                else
                                {
                                    ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + "Record Updated successfully" + "');", true);
                                }
                            }

                            // After saving, form 400100 reloads through
                            // frmSYeGalveViaNew1415.aspx.
                            if (hffrmId.Value.ToString().ToLower() == "400100")
                            {
                                Response.Redirect("~/Forms/" + "frmSYeGalveViaNew1415.aspx" + "?frmId=" + "400100", true);
                                return;
                            }

                            // After a successful non-tuple save the button switches to Update,
                            // because both record ids are now set.
                            btnOK.Text = "Update";
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + sMsg + "');", true);
                        }
                        #endregion
                    }
                    #endregion
                }
            }
            #endregion
        }
        else
        {
            // Without save rights, the message page says whether inserting or editing was refused,
            // based on the button's text.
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
    #region Private Method - Basic
    /// <summary>
    /// Evaluates a formula made of terms joined by '+' and '-', where each term is "table.column"
    /// or "table.column.axis", reading each term through the second overload. With more than one
    /// term, numeric values are added or subtracted according to the sign before them, and
    /// non-numeric values are skipped. With a single term the raw value is returned, even when it
    /// is empty.
    /// </summary>
    private string getValueFromDatabase(string sFormula, string Year)
    {
        string fValue = "";
        decimal dTotal = 0;
        bool bSummed = false;
        int nPos = 0;

        char[] charSeparators = new char[] { '+', '-' };

        // symbol holds the terms: "a+b-c" splits into "a", "b" and "c".
        string[] symbol = sFormula.Split(charSeparators);

        string[] splitSymbol = sFormula.Split(symbol, StringSplitOptions.RemoveEmptyEntries);

        int splitCount = symbol.Count();

        for (int i = 0; i < splitCount; i++)
        {
            fValue = "";
            string[] splitvalue = symbol[i].Split('.');

            if (splitvalue.Length == 2)
            {

                // vwclientmaster terms are read without year or consolidation filters. The formula
                // is lowercase from getControlsProperty, so this literal matches.
                switch (splitvalue[0].ToString())
                {
                    case "vwclientmaster":
                        fValue = getValueFromDatabase(splitvalue[0].ToString(), splitvalue[1].ToString(), "", "", uCompID, nClientId, "");
                        break;

                    default:
                        fValue = getValueFromDatabase(splitvalue[0].ToString(), splitvalue[1].ToString(), "", Year, uCompID, nClientId, nIsconsolidate);
                        break;
                }
            }
            else if (splitvalue.Length == 3)
            {
                fValue = getValueFromDatabase(splitvalue[0].ToString(), splitvalue[1].ToString(), splitvalue[2].ToString(), Year, uCompID, nClientId, nIsconsolidate);
            }
            decimal dTerm;
            if (splitCount > 1 && decimal.TryParse(fValue, out dTerm))
            {
                // nPos is the index where the current term starts, so the character just before it
                // is that term's sign. In "a+b-c" with values 100, 50 and 30, nPos is 0, 2 and 4,
                // giving 100 + 50 - 30 = 120.
                dTotal += (nPos > 0 && sFormula[nPos - 1] == '-') ? -dTerm : dTerm;
                bSummed = true;
            }
            nPos += symbol[i].Length + 1;
        }
        // If no term parsed as a number, the last term's raw value is returned instead of a total.
        if (bSummed)
        {
            fValue = dTotal.ToString();
        }
        return fValue;
    }

    /// <summary>
    /// Reads one column of the first stored row of a table, using action GetTuppleRecord for tuple
    /// tables and GetRecord otherwise, then turns some empty results into "0". The year and
    /// consolidation parameters are added only when they are non-empty.
    /// </summary>
    private string getValueFromDatabase(string sTableName, string sColumnName, string axis1, string sFinYear, string uCompID, string nClientId, string nIsconsolidate)
    {
        DataSet dsTemp = new DataSet();

        string fValue = "";

        if (dsTemp.Tables.IndexOf(sTableName) == -1)
        {
            hst.Clear();
            // Index 13 is the last character of a 14-character table name: "tblsynew200601" ends
            // in '1' and uses GetTuppleRecord, while "tblsynew200600" ends in '0' and uses
            // GetRecord. "vwclientmaster" is also 14 characters long and is sent to GetRecord
            // because it is named explicitly; a shorter name throws ArgumentOutOfRangeException.
            if (sTableName.Substring(13, 1) != "0" && sTableName != "vwclientmaster")
            {
                hst.Add("Action", "GetTuppleRecord");
            }
            else
            {
                hst.Add("Action", "GetRecord");
            }
            // For form 202700 the source table depends on the cash-flow method stored in
            // tblsynew400100 for the session year: "DIRECT METHOD" selects tblsynew100300 and
            // "INDIRECT METHOD" selects tblsynew100400. Any other value keeps the table named in
            // the formula.
            if (sFormNumber == "202700")
            {
                DataTable dtTypeOfCashFlow = objMain.GetDataTable("select TypeOfCashFlowStatement from tblsynew400100 where ucompId='" + uCompID + "' and sfinyear='" + Session["FinYear"].ToString() + "' and nclientid=" + nClientId + " ");
                if (dtTypeOfCashFlow.Rows.Count > 0 && (dtTypeOfCashFlow.Rows[0]["TypeOfCashFlowStatement"].ToString().ToUpper() == "DIRECT METHOD") && sFormNumber == "202700")
                    sTableName = "tblsynew100300";
                else if (dtTypeOfCashFlow.Rows.Count > 0 && (dtTypeOfCashFlow.Rows[0]["TypeOfCashFlowStatement"].ToString().ToUpper() == "INDIRECT METHOD") && sFormNumber == "202700")
                    sTableName = "tblsynew100400";
            }
            hst.Add("TableName", sTableName);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientId", nClientId);
            #region add parameter on BASES OF axis available or not
            hst.Add("Axis1", axis1);
            #endregion
            hst.Add("ColumnName", sColumnName);
            if (!string.IsNullOrEmpty(sFinYear))
            {
                hst.Add("sFinYear", sFinYear);
            }
            if (!string.IsNullOrEmpty(nIsconsolidate))
            {
                hst.Add("nIsConsolidate", nIsconsolidate);
            }
            // The result table is named after sTableName, which is how it is looked up below.
            dsTemp.Merge(objMain.GetDataSet("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst, sTableName));
        }

        //case for tangible and intangible 
        if (dsTemp.Tables.Count == 0)
        {
            // When there is no result table, the tangible and intangible asset columns count as
            // "0".
            if (sColumnName.ToLower() == "tangibleassets" || sColumnName == "intangibleassets")
            {
                fValue = "0";
            }
        }
        if (dsTemp.Tables.Count > 0)
        {
            if (dsTemp.Tables[sTableName].Rows.Count > 0)
            {
                fValue = dsTemp.Tables[sTableName].Rows[0][sColumnName].ToString();
            }
            //case for capital work in progress
            if (axis1 == "longtermmember" || axis1 == "shorttermmember")
            {
                // Blank values for these axis members and columns become "0", so the box shows
                // zero instead of nothing.
                if (fValue == "")
                {
                    fValue = "0";
                }
            }
            //case for reserve & blank value which need to be zero etc.
            if (sColumnName.ToLower() == "reserves" || sColumnName.ToLower() == "inventories" || sColumnName.ToLower() == "noncurrentinvestments" || sColumnName.ToLower() == "currentinvestments" || sColumnName.ToLower() == "tradereceivables")
            {
                if (fValue == "")
                {
                    fValue = "0";
                }
            }
        }

        return fValue;
    }

    /// <summary>
    /// Returns the column value from the first row whose sFinYear equals Year. It returns an empty
    /// string when there is no table, no row, no such column or no row for that year.
    /// </summary>
    private string getValueFromDataSet(DataSet dsDataSet, string ColumnName, string Year)
    {
        if (dsDataSet.Tables.Count > 0 && dsDataSet.Tables[0].Rows.Count > 0 && dsDataSet.Tables[0].Columns.IndexOf(ColumnName) != -1)
        {
            DataRow[] drs = dsDataSet.Tables[0].Select("sFinYear = '" + Year + "'");
            if (drs.Length > 0)
                return drs[0][ColumnName].ToString();
        }
        return "";
    }
    #endregion

    #region New Save Function
    /// <summary>
    /// Writes one record: an INSERT when Recordid is empty or "0", otherwise an UPDATE of that id,
    /// client and year. It returns the record id, or an empty string when the duplicate check fails
    /// or no query was run; sMsg is empty on success. Hierarchy tables also run the parent/child
    /// procedure for their axis members.
    /// </summary>
    private string saveRecord(string uCompID, string nClientId, string sFinYear, string nIsConsolidate, string uInsertId, string Recordid, string tableName, List<FieldValue> lstFieldValue, bool IsTuppleRecord, out string sMsg)
    {
        string nID = "";

        #region variable declare to maintain detail table of sub axis
        string nAxisMemberValue = "";
        string nAxisMemberTagName = "";
        string nAxisMemberValue1 = "";
        string nAxisMemberTagName1 = "";
        string nAxisMemberValue2 = "";
        string nAxisMemberTagName2 = "";
        #endregion
        // Replaces the shared helper and parameter table, so later calls in the same request use
        // these new instances.
        objMain = new clsDBOperation();
        hst = new Hashtable();

        string sQuery = "";
        string sWhereCondition = "";
        sMsg = "";

        #region store detail in variable for table
        // When there are more than two values, the first three are checked for names ending in
        // "Axis" and stored as the first, second and third axis; for 200301 and 200604 the first
        // two positions swap roles. For example, a first field ClassesOfShareCapitalAxis with
        // value EquitySharesMember fills nAxisMemberTagName and nAxisMemberValue.
        if (lstFieldValue.Count > 2)
        {
            for (int i = 0; i < 3; i++)
            {
                if (i == 0)
                {
                    string FieldName = lstFieldValue[i].FieldName.ToString();
                    // The last four characters of each field name are compared, so a field name
                    // shorter than four characters throws.
                    string result = FieldName.Substring(FieldName.Length - 4, 4);
                    if (result == "Axis")
                    {
                        if (tableName == "tblsynew200301" || tableName == "tblsynew200604")
                        {
                            nAxisMemberTagName1 = lstFieldValue[i].FieldName.ToString();
                            nAxisMemberValue1 = lstFieldValue[i].Value.ToString();
                        }
                        else
                        {
                            nAxisMemberTagName = lstFieldValue[i].FieldName.ToString();
                            nAxisMemberValue = lstFieldValue[i].Value.ToString();
                        }
                    }
                }
                else if (i == 1)
                {
                    string FieldName = lstFieldValue[i].FieldName.ToString();
                    string result = FieldName.Substring(FieldName.Length - 4, 4);
                    if (result == "Axis")
                    {
                        if (tableName == "tblsynew200301" || tableName == "tblsynew200604")
                        {
                            nAxisMemberTagName = lstFieldValue[i].FieldName.ToString();
                            nAxisMemberValue = lstFieldValue[i].Value.ToString();
                        }
                        else
                        {
                            nAxisMemberTagName1 = lstFieldValue[i].FieldName.ToString();
                            nAxisMemberValue1 = lstFieldValue[i].Value.ToString();
                        }
                    }
                }
                else if (i == 2)
                {
                    string FieldName = lstFieldValue[i].FieldName.ToString();
                    string result = FieldName.Substring(FieldName.Length - 4, 4);
                    if (result == "Axis")
                    {
                        nAxisMemberTagName2 = lstFieldValue[i].FieldName.ToString();
                        nAxisMemberValue2 = lstFieldValue[i].Value.ToString();
                    }
                }
            }
        }
        #endregion
        #region Code to Save
        if (Recordid == "" || Recordid == "0")
        {
            // The fixed columns come first, then one column per collected field. Values are quoted
            // with apostrophes doubled and null is written as SQL null, so Name "Director's" and
            // an empty Amount add ",Name,Amount" and ",'Director''s',null".
            string sFields = "uCompID,nClientID,sFinYear,nIsconsolidate,uInsertBy";
            string sValues = "'" + uCompID + "','" + nClientId + "','" + sFinYear + "','" + nIsConsolidate + "','" + uInsertId + "'";
            foreach (FieldValue TagDetail in lstFieldValue)
            {
                sFields += "," + TagDetail.FieldName;
                sValues += "," + (TagDetail.Value == null ? "null" : "'" + checkvalue(TagDetail.Value.ToString()) + "'");
            }

            // SCOPE_IDENTITY returns the new identity value as nID within the same batch.
            sQuery = " INSERT INTO " + quoteName(tableName) + " (" + sFields + ") VALUES ( " + sValues + "); SELECT SCOPE_IDENTITY() AS nID ";

            if (IsTuppleRecord)
            {
                // Text blocks entered before the tuple record existed were stored under nPId -1.
                // This statement moves those matching the session company, client, year,
                // consolidation flag and form to the new id and sets their year. SCOPE_IDENTITY
                // still returns the INSERT's identity here because the UPDATE inserts nothing.
                sQuery += " ; UPDATE tblSYnewTextBlock SET nPId = SCOPE_IDENTITY() , sFinYear = '" + sFinYear + "' WHERE nPId = -1 And uCompId = '" + Session["CompID"].ToString() + "'  And nClientId = '" + Session["ClientId"].ToString() + "' And sFinYear = '" + Session["FinYear"].ToString() + "' And nIsConsolidate = '" + nIsConsolidate + "'  And FormId  = '" + sFormNumber + "'";
            }

        }
        else
        {
            // Updates are matched by id, client and year, and the trailing comma of the SET list
            // is removed. An empty field list leaves sQuery empty, so nothing runs and an empty id
            // is returned.
            sWhereCondition = "nId = '" + checkvalue(Recordid) + "' AND nClientId = '" + nClientId + "' And sFinYear = '" + sFinYear + "'";
            string sSetClause = "";
            foreach (FieldValue TagDetail in lstFieldValue)
            {
                sSetClause += TagDetail.FieldName + "=" + (TagDetail.Value == null ? "null" : "'" + checkvalue(TagDetail.Value.ToString()) + "'") + ",";
            }

            if (sSetClause.Length > 0)
            {
                sSetClause = sSetClause.Substring(0, sSetClause.Length - 1);
                sQuery = "UPDATE " + quoteName(tableName) + " SET " + sSetClause + " WHERE " + sWhereCondition + " ; SELECT '" + checkvalue(Recordid) + "' AS nID ";
            }
        }
        #endregion

        #region check for duplicate pan or cin
        // For related parties (tblsynew201601), a PAN and CIN pair already stored for the same
        // company, client, year and consolidation flag blocks the save, excluding the record being
        // updated. Both fields must be in the list, because FirstOrDefault returns null otherwise
        // and reading .Value throws.
        if (tableName.ToString().Equals("tblsynew201601"))
        {
            #region variable declare
            string sPermanentAccountNo = lstFieldValue.Where(dd => dd.FieldName.ToString().ToLower().Equals("PermanentAccountNumberOfRelatedParty".ToLower())).FirstOrDefault().Value;
            string sCIN = lstFieldValue.Where(dd => dd.FieldName.ToString().ToLower().Equals("CINOfRelatedParty".ToLower())).FirstOrDefault().Value;
            string sqry = "SELECT * from tblSYnew201601  WHERE  uCompID ='" + uCompID + "'  AND nClientId = '" + nClientId + "' AND sFinYear = '" + sFinYear + "' AND nIsConsolidate = '" + nIsConsolidate + "' AND isnull(PermanentAccountNumberOfRelatedParty,'') = '" + checkvalue(sPermanentAccountNo ?? "") + "' AND isnull(CINOfRelatedParty,'') = '" + checkvalue(sCIN ?? "") + "'";
            if (!(Recordid == "" || Recordid == "0"))
            {
                sqry += " AND nID not in ('" + checkvalue(Recordid) + "')";
            }

            hst = new Hashtable();
            hst.Add("Query", sqry);
            DataTable dsDupPanCin = objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
            #endregion
            try
            {
                // The first column of the first matching row, read as an int, must be above zero
                // to count as a clash. When no row matches, the indexing throws, the empty catch
                // swallows it and the save continues.
                if ((Recordid == "" || Recordid == "0") && (int)dsDupPanCin.Select()[0][0] > 0 || !(Recordid == "" || Recordid == "0") && (int)dsDupPanCin.Select()[0][0] > 0)
                {
                    sMsg = "Duplicate PAN or CIN";
                    return "";
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        // sQuery is empty only for an update with no fields, in which case nothing runs.
        if (sQuery.Length > 0)
        {
            hst = new Hashtable();
            hst.Clear();
            hst.Add("Query", sQuery);
            // Same list of hierarchy tables as in btnDelete_Click.
            if (tableName == "tblsynew200101" || tableName == "tblsynew200201" || tableName == "tblsynew200301" || tableName == "tblsynew200604" || tableName == "tblsynew200606" || tableName == "tblsynew201001" || tableName == "tblsynew201002" || tableName == "tblsynew201101" || tableName == "tblsynew201102" || tableName == "tblsynew201103" || tableName == "tblsynew201301" || tableName == "tblsynew201302" || tableName == "tblsynew202102" || tableName == "tblsynew300603" || tableName == "tblsynew300606" || tableName == "tblsynew400403" || tableName == "tblsynew400405" || tableName == "tblsynew400407" || tableName == "tblsynew400408" || tableName == "tblsynew400409" || tableName == "tblsynew400410" || tableName == "tblsynew200702")
            {
                #region STAGE1 to LIMIT MEMBER HEIRARCHY

                #region Code extract last member from its dimension
                DataSet dsMembers = new DataSet();

                DataSet dsTempDimensionChild = objMain.GetDataSet("Select MIN(Depth) from tblSYFormDetail1415 where FormNameID= '" + checkvalue(tableName.Substring(8, 6)) + "' and ElementType in ('Member','ShowMember')");
                if (dsTempDimensionChild.Tables[0].Rows.Count > 0)
                {
                    int nDepthLimit = Convert.ToInt32(dsTempDimensionChild.Tables[0].Rows[0][0]);
                    dsMembers = objMain.GetDataSet("Select Name,Depth from tblSYFormDetail1415 where FormNameID= '" + checkvalue(tableName.Substring(8, 6)) + "' and ElementType in ('Member','ShowMember') and Depth=" + nDepthLimit + "");
                }

                DataRow[] dr = dsMembers.Tables[0].Select("Name='" + nAxisMemberValue + "'");

                #endregion
                #endregion
                // If the record's first axis member is a top-level member, only the save runs;
                // otherwise sp_ParentChilds1415 is also called with the three members and their
                // axis names.
                if (dr.Length > 0)
                {
                    DataTable dsTemp = objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                    if (dsTemp != null && dsTemp.Rows.Count > 0) nID = dsTemp.Rows[0]["nID"].ToString();
                }
                else
                {
                    DataTable dsTemp = objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                    if (dsTemp != null)
                    {
                        if (dsTemp.Rows.Count > 0)
                        {
                            nID = dsTemp.Rows[0]["nID"].ToString();
                        }
                    }

                    if (tableName == "tblsynew200101" || tableName == "tblsynew200201" || tableName == "tblsynew200301" || tableName == "tblsynew200604" || tableName == "tblsynew200606" || tableName == "tblsynew201001" || tableName == "tblsynew201002" || tableName == "tblsynew201101" || tableName == "tblsynew201102" || tableName == "tblsynew201103" || tableName == "tblsynew201301" || tableName == "tblsynew201302" || tableName == "tblsynew202102" || tableName == "tblsynew300603" || tableName == "tblsynew300606" || tableName == "tblsynew400403" || tableName == "tblsynew400405" || tableName == "tblsynew400407" || tableName == "tblsynew400408" || tableName == "tblsynew400409" || tableName == "tblsynew400410" || tableName == "tblsynew200702")
                    {
                        #region desc
                        hst.Clear();
                        hst.Add("Member", nAxisMemberValue);
                        hst.Add("Member1", nAxisMemberValue1);
                        hst.Add("Member2", nAxisMemberValue2);
                        hst.Add("AxisName", nAxisMemberTagName);
                        hst.Add("AxisName1", nAxisMemberTagName1);
                        hst.Add("AxisName2", nAxisMemberTagName2);
                        hst.Add("uCompId", uCompID);
                        hst.Add("nClientId", nClientId);
                        hst.Add("sFinYear", sFinYear);
                        // Uses the page field nIsconsolidate rather than the nIsConsolidate
                        // parameter; the callers in this file pass the same session value for
                        // both.
                        hst.Add("nIsConsolidate", nIsconsolidate);
                        hst.Add("FormName", tableName.Substring(8, 6));
                        hst.Add("TableName", tableName);
                        hst.Add("uInsertBy", uInsertId);
                        objMain.ExecuteNonQuery("sp_ParentChilds1415", System.Data.CommandType.StoredProcedure, hst);

                        try
                        {
                            // Any error from the 400405 procedure is discarded, so tables it does
                            // not handle still save.
                            objMain.ExecuteNonQuery("sp_ParentChilds1415__400405", System.Data.CommandType.StoredProcedure, hst);
                        }
                        catch { }
                        #endregion
                    }
                }
            }
            else
            {
                DataTable dsTemp = objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                if (dsTemp != null && dsTemp.Rows.Count > 0) nID = dsTemp.Rows[0]["nID"].ToString();
            }
        }

        //delete case for axis
        if (tableName == "tblsynew200101")
        {
            // For share-capital rows with one of these three members, three share-detail columns
            // are set to null after the save.
            if (nAxisMemberValue == "EquitySharesMember" || nAxisMemberValue == "ShareCapitalMember" || nAxisMemberValue == "PreferenceSharesMember")
            {
                SetParentNull(nAxisMemberValue, uCompID, nClientId, sFinYear, Recordid);
            }
        }

        return nID;
    }

    /// <summary>
    /// Clears TypeOfShare, ParValuePerShare and AmountPerShareCalledInCaseSharesNotFullyCalled on
    /// tblsynew200101 for the given axis member, company, client, year and record id, running the
    /// statement through ExecuteScalar.
    /// </summary>
    private void SetParentNull(string Member1, string uCompID, string nClientId, string sFinYear, string Recordid)
    {
        string sQuery = "update tblsynew200101 set TypeOfShare=null,ParValuePerShare=null,AmountPerShareCalledInCaseSharesNotFullyCalled=null where ClassesOfShareCapitalAxis= '" + checkvalue(Member1) + "' and ucompid='" + uCompID + "' and nclientid=" + nClientId + " and sfinyear='" + sFinYear + "' and nid='" + checkvalue(Recordid) + "'";
        objMain.ExecuteScalar(sQuery, CommandType.Text);
    }
    #endregion

    /// <summary>
    /// Doubles apostrophes for use inside single-quoted SQL literals, so "Director's" becomes
    /// "Director''s"; a null argument throws NullReferenceException.
    /// </summary>
    private string checkvalue(string p)
    {
        return p.Replace("'", "''");
    }

    /// <summary>
    /// Wraps a name in square brackets and doubles any closing bracket, so "tbl]x" becomes
    /// "[tbl]]x]".
    /// </summary>
    private string quoteName(string p)
    {
        return "[" + p.Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Chooses a control's starting value. A non-empty DefaultValue always wins, even on postback.
    /// Otherwise tuple forms take the stored value for the ddlYear year, calculated fields evaluate
    /// their formula and other fields read the stored row for Year; apart from defaults, postbacks
    /// return an empty string so the posted entries are kept.
    /// </summary>
    private string getValue(DataSet dsTemp, TagDetail td, string Year, bool IsTupple)
    {
        string ControlValue = "";

        if (!string.IsNullOrEmpty(td.DefaultValue))
        {
            ControlValue = td.DefaultValue;
        }
        else if (IsTupple) // For Balance sheet and person of signing
        {
            if (!IsPostBack)
            {
                ControlValue = getValueFromDataSet(dsTemp, td.FieldName, ddlYear.SelectedItem.Value);
            }
        }
        else if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            if (!IsPostBack)
            {
                ControlValue = getValueFromDatabase(td.cYearFormula, Year);
            }
        }
        else
        {
            if (!IsPostBack)
            {
                ControlValue = getValueFromDataSet(dsTemp, td.FieldName, Year);
            }
        }
        return ControlValue;
    }

    /// <summary>
    /// Redirects to frmSYeGalveViaNew1415.aspx with frmId set to the back link's CommandArgument,
    /// which is PfrmId for tuple forms and "Home.aspx" otherwise. Save and delete call it directly
    /// with null arguments.
    /// </summary>
    protected void lnkBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/" + "frmSYeGalveViaNew1415.aspx" + "?frmId=" + lnkBack.CommandArgument);
    }
    #region  Tag Data Code
    /// <summary>
    /// Toggles the tag-data pane. Showing it clears the radio list, selects its first item and
    /// calls rbList_SelectedIndexChanged directly, because a selection made in code raises no
    /// event; SetHeight resizes the pane on the client.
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
    #endregion

    #region Reset Button Code
    /// <summary>
    /// Redirects to the same URL so the form is rebuilt from stored values and all postback state
    /// is discarded.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    #endregion

    #region Kill Excel Process
    // the Excel process of this page's conversion; 0 where it cannot be known (no user32, as under Mono, where the call throws a TypeLoadException): then none is killed
    private int m_nExcelPid;

    /// <summary>
    /// Returns the thread id and, through lpdwProcessId, the process id that owns a window;
    /// ConvertExcelSheettoHtml passes Excel's main window handle to learn its process.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

    /// <summary>
    /// Kills only Excel processes whose id equals the one recorded for this page, so Excel
    /// instances started by other requests are left running.
    /// </summary>
    public void KillExcelProcess()
    {
        Process[] P = Process.GetProcessesByName("Excel");
        foreach (Process k in P)
        {
            if (k.Id == m_nExcelPid)
                k.Kill();
        }
    }
    #endregion

    /// <summary>
    /// Accepts an upload, checks its extension, saves it and fills drpShtAndChrt with what can be
    /// shown, then calls btnDisplay_Click to render the first choice. Each click needs a new file:
    /// without one, m_strFileName is cleared and "File is not Available" is shown.
    /// </summary>
    protected void btnAvailableShtAndChrt_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
        #region Get File from File Upload Control & Save it into Attachment
        if (txtfileValue.HasFile)
        {
            string sUploadfilename = txtfileValue.FileName;
            string sUploadExt = Path.GetExtension(sUploadfilename).Replace(".", "").ToUpper();
            // The extension is uppercased before the lookup, so "report.Xlsx" passes; anything
            // outside the list is refused before the file is saved.
            if (Array.IndexOf(new string[] { "XLS", "XLSX", "XLSM", "DOC", "DOCX", "DOCM", "PDF", "HTML", "HTM" }, sUploadExt) == -1)
            {
                lblErrText.Text = "* Selected File is not Required Format";
                tr1.Visible = false;
                tr2.Visible = false;
                return;
            }

            // The file is stored under the application's attachments folder with a 32-digit GUID
            // prefix, so two uploads with the same name do not overwrite each other. The path is
            // kept in session through m_strFileName.
            m_strFileName = Server.MapPath("~") + "\\attachments\\" + Guid.NewGuid().ToString("N") + "_" + txtfileValue.FileName;
            txtfileValue.SaveAs(m_strFileName);  // Save to attachment Folder
        }
        else
        {
            m_strFileName = "";
        }
        #endregion

        lblErrText.Text = "";
        tr1.Visible = false;
        tr2.Visible = false;

        if (m_strFileName == "")
        {
            lblErrText.Text = "* File is not Available";
            return;
        }


        // The extension is read again from the saved path, which keeps the original file name
        // after the GUID prefix.
        string sFileExt = Path.GetExtension(m_strFileName).Replace(".", "");
        sFileExt = sFileExt.ToUpper();

        #region Check For Exlxsm
        // Excel files list their sheets and charts. Word, PDF and HTML files get one item each,
        // "*DOC", "*PDF" or "*HTML"; the text after '*' selects the display branch, and the part
        // before it is empty.
        if (sFileExt == "XLS" || sFileExt == "XLSX" || sFileExt == "XLSM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            GetListofSheetsAndCharts(m_strFileName, true, drpShtAndChrt);
        }
        #endregion

        #region Check Word Doc
        else if (sFileExt == "DOC" || sFileExt == "DOCX" || sFileExt == "DOCM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            ListItem drpMyItem = new ListItem("*DOC", "1", true);
            drpShtAndChrt.Items.Add(drpMyItem);
            drpMyItem = null;
        }
        #endregion

        #region Check Word Pdf
        else if (sFileExt == "PDF")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            ListItem drpMyItem = new ListItem("*PDF", "1", true);
            drpShtAndChrt.Items.Add(drpMyItem);
            drpMyItem = null;
        }
        #endregion

        #region Check HTML
        else if (sFileExt == "HTML" || sFileExt == "HTM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();
            ListItem drpMyItem = new ListItem("*HTML", "1", true);
            drpShtAndChrt.Items.Add(drpMyItem);
            drpMyItem = null;
        }
        #endregion
        else
        {
            lblErrText.Text = "* Selected File is not Required Format";
            return;
        }
        #region Call for button Display
        btnDisplay_Click(sender, e);
        #endregion
    }

    /// <summary>
    /// Renders the selected item into pnlBottPane. The item text is split on '*', so
    /// "Sheet1*WorkSheet" gives "Sheet1" and "WorkSheet", and a selection reading "select one" in
    /// any case is ignored. Excel and Word items are converted to an .htm file whose contents are
    /// copied into the pane, while HTML and PDF files are shown in an iframe.
    /// </summary>
    protected void btnDisplay_Click(object sender, EventArgs e)
    {
        tr2.Visible = true;
        lblErrText.Text = "";
        String strHTMLFileName = "";
        if (drpShtAndChrt.SelectedIndex != -1 && drpShtAndChrt.SelectedItem.Text.ToLower() != "select one")
        {
            String drpSelectedText = drpShtAndChrt.SelectedItem.Text;

            char[] array_charSeparators = new char[] { '*' };

            String[] arrString = drpSelectedText.Split(array_charSeparators);

            // The second part of the split picks the branch, and the first part names the sheet or
            // chart to publish.
            if (arrString[1] == "WorkSheet")
            {
                strHTMLFileName = ConvertExcelSheettoHtml(m_strFileName, arrString[0], lblErrText, false);
            }
            else if (arrString[1] == "Chart")
            {
                strHTMLFileName = ConvertExcelSheettoHtml(m_strFileName, arrString[0], lblErrText, true);
            }
            else if (arrString[1] == "DOC")
            {
                strHTMLFileName = ConvertWordtoHtml(m_strFileName, lblErrText);
            }
            else if (arrString[1] == "HTML")
            {
                Response.ContentType = "text/html";
                // The uploaded HTML is read, attribute-encoded into srcdoc and shown in an iframe
                // with an empty sandbox attribute, which applies every sandbox restriction, so
                // scripts in the file do not run.
                pnlBottPane.InnerHtml = "<iframe sandbox=\"\" width=100% height='600px' srcdoc=\"" + HttpUtility.HtmlAttributeEncode(File.ReadAllText(m_strFileName)) + "\"></iframe>";
            }
            else if (arrString[1] == "PDF")
            {
                strHTMLFileName = Path.GetFileName(m_strFileName);
                strHTMLFileName = "http://" + Request.Url.Authority + Request.ApplicationPath + "/attachments/" + Path.GetFileName(m_strFileName);
                Response.ContentType = "text/html";
                pnlBottPane.InnerHtml = "<iframe width=" + "100%" + " height='600px' src='" + strHTMLFileName + "'></iframe>";
                strHTMLFileName = "";
            }
            else
            {
                strHTMLFileName = Path.GetFileName(strHTMLFileName);
                strHTMLFileName = "http://" + Request.Url.Authority + Request.ApplicationPath + "/attachments/" + Path.GetFileName(strHTMLFileName);
                Response.ContentType = "text/html";
                pnlBottPane.InnerHtml = "<iframe id='myiframe' width=" + "100%" + " height='600px' src='" + strHTMLFileName + "'></iframe>";
                strHTMLFileName = "";
            }
            // Only the Excel and Word branches leave a file name here, and that file must exist,
            // since File.OpenText throws FileNotFoundException otherwise.
            if (strHTMLFileName != "")
            {
                Response.ContentType = "text/html";
                StreamReader SR = File.OpenText(strHTMLFileName);
                string strLines = SR.ReadToEnd();
                pnlBottPane.InnerHtml = strLines;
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
    /// Converts a Word document to HTML through Word interop and returns the path of the .htm file
    /// written next to it, so "abc_report.docx" gives "abc_report.htm" in the same folder. The path
    /// is returned even when the conversion failed, in which case the error is shown in
    /// lblErrorText.
    /// </summary>
    public string ConvertWordtoHtml(string strFileName, System.Web.UI.WebControls.Label lblErrorText)
    {
        // The variable named excel holds the Word application here.
        Microsoft.Office.Interop.Word.ApplicationClass excel = new Microsoft.Office.Interop.Word.ApplicationClass();
        Microsoft.Office.Interop.Word.Document xlWorkbook = null;

        Object m = Type.Missing;
        excel.DisplayAlerts = Microsoft.Office.Interop.Word.WdAlertLevel.wdAlertsNone;

        Object filename = Path.GetDirectoryName(strFileName) + "\\" + Path.GetFileNameWithoutExtension(strFileName) + ".htm";
        Object fpath = strFileName;

        Object oFalse = false;
        Object oFormatHTML = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatHTML;

        try
        {
            xlWorkbook = excel.Documents.Open(ref fpath, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m);
            xlWorkbook.SaveAs2(ref filename, ref oFormatHTML, ref oFalse, ref m, ref oFalse, ref m, ref oFalse, ref oFalse, ref oFalse, ref oFalse, ref m, ref m, ref m, ref m, ref m, ref m, ref m);
        }
        catch (Exception ex)
        {
            lblErrorText.Text = ex.Message;
        }
        finally
        {
            // Cleanup runs only when the document was opened: it is closed, Word quits, the COM
            // object is released, and a garbage collection that waits for pending finalizers runs
            // so the runtime drops its references.
            if (xlWorkbook != null)
            {
                xlWorkbook.Close(ref m, ref m, ref m);

                if (excel != null)
                {
                    excel.Quit(ref m, ref m, ref m);
                    Marshal.ReleaseComObject(excel);
                    excel = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();
                }
                xlWorkbook = null;
            }
        }
        return filename.ToString();
    }

    /// <summary>
    /// Publishes one worksheet or chart of a workbook as HTML through Excel interop and returns the
    /// .htm path, built as the base name, '_', the item name and ".htm". For example
    /// "abc_book.xlsx" with "Sheet1" gives "abc_book_Sheet1.htm" in the same folder. Errors go to
    /// lblErrorText, and the path is still returned.
    /// </summary>
    public string ConvertExcelSheettoHtml(string strFileName, string strSheetRChartName, System.Web.UI.WebControls.Label lblErrorText, bool bIsChart)
    {
        Excel.ApplicationClass excel = new Excel.ApplicationClass();
        excel.DisplayAlerts = false;
        // The process id is read from Excel's window handle right after start-up so that
        // KillExcelProcess can end this instance and no other.
        try { GetWindowThreadProcessId(new IntPtr(excel.Hwnd), out m_nExcelPid); }
        catch (TypeLoadException) { }
        Excel.Workbook xlWorkbook = null;

        string filename = Path.GetDirectoryName(strFileName) + "\\" + Path.GetFileNameWithoutExtension(strFileName) + "_" + strSheetRChartName + ".htm";

        // The source type switches to chart when bIsChart is set.
        Excel.XlSourceType mySourceType = Excel.XlSourceType.xlSourceSheet;

        if (bIsChart)
        {
            mySourceType = Excel.XlSourceType.xlSourceChart;
        }

        try
        {
            xlWorkbook = excel.Workbooks.Open(strFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            // PublishObjects.Add with the source type, target file and item name, followed by
            // Publish(true), writes the HTML file.
            xlWorkbook.PublishObjects.Add(mySourceType, filename, strSheetRChartName, Type.Missing, Type.Missing, Type.Missing, Type.Missing).Publish(true);

            // Cleanup on success sets xlWorkbook to null, so the finally block repeats it only
            // when an exception left the workbook open.
            if (xlWorkbook != null)
            {
                xlWorkbook.Close(false, false);

                if (excel != null)
                {
                    excel.Quit();
                    Marshal.ReleaseComObject(excel);
                    excel = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();
                }
                xlWorkbook = null;
            }
        }
        catch (Exception ex)
        {
            lblErrorText.Text = ex.Message;
        }
        finally
        {
            if (xlWorkbook != null)
            {
                xlWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);

                if (excel != null)
                {
                    excel.Quit();
                    Marshal.ReleaseComObject(excel);
                    excel = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();
                }
                xlWorkbook = null;
            }
        }
        return filename;
    }

    /// <summary>
    /// Clears the pane and shows one of two input tables. For values "0" and "1", Internet Explorer
    /// (Browser reported as "IE") gets table2 and other browsers get table1; values "2" and "3"
    /// show table1.
    /// </summary>
    protected void rbList_SelectedIndexChanged(object sender, EventArgs e)
    {
        pnlBottPane.InnerHtml = "";
        if (rbList.SelectedValue == "0" || rbList.SelectedValue == "1")
        {
            if (Request.Browser.Browser.Trim().ToUpper() == "IE") // case for IE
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
    /// Asks spFootNote1415, with action GetSYFootNoteDetailExist, whether a footnote with text
    /// exists for the year, form and tag, and returns true only when the first row's TagValue is
    /// non-empty. Tuple forms with a selected year pass hfcYearId as nPId, and other forms pass
    /// "0". It clears the shared hst, so it must run after LoadControls has assigned it and before
    /// that table is needed again.
    /// </summary>
    public bool IsFootNoteTextExist(string FinYear, string FormNumber, string TagId)
    {
        bool bFootNoteExist;
        string sTagValue = "";
        hst.Clear();
        hst.Add("Action", "GetSYFootNoteDetailExist");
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
        DataSet dsTagValue = objMain.GetDataSet("spFootNote1415", System.Data.CommandType.StoredProcedure, hst);
        if (dsTagValue.Tables[0].Rows.Count > 0)
        {
            sTagValue = dsTagValue.Tables[0].Rows[0]["TagValue"].ToString();
            if (sTagValue != "")
            {
                bFootNoteExist = true;
            }
            else
            {
                bFootNoteExist = false;
            }
        }
        else
        {
            bFootNoteExist = false;
        }
        return bFootNoteExist;
    }

    /// <summary>
    /// Opens the error-check page that lnkgotoerror leads to.
    /// </summary>
    protected void inkgotoerror_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/" + "frmCheckErrorsWithMCATool.aspx");
    }

    #region import pyear 
    /// <summary>
    /// For forms that apply to both years, imports the previous year using PreviousYearImport for
    /// start years up to 2014 and PreviousYearImport_2 from 2015 onward, then redirects with
    /// cYearImport=1 plus frmID and TagId. Forms that do not apply to both years get no import, and
    /// the page simply re-renders.
    /// </summary>
    protected void btnImportpYear22_Click(object sender, EventArgs e)
    {
        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) <= 2014)
        {
            if (checkapplyyear() == "B")
            {
                PreviousYearImport();

                string sValue = "";
                if (Request.QueryString["frmID"] != null)
                {
                    sValue += "&frmID=" + Request.QueryString["frmID"].ToString();
                }
                if (Request.QueryString["TagId"] != null)
                {
                    sValue += "&TagId=" + Request.QueryString["TagId"].ToString();
                }
                Response.Redirect("~/Forms/" + "frmSYeGalveViaNew1415.aspx" + "?cYearImport=1" + sValue);
            }
        }
        else if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2015)
        {
            if (checkapplyyear() == "B")
            {
                PreviousYearImport_2();

                string sValue = "";
                if (Request.QueryString["frmID"] != null)
                {
                    sValue += "&frmID=" + Request.QueryString["frmID"].ToString();
                }
                if (Request.QueryString["TagId"] != null)
                {
                    sValue += "&TagId=" + Request.QueryString["TagId"].ToString();
                }

                Response.Redirect("~/Forms/" + "frmSYeGalveViaNew1415.aspx" + "?cYearImport=1" + sValue);
            }
        }
    }
    #endregion
    /// <summary>
    /// Backed by session so the uploaded file's path survives between the upload click and later
    /// display clicks; an unset entry reads as an empty string.
    /// </summary>
    protected string m_strFileName
    {
        get { return Session["m_strFileName"] == null ? "" : Session["m_strFileName"].ToString(); }
        set { Session["m_strFileName"] = value; }
    }
}
