/*
 * Runs the login page. On load it checks for an internet connection and picks one of two workflows
 * from clsIMS2SD.isSDWorkFlow: a mobile-number login with sign-up, remember-me and subscription
 * buttons, or a user-ID login with a product registration check. On a first load it also upgrades
 * the database through SQL scripts when the stored version differs from the application version,
 * and it stores registration or plan details in Session. Credentials arrive through the ASP.NET
 * client callback: RaiseCallbackEvent validates them, may start a database backup, settles any
 * existing login and fills the session, and GetCallbackResult returns the status string left in
 * passValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BLayer;
using DbLayer;
using WinReg;
using KDKWIN;
using System.IO;
using System.Data.SqlClient;
using System.Threading;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;


public partial class Login : System.Web.UI.Page, System.Web.UI.ICallbackEventHandler
{

    /// <summary>
    /// Read once, when the type is first used, and shared by all requests. Only the remember-me and
    /// license queries use it, opening their own SqlConnection instead of going through the LINQ
    /// context.
    /// </summary>
    private static readonly string CON = ConfigurationManager.ConnectionStrings["XBRLConnectionString"].ConnectionString;
    /// <summary>
    /// LINQ to SQL context for this page instance. CreateDataBase takes its data source and
    /// password from this context's connection string, and Backup and BackUpNew send their raw SQL
    /// through it.
    /// </summary>
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    clsDBOperation objMain = new clsDBOperation();
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    /// <summary>
    /// Status string that RaiseCallbackEvent builds and GetCallbackResult returns as it is. Each
    /// callback starts it at "Unknown".
    /// </summary>
    private string passValue = "";
    string sDatabaseVersion = "";
    /// <summary>
    /// Static, so every request in the application domain shares it. Backup sets it to 1 once the
    /// backup and the date update both succeed.
    /// </summary>
    private static int checkflag;
    string sCompType = "";

    private clsIMS2SD ims2sd = new clsIMS2SD();
    /// <summary>
    /// Page_Load sets this before anything else. Callbacks also run Page_Load before
    /// RaiseCallbackEvent, so RaiseCallbackEvent sees a fresh check.
    /// </summary>
    private bool bInternetAvailable;

    /// <summary>
    /// Copied from the static flag when the page object is built, so each request uses the value
    /// the flag had at that moment.
    /// </summary>
    private bool isSDWorkFlow = clsIMS2SD.isSDWorkFlow;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without internet the popup is shown but the page still loads. The login, sign-up and
        // forgot-password buttons are disabled, and the subscription buttons are hidden.
        bInternetAvailable = clsIMS2SD.IsInternetAvailable();
        if (!bInternetAvailable)
        {
            ims2sd.showPopupMessage("No internet connection available. Exiting the program...", "");
        }
        btnSignUp.Enabled = bInternetAvailable;
        btnForgotPassword.Enabled = bInternetAvailable;
        btnSubmit.Enabled = bInternetAvailable;

        // On a first load with internet, these three are narrowed further below, so they show only
        // in the mobile-number workflow.
        changePlan.Visible = bInternetAvailable;
        subscribeNow.Visible = bInternetAvailable;
        renewNow.Visible = bInternetAvailable;

        // The styling is applied or removed on every request, so the button always matches the
        // current workflow, postbacks included.
        if (isSDWorkFlow)
        {
            btnSubmit.Style["background-color"] = "#ff6f61";  // Light coral color
            btnSubmit.Style["font-weight"] = "bold";           // Make text bold
            btnSubmit.Text = "LOGIN";                          // Change text to login
        }
        else
        {
            // Set default styling for normal workflow
            btnSubmit.Style.Remove("background-color");
            btnSubmit.Style.Remove("font-weight");
            btnSubmit.Text = "Login";                          // Default button text
        }
        
        // Remember-me, sign-up and forgot-password belong only to the mobile-number workflow.
        chkRememberMeRow.Visible = isSDWorkFlow;
        lblDontHaveAccount.Visible = isSDWorkFlow;
        btnSignUp.Visible = isSDWorkFlow;
        btnForgotPassword.Visible = isSDWorkFlow;

        // The returned script string is not kept. Only the call itself matters here.
        Page.ClientScript.GetCallbackEventReference(this, "arg", "showResult", "");

        // Both company types use the same image. They differ only in which welcome page is shown
        // first while Session["IsWelcome"] is unset.
        sCompType = clsVersion.GetCompTypeSession();
        if (sCompType == "KDK")
        {
            if (Session["IsWelcome"] == null)
            {
                try
                {
                    // For this company type the redirect sits in a try with an empty catch. Any
                    // exception it raises is swallowed before the return.
                    Response.Redirect("Welcome.aspx");
                    return;
                }
                catch
                {
                }
            }
            compType.ImageUrl = "images/eXB_giff.gif";
        }
        else
        {
            compType.ImageUrl = "images/eXB_giff.gif";
            if (Session["IsWelcome"] == null)
            {
                Response.Redirect("EVROTECWelcome.aspx");
                return;
            }
        }

        clsFrmSignUp uf = new clsFrmSignUp();

        // Everything up to the version check runs only on the first GET. Postbacks and callbacks
        // skip the upgrade, the registration check and the license lookup.
        if (!IsPostBack)
        {

            // The registration button appears only in the user-ID workflow. The mobile-number
            // workflow uses the three subscription buttons instead.
            Registration.Visible = !isSDWorkFlow;

            if (bInternetAvailable)
            {
                changePlan.Visible = isSDWorkFlow;
                subscribeNow.Visible = isSDWorkFlow;
                renewNow.Visible = isSDWorkFlow;
            }

            if(isSDWorkFlow)
            {
                lblLoginId.Text = "Mobile Number";
                lblPassword.Text = "Enter Password";
                // In the mobile-number workflow, Session["SignUpDone"] must already exist, because
                // ToString is called on it. After a sign-up the login fields are prefilled once
                // from the session, and then the flag is cleared so later loads do not prefill
                // again.
                if(Session["SignUpDone"].ToString() == "true")
                {
                    txtLoginId.Text = Session["mobileNumber"].ToString().Trim();
                    txtPassword.Attributes["value"] = Session["Password"].ToString().Trim();
                    Session["SignUpDone"] = "";
                }
            }
            else
            {
                lblLoginId.Text = "User ID";
                lblPassword.Text = "Password";
            }

            // An upgrade runs when the database has no version or a different one. If
            // CreateDataBase fails, Page_Load stops with its message in lblMessage. Otherwise the
            // version table is updated, so the next load finds matching versions and skips the
            // upgrade.
            sDatabaseVersion = clsVersion.GetDBVersion();
            if (sDatabaseVersion == "" || sDatabaseVersion != clsVersion.GetVersionName())
            {
                if (!CreateDataBase())
                {
                    return;
                }
                clsVersion objVersion = new clsVersion();
                objVersion.UpdateVersionTable();
            }
            sDatabaseVersion = clsVersion.GetDBVersion();

            // Any failure in the old-file cleanup is ignored, so it never blocks the login page.
            try
            {
                objMain.DeleteOneDayBeforeFiles();
            }
            catch
            {
            }

            if (isSDWorkFlow)
            {
                clsIMS2SD.createTblSDUsers();
            }
            if (!isSDWorkFlow)
            {
                // In the user-ID workflow the page cannot go on unless CheckAvailability accepts
                // the company type. Otherwise the user is sent to UserInfo.aspx.
                if (!uf.CheckAvailability(sCompType))
                {
                    Response.Redirect("UserInfo.aspx");
                    return;
                }
            }

            // Cached once per session. The registration lookups below parse it with new Guid, so
            // it must hold a GUID string.
            if (Session["CompID32"] == null)
            {
                Session["CompID32"] = uf.getCompanyId(sCompType);
            }

            if (!isSDWorkFlow)
            {
                #region RegistrationWorkflow

                // Fetches the registration key stored for this company through spContactDetails
                // with Action Get and item name RegKey. sRegKey stays empty when no row comes
                // back.
                Hashtable htcondition5 = new Hashtable();
                htcondition5.Clear();
                htcondition5.Add("Action", "Get");
                htcondition5.Add("uCompID", new Guid(Session["CompID32"].ToString()));
                htcondition5.Add("sItemName", "RegKey");

                DataSet ds5 = objMain.GetDataSet("spContactDetails", CommandType.StoredProcedure, htcondition5);

                // sKey is the license held by ClsMain, and sRegKey is the key stored in the
                // database. The branches below choose which of the two gets validated.
                ClsMain objWinReg = new ClsMain("LICENSE_PASSPHRASE_PLACEHOLDER");
                string sKey = objWinReg.GetLicense("DALSANEX");
                string sRegKey = "";
                if (ds5.Tables[0].Rows.Count > 0)
                {
                    sRegKey = ds5.Tables[0].Rows[0]["sItemValue"].ToString();
                }
                if (sKey != "" && (sRegKey != "" || sRegKey != "0"))
                {
                    string strMachineID = objWinReg.GetSystemID();
                    string sProductName2 = clsVersion.GetProductName();
                    Registration.Text = "Product Migration";
                    string sRegistrationKey = objWinReg.CheckKey(sKey, strMachineID, sProductName2);
                    // CheckKey returns fields separated by '|'. Field 0 equal to "TRUE" (in any
                    // case) means the key is valid. Field 1 then goes to RegYear, field 2 to
                    // RegProduct, and fields 3 and 4 together form RegValue.
                    string[] strSplitRegistrationKey = sRegistrationKey.Split(new char[] { '|' });
                    if (strSplitRegistrationKey[0].ToUpper() != "TRUE")
                    {
                        if (Session["IsReg"] == null)
                        {
                            Session["IsReg"] = false;
                        }
                        Session["IsReg"] = false;
                        Session["RegProduct"] = "";
                        Session["RegValue"] = "";
                        Registration.Text = "Product Registration";
                    }
                    else
                    {
                        Session["IsReg"] = true;
                        Session["RegYear"] = strSplitRegistrationKey[1].ToString();
                        Session["RegProduct"] = strSplitRegistrationKey[2].ToString();
                        // Field 4 is padded to two characters. For example, the fields
                        // "TRUE|Y|P|12|5" give RegValue "1205", and a field 4 of "11" gives
                        // "1211".
                        if (strSplitRegistrationKey[4].ToString().Length == 1)
                        {
                            Session["RegValue"] = strSplitRegistrationKey[3].ToString() + "0" + strSplitRegistrationKey[4].ToString();
                        }
                        else
                        {
                            Session["RegValue"] = strSplitRegistrationKey[3].ToString() + strSplitRegistrationKey[4].ToString();
                        }

                        Registration.Text = "Product Migration";
                    }
                }
                else if (sKey == "" && (sRegKey == "" || sRegKey == "0"))
                {
                    // ***** New Registration
                    string strMachineID = objWinReg.GetSystemID();
                    string sProductName2 = clsVersion.GetProductName();
                    Registration.Text = "Product Migration";
                    // In this branch CheckKey receives the empty license key. Its result is parsed
                    // exactly as in the branch above.
                    string sRegistrationKey = objWinReg.CheckKey(sKey, strMachineID, sProductName2);
                    string[] strSplitRegistrationKey = sRegistrationKey.Split(new char[] { '|' });

                    if (strSplitRegistrationKey[0].ToUpper() != "TRUE")
                    {
                        if (Session["IsReg"] == null)
                        {
                            Session["IsReg"] = false;
                        }
                        Session["IsReg"] = false;
                        Session["RegProduct"] = "";
                        Session["RegValue"] = "";
                        Registration.Text = "Product Registration";
                    }
                    else
                    {
                        Session["IsReg"] = true;
                        Session["RegYear"] = strSplitRegistrationKey[1].ToString();
                        Session["RegProduct"] = strSplitRegistrationKey[2].ToString();
                        if (strSplitRegistrationKey[4].ToString().Length == 1)
                        {
                            Session["RegValue"] = strSplitRegistrationKey[3].ToString() + "0" + strSplitRegistrationKey[4].ToString();
                        }
                        else
                        {
                            Session["RegValue"] = strSplitRegistrationKey[3].ToString() + strSplitRegistrationKey[4].ToString();
                        }

                        Registration.Text = "Product Migration";
                    }
                }
                else if (sKey == "" && (sRegKey != "0" || sRegKey != ""))
                {
                    // Reached only when the license is empty and the stored key is neither empty
                    // nor "0", so row 0 of ds5 exists. That stored key is validated with ClsInfo,
                    // which takes the product name by ref.
                    ClsInfo objWinRegNew = new ClsInfoClass();
                    string strMachineID = objWinRegNew.GetSystemID();
                    string sProductName2 = clsVersion.GetProductName();
                    Registration.Text = "Product Migration";
                    string sRegistrationKeyNew = ds5.Tables[0].Rows[0]["sItemValue"].ToString();
                    string sRegistrationKey = objWinRegNew.CheckKey(sRegistrationKeyNew, strMachineID, ref sProductName2);
                    string[] strSplitRegistrationKey = sRegistrationKey.Split(new char[] { '|' });
                    if (strSplitRegistrationKey[0].ToUpper() != "TRUE")
                    {
                        if (Session["IsReg"] == null)
                        {
                            Session["IsReg"] = false;
                        }
                        Session["IsReg"] = false;
                        Session["RegProduct"] = "";
                        Session["RegValue"] = "";
                        Registration.Text = "Product Registration";
                    }
                    else
                    {
                        Session["IsReg"] = true;
                        Session["RegYear"] = strSplitRegistrationKey[1].ToString();
                        Session["RegProduct"] = strSplitRegistrationKey[2].ToString();
                        if (strSplitRegistrationKey[4].ToString().Length == 1)
                        {
                            Session["RegValue"] = strSplitRegistrationKey[3].ToString() + "0" + strSplitRegistrationKey[4].ToString();
                        }
                        else
                        {
                            Session["RegValue"] = strSplitRegistrationKey[3].ToString() + strSplitRegistrationKey[4].ToString();
                        }
                        Registration.Text = "Product Migration";
                    }
                }
                else
                {
                    // In this fallback, when IsReg is still unset the registration values are
                    // reset and Page_Load returns at once. That skips the version check, the
                    // remember-me prefill and the focus call.
                    Registration.Text = "Product Migration";
                    if (Session["IsReg"] == null)
                    {
                        Session["IsReg"] = false;
                        Session["RegProduct"] = "";
                        Session["RegValue"] = "";
                        return;
                    }
                    Registration.Text = "Product Registration";
                }

                #endregion
            }
            else
            {
                // In the mobile-number workflow, plan details are loaded from tblSDUsers instead
                // of a registration key. This needs an internet connection.
                if(bInternetAvailable)
                    getLicenseDetails();
            }

            //check update version
            string[] versionParts = clsVersion.GetVersionName().Split(new char[] { '.' });
            if (versionParts.Length != 4)
            {
                string messageResponse = clsVersion.CheckOnlineVersion();
                if (messageResponse != "")
                {
                    Response.Write("<script>window.open('UpdateVersion.aspx','_blank');</script>");
                }
            }
        }

        // Runs on every request, postbacks included, so a remembered mobile number and password
        // are put back into the fields each time.
        populateLoginFieldsIfRemembered();

        txtLoginId.Focus();
    }
    // Data Base Creation
    private bool CreateDataBase()
    {
        // false means this request must run the SQL scripts itself. true means another request has
        // marked an upgrade as running, so this one only waits.
        bool tFlag = true;
        DataSet ds = new DataSet();
        string strQuery = "select Name from sysdatabases where name = 'dalsanex'";
        string strpath = HttpContext.Current.Server.MapPath("~/dalsanex.sql");
        string sDataSource = DCDC.Connection.DataSource;
        string[] strArr = DCDC.Connection.ConnectionString.Split(new char[] { ';' });
        string sPassword = "";
        string[] arrValue;
        foreach (string s in strArr)
        {
            // The split stops at the first '=', so "Password=a=b" yields "a=b". The key is matched
            // as PASSWORD or PWD after trimming and upper-casing.
            arrValue = s.ToString().Split(new char[] { '=' }, 2);

            if (arrValue[0].ToString().Trim().ToUpper() == "PASSWORD" || arrValue[0].ToString().Trim().ToUpper() == "PWD")
            {
                sPassword = arrValue[1].ToString();
                break;
            }

        }

        // Connects to master as sa with the parsed password, because the query against
        // sysdatabases and CREATE DATABASE run at server level.
        SqlConnection m_SqlConnection = new SqlConnection("Initial Catalog=Master; Data Source=" + sDataSource + "; User ID =sa; Password=" + sPassword);

        try
        {
            m_SqlConnection.Open();

            SqlDataAdapter adap = new SqlDataAdapter(strQuery, m_SqlConnection);
            adap.Fill(ds);

            // When no database by that name exists, it is created, and this request runs the
            // scripts.
            if (ds.Tables[0].Rows.Count == 0)
            {
                adap = new SqlDataAdapter("CREATE DATABASE dalsanex", m_SqlConnection);
                adap.Fill(ds);
                tFlag = false;
            }
            else
            {
                // Flag 1 in tblVersion marks an upgrade in progress. If it is not set, this
                // request sets it to 1 and runs the scripts. If it is set, another request holds
                // it and this one waits below.
                if (!GetDatabaseProcess())
                {
                    try
                    {
                        DCDC.ExecuteCommand("UPDATE tblVersion SET Flag = 1 ");
                    }
                    catch
                    {
                    }

                    tFlag = false;
                }
                else
                {
                    tFlag = true;
                }
            }

            #region DBUpdate

            FileInfo objFileInfo = new FileInfo(strpath);

            // Scripts run only when dalsanex.sql exists in the application root. Otherwise the
            // Flag is put back to 0 at the end.
            if (System.IO.File.Exists(objFileInfo.FullName))
            {
                if (!tFlag)
                {
                    string ServerName = DCDC.Connection.DataSource;
                    // sqlcmd arguments: -S server, -U and -P login, -d database, -I to turn on
                    // quoted identifiers, and -i input file. Convert.ToChar(34) is a double quote,
                    // so paths with spaces stay one argument.
                    string Arguments = " -S " + ServerName + " -U sa -P " + sPassword + " -d MASTER -I -i " + Convert.ToChar(34) + objFileInfo.FullName + Convert.ToChar(34);
                    System.Diagnostics.Process cmdProcess = new System.Diagnostics.Process();
                    cmdProcess.StartInfo.FileName = "SQLCMD.exe";
                    cmdProcess.StartInfo.Arguments = Arguments;
                    cmdProcess.Start();
                    // Spins until sqlcmd exits, so the scripts run one after another in the order
                    // written here.
                    do
                    {
                    } while (!cmdProcess.HasExited == true);

                    // costaudit.sql is optional. It runs only if the file is present.
                    strpath = HttpContext.Current.Server.MapPath("~/costaudit.sql");
                    objFileInfo = new FileInfo(strpath);
                    if (System.IO.File.Exists(objFileInfo.FullName))
                    {
                        Arguments = " -S " + ServerName + " -U sa -P " + sPassword + " -d MASTER -I -i " + Convert.ToChar(34) + objFileInfo.FullName + Convert.ToChar(34);
                        cmdProcess = new System.Diagnostics.Process();
                        cmdProcess.StartInfo.FileName = "SQLCMD.exe";
                        cmdProcess.StartInfo.Arguments = Arguments;
                        cmdProcess.Start();
                        do
                        {
                        } while (!cmdProcess.HasExited == true);
                    }

                    string strversion = clsVersion.GetVersionName();
                    // The version name with its dots removed is read as an integer. For example,
                    // "5.8.4" gives 584, which is greater than 583, so costaudit1415.sql runs;
                    // "5.8.3" gives 583 and skips it.
                    if (Convert.ToInt32(strversion.Replace(".", "")) > 583)
                    {
                        strpath = HttpContext.Current.Server.MapPath("~/costaudit1415.sql");
                        objFileInfo = new FileInfo(strpath);
                        if (System.IO.File.Exists(objFileInfo.FullName))
                        {
                            Arguments = " -S " + ServerName + " -U sa -P " + sPassword + " -d MASTER -I -i " + Convert.ToChar(34) + objFileInfo.FullName + Convert.ToChar(34);
                            cmdProcess = new System.Diagnostics.Process();
                            cmdProcess.StartInfo.FileName = "SQLCMD.exe";
                            cmdProcess.StartInfo.Arguments = Arguments;
                            cmdProcess.Start();
                            do
                            {
                            } while (!cmdProcess.HasExited == true);
                        }

                    }

                    string strversion1415 = clsVersion.GetVersionName();
                    // Same comparison against 595. When it passes, dalsanex1415.sql runs first and
                    // then dalsanex1415_part2.sql, each only if present.
                    if (Convert.ToInt32(strversion1415.Replace(".", "")) > 595)
                    {
                        strpath = HttpContext.Current.Server.MapPath("~/dalsanex1415.sql");
                        objFileInfo = new FileInfo(strpath);
                        if (System.IO.File.Exists(objFileInfo.FullName))
                        {
                            Arguments = " -S " + ServerName + " -U sa -P " + sPassword + " -d MASTER -I -i " + Convert.ToChar(34) + objFileInfo.FullName + Convert.ToChar(34);
                            cmdProcess = new System.Diagnostics.Process();
                            cmdProcess.StartInfo.FileName = "SQLCMD.exe";
                            cmdProcess.StartInfo.Arguments = Arguments;
                            cmdProcess.Start();
                            do
                            {
                            } while (!cmdProcess.HasExited == true);
                        }
                        strpath = HttpContext.Current.Server.MapPath("~/dalsanex1415_part2.sql");
                        objFileInfo = new FileInfo(strpath);
                        if (System.IO.File.Exists(objFileInfo.FullName))
                        {
                            Arguments = " -S " + ServerName + " -U sa -P " + sPassword + " -d MASTER -I -i " + Convert.ToChar(34) + objFileInfo.FullName + Convert.ToChar(34);
                            cmdProcess = new System.Diagnostics.Process();
                            cmdProcess.StartInfo.FileName = "SQLCMD.exe";
                            cmdProcess.StartInfo.Arguments = Arguments;
                            cmdProcess.Start();
                            do
                            {
                            } while (!cmdProcess.HasExited == true);
                        }
                    }
                    else
                    {
                        try
                        {
                            // When the threshold is not passed, this is where the Flag goes back
                            // to 0.
                            DCDC.ExecuteCommand("UPDATE tblVersion SET Flag = 0 ");
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // Polls once a second while the Flag stays 1, for at most 300 polls (about
                    // five minutes). After that it carries on to return true whether or not the
                    // other upgrade finished.
                    int nWait = 0;
                    do
                    {
                        Thread.Sleep(1000);
                    } while (GetDatabaseProcess() == true && ++nWait < 300);
                }
            }
            else
            {
                try
                {
                    DCDC.ExecuteCommand("UPDATE tblVersion SET Flag = 0 ");
                }
                catch
                {
                }
            }

            #endregion

            // Also true when this request only waited, so Page_Load goes on to update the version
            // table.
            return true;
        }
        catch (Exception exp)
        {
            // The exception text appears in lblMessage, and false makes Page_Load stop before
            // updating the version table.
            lblMessage.Visible = true;
            lblMessage.Text = exp.Message;
            return false;
        }
        finally
        {
            // The master connection is closed on every path, including the early return and the
            // exception.
            m_SqlConnection.Close();
        }
    }

    /// <summary>
    /// Uses its own data context and reads the single tblVersion row. A missing row (null) or more
    /// than one row (SingleOrDefault throws) ends in the catch, which reports false.
    /// </summary>
    public bool GetDatabaseProcess()
    {
        bool isRunning;

        try
        {
            DataClasses1DataContext DCDC = new DataClasses1DataContext();
            tblVersion myrow1 = (from crow in DCDC.tblVersions select crow).SingleOrDefault();
            isRunning = myrow1.Flag.ToString() == "1";
        }
        catch
        {
            isRunning = false;
        }

        return isRunning;
    }

    /// <summary>
    /// Callers pass the company type as companyID. The user and company ids come from clsFrmSignUp.
    /// The user id must parse as an integer, because GenerateDefaultSession takes it through
    /// Convert.ToInt32 and fills the year, consolidation, client and taxonomy through ref
    /// arguments.
    /// </summary>
    private void createsession(string companyID, string loginID, string password)
    {
        string sFYear = null;
        string pCompId, pUserId, sTaxonomy = "", sConsolidatedOrNot = null;

        string clientId = "";

        pUserId = frmSignUp.getUserId(companyID, loginID);
        pCompId = frmSignUp.getCompanyId(companyID);

        clsLoginHistory objLoginHistory = new clsLoginHistory();
        clsLastInformation objLastinfo = new clsLastInformation();
        clsGeneralInfo objGeneralinfo = new clsGeneralInfo();

        objLastinfo.GenerateDefaultSession(Convert.ToInt32(pUserId), ref sFYear, ref sConsolidatedOrNot, ref clientId, ref sTaxonomy);
        objGeneralinfo.GenerateLicenseSession(pCompId, sFYear);

        // Records a login history entry with the client address. The returned id is kept in
        // LoginHistoryId for this session.
        string strNewUserId = objLoginHistory.setLogin(pUserId, Request.UserHostAddress);

        Session["CompID"] = pCompId;
        Session["UserID"] = pUserId;
        Session["LoginID"] = loginID;
        Session["FinYear"] = sFYear;
        Session["AlertDone"] = "";
        Session["Taxonomy"] = sTaxonomy;
        Session["IsConsolidated"] = sConsolidatedOrNot;
        // ClientId is written only when a value came back, so an earlier session value survives
        // otherwise.
        if (!string.IsNullOrEmpty(clientId))
        {
            Session["ClientId"] = clientId;
        }

        Session["LoginHistoryId"] = strNewUserId;

        if (clsIMS2SD.isSDWorkFlow)
        {
            // In the mobile-number workflow the OTP choice is cleared at every new login.
            Session["otpOption"] = "";
        }
    }

    /// <summary>
    /// Backs up only when tblLastBackup exists and the site is not SAAS. Any exception is
    /// swallowed, so a backup problem never blocks login.
    /// </summary>
    public void BackUpNew()
    {
        try
        {
            int nBackupTableExists = 0;
            int nVersionChanged = 0;
            DateTime dLastBackup = new DateTime();
            DataTable dtLastBackup = new DataTable();

            clsDBOperation clsobj = new clsDBOperation();
            // Returns 1 when the user table tblLastBackup exists and 2 when it does not.
            DataTable dt = clsobj.GetDataTable("select  case when EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[tblLastBackup]') AND type in (N'U') ) then 1 else 2 end");

            nBackupTableExists = Convert.ToInt32(dt.Rows[0][0].ToString());

            sDatabaseVersion = clsVersion.GetDBVersion();
            if (sDatabaseVersion == "" || sDatabaseVersion != clsVersion.GetVersionName())
            {
                nVersionChanged = 1;
            }

            if (nBackupTableExists == 1)
            {
                dtLastBackup = clsobj.GetDataTable("select * from tblLastBackup");

                if (dtLastBackup.Rows.Count == 0)
                {
                    // With an empty table, today's date is inserted, but dLastBackup keeps
                    // DateTime's default value. The day difference is then very large, so the day
                    // test below passes.
                    DCDC.ExecuteCommand("insert into tblLastBackup values('" + Convert.ToDateTime(DateTime.Now.ToString()).ToString("yyyy/MM/dd") + "')");
                }
                else
                {
                    dLastBackup = Convert.ToDateTime(dtLastBackup.Rows[0][0].ToString());
                }

                // For example, a last backup 4 days ago gives 4, and with the versions equal the
                // backup starts on a background thread so login does not wait for it.
                long DaysDifference = Convert.ToInt64((DateTime.Now.Date - dLastBackup).TotalDays);
                if (DaysDifference >= 3 && !clsVersion.IsSAAS() && nVersionChanged != 1)
                {
                    Thread myThreadDelegate = new Thread(new ThreadStart(Backup));
                    myThreadDelegate.Start();
                }
                else if (nVersionChanged == 1 && !clsVersion.IsSAAS())
                {
                    // When the database version differs from the application version, the backup
                    // runs on this thread and finishes before the method returns.
                    Backup();
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Expects fields separated by '├': command, user, password, and in the mobile-number workflow
    /// a fourth remember-me integer. For example, "login├u├p├1". A field count that does not match
    /// the workflow returns "Invalid Arguments".
    /// </summary>
    public void RaiseCallbackEvent(string eventArgument)
    {
        passValue = "Unknown";
        string[] arg = eventArgument.Split(new char[] { '├' });
        if((!isSDWorkFlow && arg.Length != 3) || (isSDWorkFlow && arg.Length != 4))
        {
            passValue = "Invalid Arguments";
            return;
        }

        string sCompType;
        sCompType = clsVersion.GetCompTypeSession();
        string userName = arg[1];
        // The user name is stored in the session before any validation.
        Session["mobileNumber"] = userName;
        string password = arg[2];
        if (arg[0].ToLower() == "login")
        {
            passValue = "login";

            bool bValidCredentials = false;

            if (isSDWorkFlow)
            {
                // The remember-me field must parse as an integer. Otherwise Convert.ToInt32 throws
                // out of the callback.
                int iRememberMe = Convert.ToInt32(arg[3]);
                string sMAC_ADDRESS = ims2sd.getFirstMacAddress();
                // Without internet the mobile-number credentials are never checked, so the
                // callback answers "invalid".
                if(bInternetAvailable)
                {
                    bValidCredentials = ims2sd.loginAPI(userName, sMAC_ADDRESS, "", password, 1, 1, iRememberMe, "cmdLoginFlow");
                }
            }
            else
            {
                bValidCredentials = frmSignUp.CheckValidUserforLogin(sCompType, userName, password);
            }

            if (bValidCredentials)
            {
                if(isSDWorkFlow)
                {
                    // Mobile-number logins map to the local "Administrator" user for the user id
                    // lookup and the session.
                    userName = "Administrator";
                }
                // "login1" and "login2" are intermediate values. The caller receives only the
                // final "true", "already" or "invalid".
                passValue = "login1";
                string userid = frmSignUp.getUserId(sCompType, userName);
                BackUpNew();
                passValue = "login2";
                clsLoginHistory lh = new clsLoginHistory();
                // If the user already has an active login, "already" goes back to the client. The
                // client can then send the "already" command, which ends the old login.
                if (!lh.CheckUserAlreadyLogin(userid))
                {
                    passValue = "true";
                    createsession(sCompType, userName, passValue);
                }
                else
                {
                    passValue = "already";
                }
            }
            else
            {
                passValue = "invalid";
            }
        }
        else if (arg[0].ToLower() == "already")
        {
            // Logs out every session of this user through spLoginHistory with
            // LogoutUserWithUserId, and then creates a fresh session exactly as a normal login
            // does.
            passValue = "login11";
            if(isSDWorkFlow)
            {
                userName = "Administrator";
            }
            string userid = "";
            userid = frmSignUp.getUserId(sCompType, userName).ToString();
            Hashtable pHashtable = new Hashtable();
            pHashtable.Clear();
            pHashtable.Add("Action", "LogoutUserWithUserId");
            pHashtable.Add("nUserID", userid);

            objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, pHashtable);
            passValue = "true";

            createsession(sCompType, userName, passValue);
        }
    }

    /// <summary>
    /// ASP.NET calls this after RaiseCallbackEvent and sends its string back to the client script.
    /// </summary>
    public string GetCallbackResult()
    {
        return passValue;
    }

    public void Backup()
    {
        try
        {
            string sBackUpDirectory = "";
            DCDC.CommandTimeout = 0;
            // xp_create_subdir creates the folder on the SQL Server machine. The Directory check
            // below does the same on the web server, and both use the same path.
            DCDC.ExecuteCommand("exec master.sys.xp_create_subdir 'C:\\ProgramData\\dalsanex_Backup'");
            sBackUpDirectory = "C:\\ProgramData\\dalsanex_Backup\\";

            if (!Directory.Exists(sBackUpDirectory))
                Directory.CreateDirectory(sBackUpDirectory);

            string sFileName = "dalsaNex-Backup-";
            // The name comes from DateTime.Now.ToString with ':' and '/' replaced by '-', so its
            // exact form depends on the current culture.
            string sBackupFile = sFileName + System.DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".bak";

            string strQuery = "BACKUP DATABASE " + DCDC.Connection.Database + " TO DISK='" + sBackUpDirectory + "\\" + sBackupFile + "'";

            try
            {
                // A CommandTimeout of 0 means no time limit, so a large backup is not cut off.
                DCDC.CommandTimeout = 0;
                DCDC.ExecuteCommand(strQuery);
                // The last-backup date is recorded only after BACKUP DATABASE succeeds. A failed
                // backup leaves the old date, so the next login tries again.
                DCDC.ExecuteCommand("update tblLastBackup set LastBackupDate='" + Convert.ToDateTime(DateTime.Now.ToString()).ToString("yyyy/MM/dd") + "'");
                checkflag = 1;
            }
            catch (Exception)
            {
            }

            //Delete the older backup files Also
            if (System.IO.Directory.Exists(sBackUpDirectory))
            {
                DirectoryInfo di = new DirectoryInfo(sBackUpDirectory);

                // Files are sorted newest first by creation time, and everything past the tenth is
                // deleted, whatever its extension. For example, with 13 files, the files at
                // positions 10 to 12 (the three oldest) are removed.
                FileInfo[] files = di.GetFiles().OrderByDescending(p => p.CreationTime).ToArray();

                if (files.Length > 10)
                {
                    for (int Deleteindex = 10; Deleteindex < files.Length; Deleteindex++)
                    {
                        files[Deleteindex].Delete();
                    }
                }
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Returns the newest LoginTime recorded for the user, or DateTime's default value when the
    /// user has no history.
    /// </summary>
    public DateTime lastlogin(long userid)
    {
        DateTime dt;
        dt = new DateTime();
        var objQry = from MG in DCDC.tblLoginHistories
                     where MG.nUserId == userid
                     orderby MG.LoginTime descending
                     select MG;

        var objTopResult = objQry.Take(1);

        foreach (tblLoginHistory MG in objTopResult)
        {
            dt = MG.LoginTime;
        }
        return dt;

    }

    protected void Registration_Click(object sender, EventArgs e)
    {
        if (isSDWorkFlow)
        {
            // In the mobile-number workflow the mobile number is taken from the stored plan
            // details before the subscription handler runs.
            Session["mobileNumber"] = ims2sd.getPlanDetailsFromTheDataBase("MobileNo");

            string sAction = string.Empty;

            // The button text picks the action, compared without regard to case. Any other text
            // shows an error popup.
            if(Registration.Text.Equals("Change Plan", StringComparison.OrdinalIgnoreCase))
            {
                sAction = "ChangePlan";
            }
            else if(Registration.Text.Equals("Subscribe Now", StringComparison.OrdinalIgnoreCase))
            {
                sAction = "SubscribeNow";
            }
            else if (Registration.Text.Equals("Renew Now", StringComparison.OrdinalIgnoreCase))
            {
                sAction = "RenewNow";
            }

            if (!string.IsNullOrEmpty(sAction))
            {
                ims2sd.commonSubscriptionButtonHandler(sAction, this.Page);
            }
            else
            {
                ims2sd.showPopupMessage("Invalid action specified for Registration button.", "");
            }
        }
        else
        {
            #region RegistrationWorkflow

            // In the user-ID workflow, the web config is updated first, and then the same key
            // lookup as in Page_Load runs.
            clsVersion.UpdateWebConfig();

            Hashtable htcondition5 = new Hashtable();
            htcondition5.Clear();
            htcondition5.Add("Action", "Get");
            htcondition5.Add("uCompID", new Guid(Session["CompID32"].ToString()));
            htcondition5.Add("sItemName", "RegKey");

            DataSet ds5 = objMain.GetDataSet("spContactDetails", CommandType.StoredProcedure, htcondition5);

            ClsMain objWinReg = new ClsMain("LICENSE_PASSPHRASE_PLACEHOLDER");
            string sKey = objWinReg.GetLicense("DALSANEX");
            string sRegKey = "";
            if (ds5.Tables[0].Rows.Count > 0)
            {
                sRegKey = ds5.Tables[0].Rows[0]["sItemValue"].ToString();
            }
            // With only a database key, a valid key sends the user to NLPRegMainScreen.aspx, and
            // an invalid one to SoftwareRegistrationnew2.aspx.
            if (sKey == "" && sRegKey != "" && sRegKey != "0")
            {
                ClsInfo objWinRegNew = new ClsInfoClass();
                string strMachineID = objWinRegNew.GetSystemID();
                string sProductName2 = clsVersion.GetProductName();
                string sRegistrationKeyNew = ds5.Tables[0].Rows[0]["sItemValue"].ToString();
                string sRegistrationKey = objWinRegNew.CheckKey(sRegistrationKeyNew, strMachineID, ref sProductName2);
                string[] strSplitRegistrationKey = sRegistrationKey.Split(new char[] { '|' });
                if (strSplitRegistrationKey[0].ToUpper() != "TRUE")
                {
                    Response.Redirect("SoftwareRegistrationnew2.aspx"); //Redirect to new registration
                    return;
                }
                else
                {
                    Response.Redirect("NLPRegMainScreen.aspx");
                    return;
                }
            }
            else if (sKey != "" && (sRegKey != "" || sRegKey != "0"))
            {
                // Every other combination sends the user to SoftwareRegistrationnew2.aspx.
                Response.Redirect("SoftwareRegistrationnew2.aspx");
            }
            else if (sKey != "" && (sRegKey == "" || sRegKey == "0"))
            {
                Response.Redirect("SoftwareRegistrationnew2.aspx");
            }
            else if (sKey == "" && (sRegKey == "" || sRegKey == "0"))
            {
                Response.Redirect("SoftwareRegistrationnew2.aspx");
            }

            #endregion
        }
    }

    protected void btnSignUp_Click(object sender, EventArgs e)
    {
        // Tells the target page which button led to it.
        Session["buttonClicked"] = "SignUp"; 
        Response.Redirect("~/SDSignUp.aspx");
    }

    protected void btnForgotPassword_Click(object sender, EventArgs e)
    {
        Session["buttonClicked"] = "ForgotPassword"; 
        Response.Redirect("~/SDForgotPwdEMn.aspx");
    }

    private void populateLoginFieldsIfRemembered()
    {
        // The passphrase goes in as a SQL parameter, and SQL Server's DecryptByPassphrase turns
        // the stored values back into text.
        string passCode = clsIMS2SD.PASS_CODE;
        string query = @"
        SELECT TOP 1 
            RememberMe, 
            CAST(DecryptByPassphrase(@passCode, MobileNo) AS NVARCHAR(MAX)) as MobileNo, 
            CAST(DecryptByPassphrase(@passCode, sPassword) AS NVARCHAR(MAX)) as sPassword 
        FROM tblSDUsers 
        ORDER BY Id DESC";

        using (SqlConnection conn = new SqlConnection(CON))
        {
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@passCode", passCode);

                try
                {
                    conn.Open();
                    SqlDataReader reader = cmd.ExecuteReader();

                    // Only the newest tblSDUsers row (highest Id) is read. The fields are filled
                    // only when its RememberMe is 1; otherwise they are left as they are.
                    if (reader.Read())
                    {
                        int rememberMe = Convert.ToInt32(reader["RememberMe"]);
                        if (rememberMe == 1)
                        {
                            string mobileNo = reader["MobileNo"].ToString();
                            string password = reader["sPassword"].ToString(); 

                            txtLoginId.Text = mobileNo;
                            txtPassword.Attributes["value"] = password;
                            chkRememberMe.Checked = true;
                        }
                    }
                    reader.Close();
                }
                catch (Exception ex)
                {
                    // Errors are shown in lblMessage and do not stop the page.
                    lblMessage.Text = "Error fetching RememberMe data: " + ex.Message;
                }
            }
        }
    }

    private void getLicenseDetails()
    {
        string passCode = clsIMS2SD.PASS_CODE;
        string query = @"
        SELECT TOP 1 
            CAST(DecryptByPassphrase(@passCode, MobileNo) AS NVARCHAR(MAX)) as MobileNo, 
            CAST(DecryptByPassphrase(@passCode, plan_id) AS NVARCHAR(MAX)) as plan_id,
            CAST(DecryptByPassphrase(@passCode, plan_name) AS NVARCHAR(MAX)) as plan_name,
            CAST(DecryptByPassphrase(@passCode, display_plan_name) AS NVARCHAR(MAX)) as display_plan_name,
            CAST(DecryptByPassphrase(@passCode, plan_type) AS NVARCHAR(MAX)) as plan_type,
            CAST(DecryptByPassphrase(@passCode, is_visible) AS NVARCHAR(MAX)) as is_visible,
            CAST(DecryptByPassphrase(@passCode, plan_version_id) AS NVARCHAR(MAX)) as plan_version_id,
            CAST(DecryptByPassphrase(@passCode, subscription_id) AS NVARCHAR(MAX)) as subscription_id,
            CAST(DecryptByPassphrase(@passCode, plan_status) AS NVARCHAR(MAX)) as plan_status,
            CAST(DecryptByPassphrase(@passCode, created_at) AS NVARCHAR(MAX)) as created_at,
            CAST(DecryptByPassphrase(@passCode, is_next_sub_renewal) AS NVARCHAR(MAX)) as is_next_sub_renewal,
            CAST(DecryptByPassphrase(@passCode, end_at) AS NVARCHAR(MAX)) as end_at
        FROM tblSDUsers 
        ORDER BY Id DESC";

        using (SqlConnection conn = new SqlConnection(CON))
        {
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@passCode", passCode);

                try
                {
                    conn.Open();
                    SqlDataReader reader = cmd.ExecuteReader();

                    // Check if no rows exist
                    if (!reader.HasRows)
                    {
                        // Set defaults when no data exists
                        SetNoRowVariables();
                        // An empty table means no subscription. SetNoRowVariables marks the
                        // product as unregistered and hides the three subscription buttons.
                        return;
                    }

                    if (reader.Read())
                    {
                        // Populate session and label variables
                        Session["mobileNumber"] = reader["MobileNo"] != DBNull.Value ? reader["MobileNo"].ToString() : string.Empty;
                        string sPlanId = reader["plan_id"] != DBNull.Value ? reader["plan_id"].ToString() : string.Empty;
                        // A row without a plan id is treated the same as no row.
                        if (string.IsNullOrEmpty(sPlanId))
                        {
                            SetNoRowVariables();
                            return;
                        }
                        string sMobileNumber = reader["MobileNo"] != DBNull.Value ? reader["MobileNo"].ToString() : string.Empty;
                        string sPlanName = reader["plan_name"] != DBNull.Value ? reader["plan_name"].ToString() : string.Empty;
                        string sDisplayPlanName = reader["display_plan_name"] != DBNull.Value ? reader["display_plan_name"].ToString() : string.Empty;
                        string sPlanType = reader["plan_type"] != DBNull.Value ? reader["plan_type"].ToString() : string.Empty;
                        string sVisible = reader["is_visible"] != DBNull.Value ? reader["is_visible"].ToString() : string.Empty;
                        string sPlanVersionId = reader["plan_version_id"] != DBNull.Value ? reader["plan_version_id"].ToString() : string.Empty;
                        string sSubscriptionId = reader["subscription_id"] != DBNull.Value ? reader["subscription_id"].ToString() : string.Empty;
                        string sPlanStatus = reader["plan_status"] != DBNull.Value ? reader["plan_status"].ToString() : string.Empty;
                        string sDateOfSubscription = reader["created_at"] != DBNull.Value ? reader["created_at"].ToString() : string.Empty;
                        // end_at must parse as a long and is_next_sub_renewal as an int, with null
                        // read as 0. A parse failure drops to the catch and shows the message.
                        long lEndDate = reader["end_at"] != DBNull.Value ? long.Parse(reader["end_at"].ToString()) : 0;
                        int iIsNextSubRenewal = reader["is_next_sub_renewal"] != DBNull.Value ? int.Parse(reader["is_next_sub_renewal"].ToString()) : 0;

                        // Button visibility is settled before the session flags, so the flags
                        // below do not affect which buttons appear.
                        displayAppropriateOptionForSubscription(sPlanStatus, lEndDate, iIsNextSubRenewal);

                        // Set flags
                        if (sPlanStatus.Equals("TRIAL", StringComparison.OrdinalIgnoreCase) ||
                            sPlanStatus.Equals("TRIAL_EXPIRED", StringComparison.OrdinalIgnoreCase))
                        {
                            // Trial and expired-trial plans count as unregistered, with RegValue
                            // "RegisterTheProduct".
                            Session["IsReg"] = false;
                            Session["RegProduct"] = "DALSANEX";
                            Session["RegYear"] = "";
                            Session["RegValue"] = "RegisterTheProduct";
                        }
                        else
                        {
                            Session["IsReg"] = true;
                            Session["RegProduct"] = "DALSANEX";
                            // created_at must have at least four characters. Its first four become
                            // RegYear, and the subscription id becomes RegValue.
                            Session["RegYear"] = sDateOfSubscription.Substring(0, 4);
                            Session["RegValue"] = sSubscriptionId;
                        }
                    }

                    reader.Close();
                }
                catch (Exception ex)
                {
                    lblMessage.Text = "Error fetching data: " + ex.Message;
                }
            }
        }
    }

    /// <summary>
    /// Shared default for no data or no plan: unregistered product values in the session and all
    /// subscription buttons hidden.
    /// </summary>
    private void SetNoRowVariables()
    {
        Session["IsReg"] = false;
        Session["RegProduct"] = "DALSANEX";
        Session["RegYear"] = "";
        Session["RegValue"] = "RegisterTheProduct";
        changePlan.Visible = false;
        subscribeNow.Visible = false;
        renewNow.Visible = false;
    }

    /// <summary>
    /// Each button's visibility comes from the same clsIMS2SD check under a different action name.
    /// Subscribe Now and Renew Now never show together, and Subscribe Now wins when both would.
    /// </summary>
    private void displayAppropriateOptionForSubscription(string sPlanStatus, long lEndDate, int iIsNextSubRenewal)
    {
        bool isVisible_ChangePlan = false;
        bool isVisible_SubscribeNow = false;
        bool isVisible_RenewNow = false;

        // all to false first
        changePlan.Visible = false;
        subscribeNow.Visible = false;
        renewNow.Visible = false;

        isVisible_ChangePlan = ims2sd.showHide_ChangePlan_SubscribeNow_RenewNow_Buttons("ChangePlan", lEndDate, sPlanStatus, iIsNextSubRenewal);
        changePlan.Visible = isVisible_ChangePlan;

        isVisible_SubscribeNow = ims2sd.showHide_ChangePlan_SubscribeNow_RenewNow_Buttons("SubscribeNow", lEndDate, sPlanStatus, iIsNextSubRenewal);
        subscribeNow.Visible = isVisible_SubscribeNow;

        // When Subscribe Now shows, the Renew Now check is skipped.
        if(isVisible_SubscribeNow)
        {
            renewNow.Visible = false;
            return;
        }

        isVisible_RenewNow = ims2sd.showHide_ChangePlan_SubscribeNow_RenewNow_Buttons("RenewNow", lEndDate, sPlanStatus, iIsNextSubRenewal);
        renewNow.Visible = isVisible_RenewNow;

        if(isVisible_RenewNow)
        {
            subscribeNow.Visible = false;
        }
    }

    /// <summary>
    /// The action names match the ones Registration_Click maps from button text, so both paths
    /// reach the same handler.
    /// </summary>
    protected void changePlan_Click(object sender, EventArgs e)
    {
        ims2sd.commonSubscriptionButtonHandler("ChangePlan", this.Page);
    }

    protected void subscribeNow_Click(object sender, EventArgs e)
    {
        ims2sd.commonSubscriptionButtonHandler("SubscribeNow", this.Page);
    }

    protected void renewNow_Click(object sender, EventArgs e)
    {
        ims2sd.commonSubscriptionButtonHandler("RenewNow", this.Page);
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
    }
}
