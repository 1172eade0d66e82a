public partial class NLPUpdateCustomerInformation
{
    protected global::System.Web.UI.Timer UpdateTimer;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyname;
    protected global::System.Web.UI.WebControls.TextBox txtAddress;
    protected global::System.Web.UI.WebControls.TextBox txtCountry;
    protected global::System.Web.UI.WebControls.TextBox txtState;
    protected global::System.Web.UI.WebControls.TextBox txtCity;
    protected global::System.Web.UI.WebControls.TextBox txtFirstname;
    protected global::System.Web.UI.WebControls.TextBox txtMiddleName;
    protected global::System.Web.UI.WebControls.TextBox txtLastName;
    protected global::System.Web.UI.WebControls.TextBox txtMobileNo;
    protected global::System.Web.UI.WebControls.LinkButton lnkmobileverification;
    protected global::System.Web.UI.WebControls.Image imgMobile;
    protected global::System.Web.UI.WebControls.TextBox txtAlternateNo;
    protected global::System.Web.UI.WebControls.TextBox txtEmailID;
    protected global::System.Web.UI.WebControls.LinkButton lnkEmailVerification;
    protected global::System.Web.UI.WebControls.Image imgEmail;
    protected global::System.Web.UI.WebControls.TextBox txtSystemID;
    protected global::System.Web.UI.WebControls.TextBox txtLicenseNo;
    protected global::System.Web.UI.WebControls.TextBox txtProductname;
    protected global::System.Web.UI.WebControls.TextBox txtauthenticationcode;
    protected global::System.Web.UI.WebControls.Label lblmsg;
    protected global::System.Web.UI.WebControls.Button btnUpdate;
    protected global::System.Web.UI.WebControls.Button btnNext;
}
