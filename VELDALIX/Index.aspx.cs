/*
 * Login page answering client-script callbacks: the browser sends a ├-separated string to
 * RaiseCallbackEvent, which leaves a status text in passValue for GetCallbackResult to return.
 * Page_Load takes a company id from the first query-string value into Session and prefills the
 * form on first load. A "login" action first consults tblFailedLoginCounts for a lockout, then
 * validates credentials; success with no existing login builds the session through createsession,
 * while failure records or advances a per-user, per-IP failure row. An "already" action
 * revalidates, logs the user's other session out through a stored procedure, then builds the
 * session.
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
using BLayer;
using DbLayer;

public partial class Index : System.Web.UI.Page, System.Web.UI.ICallbackEventHandler
{
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    DataClasses1DataContext DCDC = new DataClasses1DataContext();

    /// <summary>
    /// Holder for whichever failed-login row is being read, deleted, updated or inserted;
    /// reassigned before each use.
    /// </summary>
    tblFailedLoginCount tbFail = new tblFailedLoginCount();
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// Callback result shared by RaiseCallbackEvent and createsession; it stays "" if a callback
    /// throws before any value is set.
    /// </summary>
    String passValue = "";
    String temp = "";
    #region 'Callback'
    protected void Page_Load(object sender, EventArgs e)
    {      
        //'Call the Callback funtion in asp.net
        Page.ClientScript.GetCallbackEventReference(this, "arg", "showResult", "");        

        if (Request.QueryString.Count != 0)
        {
            // Uses the first query-string value whatever its key; for example "abc/default.aspx"
            // becomes "ABC/DEFAULT.ASPX" and then "ABC".
            String sCompanyId = Request.QueryString[0].ToUpper().Replace("/DEFAULT.ASPX","");

            // Both sides are lowercased, so the marker value is skipped in any letter case and
            // CompID keeps its earlier value.
            if (sCompanyId.ToLower() != "_session_false".ToLower())
                {
                    Session["CompID"] = Request.QueryString[0].ToUpper().Replace("/DEFAULT.ASPX", "");
                }
        }

        if (!IsPostBack)
        {
            // Runs only on the first request, so a postback does not reset the row visibility or
            // the textbox.
            FillForm();
        }

        txtCompanyId.Focus();
    }
    #endregion

    #region Forgetpassword
    protected void lnkbtnForgetPass_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/ForgetPassword.aspx");
    }
    #endregion

    #region 'SignUp'
    protected void btnSignUp_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/SignUp.aspx?SignUp=dalsaNexEVROTEC");
    }
    #endregion


    #region 'Function Create Session'
    /// <summary>
    /// Resolves the user and company ids, loads the user's default financial year, consolidation
    /// flag, client and taxonomy through ref parameters, builds the license session and records a
    /// login-history row with the client IP. All lookups run before any Session write, so a failure
    /// in them writes none of the keys, and the catch turns passValue into "invalid" even after a
    /// successful credential check.
    /// </summary>
    private void createsession(string companyID, string loginID, string password)
    {
        try
        {
            string CompanyID;
            string UserID;
            string FinYear = null;
            string strReportsFromDate;
            string strReportsToDate;
            string Taxonomy = "";
            string ClientId = "";
            string IsConsolidated = null;


            clsDBOperation objMain = new clsDBOperation();
            string userName = loginID;
            UserID = frmSignUp.getUserId(companyID, loginID);
            CompanyID = frmSignUp.getCompanyId(companyID);

            clsLoginHistory objLoginHistory = new clsLoginHistory();
            clsLastInformation objLastInfo = new clsLastInformation();
            clsGeneralInfo objGeneralInfo = new clsGeneralInfo();


            // Convert.ToInt32 throws on a non-numeric UserID, which lands in the catch below.
            objLastInfo.GenerateDefaultSession(Convert.ToInt32(UserID), ref FinYear, ref IsConsolidated, ref ClientId, ref Taxonomy);

            objGeneralInfo.GenerateLicenseSession(CompanyID, FinYear);

            string nLoginHistoryID = objLoginHistory.setLogin(UserID, Request.UserHostAddress);


            Session["CompID"] = CompanyID;
            Session["UserID"] = UserID;
            Session["LoginID"] = userName;
            Session["FinYear"] = FinYear;
            Session["Taxonomy"] = Taxonomy;
            Session["IsConsolidated"] = IsConsolidated;
            // An empty ClientId leaves any earlier Session["ClientId"] in place instead of
            // clearing it.
            if (!String.IsNullOrEmpty(ClientId))
            {
                Session["ClientId"] = ClientId;
            }

            Session["LoginHistoryId"] = nLoginHistoryID;
        }
        catch
        {
            passValue = "invalid";
        }
    }
    #endregion

    #region 'Fill form'
    private void FillForm()
    {
        if (Session["CompID"] != null)
        {
            // The company row is shown unless Session holds a non-empty CompID; when hidden, the
            // textbox carries that id instead.
            if (Session["CompID"].ToString() == string.Empty || Session["CompID"].ToString() == "")
            {
                tr1.Visible = true;
                trCompany.Visible = true;
            }
            else
            {
                tr1.Visible = false;
                trCompany.Visible = false;
                txtCompanyId.Text = Session["CompID"].ToString();
            }
        }
        else
        {
            tr1.Visible = true;
            trCompany.Visible = true;
        }

        ltipaddress.Text = Request.UserHostAddress;
    }
    #endregion
    /// <summary>
    /// Expects exactly four parts, action├company├user├password, for example "login├C1├user1├pw";
    /// any other count replies "Invalid Arguments". The password is passed through PasswordEncrypt
    /// before it reaches CheckValidUserforLogin.
    /// </summary>
    public void RaiseCallbackEvent(String eventArgument)
    {
        try
        {
            //'Split eventargument using ├
            string[] SplitArgument = eventArgument.Split(new char[] { '├' });
            if (SplitArgument.Length != 4)
            {
                passValue = "Invalid Arguments";
                return;
            }

            string strCompanyId = SplitArgument[1];
            string strUserName = SplitArgument[2];
            string strPassword = clsAdminUsers.PasswordEncrypt(SplitArgument[3]);


            if (SplitArgument[0].ToLower() == "login")
            {
                string GetUserID = frmSignUp.getUserId(strCompanyId, strUserName);
                try
                {
                    // Lockout check, only entered when some row for the user has FailedCount 5.
                    // The queries are deferred, so activeLockouts is evaluated after any deletion
                    // below. Example with a lock from IP A until 10:30: A at 10:10 gets "Failed";
                    // A at 10:40 has its row deleted and goes on to credential checking; IP B at
                    // 10:10 skips the IP branch but still meets a row whose LogoutTillTime is in
                    // the future and gets "Failed".
                    var failedLogins = from tbl in DCDC.tblFailedLoginCounts where tbl.nUserid==GetUserID select tbl;


                    if (failedLogins.ToList().Count > 0)
                    {
                        var Result = failedLogins;
                        var activeLockouts = failedLogins;

                        Result = failedLogins.Where(CountFail => CountFail.FailedCount == 5);
                        if (Result.ToList().Count > 0){
                        Result = Result.Where(CountFail => CountFail.Loginip == Request.UserHostAddress);
                        // Not narrowed by IP or count, so an unexpired lock from any address
                        // blocks every address.
                        activeLockouts = activeLockouts.Where(CountFail => CountFail.LogoutTillTime >= DateTime.Now);
                        if (Result.ToList().Count > 0){
                        Result = Result.Where(CountFail => CountFail.LogoutTillTime <= DateTime.Now);
                        if (Result.ToList().Count > 0){
                     
                         int nid = 0;
                         // When several expired rows match, only the last one enumerated is
                         // deleted.
                         foreach (var i in Result)
                         {
                             nid = i.nId;
                         }

                         tbFail = new tblFailedLoginCount();
                         tbFail = DCDC.tblFailedLoginCounts.SingleOrDefault(e => e.nId == nid);

                         if (tbFail != null)
                         {
                             DCDC.tblFailedLoginCounts.DeleteOnSubmit(tbFail);
                             DCDC.SubmitChanges();
                         }


                        }
                        else
                        {
                            passValue = "Failed";
                            return;
                        }
                        }

                        if (activeLockouts.ToList().Count > 0)
                        {
                            passValue = "Failed";
                            return;
                        }
                        }
                    }

                }
                catch
                {
                }
                if (frmSignUp.CheckValidUserforLogin(strCompanyId, strUserName, strPassword, "EVROTEC"))
                {
                    string LoginUserID = frmSignUp.getUserId(strCompanyId, strUserName);
                    clsLoginHistory LstLog = new clsLoginHistory();
                    // An existing login yields "already", so the client can resend with the
                    // "already" action to take over the session.
                    if (!LstLog.CheckUserAlreadyLogin(LoginUserID))
                    {
                        passValue = "true";
                        createsession(strCompanyId, strUserName, passValue);
                    }
                    else
                    {                       
                            passValue = "already";                        
                    }

                }
                else
                {
                    passValue = "invalid";
                    // Failures are recorded only when getUserId returns something other than "0".
                    if (frmSignUp.getUserId(strCompanyId, strUserName) != "0")
                    {
                        tbFail = new tblFailedLoginCount();

                        // At most one row is used per user and client IP.
                        tbFail = DCDC.tblFailedLoginCounts.FirstOrDefault(e => e.Loginip == Request.UserHostAddress && e.nUserid == GetUserID);



                        if (tbFail != null)
                        {
                            // A set LogoutTillTime means this row reached five failures. Once the
                            // lock has expired, the row restarts at count 1 with a one-day window;
                            // either way the reply is "Failed" instead of "invalid", and the count
                            // is never advanced past 5.
                            if (tbFail.LogoutTillTime!=null)
                            {
                                if (tbFail.LogoutTillTime <= DateTime.Now)
                                {
                                    // Formatting and reparsing truncates the timestamp to the
                                    // whole minute.
                                    tbFail.FailedAttemptTimeFirst = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    tbFail.LastFailedAttemptTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm")); 
                                    tbFail.ResetSessionTime = Convert.ToDateTime(tbFail.LastFailedAttemptTime).AddDays(+1);
                                    tbFail.FailedCount = 1;

                                    DCDC.SubmitChanges();
                                
                                }
                                passValue = "Failed";
                                return;
                            }
                            else
                            {
                                // ResetSessionTime is not moved on each failure, so the one-day
                                // window runs from the first counted failure; one at 09:00
                                // restarts the count on the next attempt from 09:00 the next day.
                                // The reply stays "invalid".
                                if (tbFail.ResetSessionTime <= DateTime.Now)
                                {
                                    tbFail.FailedAttemptTimeFirst = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    tbFail.LastFailedAttemptTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    tbFail.ResetSessionTime = Convert.ToDateTime(tbFail.LastFailedAttemptTime).AddDays(+1); 
                                    tbFail.FailedCount = 1;
                                    DCDC.SubmitChanges();
                                    return;
                                }
                                else
                                {
                                    tbFail.FailedCount = tbFail.FailedCount + 1;
                                    tbFail.LastFailedAttemptTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));

                                    // Example: a fifth failure at 14:07 locks the user and IP
                                    // until 14:37.
                                    if (tbFail.FailedCount == 5)
                                    {
                                        tbFail.LogoutTillTime = Convert.ToDateTime(tbFail.LastFailedAttemptTime).AddMinutes(+30);
                                    }
                                    DCDC.SubmitChanges();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // First failure from this IP for this user starts a new row at count 1
                            // with a one-day reset window.
                            tbFail = new tblFailedLoginCount();
                            tbFail.Loginip = Request.UserHostAddress;
                            var strUserID = frmSignUp.getUserId(strCompanyId, strUserName);
                            tbFail.nUserid = strUserID;                            
                            tbFail.FailedAttemptTimeFirst = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                            tbFail.LastFailedAttemptTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                            tbFail.ResetSessionTime = Convert.ToDateTime(tbFail.LastFailedAttemptTime).AddDays(+1);
                            tbFail.FailedCount = 1;
                            DCDC.tblFailedLoginCounts.InsertOnSubmit(tbFail);
                            DCDC.SubmitChanges();
                            return;    
                         }                            
                    }
                }
            }
            else if (SplitArgument[0].ToLower() == "already")
            {
                 // The credentials must be valid again here, so this action cannot skip
                 // authentication.
                 if (!frmSignUp.CheckValidUserforLogin(strCompanyId, strUserName, strPassword, "EVROTEC"))
                 {
                     passValue = "invalid";
                     return;
                 }
                 string strUserID = "";
                 strUserID = frmSignUp.getUserId(strCompanyId, strUserName);
                 Hashtable htIn = new Hashtable();
                 clsDBOperation objMain = new clsDBOperation();
                 htIn.Clear();

                 htIn.Add("Action", "LogoutUserWithUserId");
                 htIn.Add("nUserID", strUserID);

                 // Asks spLoginHistory to log out every login of this user id before the new
                 // session is created.
                 objMain.GetDataSet("spLoginHistory", System.Data.CommandType.StoredProcedure, htIn);

                 passValue = "true";
                 createsession(strCompanyId, strUserName, passValue);
                         
            }
        }
        catch
        {
        }

    }
    /// <summary>
    /// The page object lives for one request, so this returns the value set during the same
    /// callback.
    /// </summary>
    public string GetCallbackResult()
    {
           return passValue;
    }
}
