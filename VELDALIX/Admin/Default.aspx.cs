/*
 * Admin login page. It checks the entered id and an encrypted password through the stored
 * procedure spAdminLogin and fills the session keys that the other admin pages test. Failures come
 * back to this page through the query-string values Error and UserId, which Page_Load turns into a
 * message and a prefilled login box.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
public partial class AdminDefault : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Outside SAAS mode the session items are removed, without abandoning the session, and the
        // user is sent to the public welcome page.
        if (clsVersion.IsSAAS() == false)
        {
            Session.RemoveAll();
            Response.Redirect("../Welcome.aspx");
        }
        // The label is reset on every request, so a message appears only when this request's query
        // string asks for one.
        lblMessage.Text = string.Empty;
        lblMessage.Visible = false;
        txtLoginId.Focus();
        if (!IsPostBack)
        {
            if (Request.QueryString["Error"] != null)
            {
                lblMessage.Visible = true;
                // Error=1 shows the disabled-account text and Error=2 the resource login-failure
                // text; any other value shows the label with empty text.
                if (Request.QueryString["Error"].ToString() == "1")
                {
                    lblMessage.Text = "* Your account is disabled by administrator.";
                }
                else if (Request.QueryString["Error"].ToString() == "2")
                {
                    lblMessage.Text = Resources.Message.LoginFail;
                }
                txtPassword.Focus();
            }
            // Prefills the login id; both failure redirects in SubmitLogin pass "Administrator"
            // here, whatever id was entered.
            if (Request.QueryString["UserId"] != null)
            {
                txtLoginId.Text = Request.QueryString["UserId"].ToString();
                txtPassword.Focus();
            }
        }
    }
    #region Buttons
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        if (txtLoginId.Text.ToLower() != null)
        {
            SubmitLogin(txtLoginId.Text, txtPassword.Text, false);
        }
        else
        {
            lblMessage.Text = Resources.Message.LoginFail;
        }
    }
    #endregion
    #region User Defined Function
    /// <summary>
    /// HideMsg only controls the redirect when the row count is not exactly one; btnSubmit_Click
    /// always passes false. If no table comes back, nothing happens and the page reloads with the
    /// fields it had.
    /// </summary>
    private void SubmitLogin(string LoginId, string Password, bool HideMsg)
    {
        Hashtable hst = new Hashtable();
        hst.Clear();
        hst.Add("Action", "CheckLogin");
        hst.Add("sLoginId", LoginId);
        // The password is encrypted before it is sent, so the procedure compares it with the
        // encrypted form.
        hst.Add("sPassword", clsAdminUsers.PasswordEncrypt(Password));
        clsDBOperation objDB = new clsDBOperation();
        DataSet result = objDB.GetDataSet("spAdminLogin",CommandType.StoredProcedure, hst);
        if (result.Tables.Count > 0)
        {
            if (result.Tables[0].Rows.Count == 1)
            {
                // A matching row with nStatus "0" redirects with Error=2, which Page_Load shows as
                // the general login-failure text.
                if (result.Tables[0].Rows[0]["nStatus"].ToString() == "0")
                {
                    Response.Redirect("Default.aspx?UserId=Administrator&Error=2");
                    return;
                }
                else
                {
                    // Only the id "administrator", in any case, gets the "master" role; every
                    // other valid id gets "adminuser".
                    if (LoginId.ToLower() == "administrator")
                    {
                        Session["IsAdmin"] = "master";
                    }
                    else
                    {
                        Session["IsAdmin"] = "adminuser";
                    }

                    // These values, along with IsAdmin, are what SQLQuery and GetCompanyDetails
                    // check before serving a page.
                    Session["AdminUserID"] = result.Tables[0].Rows[0]["nUserId"];
                    Session["sUserName"] = result.Tables[0].Rows[0]["sUserName"];
                    lblMessage.Text = string.Empty;
                    Response.Redirect("AdminHome.aspx");
                }
            }
            else if (HideMsg == false)
            {
                Response.Redirect("Default.aspx?UserId=Administrator&Error=2");
            }
        }
    }
    #endregion
}
