/*
 * Handles the sign-in page: it shows or hides the company-id fields, then processes logins sent by
 * client-side script callbacks instead of full postbacks. The callback flow checks a per-user,
 * per-IP failed-attempt table for lockouts, validates the credentials, and then either builds the
 * session state or records the failure. The outcome is kept in passValue between
 * RaiseCallbackEvent and GetCallbackResult, which ASP.NET calls in that order. DCDC is used for
 * every read and write of failed attempts, so each SubmitChanges call saves all pending inserts,
 * updates and deletes.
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
using System.Web.SessionState;
using BLayer;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;


public partial class _Default : System.Web.UI.Page,System.Web.UI.ICallbackEventHandler
{
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    clsDBOperation objMain = new clsDBOperation();
    
       
    /// <summary>
    /// One LINQ to SQL context per page instance; pending inserts, updates and deletes on it are
    /// saved only when SubmitChanges runs.
    /// </summary>
    private DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    private DbLayer.tblFailedLoginCount tbFail = new DbLayer.tblFailedLoginCount();

    /// <summary>
    /// Callback reply string: "Invalid Arguments", "Failed", "true", "already" or "invalid". It
    /// stays "" when a well-formed argument carries some other action.
    /// </summary>
    private string passValue = "";
    private string temp = "";
    
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.ClientScript.GetCallbackEventReference(this, "arg", "showResult", "");
        if (Request.QueryString.Count != 0)
        {
            // The first query value is upper-cased and "/DEFAULT.ASPX" is removed. For example,
            // "acme/default.aspx" becomes "ACME" and is stored as CompID. Any casing of
            // "_session_false" leaves CompID unchanged.
            if (Request.QueryString[0].ToUpper().Replace("/DEFAULT.ASPX", "").ToLower() != "_session_false".ToLower()) { Session["CompID"] = Request.QueryString[0].ToUpper().Replace("/DEFAULT.ASPX", ""); }
        }
        if (!IsPostBack)
        {

            FillForm();
        }
        txtCompanyId.Focus();
    }
    protected void lnkbtnForgetPass_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/ForgetPassword.aspx");
    }
    protected void btnSignUp_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/SignUp.aspx");
    }
    /// <summary>
    /// Called only after the credentials have been validated. It looks up the user and company ids,
    /// loads defaults and license data, writes a login-history row with the client IP, and copies
    /// the results into Session.
    /// </summary>
    private void createsession(string companyID, string loginID, string password)
    {
        string finYear = null, userid, strCompID, strTaxonomy = "", strClient = "", loginHistoryId;
        clsDBOperation objMain = new clsDBOperation();
        userid = frmSignUp.getUserId(companyID,loginID );
        strCompID = frmSignUp.getCompanyId(companyID);
        string strConslidated = null;
        clsLoginHistory objLH = new clsLoginHistory();
        clsLastInformation LastInformation = new clsLastInformation();
            clsGeneralInfo objGenInfo = new clsGeneralInfo();
        // finYear, strConslidated, strClient and strTaxonomy are filled through ref parameters.
        // finYear must be set before GenerateLicenseSession uses it.
        LastInformation.GenerateDefaultSession(Convert.ToInt32(userid), ref finYear, ref strConslidated, ref strClient, ref strTaxonomy);
        objGenInfo.GenerateLicenseSession(strCompID, finYear);
        loginHistoryId = objLH.setLogin(userid, Request.UserHostAddress);
            
        Session["CompID"] = strCompID;
        Session["UserID"] = userid;
        Session["LoginID"] = loginID;
        Session["FinYear"] = finYear;
        Session["AlertDone"] = "";
        Session["Taxonomy"] = strTaxonomy;
        Session["IsConsolidated"] = strConslidated;
        // ClientId is written only when there is a value, so an empty result keeps any ClientId
        // already in the session.
        if(!string.IsNullOrEmpty(strClient))
        {
            Session["ClientId"] = strClient;
        }
        Session["LoginHistoryId"] = loginHistoryId;
    }
    /// <summary>
    /// The company rows are shown when CompID is missing or empty. Otherwise they are hidden and
    /// the textbox is prefilled, so the user does not retype the company from the URL.
    /// </summary>
    private void FillForm()
    {
        
        if (Session["CompID"] != null)
        {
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


    #region ICallbackEventHandler Members
    
    
    public void RaiseCallbackEvent(string eventArgument)
    {
        // The argument must split on '├' into exactly four parts: action, company id, login name
        // and plain password. Any other count is rejected before any database work.
        string[] arguments = eventArgument.Split('├');
        if (arguments.Length != 4)
        {
            passValue = "Invalid Arguments";
            return;
        }
        
        string comid = arguments[1];
        string username = arguments[2];
        // The password is encrypted before comparison, so only the encrypted form reaches
        // CheckValidUserforLogin.
        string password = clsAdminUsers.PasswordEncrypt(arguments[3]);
        if ((arguments[0].ToLower() == "login") || (arguments[0].ToLower() == "already"))
        {
            var GetUserID = frmSignUp.getUserId(comid, username);
            IQueryable<DbLayer.tblFailedLoginCount> CountFailed = (from tbl in DCDC.tblFailedLoginCounts
                                                                   where tbl.nUserid == GetUserID
                                                                   select tbl
                                                                  );
            // The lockout gate runs only when some failed-attempt row for this user has reached
            // exactly 5 failures.
            if (CountFailed.Count() > 0)
            {
                var failed = CountFailed.Where(CountFail => CountFail.FailedCount == 5);
                // These are deferred queries. Each Count() runs again against the database, so
                // activeLockouts is evaluated after the delete below and no longer sees the
                // removed row.
                var activeLockouts = CountFailed;
                if (failed.Count() > 0)
                {
                    // failed is narrowed to rows from this IP, while activeLockouts keeps rows
                    // from every IP whose lockout has not yet ended.
                    failed = failed.Where(CountFail => CountFail.Loginip == Request.UserHostAddress);
                    activeLockouts = activeLockouts.Where(CountFail => CountFail.LogoutTillTime >= DateTime.Now);
                    if (failed.Count() > 0)
                    {
                        failed = failed.Where(CountFail => CountFail.LogoutTillTime <= DateTime.Now);
                        if (failed.Count() > 0)
                        {
                            int nid = 0;
                            // Only the last matching row's id is kept, so at most one expired
                            // lockout row is deleted per call.
                            foreach (DbLayer.tblFailedLoginCount tbl in failed)
                            {
                                nid = tbl.nId;
                            }

                            tbFail = new DbLayer.tblFailedLoginCount();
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

                    // A lockout that is still running, from this IP or any other, blocks the login
                    // even when this IP's row was just cleared.
                    if (activeLockouts.Count() > 0)
                    {
                        passValue = "Failed";
                        return;
                    }
                }
            }
        }

        // For "login", valid credentials plus no open session give "true". Valid credentials with
        // an open session give "already", which lets the client ask the user to confirm a forced
        // sign-in.
        if ((arguments[0].ToLower() == "login"))
        {
            var UserID = frmSignUp.getUserId(comid, username);
            if (frmSignUp.CheckValidUserforLogin(comid, username, password))
            {

                clsLoginHistory objLH = new clsLoginHistory();
                if (!objLH.CheckUserAlreadyLogin(UserID))
                {
                    passValue = "true";
                    createsession(comid, username, passValue);
                    tbFail = new DbLayer.tblFailedLoginCount();
                    // After a successful login, this IP's failure row for the user is removed, so
                    // the count starts from zero next time.
                    tbFail = DCDC.tblFailedLoginCounts.SingleOrDefault(e => e.Loginip == Request.UserHostAddress && e.nUserid == UserID);

                    if (tbFail != null)
                    {
                        DCDC.tblFailedLoginCounts.DeleteOnSubmit(tbFail);
                    }
                    DCDC.SubmitChanges();

                    return;
                }
                else
                {
                    passValue = "already";
                    return;
                }

            }

            // From here the credentials were wrong. "invalid" is the default reply, and the
            // branches below update the failure tracking.
            passValue = "invalid";

            // "0" is treated as an unknown user, and no failure row is written for it.
            if (frmSignUp.getUserId(comid, username) != "0")
            {
                tbFail = new DbLayer.tblFailedLoginCount();
                tbFail = DCDC.tblFailedLoginCounts.FirstOrDefault(e => e.Loginip == Request.UserHostAddress && e.nUserid == UserID);
                if (tbFail != null)
                {
                    // When a lockout time is set, the reply is always "Failed". If the lockout has
                    // ended, the row is also restarted at one failure with a new 24-hour window.
                    if (tbFail.LogoutTillTime.HasValue)
                    {
                        if (tbFail.LogoutTillTime <= DateTime.Now)
                        {
                            // Formatting and parsing again drops seconds, so 10:07:45 is stored as
                            // 10:07.
                            tbFail.FailedAttemptTimeFirst = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                            tbFail.LastFailedAttemptTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                            tbFail.ResetSessionTime = Convert.ToDateTime(tbFail.LastFailedAttemptTime).AddDays(1);
                            tbFail.FailedCount = 1;
                            DCDC.SubmitChanges();
                        }
                        passValue = "Failed";
                        return;
                    }
                    else if (tbFail.ResetSessionTime <= DateTime.Now)
                    {
                        // The 24-hour window has ended, so counting restarts at 1. The reply stays
                        // "invalid".
                        tbFail.FailedAttemptTimeFirst = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                        tbFail.LastFailedAttemptTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                        tbFail.ResetSessionTime = Convert.ToDateTime(tbFail.LastFailedAttemptTime).AddDays(1);
                        tbFail.FailedCount = 1;
                        DCDC.SubmitChanges();
                        return;
                    }
                    else
                    {
                        // Inside the window the count goes up by one. The fifth failure, for
                        // example at 10:07, sets LogoutTillTime to 10:37.
                        tbFail.FailedCount = tbFail.FailedCount + 1;
                        tbFail.LastFailedAttemptTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                        if (tbFail.FailedCount == 5)
                        {
                            tbFail.LogoutTillTime = Convert.ToDateTime(tbFail.LastFailedAttemptTime).AddMinutes(30);
                        }

                        DCDC.SubmitChanges();
                        return;
                    }
                }
                else
                {
                    // This is the first failure for this user from this IP: a row is inserted with
                    // a count of 1 and a reset time one day later.
                    tbFail = new DbLayer.tblFailedLoginCount();
                    tbFail.Loginip = Request.UserHostAddress;
                    var nUserID = frmSignUp.getUserId(comid, username);
                    tbFail.nUserid = nUserID;
                    tbFail.FailedAttemptTimeFirst = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                    tbFail.LastFailedAttemptTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                    tbFail.ResetSessionTime = Convert.ToDateTime(tbFail.LastFailedAttemptTime).AddDays(1);
                    tbFail.FailedCount = 1;
                    DCDC.tblFailedLoginCounts.InsertOnSubmit(tbFail);
                    DCDC.SubmitChanges();
                    return;
                }
            }
        }

        else if ((arguments[0].ToLower() == "already"))
        {
            // For "already", the credentials are checked again before any existing session is
            // ended.
            if (!frmSignUp.CheckValidUserforLogin(comid, username, password))
            {
                passValue = "invalid";
                return;
            }

            string UserID = "";
            UserID = frmSignUp.getUserId(comid, username);

            Hashtable htUpdateData = new Hashtable();
            clsDBOperation objMain = new clsDBOperation();
            htUpdateData.Clear();
            htUpdateData.Add("Action", "LogoutUserWithUserId");
            htUpdateData.Add("nUserID", UserID);
            // The stored procedure is asked to log out the user's existing sessions before the new
            // session is created.
            objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, htUpdateData);
            passValue = "true";
            createsession(comid, username, passValue);
        }
    }

  
    /// <summary>
    /// Called by ASP.NET after RaiseCallbackEvent, and returns the reply that call set.
    /// </summary>
    public string GetCallbackResult()
    {
        return passValue;
    }
    #endregion
    protected void lnkbtnFreeTrail_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/SignUpNew.aspx");
    }
}
