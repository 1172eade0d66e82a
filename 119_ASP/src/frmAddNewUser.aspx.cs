/*
 * Creates user accounts. On first load it requires a logged-in session, fills the source group
 * list and wires four buttons to browser scripts that move groups between the source and target
 * lists. Saving checks that the user id is free, encrypts the password, stores the user with the
 * chosen groups as a comma-joined string, then emails the id and password. A reset action builds a
 * six-digit password, mails it to the address stored for the user and saves its encrypted form.
 * The four move buttons also copy the typed password into a hidden field and the password box's
 * value attribute.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;
using System.Net.Mail;
using System.Configuration;
using System.Security.Cryptography;
using System.Web.Security;
using BusinessManager;
using DataAccessManager;
using CryptoUtil;
using System.Data.SqlClient;

public partial class Forms_frmAddNewUser : System.Web.UI.Page
{
    /// <summary>
    /// Used by the id check and by save. A new page instance is built on each request, and
    /// FillUsers replaces this object on every call.
    /// </summary>
    User UserObj = new User();
    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip both the session check and the rebinding of the source list, so items
        // that were moved into the target list are not overwritten.
        if (!IsPostBack)
        {
            if ((Session["UserId"]) == null)
            {
                // Redirect(url) ends the response, so FillUsers is not reached without a session
                // user.
                Response.Redirect("frmLogin.aspx");
            }
            FillUsers();
            // The scripts get the rendered client ids, with the source list first and the target
            // list second.
            btnAdd.Attributes.Add("onclick", "MoveItem('" + lstboxGroup.ClientID + "','" + lstboxGroup1.ClientID + "'" + ");");
            btnAddAll.Attributes.Add("onclick", "MoveItems('" + lstboxGroup.ClientID + "','" + lstboxGroup1.ClientID + "'" + ");");
            btnRemove.Attributes.Add("onclick", "RemoveItem('" + lstboxGroup.ClientID + "','" + lstboxGroup1.ClientID + "');");
            btnRemoveAll.Attributes.Add("onclick", "RemoveAll('" + lstboxGroup.ClientID + "','" + lstboxGroup1.ClientID + "')");
        }
    }

    /// <summary>
    /// CheckUserId returning true means the id is taken. A value made only of spaces passes the
    /// empty test and is then looked up as an empty string after trimming.
    /// </summary>
    protected void lbkbtnCheckComanyId_Click(object sender, EventArgs e)
    {
        try
        {
            if (txtUserId.Text != "")
            {
                if (UserObj.CheckUserId(txtUserId.Text.Trim()))
                {
                    lblAvailable.Text = "This User Id is not available !";
                }
                else
                {
                    lblAvailable.Text = "User Id is available !";
                }
            }
            else
            {
                lblAvailable.Text = "Please Enter User Id !";
            }
        }
        catch (Exception exp)
        {
            logger.LogException("frmAddNewUser -> lbkbtnCheckComanyId_Click", exp);
        }
    }

    /// <summary>
    /// Needs a user id, a first name and at least one chosen group. The password is not tested
    /// here.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            if (txtUserId.Text != "" && txtFirstName.Text != "" && lstboxGroup1.Items.Count > 0)
            {
                if (UserObj.CheckUserId(txtUserId.Text.Trim()))
                {
                    lblMessage.ForeColor = System.Drawing.Color.Black;
                    lblMessage.Text = "This User Id is not available !";
                }
                else
                {
                    UserObject userObj = new UserObject();
                    PwdCrypto pcryp = new PwdCrypto();
                    userObj.UserID = txtUserId.Text.Trim();
                    userObj.Password = pcryp.encrypt(txtPassword.Text);
                    userObj.FirstName = txtFirstName.Text.Trim();
                    userObj.UpdatedBy = Session["UserId"].ToString();

                    string str = "";
                    // With groups "Admin" and "Sales", str becomes ",Admin,Sales", and
                    // Substring(1, Length - 1) gives "Admin,Sales". In this branch the list has at
                    // least one item, so str always starts with a comma.
                    for (int i = 0; i < lstboxGroup1.Items.Count; i++)
                    {
                        str = str + "," + lstboxGroup1.Items[i].Text.ToString();
                    }

                    if (str.Length > 0)
                    {
                        userObj.GroupNames = str.Substring(1, str.Length - 1);
                    }

                    // The user id is used as the recipient address. An id that is not a valid
                    // address makes MailMessage throw after the user is already saved, so the
                    // catch below logs it and Reset and FillUsers are skipped.
                    if (UserObj.SaveUser(userObj))
                    {
                        string to = txtUserId.Text.Trim(); //To address    
                        string from = "portal@mail.example"; //From address    
                        MailMessage message = new MailMessage(from, to);

                        string mailbody = "Dear User ,";
                        // The body holds the password exactly as typed, not the encrypted value
                        // that was stored.
                        mailbody += "</br></br>Your user id and password are as below</br></br> <b>Username : </b>" + txtUserId.Text.Trim() + "<br /><br />"
                            + "<b>Password : </b>" + txtPassword.Text + "<br /><br />";
                        mailbody += "</br></br>Regards";
                        mailbody += "</br></br>";
                        message.Subject = "Lekoto User Id and Password Details";
                        message.Body = mailbody;
                        message.BodyEncoding = System.Text.Encoding.UTF8;
                        message.IsBodyHtml = true;
                        System.Net.NetworkCredential basicCredential1 = new
                        System.Net.NetworkCredential("portal@mail.example", "<SMTP_PASSWORD>");
                        SmtpClient client = new SmtpClient();
                        client.UseDefaultCredentials = false;
                        client.Credentials = basicCredential1;
                        // Host and port come from appSettings. A missing key throws through
                        // ToString, and a port above 32767 overflows Convert.ToInt16. Both end in
                        // the catch below.
                        client.Host = ConfigurationManager.AppSettings["HostName"].ToString();
                        client.Port = Convert.ToInt16(ConfigurationManager.AppSettings["Port"].ToString());

                        client.UseDefaultCredentials = false;
                        client.Credentials = basicCredential1;
                        client.Send(message);


                        // Sends a second copy with the same body to a fixed address. It reuses the
                        // same client and credentials, and the subject has a trailing dash.
                        System.Net.Mail.MailMessage message1 = new System.Net.Mail.MailMessage();
                        message1.To.Add(new System.Net.Mail.MailAddress("developer@vendor.example"));

                        message1.From = new System.Net.Mail.MailAddress("portal@mail.example");
                        message1.Subject = "Lekoto User Id and Password Details - ";
                        message1.IsBodyHtml = true;
                        message1.Body = mailbody;
                        client.UseDefaultCredentials = false;
                        client.Credentials = basicCredential1;
                        client.Send(message1);



                        lblMessage.ForeColor = System.Drawing.Color.Blue;
                        lblMessage.Text = "User Added Successfully ";
                    }
                    else
                    {
                        lblMessage.Text = "User Not Added";
                    }
                    // Runs whether or not the save succeeded. It clears the inputs, rebinds the
                    // source list and sets the password value back to the default.
                    Reset();
                    FillUsers();
                }
            }
            else
            {
                lblMessage.Text = "Please fill the required details";
            }
        }
        catch (Exception exception)
        {
            logger.LogException("frmAddNewUser -> btnSave_Click", exception);
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// lblMessage is left alone so the result of a save stays visible. The list boxes are not
    /// touched.
    /// </summary>
    private void Reset()
    {
        txtUserId.Text = "";
        txtPassword.Text = "";
        txtFirstName.Text = "";
        txtLastName.Text = "";
        lblAvailable.Text = "";
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        lblMessage.Text = "";
        Reset();
    }

    /// <summary>
    /// Panel1.FindControl returns the same password box as txtPassword. The value is kept in hdpass
    /// and written into the box's value attribute, so the box shows the typed password again after
    /// this postback. The other three move handlers do the same.
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        try
        {
            TextBox txtbx = (TextBox)Panel1.FindControl("txtPassword");
            string passwd = txtbx.Text;

            hdpass.Value = passwd;
            txtbx.Attributes.Add("value", passwd);

            txtPassword.Attributes.Add("value", passwd);
        }
        catch (Exception exp)
        {
            logger.LogException("frmAddNewUser -> btnAdd_Click", exp);
        }
    }

    protected void btnAddAll_Click(object sender, EventArgs e)
    {
        try
        {
            TextBox txtbx = (TextBox)Panel1.FindControl("txtPassword");
            string passwd = txtbx.Text;

            hdpass.Value = passwd;
            txtbx.Attributes.Add("value", passwd);

            txtPassword.Attributes.Add("value", passwd);
        }
        catch (Exception exp)
        {
            logger.LogException("frmAddNewUser -> btnAddAll_Click", exp);
        }
    }

    protected void btnRemove_Click(object sender, EventArgs e)
    {
        try
        {
            TextBox txtbx = (TextBox)Panel1.FindControl("txtPassword");
            string passwd = txtbx.Text;

            hdpass.Value = passwd;
            txtbx.Attributes.Add("value", passwd);
            txtPassword.Attributes.Add("value", passwd);
        }
        catch (Exception exp)
        {
            logger.LogException("frmAddNewUser -> btnRemove_Click", exp);
        }
    }

    protected void btnRemoveAll_Click(object sender, EventArgs e)
    {
        try
        {
            TextBox txtbx = (TextBox)Panel1.FindControl("txtPassword");
            string passwd = txtbx.Text;

            hdpass.Value = passwd;
            txtbx.Attributes.Add("value", passwd);
            txtPassword.Attributes.Add("value", passwd);
        }
        catch (Exception exp)
        {
            logger.LogException("frmAddNewUser -> btnRemoveAll_Click", exp);
        }
    }

    /// <summary>
    /// Also called after each save. GroupName is used for both the text and the value, so btnSave,
    /// which reads Text, gets the group name.
    /// </summary>
    private void FillUsers()
    {
        try
        {
            this.Title = "Add New User";
            UserObj = new User();

            // Throws if the session has no user. The catch below logs it and the rest of the page
            // setup is skipped.
            lblUSer.Text = Session["UserId"].ToString();
            lstboxGroup.DataSource = UserObj.GenerateUser();
            lstboxGroup.DataTextField = "GroupName";
            lstboxGroup.DataValueField = "GroupName";
            lstboxGroup.DataBind();
            // Sets the password box and hdnpassword to a fixed default so a new user starts with a
            // filled-in password.
            txtPassword.Attributes.Add("value", "<DEFAULT_PASSWORD>");
            hdnpassword.Value = "<DEFAULT_PASSWORD>";
        }
        catch (Exception exp)
        {
            logger.LogException("frmAddNewUser -> FillUsers", exp);
        }
    }
    #endregion
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Reloads the page as a fresh request, so Page_Load runs its first-load path again and
        // clears any moved groups.
        Response.Redirect("frmAddNewUser.aspx");
    }

    /// <summary>
    /// Builds a six-character password from the ten digits. It then finds the user's email address,
    /// mails the password and stores its encrypted form.
    /// </summary>
    protected void btnResetPassword_Click(object sender, EventArgs e)
    {

        lblMessage.Text = "";
        string password = "1234567890";
        int length = 6;
        PwdCrypto pcryp = new PwdCrypto();
        StringBuilder sb = new StringBuilder();

        using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
        {
            byte[] buffer = new byte[1];
            // This is rejection sampling. For 10 characters, limit = 256 - 6 = 250, so bytes 250
            // to 255 are thrown away and each digit keeps exactly 25 byte values. For example,
            // byte 123 gives index 3, which is '4'.
            int limit = 256 - (256 % password.Length);
            while (sb.Length < length)
            {
                rng.GetBytes(buffer);
                if (buffer[0] < limit)
                {
                    sb.Append(password[buffer[0] % password.Length]);
                }
            }
        }
        // The password is shown before the user id is checked, so it appears even when the id is
        // empty.
        txtPassword.Text = sb.ToString();
        string inpt = txtUserId.Text;
        if (inpt == String.Empty)
        {
            lblMessage.ForeColor = System.Drawing.Color.Black;
            lblMessage.Text = " Please enter UserId";
        }
        else
        {
            try
            {
                string query = "SELECT EmailId,FirstName  FROM Users WHERE UserID =@UserID";
                SqlCommand cmd = new SqlCommand(query);
                // The lookup uses the untrimmed id, but UpdatePass below uses the trimmed one.
                cmd.Parameters.AddWithValue("@UserID", txtUserId.Text);
                DataTable Dt = DataAccess_SQLServer.Instance.getDataTable(cmd);

                try
                {
                    // An unknown id leaves the message and returns before any mail is sent or any
                    // password is saved.
                    if (Dt == null || Dt.Rows.Count == 0)
                    {
                        lblMessage.ForeColor = System.Drawing.Color.Black;
                        lblMessage.Text = "Reset password failed";
                        return;
                    }
                    DataRow dr = Dt.Rows[0];
                    // An empty address, for example from a null column, makes MailMessage throw
                    // ArgumentException.
                    string DealerEmail = dr["EmailId"].ToString();

                    // This local object hides the page field of the same name.
                    User UserObj = new User();

                    string mailbody = "";
                    mailbody += "<br /><br />Dear User !";
                    mailbody += "<br /><b>Your Temporary Password is: </b>" + txtPassword.Text + "<br />";
                    mailbody += "You are advised to change the password once you login. Here onwards, You will be required to enter your current password for changing the password. <br />";
                    mailbody += "<br />After changing the password, kindly click on <b>Save</b> button to save the new password in our portal. <br /><br />";
                    mailbody += "<br /><br />Thanks and Regards, <br />";
                    mailbody += "Lekoto Team, <br />";
                    mailbody += "Northwind Trust";

                    string to = DealerEmail; //To address    
                    string from = "portal@mail.example"; //From address    
                    MailMessage message = new MailMessage(from, to);
                    message.Subject = "Lekoto Password Reset Request - ";
                    message.Body = mailbody;
                    message.BodyEncoding = System.Text.Encoding.UTF8;
                    message.IsBodyHtml = true;
                    System.Net.NetworkCredential basicCredential1 = new
                    System.Net.NetworkCredential("portal@mail.example", "<SMTP_PASSWORD>");

                    SmtpClient client = new SmtpClient();
                    client.UseDefaultCredentials = false;
                    client.Credentials = basicCredential1;

                    client.Host = ConfigurationManager.AppSettings["HostName"].ToString();
                    client.Port = Convert.ToInt16(ConfigurationManager.AppSettings["Port"].ToString());
                    // This test is always true here, because the no-row case has already returned.
                    if (Dt != null && Dt.Rows.Count > 0)
                    {
                        client.UseDefaultCredentials = false;
                        client.Credentials = basicCredential1;
                        client.Send(message);
                    }

                    // The password is saved only after the mail is sent. If sending fails, the
                    // stored password is unchanged. If the update fails, the user has already been
                    // mailed a password that was never stored.
                    string pwd = txtPassword.Text;
                    string pwdencrypt = pcryp.encrypt(pwd);
                    int holder = UserObj.UpdatePass(txtUserId.Text.Trim(), pwdencrypt, Session["UserId"].ToString());
                    logger.LogInformation("Updated Password for UserID :" + txtUserId.Text + "; Updated by :" + Session["UserId"].ToString());
                    lblMessage.Text = "New password generated and sent to your mail";
                }
                catch (Exception ex)
                {
                    // The error is logged, then rethrown to the outer catch, which logs it a
                    // second time.
                    logger.LogInformation("Error occured while in Reset Password :" + txtUserId.Text + ";" + ex.Message);
                    throw;
                }



            }
            catch (Exception ex)
            {
                logger.LogInformation("Error occured while in Reset Password :" + txtUserId.Text + ";" + ex.Message);
                // The error is rethrown after the label is set, so it leaves the handler and
                // reaches the ASP.NET pipeline.
                lblMessage.Text = "Reset password failed";
                throw;
            }




        }



    }
}
