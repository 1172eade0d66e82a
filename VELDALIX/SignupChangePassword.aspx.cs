/*
 * Changes the password of the signup record whose Guid comes from the nid query-string value. On a
 * match with the stored current password, the update button saves the new and confirm values and
 * redirects to the subscriber manager page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Linq;
using DbLayer;


public partial class SignupChangePassword : System.Web.UI.Page
{
    Guid nid;
    DataClasses1DataContext dcdc = new DataClasses1DataContext();
    tblNewSignup signup = new tblNewSignup();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Page_Load runs on postbacks too, so nid is set before btnUpdate_Click reads it. The Guid
        // constructor throws if nid is not a GUID string.
        nid = new Guid(Request.QueryString["nid"]);

    }


    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        var objSignup = dcdc.tblNewSignups.SingleOrDefault(objbd => objbd.uCompId == nid);

    if (txtCurrentPassword.Text == objSignup.sPassword)
    {
        objSignup.sPassword = txtNewPassword.Text;
        objSignup.ConfirmPassword = txtConfirmNewPassword.Text;
       dcdc.SubmitChanges();
       ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Password change successfully !');", true);
       
       Response.Redirect("~/SignUpSubscriberManager.aspx");
    }
    else
    {
        // On a mismatch, nothing is submitted and only an alert is queued.
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please enter Correct Password !');", true);
        return;
    }
    }
}
