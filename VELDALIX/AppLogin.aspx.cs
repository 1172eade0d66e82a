/*
 * Runs a login page that checks credentials through an ASP.NET client callback instead of a full
 * postback. The client sends one delimited string to RaiseCallbackEvent. That method checks the
 * user, deals with any login the user already has open and, on success, calls createsession to
 * fill the session. The outcome is left in passValue, which the framework then reads through
 * GetCallbackResult on the same page instance. A reply of "already" lets the client send the
 * request again with the "already" type, which ends the earlier login before signing in.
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
using BLayer;

public partial class AppLogin : System.Web.UI.Page,ICallbackEventHandler
{
    #region Controls
    protected HtmlHead Head1;
    protected ScriptManager ScriptManager1;
    protected HtmlTableRow trCompany;
    protected TextBox txtCompanyId;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    protected HtmlTableRow tr1;
    protected TextBox txtLoginId;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected AjaxControlToolkit.ValidatorCalloutExtender vce;
    protected TextBox txtPassword;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
    protected Label lblMessage;
    protected HiddenField hfvalue;
    protected Button btnSubmit;
    protected UpdatePanel UpdateP;
    protected HtmlForm form1;
    #endregion

    #region Global Variable
    /// <summary>
    /// Reply text shared between RaiseCallbackEvent and GetCallbackResult; it stays empty when the
    /// request type is neither "login" nor "already".
    /// </summary>
    private string passValue = "";
    #endregion

    #region Page_Methods
    protected void Page_Load(object sender, EventArgs e)
    {        
        // Builds the client script reference that sends arg to this page and hands the reply to
        // the showResult script function.
        this.Page.ClientScript.GetCallbackEventReference(this,"arg","showResult","");
        txtCompanyId.Focus();
    }
    #endregion

    #region OtherFunctions
    /// <summary>
    /// To Create Session
    /// </summary>
   
    /// <param name="companyID"></param>
    /// <param name="loginID"></param>
    /// <param name="password"></param>
    private void createsession(string companyID,string loginID,string password)
    {
        // Looks up the user and company ids and loads the user's default financial year,
        // consolidation flag, client and taxonomy. It then loads license data for that company and
        // year and records the login with the client IP before writing everything to the session.
        clsFrmSignUp frmsignup = new clsFrmSignUp();
        string sCompanyID = "", sUserId = "", sFinYear = "", isConsolidated = "", sClientId = "";
        string sTaxonomy = "";
        clsDBOperation newDb = new clsDBOperation();

        sUserId = frmsignup.getUserId(companyID, loginID);
        sCompanyID = frmsignup.getCompanyId(companyID);
        clsLoginHistory loginHistory = new clsLoginHistory();
        clsLastInformation LastInformation = new clsLastInformation();
        clsGeneralInfo loginObj = new clsGeneralInfo();
        // Convert.ToInt32 throws if the user id is not numeric, and that happens before any
        // session key is set.
        LastInformation.GenerateDefaultSession(Convert.ToInt32(sUserId), out sFinYear, out isConsolidated, out sClientId, out sTaxonomy);
        loginObj.GenerateLicenseSession(sCompanyID, sFinYear);

        String LoginHistoryId = loginHistory.setLogin(sUserId, Request.UserHostAddress);
        
        Session["CompID"] = sCompanyID;
        Session["UserID"] = sUserId;
        Session["LoginID"] = loginID;
        Session["FinYear"] = sFinYear;
        Session["AlertDone"] = "";
        Session["Taxonomy"] = sTaxonomy;
        Session["IsConsolidated"] = isConsolidated;
        // Only a non-empty client id is stored, so otherwise any ClientId already in this session
        // keeps its value.
        if (!string.IsNullOrEmpty(sClientId))
        {
            Session["ClientId"] = sClientId;
        }

        Session["LoginHistoryId"] = LoginHistoryId;
    }

    #endregion

    #region RaiseCallBackEvents
    public void RaiseCallbackEvent(string eventArgument)
    {
         clsFrmSignUp frmsignup = new clsFrmSignUp();
         // Expected format is type├companyId├loginId├password; a password containing '├' splits
         // into more than four parts and gets "Invalid Arguments".
         string[] arrEventArgument = eventArgument.Split(new char[] { '├' });
         if (arrEventArgument.Length != 4) {
             passValue = "Invalid Arguments";
             return;
         }
         string type = arrEventArgument[0];
         string companyId = arrEventArgument[1], loginId = arrEventArgument[2], password = arrEventArgument[3];
         // ToLower makes the type match case-insensitive, so "LOGIN" also takes this branch.
         if (type.ToLower() == "login") {
             if (frmsignup.CheckValidUserforLogin(companyId, loginId, password)) {
                 string userId = frmsignup.getUserId(companyId, loginId);
                 clsLoginHistory loginHistory = new clsLoginHistory();
                 // An open login for this user is not replaced here; "already" goes back so the
                 // client can confirm before the old one is ended.
                 if (!loginHistory.CheckUserAlreadyLogin(userId)) {
                     passValue = "true";
                     createsession(companyId, loginId, passValue);
                 } else {
                     passValue = "already";
                 }
             }else{
                 passValue = "invalid";
             }
         }else if (type.ToLower() == ("already")) {
             // Credentials are checked again on this path because the request does not carry the
             // result of the earlier check.
             if (!frmsignup.CheckValidUserforLogin(companyId, loginId, password)) {
                 passValue = "invalid";
                 return;
             }
             String userId = "";
             userId = frmsignup.getUserId(companyId, loginId);
             System.Collections.Hashtable hstbInput = new System.Collections.Hashtable();
             clsDBOperation newDb = new clsDBOperation();
             hstbInput.Clear();
             // Closes the user's existing login history entry through the stored procedure before
             // the new session and login record are created.
             hstbInput.Add("Action", "LogoutUserWithUserId");
             hstbInput.Add("nUserID", userId);
             newDb.GetDataSet("spLoginHistory", CommandType.StoredProcedure, hstbInput);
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
