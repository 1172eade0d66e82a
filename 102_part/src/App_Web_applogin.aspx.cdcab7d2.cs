/*
 * Handles a login page's client callbacks. The browser sends one delimited string,
 * RaiseCallbackEvent checks the credentials through the business layer, and GetCallbackResult
 * returns the outcome stored in passValue. A first "login" request succeeds only if the user has
 * no open login; otherwise it answers "already". The client can then resend with action "already"
 * to end the earlier login through spLoginHistory and log in anyway. On success, createsession
 * loads the user's defaults, records a login-history row and fills the session keys. ASP.NET calls
 * RaiseCallbackEvent before GetCallbackResult, so this field carries the result from one to the
 * other.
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
using System.Data.OleDb;

public class AppLogin : System.Web.UI.Page, System.Web.UI.ICallbackEventHandler {
    
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected System.Web.UI.ScriptManager ScriptManager1;
    
    protected System.Web.UI.HtmlControls.HtmlTableRow trCompany;
    
    protected System.Web.UI.WebControls.TextBox txtCompanyId;
    
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    
    protected System.Web.UI.HtmlControls.HtmlTableRow tr1;
    
    protected System.Web.UI.WebControls.TextBox txtLoginId;
    
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    
    protected AjaxControlToolkit.ValidatorCalloutExtender vce;
    
    protected System.Web.UI.WebControls.TextBox txtPassword;
    
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
    
    protected System.Web.UI.WebControls.Label lblMessage;
    
    protected System.Web.UI.WebControls.HiddenField hfvalue;
    
    protected System.Web.UI.WebControls.Button btnSubmit;
    
    protected System.Web.UI.UpdatePanel UpdateP;
    
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    
    protected new System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected new ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    /// <summary>
    /// Result text of the current callback: "true", "already", "invalid" or "Invalid Arguments". An
    /// unrecognized action leaves it as the empty string.
    /// </summary>
    private string passValue = "";
    
    protected void Page_Load(object sender, System.EventArgs e)
{
		
// Names showResult as the client-side function that receives the callback result.
this.Page.ClientScript.GetCallbackEventReference(this, "arg", "showResult", "");
	
txtCompanyId.Focus();
	}
 /// <summary>
 /// The order of steps matters. The user and company IDs come first. GenerateDefaultSession then
 /// fills the year, consolidation flag, client and taxonomy through ref arguments. Only after that
 /// can the license session and the session keys be built from those values.
 /// </summary>
 private void createsession(string companyID, string loginID, string password) { 
        BLayer.clsFrmSignUp objsignuppage = new BLayer.clsFrmSignUp(); 
        string _CompanyID, _FinYear = null, _Taxonomy = "", _ClientID = ""; 
        string _IsConsolidated = null; 
 
        string _LoginId; 
 
        clsDBOperation objDb = new clsDBOperation(); 
        _LoginId = loginID; 
        string _UserId = objsignuppage.getUserId(companyID, loginID); 
        _CompanyID = objsignuppage.getCompanyId(companyID); 
 
        clsLoginHistory objLoginHistory = new clsLoginHistory(); 
 
        #region "Create new Session" 
        clsLastInformation objLI = new clsLastInformation(); 
        clsGeneralInfo objGenInfo = new clsGeneralInfo(); 
        // Convert.ToInt32 throws if getUserId returns text that is not a whole number.
        objLI.GenerateDefaultSession(Convert.ToInt32(_UserId), ref _FinYear, ref _IsConsolidated, ref _ClientID, ref _Taxonomy); 
        #endregion 
 
 
        objGenInfo.GenerateLicenseSession(_CompanyID, _FinYear);

        // The returned history ID is kept in the session so that this login's record can be found
        // later.
        string loginhistoryid = objLoginHistory.setLogin(_UserId, Request.UserHostAddress); 
 
        Session["CompID"] = _CompanyID; 
        Session["UserID"] = _UserId; 
        Session["LoginID"] = _LoginId; 
        Session["FinYear"] = _FinYear; 
        Session["AlertDone"] = ""; 
        Session["Taxonomy"] = _Taxonomy; 
        Session["IsConsolidated"] = _IsConsolidated; 
        // ClientId is written only when a client was found; otherwise any value already in the
        // session stays as it is.
        if (!string.IsNullOrEmpty(_ClientID)) { 
            Session["ClientId"] = _ClientID; 
        } 
        Session["LoginHistoryId"] = loginhistoryid; 
    } 
 
    public void RaiseCallbackEvent(string eventArgument) { 
        BLayer.clsFrmSignUp objLayer = new BLayer.clsFrmSignUp(); 
        string value = eventArgument; 
        // Expects action, company, login and password. For example, "login├C1├u1├p1" splits into
        // four parts, while a password containing the separator gives more than four parts and is
        // rejected.
        string[] param = value.Split('├'); 
        if (param.Length != 4) { 
            passValue = "Invalid Arguments"; 
            return; 
        } 
        string companyID = param[1]; 
        string loginId = param[2]; 
        string password = param[3]; 
 
        // The comparison is case-insensitive, so "LOGIN" is accepted too.
        if (param[0].ToLower() == "login") { 
            if (objLayer.CheckValidUserforLogin(companyID, loginId, password)) {//User is Valid// 
                string userId; 
                userId = objLayer.getUserId(companyID, loginId); 
                clsLoginHistory objLoginHistory = new clsLoginHistory(); 

                if (!objLoginHistory.CheckUserAlreadyLogin(userId)) { 
                    passValue = "true"; 
                    createsession(companyID, loginId, passValue); 
                } 
                else { 
                    passValue = "already"; 
                } 
            } 
            else { 
                passValue = "invalid";//User is Invalid// 
            } 
        } 
        else if (param[0].ToLower() == "already") { 
            // Credentials are checked again here because this request arrives separately from the
            // first "login" callback.
            if (!objLayer.CheckValidUserforLogin(companyID, loginId, password)) { 
                passValue = "invalid";//User is Invalid// 
                return; 
            } 
            string userId = ""; 
            userId = objLayer.getUserId(companyID, loginId); 
            Hashtable ht = new Hashtable(); 
            clsDBOperation objdboperatiion = new clsDBOperation(); 
            ht.Clear(); 
            // LogoutUserWithUserId closes the user's existing login before the new session is
            // created.
            ht.Add("Action", "LogoutUserWithUserId"); 
            ht.Add("nUserID", userId); 
            objdboperatiion.GetDataSet("spLoginHistory", CommandType.StoredProcedure, ht); 
            passValue = "true"; 
            createsession(companyID, loginId, passValue); 
        } 
 
    } 
 
    public string GetCallbackResult() { 
        return passValue; 
    } 
}
