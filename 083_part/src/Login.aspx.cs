/*
 * Serves the login page: on the first load it brings the database schema up to the application
 * version, checks the product licence and stores the registration state in the session, and it
 * then handles sign-in through an ASP.NET client callback. Page_Load calls CreateDataBase, which
 * runs SQL scripts through SQLCMD and uses the Flag column of tblVersion, read by
 * GetDatabaseProcess, so that a request arriving during an upgrade waits for it.
 * RaiseCallbackEvent validates credentials, resolves duplicate logins and calls createsession, and
 * GetCallbackResult hands its result string back. BackUpNew decides from tblLastBackup whether
 * Backup runs on a background thread, inline or not at all.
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
using System.IO;
using System.Diagnostics;
using System.Data.Linq;
using System.Threading;
using DbLayer;
using WinReg;




public partial class Login : System.Web.UI.Page, System.Web.UI.ICallbackEventHandler, System.Web.SessionState.IRequiresSessionState
{

    /// <summary>
    /// LINQ to SQL context shared by the page's methods; CreateDataBase reads its connection for
    /// the server name and password, and Backup and BackUpNew send raw SQL commands through it.
    /// </summary>
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    /// <summary>
    /// Stored-procedure helper used for the registration key lookup, the forced logout and the
    /// old-file cleanup.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    BLayer.clsFrmSignUp frmSignUp = new BLayer.clsFrmSignUp();

    /// <summary>
    /// Result of the latest RaiseCallbackEvent, returned unchanged by GetCallbackResult.
    /// </summary>
    string passValue = "";
    /// <summary>
    /// Schema version read from the database; it is compared with clsVersion.GetVersionName() to
    /// decide whether an upgrade or a blocking backup is due.
    /// </summary>
    string sDatabaseVersion = "";
    /// <summary>
    /// Company type from the session; it selects the welcome page and is the key for the
    /// availability check and the company ID lookup.
    /// </summary>
    string sCompType = "";
    /// <summary>
    /// Static, so every page instance in the application domain shares one value; Backup sets it to
    /// 1 after a backup succeeds.
    /// </summary>
    static int checkflag;


    protected void Page_Load(object sender, EventArgs e)
    {
        //--------
        string cbReference = Page.ClientScript.GetCallbackEventReference(this, "arg", "showResult", "");

        sCompType = clsVersion.GetCompTypeSession();

        // While the session has no IsWelcome value, KDK goes to Welcome.aspx and every other
        // company type goes to EVROTECWelcome.aspx; the logo image is set on every path that stays
        // on this page.
        if (sCompType == "KDK")
        {
            if (Session["IsWelcome"] == null)
            {
                try
                {
                    Response.Redirect("Welcome.aspx");
                    return;
                }
                catch
                {
                    compType.ImageUrl = "images/eXB_giff.gif";
                }
            }
            else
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

        BLayer.clsFrmSignUp objclsFrmSignUp = new BLayer.clsFrmSignUp();
        //------
        if (!IsPostBack)
        {
            // Only the first GET checks the schema: an empty or mismatched version triggers
            // CreateDataBase, and UpdateVersionTable runs only when that returns true, so a failed
            // upgrade leaves the stored version unchanged and the check repeats on the next load.
            sDatabaseVersion = clsVersion.GetDBVersion();
            if (sDatabaseVersion == "" || sDatabaseVersion != clsVersion.GetVersionName())
            {
                // A false result means CreateDataBase has already shown the error in lblMessage;
                // returning here also skips the licence checks and the focus on the login box.
                if (!CreateDataBase())
                {
                    return;
                }
                clsVersion objclsVersion = new clsVersion();
                objclsVersion.UpdateVersionTable();
            }

            sDatabaseVersion = clsVersion.GetDBVersion();
            try
            {
                // Cleanup failures are ignored so they don't stop the login page from loading.
                objMain.DeleteOneDayBeforeFiles();
            }
            catch
            {
            }
            try
            {
                DataSet dsCompanyDetails = new DataSet();
                // When no company is available for this type, the user is sent to UserInfo.aspx.
                if (!objclsFrmSignUp.CheckAvailability(sCompType))
                {
                    Response.Redirect("UserInfo.aspx");
                    return;
                }
                else
                {
                    //------
                    if(Session["CompID32"] == null)
                            Session["CompID32"] = objclsFrmSignUp.getCompanyId(sCompType);

                    //-------------------REG KEY
                    Hashtable htCompanyDetails = new Hashtable();
                    htCompanyDetails.Clear();
                    htCompanyDetails.Add("Action", "Get");
                    htCompanyDetails.Add("uCompID", new Guid(Session["CompID32"].ToString()));
                    htCompanyDetails.Add("sItemName", "RegKey");
                    // Reads the stored registration key for the company; when no row comes back,
                    // sDBRegKey stays empty.
                    DataSet dsRegKey = objMain.GetDataSet("spContactDetails", CommandType.StoredProcedure, htCompanyDetails);
                    ClsMain objxBRLClassRef = new ClsMain("LICENSE_KEY_PLACEHOLDER");
                    string sRegkey = objxBRLClassRef.GetLicense("DALSANEX");
                    string sDBRegKey = "";

                    if (dsRegKey.Tables[0].Rows.Count > 0)
                    {
                        sDBRegKey = dsRegKey.Tables[0].Rows[0]["sItemValue"].ToString();
                    }


                    // A string can't equal both "" and "0", so the test in parentheses is always
                    // true and this branch runs for any non-empty sRegkey; an empty sRegkey goes
                    // to one of the next two branches, depending on the stored key.
                    if (sRegkey != "" && (sDBRegKey != "" || sDBRegKey != "0"))
                    {
                        string sLicenseNo1 = objxBRLClassRef.GetSystemID();
                        string sProductName1 = clsVersion.GetProductName();
                        string sResult1 = objxBRLClassRef.CheckKey(sRegkey, sLicenseNo1, sProductName1);

                        // CheckKey answers with '|'-separated fields: field 0 is "TRUE" in any
                        // case when the key is valid, and fields 1 to 4 fill RegYear, RegProduct
                        // and RegValue.
                        string[] sResultArray1 = sResult1.Split('|');

                        // An invalid key clears the registration values and offers "Product
                        // Registration"; a valid key stores them and shows "Product Migration".
                        if (sResultArray1[0].ToUpper() != "TRUE")
                        {
                            if (Session["IsReg"] == null)
                                Session["IsReg"] = false;

                            Session["IsReg"] = false;
                            Session["RegProduct"] = "";
                            Session["RegValue"] = "";
                            Registration.Text = "Product Registration";
                        }
                        else
                        {
                            Session["IsReg"] = true;
                            Session["RegYear"] = sResultArray1[1].ToString();
                            Session["RegProduct"] = sResultArray1[2].ToString();//Product Name
                            // RegValue joins field 3 with field 4, padding field 4 to two
                            // characters when it has only one: fields "12" and "3" give "1203",
                            // while "12" and "10" give "1210".
                            if (sResultArray1[4].ToString().Length == 1)
                                Session["RegValue"] = sResultArray1[3].ToString() + "0" + sResultArray1[4].ToString();
                            else
                                Session["RegValue"] = sResultArray1[3].ToString() + sResultArray1[4].ToString();

                            Registration.Text = "Product Migration";
                        }
                    }
                    else if (sRegkey == "" && (sDBRegKey == "" || sDBRegKey == "0"))
                    {
                        string sLicenseNo2 = objxBRLClassRef.GetSystemID();
                        string sProductName2 = clsVersion.GetProductName();
                        string sResult2 = objxBRLClassRef.CheckKey(sRegkey, sLicenseNo2, sProductName2);

                        string[] sResultArray2 = sResult2.Split('|');

                        if (sResultArray2[0].ToUpper() != "TRUE")
                        {
                            if (Session["IsReg"] == null)
                                Session["IsReg"] = false;

                            Session["IsReg"] = false;
                            Session["RegProduct"] = "";
                            Session["RegValue"] = "";
                            Registration.Text = "Product Registration";
                        }
                        else
                        {
                            Session["IsReg"] = true;
                            Session["RegYear"] = sResultArray2[1].ToString();
                            Session["RegProduct"] = sResultArray2[2].ToString();//Product Name
                            if (sResultArray2[4].ToString().Length == 1)
                                Session["RegValue"] = sResultArray2[3].ToString() + "0" + sResultArray2[4].ToString();
                            else
                                Session["RegValue"] = sResultArray2[3].ToString() + sResultArray2[4].ToString();

                            Registration.Text = "Product Migration";
                        }
                    }
                    //---------------NEW REGKEY
                    else if (sRegkey == "" && (sDBRegKey != "0" || sDBRegKey != ""))
                    {
                        KDKWIN.ClsInfo objKDKSYS8024 = new KDKWIN.ClsInfoClass();
                        string sLicenseNo = objKDKSYS8024.GetSystemID();
                        string sProductName = clsVersion.GetProductName();

                        // Row 0 exists here, because sDBRegKey can only be non-empty after a row
                        // was read.
                        string sRegKeyy = dsRegKey.Tables[0].Rows[0]["sItemValue"].ToString();
                        // sProductName is passed by ref, so CheckKey may change it.
                        string sResult = objKDKSYS8024.CheckKey(sRegKeyy,sLicenseNo, ref sProductName);
                        string[] sResultArray = sResult.Split('|');

                        if (sResultArray[0].ToUpper() != "TRUE")
                        {
                            if (Session["IsReg"] == null)
                                Session["IsReg"] = false;

                            Session["IsReg"] = false;
                            Session["RegProduct"] = "";
                            Session["RegValue"] = "";
                            Registration.Text = "Product Registration";
                        }
                        else
                        {
                            Session["IsReg"] = true;
                            Session["RegYear"] = sResultArray[1].ToString(); //Year
                            Session["RegProduct"] = sResultArray[2].ToString();//Product Name
                            if (sResultArray[4].ToString().Length == 1)
                                Session["RegValue"] = sResultArray[3].ToString() + "0" + sResultArray[4].ToString();
                            else
                                Session["RegValue"] = sResultArray[3].ToString() + sResultArray[4].ToString();

                            Registration.Text = "Product Migration";
                        }
                    }
                    else
                    {
                        if (Session["IsReg"] == null)
                        {
                            Session["IsReg"] = false;
                            Session["RegProduct"] = "";
                            Session["RegValue"] = "";
                            return;
                        }
                        Registration.Text = "Product Registration";
                    }
                    //---------------NEW REGKEY

                    string sFinal = clsVersion.GetVersionName();
                    string[] sFinalArray = sFinal.Split('.');

                    int sVerLen = sFinalArray.Length;
                    if (sVerLen != 4)
                    {
                        string sPath = clsVersion.CheckOnlineVersion();
                        if (sPath != "")
                        {
                            Response.Write("<script>window.open('UpdateVersion.aspx','_blank');</script>");
                        }
                    }
                    //---------
                }
            }
            catch (Exception ex)
            {
                
            }
        }

		// Runs on every load that gets this far, postbacks included.
		txtLoginId.Focus();
		
    }

    /// <summary>
    /// Makes sure the dalsanex database exists and runs the bundled SQL scripts through SQLCMD when
    /// an upgrade is due. Returns false only if an exception was caught; the Flag column in
    /// tblVersion marks an upgrade in progress (1) or done (0).
    /// </summary>
    private bool CreateDataBase()
    {
        bool bresult=true;
        DataSet ds = new DataSet();
        // Queried on master's sysdatabases to see whether dalsanex exists.
        string dalsanexSql = "select Name from sysdatabases where name = 'dalsanex'";

        string sFullPath = HttpContext.Current.Server.MapPath("~/dalsanex.sql");
        string sLogDataSource = ((DataClasses1DataContext)DCDC).Connection.DataSource;

        // Takes the password from the application's own connection string so the same password can
        // be used for sa on master; only the first '=' separates the key from the value.
        string[] sConnection = ((DataClasses1DataContext)DCDC).Connection.ConnectionString.Split(';');
        string sLogPassword = "";
        foreach (string sConn in sConnection)
        {
            // Limiting the split to two parts keeps any '=' inside the value: "Password=a=b" gives
            // the password "a=b".
            string[] sSplit = sConn.ToString().Split(new char[] { '=' }, 2);
            if (sSplit[0].ToString().Trim().ToUpper() == "PASSWORD" || sSplit[0].ToString().Trim().ToUpper() == "PWD")
            {
                sLogPassword = (sSplit[1].ToString());
                break;
            }
        }
        //--------
        SqlConnectionStringBuilder sMasterConnection = new SqlConnectionStringBuilder();
        // Connects to master as sa on the same server, with the password found above.
        sMasterConnection.InitialCatalog = "Master";
        sMasterConnection.DataSource = sLogDataSource;
        sMasterConnection.UserID = "sa";
        sMasterConnection.Password = sLogPassword;
        SqlConnection cnn = new SqlConnection(sMasterConnection.ConnectionString);
        try
        {
            cnn.Open();
            SqlDataAdapter da = new SqlDataAdapter(dalsanexSql, cnn);
            da.Fill(ds);
            // A missing database is created, and bresult is set to false so that the scripts below
            // build it.
            if (ds.Tables[0].Rows.Count == 0)
            {
                da = new SqlDataAdapter("CREATE DATABASE dalsanex", cnn);
                da.Fill(ds);
                bresult = false;

            }
            //--------
            else if (GetDatabaseProcess())
            {
                bresult = true;
            }
            else
            {
                try
                {
                    // A failing update is ignored; bresult still becomes false, so the scripts run
                    // anyway.
                    DCDC.ExecuteCommand("UPDATE tblVersion SET Flag = 1 ");
                }
                catch
                {
                }
                bresult = false;
            }
            //--------
            DirectoryInfo d = new DirectoryInfo(sFullPath);
            if (System.IO.File.Exists(d.FullName))
            {
                // A false bresult means this request owns the upgrade; true means it waits for
                // another request to finish one.
                if (!bresult)
                {
                    string sDataSourceWithInstance = ((DataClasses1DataContext)DCDC).Connection.DataSource;
                    
                    // SQLCMD arguments: the server from the context's data source, login sa,
                    // database MASTER, -I for quoted identifiers and -i with the quoted script
                    // path. The password goes through the SQLCMDPASSWORD variable, and
                    // EnvironmentVariables only takes effect when UseShellExecute is false.
                    string sCMDArg = " -S " + sDataSourceWithInstance + " -U sa -d MASTER -I -i " + Convert.ToString('"') + d.FullName + Convert.ToString('"');
                    Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = "SQLCMD.exe";
                    p.StartInfo.Arguments = sCMDArg;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.EnvironmentVariables["SQLCMDPASSWORD"] = sLogPassword;
                    p.Start();
                    // The loop spins until SQLCMD exits, so the scripts run strictly in order:
                    // dalsanex, costaudit, costaudit1415, dalsanex1415, dalsanex1415_part2.
                    do
                    {
                    } while (!p.HasExited);

                    // Each later script runs only if its file exists; a missing file is skipped
                    // silently.
                    sFullPath = HttpContext.Current.Server.MapPath("~/costaudit.sql");
                    d = new DirectoryInfo(sFullPath);
                    if (System.IO.File.Exists(d.FullName))
                    {
                        sCMDArg = " -S " + sDataSourceWithInstance + " -U sa -d MASTER -I -i " + Convert.ToString('"') + d.FullName + Convert.ToString('"');
                        p = new System.Diagnostics.Process();
                        p.StartInfo.FileName = "SQLCMD.exe";
                        p.StartInfo.Arguments = sCMDArg;
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.EnvironmentVariables["SQLCMDPASSWORD"] = sLogPassword;
                        p.Start();
                        do
                        {
                        } while (!p.HasExited);
                    }
                    
                    //-------------------------
                    string sFinal = clsVersion.GetVersionName();
                    // The dots are stripped and the rest is read as an integer: "5.9.6" gives 596,
                    // which is above 583, so costaudit1415.sql runs, while "5.8.3" gives 583 and
                    // skips it. A non-numeric version throws and ends in the outer catch, which
                    // returns false.
                    if (Convert.ToInt32(sFinal.Replace(".", "")) > 583)
                    {
                        sFullPath = HttpContext.Current.Server.MapPath("~/costaudit1415.sql");
                        d = new DirectoryInfo(sFullPath);
                        if (System.IO.File.Exists(d.FullName))
                        {
                            sCMDArg = " -S " + sDataSourceWithInstance + " -U sa -d MASTER -I -i " + Convert.ToString('"') + d.FullName + Convert.ToString('"');
                            p = new System.Diagnostics.Process();
                            p.StartInfo.FileName = "SQLCMD.exe";
                            p.StartInfo.Arguments = sCMDArg;
                            p.StartInfo.UseShellExecute = false;
                            p.StartInfo.EnvironmentVariables["SQLCMDPASSWORD"] = sLogPassword;
                            p.Start();
                            do
                            {
                            } while (!p.HasExited);
                        }

                      
                    }
                    //---------

                    #region Version1415
                    //---------
                    string sFinal1 = clsVersion.GetVersionName();
                    // Only versions above 595 run the 1415 scripts; both paths then clear the flag,
                    // since a flag still at 1 makes later requests wait in the loop below.
                    if (Convert.ToInt32(sFinal1.Replace(".", "")) > 595)
                    {
                        sFullPath = HttpContext.Current.Server.MapPath("~/dalsanex1415.sql");
                        d = new DirectoryInfo(sFullPath);
                        if (System.IO.File.Exists(d.FullName))
                        {
                            sCMDArg = " -S " + sDataSourceWithInstance + " -U sa -d MASTER -I -i " + Convert.ToString('"') + d.FullName + Convert.ToString('"');
                            p = new System.Diagnostics.Process();
                            p.StartInfo.FileName = "SQLCMD.exe";
                            p.StartInfo.Arguments = sCMDArg;
                            p.StartInfo.UseShellExecute = false;
                            p.StartInfo.EnvironmentVariables["SQLCMDPASSWORD"] = sLogPassword;
                            p.Start();
                            do
                            {
                            } while (!p.HasExited);
                        }


                        // The second 1415 script runs only after the first one has exited.
                        sFullPath = HttpContext.Current.Server.MapPath("~/dalsanex1415_part2.sql");
                        d = new DirectoryInfo(sFullPath);
                        if (System.IO.File.Exists(d.FullName))
                        {
                            sCMDArg = " -S " + sDataSourceWithInstance + " -U sa -d MASTER -I -i " + Convert.ToString('"') + d.FullName + Convert.ToString('"');
                            p = new System.Diagnostics.Process();
                            p.StartInfo.FileName = "SQLCMD.exe";
                            p.StartInfo.Arguments = sCMDArg;
                            p.StartInfo.UseShellExecute = false;
                            p.StartInfo.EnvironmentVariables["SQLCMDPASSWORD"] = sLogPassword;
                            p.Start();
                            do
                            {
                            } while (!p.HasExited);
                        }

                      
                    }
                    //--------Check whether the process for updating the company database completed or not start

                    try
                    {
                        // Clearing the flag releases requests waiting in the loop below; a failure
                        // here is ignored and leaves the flag at 1.
                        DCDC.ExecuteCommand("UPDATE tblVersion SET Flag = 0 ");
                    }
                    catch
                    {
                    }

                    
                    //--------Check whether the process for updating the company database completed or not end
                    #endregion
                }
                else
                {
                    //--------Loop the process unless acomplished updating start
                    do
                    {
                    } while (GetDatabaseProcess());
                    //--------Loop the process unless acomplished updating end
                }
            }
            else
            {
                try
                {
                    // Without dalsanex.sql on disk no script can run, so the flag is cleared so that
                    // waiting requests are released.
                    DCDC.ExecuteCommand("UPDATE tblVersion SET Flag = 0 ");
                }
                catch
                {
                }
            }
            //---------
            return true;
        }
        catch (Exception e)
        {
            // The error text is shown on the page, and the false result stops Page_Load from
            // updating the version.
            lblMessage.Visible = true;
            lblMessage.Text = e.Message;
            return false;
        }
        finally
        {
            // The master connection is closed on success and failure alike.
            cnn.Close();
        }
    }


    //--------

    public bool GetDatabaseProcess()
    {
        // Reports whether tblVersion's Flag is "1", the mark of an upgrade in progress. A new
        // context on each call means each poll queries the database instead of reusing an entity
        // tracked by the page's context. No row, more than one row or any other error gives false.
        try
        {
            bool bFlag;
            DataClasses1DataContext DCDC = new DataClasses1DataContext();

            tblVersion objtblVersion = DCDC.tblVersions.SingleOrDefault();
            bFlag = Convert.ToBoolean((objtblVersion.Flag.ToString() == "1" ? "TRUE" : "FALSE"));
            return bFlag;
        }
        catch
        {
            return false;
        }
    }
    //--------



    private void createsession(string companyID, string loginID, string password)
    {

        // Builds the login session for a user already validated by RaiseCallbackEvent. The user
        // and company IDs come from the login ID and company type, GenerateDefaultSession supplies
        // the financial year, consolidation, client, taxonomy and IFC values, and setLogin records
        // a login history row with the caller's IP address.
        string sFinancialYear, sUserId, sCompId, sLoginID, sHistoryId, sIsconsolidated, sClientId;
        // IsAdmin is reset to 0 on every login.
        Session["IsAdmin"] = 0;

     
        string sTaxonomy = "";
        string sIsIfcDB = "";

        sLoginID = loginID;
        sUserId = frmSignUp.getUserId(companyID, loginID);
        sCompId = frmSignUp.getCompanyId(companyID);


        clsLoginHistory objclsLoginHistory = new clsLoginHistory();
        clsLastInformation objclsLastInformation = new clsLastInformation();
        clsGeneralInfo objclsGeneralInfo = new clsGeneralInfo();
        // sUserId must be numeric here, or Convert.ToInt32 throws back into RaiseCallbackEvent,
        // which then reports "Unknown".
        objclsLastInformation.GenerateDefaultSession(Convert.ToInt32(sUserId), out sFinancialYear, out sIsconsolidated, out sClientId, out sTaxonomy, out sIsIfcDB);
        objclsGeneralInfo.GenerateLicenseSession(sCompId, sFinancialYear);
        string sLoginHistoryId = objclsLoginHistory.setLogin(sUserId, Request.UserHostAddress);





        Session["CompID"] = sCompId;
        Session["UserID"] = sUserId;
        Session["LoginID"] = sLoginID;
        Session["FinYear"] = sFinancialYear;
        Session["AlertDone"] = "";
        Session["Taxonomy"] = sTaxonomy;
        Session["IsConsolidated"] = sIsconsolidated;
        Session["IsIFCDB"] = sIsIfcDB;
      

        // ClientId is written only when it is non-empty; otherwise any value already in the
        // session is kept.
        if (!string.IsNullOrEmpty(sClientId))
            Session["ClientId"] = sClientId;

        Session["LoginHistoryId"] = sLoginHistoryId;

        // The backup check also runs here, which covers the "already" path, since that path does
        // not call it beforehand.
        BackUpNew();
        // FormName is preset to "COMPANYINFOEXBRL," only on the AWS server version.
        if (clsVersion.IsAWSServerversion)
        {
            Session["FormName"] = "COMPANYINFOEXBRL,";
        }
    }
    /// <summary>
    /// Arguments come as action├loginId├password; anything that does not split into exactly three
    /// parts is refused. passValue is moved through stages ("login", "login1", …), so after an
    /// exception the client receives the last stage reached, or "Unknown" if session creation failed.
    /// </summary>
    public void RaiseCallbackEvent(string eventArgument)
    {
        
        // Each call starts from "Unknown", which is also what an unrecognised action returns.
        passValue = "Unknown";
        try
        {
            // Splitting on '├': "login├admin├pw" gives three parts, while a login ID or password
            // containing '├' gives more parts and is refused.
            string[] arrArgs = eventArgument.Split('├');
            if (arrArgs.Length != 3)
            {
                passValue = "Invalid Arguments";
                return;
            }
            //-------
            String sCompanyType = clsVersion.GetCompTypeSession();
            //-------
            switch (arrArgs[0].ToLower())
            {
                case "login":
                    passValue = "login";
                    // "login" checks the credentials, runs the backup check, and creates the
                    // session only when the user has no active login; otherwise it returns
                    // "already" so the client can confirm.
                    if (frmSignUp.CheckValidUserforLogin(sCompanyType, arrArgs[1], arrArgs[2]))
                    {
                        passValue = "login1";
                        String sUserId = frmSignUp.getUserId(sCompanyType, arrArgs[1]);
                        BackUpNew();
                        passValue = "login2";
                        clsLoginHistory objclsLoginHistory = new clsLoginHistory();
                        if (!objclsLoginHistory.CheckUserAlreadyLogin(sUserId))
                        {
                            passValue = "true";
                            createsession(sCompanyType, arrArgs[1], passValue);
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
                    break;
                // "already" revalidates the credentials, then has spLoginHistory run
                // LogoutUserWithUserId for the user before creating a new session.
                case "already":
                    {
                        passValue = "login11";
                        if (!frmSignUp.CheckValidUserforLogin(sCompanyType, arrArgs[1], arrArgs[2]))
                        {
                            passValue = "invalid";
                            break;
                        }
                        string sUserId = "";
                        sUserId = frmSignUp.getUserId(sCompanyType, arrArgs[1]);
                        Hashtable htLogout = new Hashtable();
                        htLogout.Clear();
                        htLogout.Add("Action", "LogoutUserWithUserId");
                        htLogout.Add("nUserID", sUserId);
                        DataSet dsLogout = objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, htLogout);
                        passValue = "true";
                        createsession(sCompanyType, arrArgs[1], passValue);
                        break;
                    }

            }
        }
        catch 
        {
            if (passValue == "true")
                passValue = "Unknown";
        }

    }

    /// <summary>
    /// ASP.NET calls this after RaiseCallbackEvent in the same callback request, so the client's
    /// showResult handler receives the passValue that call left behind.
    /// </summary>
    public string GetCallbackResult()
    {
        return passValue;
    }

    /// <summary>
    /// Writes a full SQL Server backup of the context's database to C:\ProgramData\dalsanex_Backup,
    /// records the date in tblLastBackup, then trims the folder; every error is swallowed, so
    /// callers, including the thread started by BackUpNew, never see a failure.
    /// </summary>
    public void Backup()
    {
        try
        {
            string sFilePath = "";

            // A CommandTimeout of 0 lets the commands run without a time limit.
            DCDC.CommandTimeout = 0;
            // xp_create_subdir creates the folder on the SQL Server machine, which writes the .bak
            // file; Directory.CreateDirectory below creates it on the web server, where the
            // pruning happens.
            DCDC.ExecuteCommand("exec master.sys.xp_create_subdir 'C:\\ProgramData\\dalsanex_Backup'");

            sFilePath = "C:\\ProgramData\\dalsanex_Backup\\";

            if (!Directory.Exists(sFilePath))
            {
                Directory.CreateDirectory(sFilePath);

            }

            string DbFilename;
            string fileName;
            fileName = "dalsaNex-Backup-";
            //--------
            DbFilename = fileName + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".bak";
            // The database name is bracketed with any ']' doubled, and the file path is passed as
            // the {0} parameter of ExecuteCommand.
            string sqlCommand = "BACKUP DATABASE [" + DCDC.Connection.Database.Replace("]", "]]") + "] TO DISK={0}";
            //--------
            try
            {
                DCDC.CommandTimeout = 0;
                DCDC.ExecuteCommand(sqlCommand, sFilePath + "\\" + DbFilename);
                // The last-backup date is stored as yyyy/MM/dd only after BACKUP succeeds; on
                // failure both the date and checkflag stay unchanged.
                DCDC.ExecuteCommand("update tblLastBackup set LastBackupDate={0}", Convert.ToDateTime(DateTime.Now.ToString()).ToString("yyyy/MM/dd"));
                checkflag = 1;
            }
            catch (Exception e)
            {
            }
            //--------

            if (Directory.Exists(sFilePath))
            {
                var dir = new DirectoryInfo(sFilePath);
                // Files are sorted newest first by creation time, and everything from index 10
                // onward is deleted: with 13 files, the 3 oldest go. Every file in the folder
                // counts, not only .bak files.
                FileInfo[] fi = dir.GetFiles().OrderByDescending(p => p.CreationTime).ToArray();

                if (fi.Count() > 10)
                {
                    for (int i = 10; i < fi.Count(); i++)
                    {
                        fi[i].Delete();
                    }
                }

            }
 
        }
        catch
        {
        }
    }

    /// <summary>
    /// Decides whether to back up. Nothing happens unless tblLastBackup exists and the product is
    /// not SaaS; a pending schema upgrade forces a blocking backup, and otherwise a last backup
    /// three or more days old starts Backup on a new thread. Errors are swallowed.
    /// </summary>
    public void BackUpNew()
    {


        try
        {
            int sTableCount = 0;
            int sVersionCheck = 0;
            DateTime sLastDate = new DateTime();







            DataTable dtCheckIfTableExist = new DataTable();

            Hashtable htBackup = new Hashtable();


            clsDBOperation myDbOperation = new clsDBOperation();

            // The query returns 1 when dbo.tblLastBackup exists as a user table and 2 otherwise;
            // only 1 continues.
            string sQueryCheckIfTableExist = "select  case when EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[tblLastBackup]') AND type in (N'U') ) then 1 else 2 end";

            dtCheckIfTableExist = myDbOperation.GetDataTable(sQueryCheckIfTableExist);

            sTableCount = Convert.ToInt32(dtCheckIfTableExist.Rows[0][0].ToString());

            sDatabaseVersion = clsVersion.GetDBVersion();
            if (sDatabaseVersion == "" || sDatabaseVersion != clsVersion.GetVersionName())
            {
                sVersionCheck = 1;
            }
            if (sTableCount == 1)
            {
                string sQueryForLastBackup = "select * from tblLastBackup";
                DataTable dtLastBackup = myDbOperation.GetDataTable(sQueryForLastBackup);

                // An empty table gets today's date inserted while sLastDate stays at
                // DateTime.MinValue, so the age below is huge and a first check can still trigger
                // a backup.
                if (dtLastBackup.Rows.Count == 0)
                {
                    ((DataClasses1DataContext)DCDC).ExecuteCommand("insert into tblLastBackup values({0})", Convert.ToDateTime(DateTime.Now.ToString()).ToString("yyyy/MM/dd"));
                }
                else
                {
                    // Only the first column of the first row is read as the last backup date.
                    sLastDate = Convert.ToDateTime(dtLastBackup.Rows[0][0].ToString());
                }

                // Whole days between today and the stored date: a backup made three days ago gives
                // 3, which qualifies.
                long sDateDiff = Convert.ToInt64((DateTime.Now.Date - sLastDate).TotalDays);



                if (sDateDiff >= 3 && clsVersion.IsSAAS() == false && sVersionCheck != 1)
                {
                    Thread thrBackupProcess;
                    // The thread is started but not joined, so the login continues while the
                    // backup runs.
                    thrBackupProcess = new Thread(new ThreadStart(Backup));
                    thrBackupProcess.Start();
                }
                else if (sVersionCheck == 1 && clsVersion.IsSAAS() == false)
                {
                    Backup();
                }

                
            }
        }
        catch (Exception ex)
        {
            
        }

    }
    /// <summary>
    /// Returns the LoginTime of the user's newest tblLoginHistories row, or default(DateTime) when
    /// the user has none; Take(1) limits the loop to at most one pass.
    /// </summary>
    public DateTime lastlogin(long userid)
    {
        DateTime sLastlogin;
        sLastlogin = new DateTime();
        var ML = from MG in DCDC.tblLoginHistories
                 where MG.nUserId == userid
                 orderby MG.LoginTime descending
                 select MG;
        foreach (tblLoginHistory ss in ML.Take(1))
        {
            sLastlogin = ss.LoginTime;
        }
        return sLastlogin;
    }
    /// <summary>
    /// Routes the registration button after calling clsVersion.UpdateWebConfig, using the same
    /// local licence and stored key as Page_Load. Only a stored key with no local licence is
    /// verified, by KDKWIN, and a valid one leads to NLPRegMainScreen.aspx; every other case, and
    /// an invalid key, goes to SoftwareRegistrationnew2.aspx.
    /// </summary>
    protected void Registration_Click(object sender, EventArgs e)
    {
        //-------write webconfig keys
        clsVersion.UpdateWebConfig();
        //-----

        Hashtable htCompanyDetails = new Hashtable();
        htCompanyDetails.Clear();
        htCompanyDetails.Add("Action", "Get");
        // Session["CompID32"] must already hold a Guid string, as set by Page_Load; otherwise this
        // line throws.
        htCompanyDetails.Add("uCompID", new Guid(Session["CompID32"].ToString()));
        htCompanyDetails.Add("sItemName", "RegKey");
        DataSet dsRegKey = objMain.GetDataSet("spContactDetails", CommandType.StoredProcedure, htCompanyDetails);

        ClsMain objxBRLClassRef = new ClsMain("LICENSE_KEY_PLACEHOLDER");
        string sRegkey = objxBRLClassRef.GetLicense("DALSANEX");
        string sDBRegKey = "";

        if (dsRegKey.Tables[0].Rows.Count > 0)
        {
            sDBRegKey = dsRegKey.Tables[0].Rows[0]["sItemValue"].ToString();
        }

        //---------------NEW REGKEY
        if (sRegkey == "" && sDBRegKey != "" && sDBRegKey != "0")
        {
            // This is the only place where the stored key is verified; the same '|' result format
            // as in Page_Load decides the target page.
            KDKWIN.ClsInfo objKDKSYS8024 = new KDKWIN.ClsInfoClass();
            string sLicenseNo = objKDKSYS8024.GetSystemID();
            string sProductName = clsVersion.GetProductName();

            string sRegKeyy = dsRegKey.Tables[0].Rows[0]["sItemValue"].ToString();
            string sResult = objKDKSYS8024.CheckKey(sRegKeyy, sLicenseNo, ref sProductName);
            string[] sResultArray = sResult.Split('|');

            if (sResultArray[0].ToUpper() != "TRUE")
            {
                Response.Redirect("SoftwareRegistrationnew2.aspx");
            }
            else
            {
                Response.Redirect("NLPRegMainScreen.aspx");
            }
        }

        //---------------NEW REGKEY

        //---------------OLD REGKEY
        if (sRegkey != "" && (sDBRegKey == "" || sDBRegKey == "0"))
        {
            Response.Redirect("SoftwareRegistrationnew2.aspx");
        }

        if (sRegkey != "" && (sDBRegKey != "" || sDBRegKey != "0"))
        {
            // Response.Redirect ends the response, so the first matching test decides the page;
            // this test holds for any non-empty sRegkey.
            Response.Redirect("SoftwareRegistrationnew2.aspx");
        }

        if (sRegkey == "" && (sDBRegKey == "" || sDBRegKey == "0"))
        {
            Response.Redirect("SoftwareRegistrationnew2.aspx");
        }
        //---------------OLD REGKEY
    }
}
