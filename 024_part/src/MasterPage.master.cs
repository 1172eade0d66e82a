/*
 * Handles sign-in for two kinds of user, sales staff and office staff, picked from a login-type
 * drop-down on the master page. SignIn_Click and ddlLogin_SelectedIndexChanged both call
 * find_SalesMan to choose a branch, run that branch's validation procedure, and treat any "ret"
 * value other than "-1" and "-2" as success. Office sign-in in SignIn_Click stores UserId,
 * UserName and RoleId in session and in MachineKey-protected cookies, which Page_Load reads back
 * through UnprotectCookieValue on a first request to rebuild the session. Page_Load also binds the
 * drop-down and inserts the "Select" entry at index 0, which the handlers skip by requiring
 * SelectedIndex > 0. Logout clears session keys, expires cookies and signs out of forms
 * authentication.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class MasterPage : System.Web.UI.MasterPage
{
    /// <summary>
    /// Shared helper used here only to write a log line after a validation query returns a row.
    /// </summary>
    clsCommision objcommision = new clsCommision();


    protected void SignIn_Click(object sender, EventArgs e)
    {
        // Index 0 is the "Select" placeholder added in Page_Load, so with no real login type
        // chosen the click does nothing.
        if (ddlLogin.SelectedIndex > 0)
        {
            // find_SalesMan returns its argument only when it equals the value looked up in the
            // database, otherwise an empty string, so a non-matching type falls to the office
            // branch; for example selected "3" with lookup "3" goes here, with lookup "5" goes to
            // the office branch.
            if (find_SalesMan(ddlLogin.SelectedValue) == ddlLogin.SelectedValue)
            {
                // Records which branch ran in a hidden field so the client side can see the chosen
                // login type.
                hnflogintype.Value = "SalesMan";

                string username = txtlogin.Text;
                string password = txtpassword.Text;

                SqlParameter[] op = new SqlParameter[2];
                op[0] = new SqlParameter("@username", username);
                op[1] = new SqlParameter("@password", password);
                string retid = "";
                DataTable dt = ClsDataLayer.GetData("spValidateSalesManUser", op);
                if (dt.Rows.Count > 0)
                {
                    retid = dt.Rows[0]["ret"].ToString();
                    // The "ret" value itself is stored as the sales id, so the same column serves
                    // as both status code and identifier.
                    Session["salesid"] = retid;

                    Session["techname"] = dt.Rows[0]["User_Fname"].ToString();
                    Session["techphoneno"] = dt.Rows[0]["Phone"].ToString();
                    Session["techsalesemail"] = dt.Rows[0]["Email"].ToString();
                    Session["techid"] = dt.Rows[0]["User_Id"].ToString();
                    Session["Phone"] = dt.Rows[0]["SM_Mobile"].ToString();

                    objcommision.LogMessage("Login with salesman " + username + ", ID: " + retid + "IP: " + GetIPAddress() + "Session ID: " + Session.SessionID);
                }
                // Any value except the two failure codes counts as success; RedirectFromLoginPage
                // issues a non-persistent forms ticket (false) and sends the user on to the return
                // URL.
                if (retid != "-1" && retid != "-2")
                {
                    FormsAuthentication.RedirectFromLoginPage(username, false);
                }
                else
                {
                    // "-1" means the credentials did not match and "-2" means the account is not
                    // authorized; each gets its own red message.
                    if (retid == "-1")
                    {
                        lblmsg.ForeColor = System.Drawing.Color.Red;
                        lblmsg.Text = "Invalid username or password.";
                    }
                    if (retid == "-2")
                    {
                        lblmsg.ForeColor = System.Drawing.Color.Red;
                        lblmsg.Text = "Authorization Failed.";
                    }
                    // Keeps the login panel open with the same heading and type id so the user can
                    // retry without choosing the type again.
                    pnl1.Visible = true;
                    pnl2.Visible = false;

                    lblheading.Text = ddlLogin.SelectedItem.Text;
                    hnlogintypeid.Value = ddlLogin.SelectedValue;
                    return;
                }
            }
            else
            {
                hnflogintype.Value = "Office";

                string username = txtlogin.Text;
                string password = txtpassword.Text;

                SqlParameter[] op = new SqlParameter[2];
                op[0] = new SqlParameter("@username", username);
                op[1] = new SqlParameter("@password", password);
                string retid = "";
                DataTable dt = ClsDataLayer.GetData("spValidateUser", op);
                if (dt.Rows.Count > 0)
                {


                    // InCallerCode comes from the COMMENTS column; Page_Load uses its presence in
                    // session to decide whether to show the signed-in panel.
                    Session["InCallerCode"] = dt.Rows[0]["COMMENTS"].ToString();
                    retid = dt.Rows[0]["ret"].ToString();
                    Session["UserId"] = dt.Rows[0]["User_Id"].ToString();
                    Session["UserName"] = dt.Rows[0]["User_Fname"].ToString();
                    Session["RoleId"] = dt.Rows[0]["Role_Id"].ToString();

                    // Each cookie value is passed through ProtectCookieValue and lasts one day, so
                    // Page_Load can restore the office session from these three cookies after the
                    // session itself ends.
                    HttpCookie cookie = new HttpCookie("UserId");
                    cookie.Value = ProtectCookieValue(Session["UserId"].ToString());
                    cookie.Expires = DateTime.Now.AddDays(1);
                    HttpContext.Current.Response.Cookies.Add(cookie);


                    HttpCookie cookie2 = new HttpCookie("UserName");
                    cookie2.Value = ProtectCookieValue(Session["UserName"].ToString());
                    cookie2.Expires = DateTime.Now.AddDays(1);
                    HttpContext.Current.Response.Cookies.Add(cookie2);

                    HttpCookie cookie3 = new HttpCookie("RoleId");
                    cookie3.Value = ProtectCookieValue(Session["RoleId"].ToString());
                    cookie3.Expires = DateTime.Now.AddDays(1);
                    HttpContext.Current.Response.Cookies.Add(cookie3);

                    objcommision.LogMessage("Login with Office " + username + " ,IP: " + GetIPAddress() + "Session ID: " + Session.SessionID);
                }
                if (retid != "-1" && retid != "-2")
                {
                    FormsAuthentication.RedirectFromLoginPage(username, false);
                }
                else
                {
                    if (retid == "-1")
                    {
                        lblmsg.ForeColor = System.Drawing.Color.Red;
                        lblmsg.Text = "Invalid username or password.";
                    }
                    if (retid == "-2")
                    {
                        lblmsg.ForeColor = System.Drawing.Color.Red;
                        lblmsg.Text = "Authorization Failed.";
                    }
                    pnl1.Visible = true;
                    pnl2.Visible = false;

                    lblheading.Text = ddlLogin.SelectedItem.Text;
                    hnlogintypeid.Value = ddlLogin.SelectedValue;
                    return;
                }
            }
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            string ret = "-1";
            // Session restore runs only when the request carries at least one cookie.
            if (Request.Cookies.Count > 0)
            {
                // The office UserId cookie is checked first; the salesman cookies are used only
                // when no non-empty UserId cookie is present.
                if (Request.Cookies["UserId"] != null && Request.Cookies["UserId"].Value.Length > 0)
                {
                    string userId = UnprotectCookieValue(Request.Cookies["UserId"].Value.Trim());
                    string UName = UnprotectCookieValue(Request.Cookies["UserName"].Value.Trim());
                    string RoleId = UnprotectCookieValue(Request.Cookies["RoleId"].Value.Trim());
                    // UnprotectCookieValue returns null for an empty, altered or undecodable
                    // value, so all three cookies must decode before the session is restored.
                    if (userId != null && UName != null && RoleId != null)
                    {
                        ret = userId;
                        Session["UserId"] = ret;
                        Session["UserName"] = UName;
                        Session["RoleId"] = RoleId;
                    }
                }
                else if (Request.Cookies["salesid"] != null && Request.Cookies["salesid"].Value.Length > 0)
                {
                    // The sales branch restores from the salesid and SalesMan cookies in the same
                    // way, needing both to decode.
                    string salesId = UnprotectCookieValue(Request.Cookies["salesid"].Value.Trim());
                    string UName = UnprotectCookieValue(Request.Cookies["SalesMan"].Value.Trim());
                    if (salesId != null && UName != null)
                    {
                        ret = salesId;
                        Session["salesid"] = ret;
                        Session["SalesMan"] = UName;
                    }
                }
                // Set once per session to the session id and left unchanged on later requests.
                if (Session["Complaint_RootLocationSessionId"] == null)
                {
                    Session["Complaint_RootLocationSessionId"] = Session.SessionID;
                }
                // Only office validation sets InCallerCode, so its presence switches the page to
                // the signed-in panel with the user name and today's date in yyyy-MM-dd form.
                if (Session["InCallerCode"] != null)
                {
                    lblname.Text = Session["UserName"].ToString();
                    hnldate.Value = DateTime.Now.ToString("yyyy-MM-dd");
                    pnl1.Visible = false;
                    pnl2.Visible = true;
                }
                else
                {
                    pnl1.Visible = true;
                    pnl2.Visible = false;
                }
            }

            // @what = 4 selects the login types; the procedure returns a data set whose first
            // table is the type list and whose second holds a single "result" count.
            SqlParameter[] option =
            {
                new SqlParameter("@what",4)
            };

            DataTable Expdt = ClsDataLayer.getDataSetForProc("spGetLoginTypes", option).Tables[0];
            DataTable countdt = ClsDataLayer.getDataSetForProc("spGetLoginTypes", option).Tables[1];

            DataTable dt = new DataTable();
            // With a count above 10 the first call's list is used; otherwise the procedure is
            // called again and that call's first table is bound.
            if (Convert.ToInt32(countdt.Rows[0]["result"]) > 10)
            {
                dt = Expdt;
            }
            else
            {
                dt = ClsDataLayer.getDataSetForProc("spGetLoginTypes", option).Tables[0];
            }
            ddlLogin.DataSource = dt;
            ddlLogin.DataBind();

            // The placeholder is inserted after binding so it stays at index 0 with value "0".
            ddlLogin.Items.Insert(0, new ListItem("Select", "0"));
        }

        // Runs on every request, postbacks included.
        Page.Title = ConfigUtil.CompanyShortName + " Repair Booking";
        string requrl = Request.Url.ToString();
        string[] arr = requrl.Split('/');
        hnlrootUrl.Value = arr[2];
    }

    /// <summary>
    /// MachineKeyProtection.All both encrypts and signs the UTF-8 bytes, and the result is a text
    /// string that can go into a cookie.
    /// </summary>
    private static string ProtectCookieValue(string value)
    {
        return MachineKey.Encode(Encoding.UTF8.GetBytes(value), MachineKeyProtection.All);
    }

    /// <summary>
    /// Returns null for empty input, for a value that fails decryption or signature checks, or for
    /// malformed text, so callers can treat every bad cookie as absent.
    /// </summary>
    private static string UnprotectCookieValue(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return null;
        }
        try
        {
            byte[] data = MachineKey.Decode(value, MachineKeyProtection.All);
            return data == null ? null : Encoding.UTF8.GetString(data);
        }
        catch (HttpException)
        {
            return null;
        }
        catch (ArgumentException)
        {
            return null;
        }
    }

    /// <summary>
    /// Turns the text into bytes with the EncryptDecrypt helper, encrypts them through
    /// DataProtection.Instance, and turns the encrypted bytes back into a string with the same
    /// helper.
    /// </summary>
    public static string Encrypt(string clearText)
    {
        EncryptDecrypt objencript = new EncryptDecrypt();
        MemoryStream pData = new MemoryStream(objencript.StringToByteArray(clearText));
        var object2 = DataProtection.Instance.Encrypt(pData, null);
        return objencript.ByteArrayToString(object2.ToArray());
    }

    /// <summary>
    /// Expiring a cookie means sending it back with a past date; only cookies present on the
    /// request are expired here.
    /// </summary>
    protected void btnlogout_Click(object sender, EventArgs e)
    {
        Session["salesid"] = null;
        Session["UserId"] = null;
        Session["ExpEngSessionId"] = null;
        if (Request.Cookies["userInfo"] != null)
        {
            Response.Cookies["userInfo"].Expires = DateTime.Now.AddDays(-1);
        }
        if (Request.Cookies["UserId"] != null)
        {
            Response.Cookies["UserId"].Expires = DateTime.Now.AddDays(-1);
        }
        if (Request.Cookies["salesid"] != null)
        {
            Response.Cookies["salesid"].Expires = DateTime.Now.AddDays(-1);
        }
        if (Request.Cookies["username"] != null)
        {
            Response.Cookies["username"].Expires = DateTime.Now.AddDays(-1);
        }
        // SignOut drops the forms ticket, Abandon ends the session, and RedirectToLoginPage then
        // ends the response with a redirect.
        FormsAuthentication.SignOut();
        Session.Abandon();
        FormsAuthentication.RedirectToLoginPage();
    }
    protected void lnkForgetPwd_Click(object sender, EventArgs e)
    {
        Response.Redirect("ForgetPassword.aspx");
    }

    /// <summary>
    /// Changing the login type resets the message and heading, then runs the same validation as
    /// SignIn_Click with whatever is in the text boxes; on success it only switches panels instead
    /// of redirecting, and the office branch sets session values without writing cookies.
    /// </summary>
    protected void ddlLogin_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlLogin.SelectedIndex > 0)
        {
            pnl1.Visible = true;


            lblmsg.Text = "";
            pnl2.Visible = false;
            lblheading.Text = ddlLogin.SelectedItem.Text;
            if (find_SalesMan(ddlLogin.SelectedValue) == ddlLogin.SelectedValue)
            {
                hnflogintype.Value = "SalesMan";

                string username = txtlogin.Text;
                string password = txtpassword.Text;

                SqlParameter[] op = new SqlParameter[2];
                op[0] = new SqlParameter("@username", username);
                op[1] = new SqlParameter("@password", password);
                string retid = "";
                DataTable dt = ClsDataLayer.GetData("spValidateSalesManUser", op);
                if (dt.Rows.Count > 0)
                {
                    retid = dt.Rows[0]["ret"].ToString();
                    Session["salesid"] = retid;

                    Session["techname"] = dt.Rows[0]["User_Fname"].ToString();
                    Session["techphoneno"] = dt.Rows[0]["Phone"].ToString();
                    Session["techsalesemail"] = dt.Rows[0]["Email"].ToString();
                    Session["techid"] = dt.Rows[0]["User_Id"].ToString();
                    Session["Phone"] = dt.Rows[0]["SM_Mobile"].ToString();
                }
                if (retid != "-1" && retid != "-2")
                {

                    pnl1.Visible = false;
                    pnl2.Visible = true;
                    // Shows the name as typed rather than a value from the query.
                    lblname.Text = username;
                }
                else
                {
                    if (retid == "-1")
                    {
                        lblmsg.ForeColor = System.Drawing.Color.Red;
                        lblmsg.Text = "Invalid username or password.";
                    }
                    if (retid == "-2")
                    {
                        lblmsg.ForeColor = System.Drawing.Color.Red;
                        lblmsg.Text = "Authorization Failed.";
                    }
                    pnl1.Visible = true;
                    pnl2.Visible = false;

                    lblheading.Text = ddlLogin.SelectedItem.Text;
                    hnlogintypeid.Value = ddlLogin.SelectedValue;
                    return;
                }
            }
            else
            {
                hnflogintype.Value = "Office";

                string username = txtlogin.Text;
                string password = txtpassword.Text;

                SqlParameter[] op = new SqlParameter[2];
                op[0] = new SqlParameter("@username", username);
                op[1] = new SqlParameter("@password", password);
                string retid = "";
                DataTable dt = ClsDataLayer.GetData("spValidateUser", op);
                if (dt.Rows.Count > 0)
                {
                    Session["InCallerCode"] = dt.Rows[0]["COMMENTS"].ToString();
                    retid = dt.Rows[0]["ret"].ToString();
                    Session["UserId"] = dt.Rows[0]["User_Id"].ToString();
                    Session["UserName"] = dt.Rows[0]["User_Fname"].ToString();
                    Session["RoleId"] = dt.Rows[0]["Role_Id"].ToString();
                }
                if (retid != "-1" && retid != "-2")
                {
                    pnl1.Visible = false;
                    pnl2.Visible = true;
                }
                else
                {
                    if (retid == "-1")
                    {
                        lblmsg.ForeColor = System.Drawing.Color.Red;
                        lblmsg.Text = "Invalid username or password.";
                    }
                    if (retid == "-2")
                    {
                        lblmsg.ForeColor = System.Drawing.Color.Red;
                        lblmsg.Text = "Authorization Failed.";
                    }
                    pnl1.Visible = true;
                    pnl2.Visible = false;

                    lblheading.Text = ddlLogin.SelectedItem.Text;
                    hnlogintypeid.Value = ddlLogin.SelectedValue;
                    return;
                }
            }
        }
    }

    public string find_SalesMan(string SIDS)
    {
        string Retvaluess = "";

        SqlParameter[] op = new SqlParameter[1];
        op[0] = new SqlParameter("@Code", 4);

        DataTable dt = ClsDataLayer.GetData("Mas_SpFindValue", op);

        if ((dt.Rows.Count > 0) && (dt.Rows[0][0].ToString() == SIDS))
        {
            Retvaluess = SIDS;
        }
        return Retvaluess;
    }

    public string GetIPAddress()
    {
        System.Web.HttpContext context = System.Web.HttpContext.Current;
        // A proxy puts the client address in X-Forwarded-For, so that header is preferred over the
        // direct connection address.
        string ipAddress = context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];

        if (!string.IsNullOrEmpty(ipAddress))
        {
            string[] addresses = ipAddress.Split(',');
            if (addresses.Length != 0)
            {
                return addresses[0];
            }
        }

        // Without the header, the address of the direct connection is used.
        return context.Request.ServerVariables["REMOTE_ADDR"];
    }
}
