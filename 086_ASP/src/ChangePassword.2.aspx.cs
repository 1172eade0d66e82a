/*
 * Lets an administrator set a company admin's password, either for a user chosen from a list or
 * for one user ID passed in the query string. Page_Load checks the session, then fills ddlUser.
 * When an ID came in the query string, Page_Load also stores it in ViewState. btnSave_Click reads
 * that ViewState entry to choose its path. With no stored ID, it checks the current password
 * before updating. With a stored ID, it updates straight away and redirects. btn_Click can fill
 * both new-password boxes with a generated value once the current password checks out.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Profile;

public partial class Admin_ChangePassword : System.Web.UI.Page
{
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    #region Events

    /// <summary>
    /// To Check Authontication
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Outside SAAS mode every request ends here: the session is cleared and Response.Redirect
        // ends the response, so nothing below runs.
        if (clsVersion.IsSAAS() == true)
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null || Session["AdminUserID"] == null)
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }

        if (!IsPostBack)
        {
            hfgetpassword.Value = "";
            // An ID in the query string locks the page to that user and hides the generate button.
            // Convert.ToInt32 throws on a non-numeric value.
            if (Request.QueryString["useridpassword"] != null)
            {
                btn.Visible = false;
                hfgetpassword.Value = Request.QueryString["useridpassword"].ToString();
                int UserID = Convert.ToInt32(hfgetpassword.Value);
                // btnSave_Click uses this ViewState entry on postback to tell the single-user path
                // from the list path.
                ViewState["useridpassword"] = UserID;
                LinqDB_TravelAgentDataContext dc = new LinqDB_TravelAgentDataContext();
                foreach (var item in dc.tblCompAdmins.Where(a => a.UserID == UserID))
                {
                    ddlUser.Items.Add(new ListItem(item.FirstName + ' ' + item.LastName, item.UserID.ToString()));
                    // Only the first row matching the ID is added, so duplicates cannot appear in
                    // the list.
                    break;
                }
            }
            else
            {
                hfgetpassword.Value = "";
                LinqDB_TravelAgentDataContext dc = new LinqDB_TravelAgentDataContext();
                foreach (var item in dc.tblCompAdmins)
                {
                    ddlUser.Items.Add(new ListItem(item.FirstName + ' ' + item.LastName, item.UserID.ToString()));

                }
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        tblmsg.Visible = false;
        LinqDB_TravelAgentDataContext dc = new LinqDB_TravelAgentDataContext();
        object listUserID = ViewState["useridpassword"];
        if (listUserID == null)
        {


            // This path is used when the page was opened without an ID. The new password is
            // written only if the current password validates for the selected user.
            bool IsCurrPwd = dc.ValidateUser(Convert.ToInt32(ddlUser.SelectedValue), txtCurrentPwd.Text.Trim()) ==true ?true : false;
            if (IsCurrPwd == true)
            {
                dc.Updateuserpassword(Convert.ToInt32(ddlUser.SelectedValue), txtNewPwd.Text.Trim());
                tblmsg.Visible = true;
                lblAvailable.Text = "Password Successfully Change.";
                lblAvailable.CssClass = "";
                tblmsg.Attributes.Add("class", "alert alert-success");
            }
            else
            {
                tblmsg.Visible = true;
                lblAvailable.Text = " Current password not matching.";
                lblAvailable.CssClass = "";
                tblmsg.Attributes.Add("class", "alert alert-error");
            }
        }
        else
        {

            // On this path the stored ID is updated without checking the current password. The
            // redirect then ends the response.
            dc.Updateuserpassword(Convert.ToInt32(listUserID), txtNewPwd.Text.Trim());
            tblmsg.Visible = true;
            lblAvailable.Text = "Password Successfully Change.";
            lblAvailable.CssClass = "";
            tblmsg.Attributes.Add("class", "alert alert-success");
            Response.Redirect("../SuperAdmin/ManageCompanyAdmin.aspx");

        }
    }
    protected void btn_Click(object sender, EventArgs e)
    {
        if (ddlUser.SelectedValue != "0" && txtCurrentPwd.Text != null)
        {
            LinqDB_TravelAgentDataContext dc = new LinqDB_TravelAgentDataContext();
            bool IsCurrPwd = dc.ValidateUser(Convert.ToInt32(ddlUser.SelectedValue), txtCurrentPwd.Text.Trim()) ? true : false;
            if (IsCurrPwd == true)
            {
                txtNewPwd.Text = "";
                tblmsg.Visible = false;
                // The generated value is copied into both boxes so the CompareValidator on the
                // confirm box passes on save.
                txtNewPwd.Text = clsCommon.GeneratePassword();
                txtConfirmPwd.Text = txtNewPwd.Text;
                btn.Visible = false;
            }
            else
            {
                tblmsg.Visible = true;
                lblAvailable.Text = " Current password not matching.";
                lblAvailable.CssClass = "";
                tblmsg.Attributes.Add("class", "alert alert-error");
            }
        }
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        tblmsg.Visible = false;
        lblAvailable.Text = "";
        lblAvailable.CssClass = "";
        txtConfirmPwd.Text="";
        txtNewPwd.Text="";
        txtCurrentPwd.Text="";
        btn.Visible = true;
        // This assumes ddlUser has at least one item.
        ddlUser.SelectedIndex = 0;
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // The redirect is a fresh request without the query string, so the page rebuilds the full
        // user list and drops the stored ID.
        Response.Redirect("ChangePassword.aspx");
    }

    #endregion

}
