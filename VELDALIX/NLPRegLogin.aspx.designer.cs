public partial class NLPRegLogin
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvonlineregistration;
    protected global::System.Web.UI.WebControls.TextBox txtUserID;
    protected global::System.Web.UI.WebControls.TextBox txtpassword;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvonlinelicensedetails;
    protected global::System.Web.UI.WebControls.GridView grdonlinelicense;
}
