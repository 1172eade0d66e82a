/*
 * Login page with a captcha. Page_Load caches the maxInst setting, sets a skin class, shows
 * query-string messages and refills the company key and login id from the UserSettings cookie.
 * btnSubmit_Click refreshes that cookie, fills the shared clsUser with the typed credentials, a
 * browser fingerprint and addresses, and calls SelectLoginMasterData inside a try block; an
 * accepted row with a company key moves on to SignIn. SignIn stops when CaptchaControl1 rejects
 * the code. Otherwise it sets the forms-authentication cookie and, with no FromPage, branches on
 * the third table's "result" to assign ASP.NET roles and redirect. A non-empty FromPage maps
 * roleId to session values and roles, and an empty one resets the captcha prompt.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Web.Security;

public partial class login : System.Web.UI.Page
{
    /// <summary>
    /// Shared between btnSubmit_Click and SignIn during one postback. SignIn reloads the key and
    /// credentials but relies on IpAddress and EmailId from the submit handler.
    /// </summary>
    clsUser objUser = new clsUser();
    /// <summary>
    /// Holds the submit handler's query result. SignIn's FromPage path reads this field, while its
    /// other path shadows it with a local.
    /// </summary>
    DataSet ds = new DataSet();
    DataSet ds1 = new DataSet();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Every load, postbacks included, overwrites the application cache entry. A missing
        // maxInst key throws at ToString.
        HttpContext.Current.Cache["ActiveUsers"] = ConfigurationSettings.AppSettings["maxInst"].ToString();

        #region APPLYING DRADATOR SKIN STYLES TO LOGIN PAGE
        // Applies the skin class only when clsVersion.SAAStype() matches the tested value, in any
        // letter case.
        if (clsVersion.SAAStype().ToLower() == "dradator")
        {
            txtCompanyId.CssClass = "formfields";
        }
        #endregion




        if (Request.QueryString.Count > 0)
        {
            if (Request.QueryString["act"] == "NullSession")
                lblmessage.Text = "Invalid session. Please login again.";
            else if (Request.QueryString["act"] == "active")
                lblmessage.Text = "You are already logged in.";
        }
        // This check runs after the act check, so when both act and C=1 are present the
        // security-code message wins.
        if (Request.QueryString.Count > 0)
        {
            if (Request.QueryString["C"] == "1")
                lblmessage.Text = "Invalid Security Code.....Sign In Again.";
        }

        // Only the initial GET reads the cookie, so typed input survives postbacks. Values are
        // HTML-encoded before they reach the textboxes, and a missing CheckSignIn converts to
        // false.
        if (!IsPostBack)
        {
            if (Request.Cookies["UserSettings"] != null)
            {
                HttpCookie aCookie = Request.Cookies["UserSettings"];
                txtCompanyId.Text = Server.HtmlEncode(Convert.ToString(aCookie.Values["CompKeyA"]));
                txtLoginId.Text = Server.HtmlEncode(Convert.ToString(aCookie.Values["UserNameA"]));
                chkBxSign.Visible = true;
                chkBxSign.Checked = Convert.ToBoolean(aCookie.Values["CheckSignIn"]);

            }
        }
    }

    #region Button Submit Event
    protected void btnSubmit_Click(object sender, EventArgs e)
    {

    // Creates one folder per login id from the trimmed, upper-cased id, so " abc " gives
    // "AuditTrailLog/ABC/". This happens before any credential check and outside the try block
    // below, so an IO error here is not caught by this handler.
    if (ConfigurationSettings.AppSettings["AuditTrailRequired"].ToString().Equals("Y"))
        {
            if (!Directory.Exists(Server.MapPath("AuditTrailLog/" + txtLoginId.Text.Trim().ToUpper() +"/")))
            {
                Directory.CreateDirectory(Server.MapPath("AuditTrailLog/" + txtLoginId.Text.Trim().ToUpper() +"/"));
            }
        }

        #region UPDATING THE USER SETTINGS COOKIES

        HttpCookie myCookie;
        if (Request.Cookies["UserSettings"] == null)
        {
            myCookie = new HttpCookie("UserSettings");
        }
        else
        {
            myCookie = Request.Cookies["UserSettings"];
        }

        // When ticked, the company key and login id are stored, PasswordA is dropped and
        // CheckSignIn becomes "True". When unticked, only CheckSignIn becomes "False", leaving
        // earlier values in place.
        if (chkBxSign.Checked == true)
        {
            myCookie.Values["CompKeyA"] = txtCompanyId.Text.Trim();
            myCookie.Values["UserNameA"] = txtLoginId.Text.Trim();
            myCookie.Values.Remove("PasswordA");
            myCookie.Values["CheckSignIn"] = chkBxSign.Checked.ToString();
        }
        else myCookie.Values["CheckSignIn"] = chkBxSign.Checked.ToString();

        // The cookie is re-sent with a fresh 30-day expiry on each submit, so it lapses 30 days
        // after the latest attempt.
        myCookie.Expires = DateTime.Now.AddDays(30);
        Response.Cookies.Add(myCookie);
        #endregion

        try
        {
            #region getting values into strings

            String strCompId;
            // The company key stays untrimmed here. SignIn trims it for its second query.
            strCompId = txtCompanyId.Text.ToString();

            #endregion

            #region setting values to class properties and invoke methods



                objUser.UserID = txtLoginId.Text.Trim();
                objUser.Password = txtPassword.Text.Trim();
                objUser.SecurityCode = "";
                lblmessage.Visible = true;

                // The fingerprint is stored in the hidden field so SignIn can reuse it as
                // MacAddress in the same postback.
                hfvalue.Value = FindBrowserIdentity();


                //Code For Check ProxyIPaddress
                objUser.ProxyIpChk = string.Empty;
                // REMOTE_ADDR is recorded as ProxyIpChk only when an X-Forwarded-For header
                // arrived. Without one, the value stays empty.
                if (HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
                {
                    objUser.ProxyIpChk = Convert.ToString(HttpContext.Current.Request.ServerVariables["remote_addr"]);
                }
                objUser.EmailId = CreateEmail();
                objUser.CompKey = strCompId;
                objUser.MacAddress = hfvalue.Value;
                objUser.IpAddress = clsFunctions.GetIP();
                // Session["USERROLEID"], when present, replaces the fingerprint as the sixth
                // argument of the query.
                if (Session["USERROLEID"] == null)
                {
                    ds = objUser.SelectLoginMasterData(objUser.UserID, objUser.Password, objUser.IpAddress, objUser.EmailId, objUser.CompKey, objUser.MacAddress);
                }
                else
                {
                    ds = objUser.SelectLoginMasterData(objUser.UserID, objUser.Password, objUser.IpAddress, objUser.EmailId, objUser.CompKey, Session["USERROLEID"].ToString());
                }
                String StrCompkey;
                // Row 0 must exist in the first table. A non-empty CompanyKey plus "g" leads to
                // SignIn. An empty CompanyKey plus "g" sets Session["CompID"] from the textbox and
                // goes to flexiblesolution.aspx. A non-empty key with another status leaves the
                // message empty.
                StrCompkey = ds.Tables[0].Rows[0]["CompanyKey"].ToString();
                if (StrCompkey != "")
                { if (ds.Tables[0].Rows[0]["access_status"].ToString() == "g") { SignIn(); } }
                else
                {
                    if (ds.Tables[0].Rows[0]["access_status"].ToString() == "g")
                    {
                        Session["CompID"] = txtCompanyId.Text;
                        // Redirect(url, false) keeps the ThreadAbortException that Redirect(url,
                        // true) raises from landing in the catch below as an error.
                        Response.Redirect("flexiblesolution.aspx", false);
                    }
                    else lblmessage.Text = "Invalid input information.";
                }

            #endregion
        }
        catch (Exception e1)
        {
            // Rolls back and sends the exception message as the Err query value. The redirect does
            // not abort, so the rest of the page lifecycle still runs.
            clsFunctions.RollBackTransaction();
            Response.Redirect("errorPage.aspx?Err=" + e1.Message, false);
        }
    }

    protected void ValidatioCalloutButton_Click(object sender, EventArgs e)
    { }

    /// <summary>
    /// Random is seeded per call, so the suffix is a non-negative int below int.MaxValue, for
    /// example "PASSWORD-1804289383".
    /// </summary>
    protected string CreateEmail()
    {

        Random ran = new Random();
        int i;
        i = ran.Next();
        string email = "PASSWORD-" + i.ToString();
        return email;
    }

    #endregion

    #region Signing in by Function

    protected void SignIn()
    {
        // The captcha is checked before any cookie or session value is written, so a wrong code
        // leaves the user signed out with only this message set.
        if (CaptchaControl1.UserValidated == false)
        {
            lblmessage.Text = "You entered a wrong code.";
            return;
        }

        // Issues a non-persistent authentication cookie and sets an 80-minute session timeout.
        FormsAuthentication.Authenticate(txtLoginId.Text, txtPassword.Text);
        FormsAuthentication.SetAuthCookie(txtLoginId.Text, false);
        Session.Timeout = 80;
        // LastVisit has no Expires, so it is dropped when the browser closes. It holds the
        // server's local time as text.
        HttpCookie aCookie = new HttpCookie("LastVisit");
        aCookie.Value = DateTime.Now.ToString();


        Response.Cookies.Add(aCookie);
        // FromPage selects the path: null runs the main sign-in, a non-empty value runs the
        // role-mapping path, and an empty value resets the captcha prompt.
        String s = Request.QueryString["FromPage"];



        if (s == null)
            {
                String strUserName, strPassword, strId, strRoleId = "";
                clsChangePassword objchgPasswordDir = new clsChangePassword();
                String strDate;
                // Reloads credentials from the form, with the company key trimmed this time.
                // IpAddress and EmailId keep the submit handler's values.
                objUser.CompKey = txtCompanyId.Text.Trim();
                objUser.UserID = txtLoginId.Text.Trim();
                objUser.Password = txtPassword.Text.Trim();
                objUser.MacAddress = hfvalue.Value;

                strUserName = objUser.UserID;
                strPassword = objUser.Password;

                DataSet ds;
                if (Session["USERROLEID"] == null)
                {
                    ds = objUser.SelectLoginMasterData(objUser.UserID, objUser.Password, objUser.IpAddress, objUser.EmailId, objUser.CompKey, objUser.MacAddress);
                }
                else
                {
                    ds = objUser.SelectLoginMasterData(objUser.UserID, objUser.Password, objUser.IpAddress, objUser.EmailId, objUser.CompKey, Session["USERROLEID"].ToString());
                }

                if (ds.Tables[0].Rows[0]["access_status"].ToString() == "g")
                {
                    Session["LoginID"] = strUserName;
                    Session["strPassword"] = strPassword;
                    // Session["PASSWORDING_COOKIE_DOMAIN"] must be present, because ToString on a
                    // missing value throws. Both cookies below share this domain.
                    CookieDomainName.CookieDomain = Session["PASSWORDING_COOKIE_DOMAIN"].ToString(); // Session variable is set while reading clsPriroZaSettings.xml
                    HttpCookie cook = new HttpCookie("Cook_ConCookie");
                    cook.Domain = CookieDomainName.CookieDomain;
                    cook.Value = strUserName;
                    Response.Cookies.Add(cook);
                    String sPW = objUser.Password;
                    // From here objUser.Password holds this literal, so every later read of it in
                    // this method sees the literal instead of the typed text.
                    objUser.Password = "passwordin";
                    HttpCookie cooki = new HttpCookie("Cook_ConStr");
                    cooki.Domain = CookieDomainName.CookieDomain;
                    cooki.Value = sPW;
                    Response.Cookies.Add(cooki);

                    Session["UserType"] = "LoginUser";
                    
                    // These names are stored only on the first sign-in of a session.
                    if (Session["sLogin"] == null)
                    {
                        Session["sLogin"] = "pasirt";
                        Session["strUserName"] = strUserName;
                        Session["password"] = strPassword;
                    }
                    // "result" 1 finishes sign-in with a role, and 2 is handled by the next check.
                    // A non-numeric value makes Convert.ToInt16 throw.
                    if ((Convert.ToInt16(ds.Tables[2].Rows[0]["result"]) == 1))
                    {
                        objUser.CompKey = ds.Tables[1].Rows[0]["CompKey"].ToString();

                        // Gives the outgoing session-id cookie a new GUID string, creating the
                        // entry in Response.Cookies if it is absent.
                        Response.Cookies["ASP.NET_SessionId"].Value = Guid.NewGuid().ToString();
                        
                        {

                            strId = objUser.UserID;
                            strDate = System.DateTime.Now.ToString();
                            // The login time is logged before the role test, so role 4 attempts
                            // are recorded too.
                            objUser.InsLogin(strDate, strId);

                            objUser.RoleId = ds.Tables[1].Rows[0]["roleId"].ToString();
                            strRoleId = ds.Tables[1].Rows[0]["roleId"].ToString();


                            // Role 4 skips the role mapping and redirect and only receives the
                            // message in the else branch.
                            if (strRoleId != System.Convert.ToString(4))
                            {
                                clsChangePassword.PFPassword objchangePass = new clsChangePassword.PFPassword();

                                objchgPasswordDir.PasswordObj(objchangePass, txtLoginId.Text.Trim());
                                strUserName = objUser.UserID;
                                // Maps 1, 99 and 101 to Admins; 2 to Directors; 5 and 89 to Users;
                                // 6 to Auditors; 10 to Designated. Unlisted ids get no role but
                                // still reach the redirect below.
                                switch (ds.Tables[1].Rows[0]["roleId"].ToString())
                                {
                                    case "1":
                                        System.Web.Security.Roles.AddUserToRole(strUserName, "Admins");
                                        break;
                                    case "2":
                                        System.Web.Security.Roles.AddUserToRole(strUserName, "Directors");
                                        break;
                                    case "5":
                                        System.Web.Security.Roles.AddUserToRole(strUserName, "Users");
                                        break;
                                    case "6":
                                        System.Web.Security.Roles.AddUserToRole(strUserName, "Auditors");
                                        break;
                                    case "10":
                                        System.Web.Security.Roles.AddUserToRole(strUserName, "Designated");
                                        break;
                                    case "99":
                                        System.Web.Security.Roles.AddUserToRole(strUserName, "Admins");
                                        break;
                                    case "101":
                                        System.Web.Security.Roles.AddUserToRole(strUserName, "Admins");
                                        break;
                                    case "89":
                                        System.Web.Security.Roles.AddUserToRole(strUserName, "Users");
                                        break;
                                }

                                Session["CompID"] = ds.Tables[1].Rows[0]["CompanyKey"].ToString();
                                // Redirects only for the two ApplicationName values tested. With
                                // any other value the page renders again after sign-in.
                                if (ConfigurationSettings.AppSettings["ApplicationName"].ToString() == "XBRLWEB")
                                {
                                    Response.Redirect("flexiblesolution.aspx", false);
                                }
                                else if (ConfigurationSettings.AppSettings["ApplicationName"].ToString() == "CMRWEB")
                                {
                                    Response.Redirect("CompaniesView.aspx", false);
                                }
                            }


                            else
                            {
                                lblmessage.Text = "Invalid input information.....";
                            }
                        }
                    }
                    // Result 2 reads from the first table. Role 2 goes to changePasswordPage.aspx,
                    // 4 to flexiblesolution.aspx with SignatureId cleared, and 5 to
                    // XBRLAccounts.aspx after PasswordChanges. Other roles write audit entries
                    // when enabled, run PasswordChanges, set Session["Role"] ("Partner" for role
                    // 1, else "GovtBody") and go to LoginPage.aspx.
                    if (Convert.ToInt16(ds.Tables[2].Rows[0]["result"]) == 2)
                
                {
                    objUser.SignatureId = ds.Tables[0].Rows[0]["SignatureId"].ToString();
                    objUser.UserName = ds.Tables[0].Rows[0]["UserName"].ToString();
                    objUser.CompKey = ds.Tables[0].Rows[0]["CompanyKey"].ToString();
                    objUser.Token = ds.Tables[0].Rows[0]["Token"].ToString();
                    objUser.RoleId = ds.Tables[0].Rows[0]["RoleId"].ToString();
                    if (objUser.RoleId == "2")
                    {
                        Session["DirectorPage"] = null;
                        Response.Redirect("changePasswordPage.aspx",false);
                    }
                    else if (objUser.RoleId == "4")
                    {
                        objUser.SignatureId = "";
                        Response.Redirect("flexiblesolution.aspx", false);
                    }
                    else if (objUser.RoleId == "5")
                    {
                        CreateUser1.PasswordChanges();
                        Response.Redirect("XBRLAccounts.aspx", false);
                    }
                    else
                    {
                        // Audit entries are written only when FileUploadAuditTrial returns "Y".
                        // The first entry trims its values, and the second passes them unchanged.
                        if (FileUploadAuditTrial1.FileUploadAuditTrial() == "Y")
                        {
                            FileUploadAuditTrial1.FileUploadAudit(objUser.CompKey, objUser.SignatureId.Trim().Trim().ToString(), objUser.Token.Trim(), objUser.UserID.Trim(), objUser.RoleId.Trim(), "PASSWORD_CHANGED", "UPDATE", "", "", "LOGIN PAGE - PARTNER/GOVT BODY", "");
                            FileUploadAuditTrial1.FileUploadAudit(objUser.CompKey, objUser.SignatureId, objUser.Token, objUser.UserID, objUser.RoleId, "PASSWORD_UPDATED", "INSERT", "", "", "LOGIN PAGE - PARTNER/GOVT BODY", "");
                        }

                        CreateUser1.PasswordChanges();
                        if (objUser.RoleId == "1")
                        { Session["Role"] = "Partner"; }
                        else { Session["Role"] = "GovtBody"; }
                        Response.Redirect("LoginPage.aspx", false);
                    }
                    
                }
                }

                // Result 1 is complete. Every other value, and any access status other than "g",
                // continues below, which still reads the third table.
                if ((Convert.ToInt16(ds.Tables[2].Rows[0]["result"]) == 1))
                {
                }
                else
                {
                    if (strRoleId.Trim() == "4" && ds.Tables[0].Rows[0]["access_status"].ToString() == "c")
                    {
                        lblmessage.Text = "New Password will be send to your email";

                        Mail MyMail = new Mail();

                        //To Id
                        MyMail.To = System.Configuration.ConfigurationSettings.AppSettings["Name"].ToString().Trim();             //Set the Email Address to send the mail
                        //To Sub
                        MyMail.Subject = "Mail Regarding User Login's Password";    //Enter the Subject of the Mail
                        //To Message
                        MyMail.Message = "Your login password is " + objUser.Password.Trim();
                        MyMail.Send();
                    }
                    else
                    {
                        strId = objUser.UserID;
                        strDate = System.DateTime.Now.ToString();
                    }
                    // Runs the second sign-in path only when Session["CheckValidLogin"] is
                    // non-empty and converts to 0. Non-numeric text throws in Convert.ToInt16.
                    if (Session["CheckValidLogin"] != null)
                    {
                        if (Session["CheckValidLogin"].ToString().Trim() != "")
                        {
                            if (Convert.ToInt16(Session["CheckValidLogin"]) == 0)
                            {

                                strId = objUser.UserID;
                                strDate = System.DateTime.Now.ToString();
                                objUser.InsLogin(strDate, strId);
                                Session["CheckValidLogin"] = 0;
                                strUserName = objUser.UserID;
                                strPassword = objUser.Password;
                                // Session keys ignore letter case, so this is the same entry the
                                // master page reads as Session["RoleId"] for menus and lock
                                // overrides.
                                Session["roleId"] = ds.Tables[1].Rows[0]["roleId"];
                                Session["CompID1"] = ds.Tables[1].Rows[0]["CompanyKey"].ToString();

                                strRoleId = ds.Tables[1].Rows[0]["roleId"].ToString();

                                if (strRoleId != System.Convert.ToString(4))
                                {
                                    clsChangePassword.PFPassword objchangePass = new clsChangePassword.PFPassword();
                                    objchgPasswordDir.PasswordObj(objchangePass, txtLoginId.Text.Trim());

                                    // Uses the same role-id-to-role-name table and ApplicationName
                                    // redirect as the result-1 path.
                                    switch (ds.Tables[1].Rows[0]["roleId"].ToString())
                                    {
                                        case "1":
                                            System.Web.Security.Roles.AddUserToRole(strUserName, "Admins");
                                            break;
                                        case "2":
                                            System.Web.Security.Roles.AddUserToRole(strUserName, "Directors");
                                            break;
                                        case "5":
                                            System.Web.Security.Roles.AddUserToRole(strUserName, "Users");
                                            break;
                                        case "6":
                                            System.Web.Security.Roles.AddUserToRole(strUserName, "Auditors");
                                            break;
                                        case "10":
                                            System.Web.Security.Roles.AddUserToRole(strUserName, "Designated");
                                            break;
                                        case "99":
                                            System.Web.Security.Roles.AddUserToRole(strUserName, "Admins");
                                            break;
                                        case "101":
                                            System.Web.Security.Roles.AddUserToRole(strUserName, "Admins");
                                            break;
                                        case "89":
                                            System.Web.Security.Roles.AddUserToRole(strUserName, "Users");
                                            break;
                                    }


                                    Session["CompID"] = ds.Tables[1].Rows[0]["CompanyKey"].ToString();
                                    if (ConfigurationSettings.AppSettings["ApplicationName"].ToString() == "XBRLWEB")
                                    {
                                        Response.Redirect("flexiblesolution.aspx", false);
                                    }
                                    else if (ConfigurationSettings.AppSettings["ApplicationName"].ToString() == "CMRWEB")
                                    {
                                        Response.Redirect("CompaniesView.aspx", false);
                                    }
                                }                              
                            }
                        }
                    }
                }
    }
        
        else
        {
            if (s.ToString() != "")
            {
                clsUser objUser2 = new clsUser();
                objUser2.RoleId = objUser.UserID;
                // strEmail is static and therefore shared across all requests in the application
                // domain until it is next assigned.
                clsUser.strEmail = "";
                try
                {



                    #region validating the login info with db

                    // The FromPage path proceeds only when no message was set earlier in this
                    // request.
                    if (lblmessage.Text == "")
                    {
                        String strLoginId;

                        strLoginId = txtLoginId.Text;

                        clsUser.strEmail = strLoginId;

                        //redirecting to based on role
                        String strUserName;



                        strUserName = Convert.ToString(ds1.Tables[0].Rows[0]["pf"]);
                        Session["LoginID"] = strUserName;
                        Session["CompKey"] = ds.Tables[0].Rows[0]["CompKey"];
                        DateTime dt = DateTime.Now;
                        // Formats the login time as day, abbreviated month and four-digit year,
                        // then the current culture's long time pattern.
                        Session["LoginTime"] = dt.ToString("dd-MMM-yyyy") + " " + dt.ToString("T");
                        // roleId 1 leads to Admins and ReAssignPage.aspx; 2 to Directors with
                        // UserStatus "2" and ReAssignPage.aspx; 3 to LogUsers with no redirect; 5
                        // to Users and XBRLAccounts.aspx. Any other id adds Admins for the typed
                        // login id, then goes to changePasswordPage.aspx when PasswordChanges in
                        // the second table is "0", else to ReAssignPage.aspx.
                        switch (Convert.ToString(ds1.Tables[2].Rows[0]["roleId"]))
                        {
                            case "1":
                                Session["Roles"] = "Admin";
                                System.Web.Security.Roles.AddUserToRole(strUserName, "Admins");
                                Response.Redirect("ReAssignPage.aspx", false);
                                break;
                            case "2":
                                Session["Roles"] = "Directors";
                                Session["UserStatus"] = "2";
                                System.Web.Security.Roles.AddUserToRole(strUserName, "Directors");
                                Response.Redirect("ReAssignPage.aspx", false);
                                break;
                            case "3":
                                Session["Roles"] = "LogUsers";
                                Session["UserStatus"] = "1";
                                System.Web.Security.Roles.AddUserToRole(strUserName, "LogUsers");
                                break;
                            case "5":
                                Session["Roles"] = "Users";
                                Session["UserStatus"] = "1";
                                System.Web.Security.Roles.AddUserToRole(strUserName, "Users");
                                Response.Redirect("XBRLAccounts.aspx", false);
                                break;
                            default:
                                Session["Roles"] = "CompanyAdmins";
                                Session["UserStatus"] = "1";
                                strUserName = objUser.UserID;
                                    System.Web.Security.Roles.AddUserToRole(strUserName, "Admins");
                                    objUser2.MacAddress = hfvalue.Value;
                                    if (Convert.ToString(ds.Tables[1].Rows[0]["PasswordChanges"]) == "0")
                                        Response.Redirect("changePasswordPage.aspx", false);
                                    else
                                        Response.Redirect("ReAssignPage.aspx", false);
                                break;
                        }
                    }
                    //End of Main If



                    #endregion
                }
                catch (Exception e1)
                {
                    // The redirect does not abort the thread, so the page lifecycle continues
                    // after the rollback. The exception message travels as the Err query value.
                    clsFunctions.RollBackTransaction();
                    Response.Redirect("errorPage.aspx?Err=" + e1.Message, false);
                }
            }
            else
            {
                // An empty FromPage resets the captcha prompt. A random number goes into the
                // hidden lblCaptcha, the validator accepts only letters, digits and whitespace,
                // and focus moves to txtSecCode.
                lblCaptcha.Visible = false;
                Random ran = new Random();
                int i;
                i = ran.Next();
                lblCaptcha.Text = i.ToString();
                reqCaptcha.ValidationExpression = "^[a-zA-Z0-9\\s]+$";
                reqCaptcha.ErrorMessage = "Please Enter the Security Code As Shown in the image. Do not enter extra spaaces, other symbols.";
                txtSecCode.Focus();
                return;
            }
            
        }
    }
    #endregion

    #region Reset Button
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Besides clearing the fields, this disables CheckSignIn and empties the security-code
        // box. The UserSettings cookie is left alone.
        CheckSignIn.Enabled = false;
        chkBxSign.Visible = false;
        lblmessage.Text = "";

        txtCompanyId.Text = "";
        txtLoginId.Text = "";
        txtPassword.Text = "";
        txtSecCode.Text = "";
    }
    #endregion

    #region View Event
    protected void Button1_Click(object sender, EventArgs e)
    {
    }
    #endregion

    #region Command Button Events

    protected void lnkbtnForgetPass_Click(object sender, EventArgs e)
    {
        Response.Redirect("ForgotPassword.aspx");
    }

    protected void btnSignUp_Click(object sender, EventArgs e)
    {
        Response.Redirect("UserRegistration.aspx");
    }

    #endregion

    #region FindBrowserIdentity
    /// <summary>
    /// Hex-encodes the user agent followed by the client address, with one or two digits per
    /// character and no padding. For example, "Mo" gives "4D6F" and a tab gives "9". Iterating as
    /// byte keeps only each character's low 8 bits.
    /// </summary>
    private string FindBrowserIdentity()
    {
        System.Text.StringBuilder identitySource = new System.Text.StringBuilder();

        System.Text.StringBuilder identityHex = new System.Text.StringBuilder();

        identitySource.Append(Request.UserAgent).Append(Request.UserHostAddress);

        foreach (byte identityByte in identitySource.ToString())
            identityHex.Append(Convert.ToInt32(identityByte).ToString("X"));

        identitySource = null; return identityHex.ToString();
    }
    #endregion
}
