/*
 * Handles a client-script callback login for a company, user and password, and fills the session
 * once login succeeds. RaiseCallbackEvent parses the argument, checks the credentials and any
 * existing login, and stores a status string in passValue, which GetCallbackResult then returns to
 * the client. A "login" request stops at "already" when the user has an open login. The client can
 * then send "already" with the same credentials to log out that login and sign in anew. Both
 * success paths end in createsession.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLayer;

public partial class AppLogin : System.Web.UI.Page, System.Web.UI.ICallbackEventHandler
    {
    string passValue = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // The returned script string is discarded; client code calls back with "arg" and
            // receives the result in showResult.
            ClientScript.GetCallbackEventReference(this, "arg", "showResult","");
            txtCompanyId.Focus();
        }

        /// <summary>
        /// Looks up the user and company ids, then loads the default financial year, consolidation
        /// flag, client id and taxonomy before the license data, since GenerateLicenseSession needs
        /// that year. Convert.ToInt32 throws if the user id is not numeric. ClientId is written
        /// only when non-empty, so otherwise any earlier value stays in the session.
        /// </summary>
        private void createsession(string companyID, string loginID, string password)
        {
            clsFrmSignUp op = new clsFrmSignUp();
            clsDBOperation db = new clsDBOperation();
            string userId, companyId, finYear = string.Empty, Vtaxonomy, IsConsolidated = string.Empty, clientId = string.Empty;
            string loginName = loginID;
            userId = op.getUserId(companyID, loginID);
            companyId = op.getCompanyId(companyID);
            clsLoginHistory lh = new clsLoginHistory();
            clsLastInformation li = new clsLastInformation();
            clsGeneralInfo cgi = new clsGeneralInfo();
            li.GenerateDefaultSession(Convert.ToInt32(userId), out finYear, out IsConsolidated, out clientId, out Vtaxonomy);
            cgi.GenerateLicenseSession(companyId, finYear);
            // Records the login with the caller's IP address; the returned history id is kept in
            // the session.
            string loginHistoryID = lh.setLogin(userId, Request.UserHostAddress);
            Session["CompID"] = companyId;
            Session["UserID"] = userId;
            Session["LoginID"] = loginName;
            Session["FinYear"] = finYear;
            Session["AlertDone"] = "";
            Session["Taxonomy"] = Vtaxonomy;
            Session["IsConsolidated"] = IsConsolidated;
            if (!string.IsNullOrEmpty(clientId))
            {
                Session["ClientId"] = clientId;
            }
            Session["LoginHistoryId"] = loginHistoryID;
        }

        #region ICallbackEventHandler Members

        public void RaiseCallbackEvent(string eventArgument)
        {
            clsFrmSignUp op = new clsFrmSignUp();
            // Expects exactly four parts: action, company id, login id and password.
            // "login├C1├u1├p1" splits into four, but a password that holds '├' gives more parts
            // and fails.
            string[] argumentTemp = eventArgument.Split('├');
            if (argumentTemp.Length != 4)
            {
                passValue = "Invalid Arguments";
                return;
            }
            string companyId = argumentTemp[1];
            string loginId = argumentTemp[2];
            string pwd = argumentTemp[3];
            // The action match ignores case; any other action leaves passValue empty.
            if (argumentTemp[0].ToLower() == "login")
            {
               if (op.CheckValidUserforLogin(companyId, loginId, pwd))
            {
                string userId = op.getUserId(companyId, loginId);
                clsLoginHistory lh = new clsLoginHistory();
                if (!lh.CheckUserAlreadyLogin(userId))
                {
                    passValue = "true";
                    createsession(companyId, loginId, passValue);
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
            else if(argumentTemp[0].ToLower() ==  "already")
            {
                // Credentials are checked again because this is a separate callback from the first
                // login attempt.
                if (!op.CheckValidUserforLogin(companyId, loginId, pwd))
                {
                    passValue = "invalid";
                    return;
                }
                #region LogOut User
                string userId = "";
                userId =  op.getUserId(companyId, loginId);
                Hashtable htTransDetailAdd = new Hashtable();
                clsDBOperation db = new clsDBOperation();
                htTransDetailAdd.Clear();
                htTransDetailAdd.Add("Action", "LogoutUserWithUserId");
                htTransDetailAdd.Add("nUserID",userId);
                // Only the stored procedure's side effect is used; the returned DataSet is
                // ignored.
                db.GetDataSet("spLoginHistory", CommandType.StoredProcedure, htTransDetailAdd);
                #endregion
                passValue = "true";
                createsession(companyId, loginId, passValue);
            }
        }

        public string GetCallbackResult()
        {
            
            return passValue;
        }

        #endregion
    }
