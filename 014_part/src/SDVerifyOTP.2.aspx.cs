/*
 * Runs a one-time-password check for a user whose login data is held in session, and on success
 * marks that user's email as verified in the database. On first load, Page_Load reads the session
 * login value and sends a six-digit code by email or through an HTTP text-message gateway. Both
 * sending paths store the code in Session["OTP"]. btnVerifyOTP_Click compares the typed code with
 * that value and clears it after one attempt, whether or not it matched. A two-minute countdown is
 * kept in Session["OTPCountdown"] and handed to page script through a hidden field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.DynamicData;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Net;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Text;
using System.Net.Mail;
using System.Security.Cryptography;

public partial class SDVerifyOTP : System.Web.UI.Page
{
    /// <summary>
    /// Makes a six-digit code from four cryptographically random bytes. value % 899999 falls in
    /// 0..899998, so the result is always 100000..999998. For example, value 1000000 gives 1000000
    /// % 899999 = 100001, which becomes 200001.
    /// </summary>
    private static string GenerateOTP()
    {
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            byte[] bytes = new byte[4];
            rng.GetBytes(bytes);
            uint value = BitConverter.ToUInt32(bytes, 0);
            return (100000 + value % 899999).ToString();
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // These three settings stop the browser and proxies from keeping the page, so going back
        // re-requests it and the code is sent again. The expiry date is set in the past for
        // clients that ignore no-store.
        Response.Cache.SetCacheability(HttpCacheability.NoCache);
        Response.Cache.SetNoStore();
        Response.Cache.SetExpires(DateTime.UtcNow.AddDays(-1));

        if (!IsPostBack)
        {
            // The login value is a backtick-separated string whose first field is either an email
            // address or a mobile number.
            string loginData = Convert.ToString(Session["B2CLogin"]);
            if (!string.IsNullOrEmpty(loginData))
            {
                string[] values = loginData.Split('`');
                if (values.Length > 0)
                {
                    string mobileOrEmail = values[0];
                    if (SDGlobalClass.IsEmail(mobileOrEmail))
                    {
                        msgModified.Visible = false;
                        // Email path: the code is sent and the original panel is shown. The mobile
                        // labels stay empty, and lnkSendOTPOnEmail_Click relies on that.
                        SendOTPOnEmail(mobileOrEmail, txtOTPModified, msgOriginal);
                        divModified.Visible = false;
                        divOriginal.Visible = true;
                    }
                    else
                    { 
                        // The number is copied to both labels. btnResndOTP_Click later reads the
                        // original label to resend.
                        lblMobileNoOriginal.Text = values[0];
                        lblMobileNoModified.Text = values[0];

                        msgOriginal.Visible = false;
                        msgModified.Visible = false;


                        string response = SendOTPText(mobileOrEmail);

                        // SendOTPText returns null on a successful send, so a null or blank result
                        // means the message went out. Any text is an error to show as an alert.
                        if (string.IsNullOrWhiteSpace(response))
                        {
                            HidePanels();
                        }
                        else
                        {
                            divModified.Visible = false;
                            divOriginal.Visible = false;
                            SDGlobalClass.ExecuteScriptAlert(response, HttpContext.Current.CurrentHandler);

                        }
                    }

                }
            }
            else
            {
                SDGlobalClass.ExecuteScriptAlert("Please B2c Login First.", HttpContext.Current.CurrentHandler);
            }
        }


        if (!IsPostBack)
        {
            // Session["CurrentOTP"] holds the session ID that started the countdown. A mismatch
            // means this session has not run the countdown yet, so the countdown starts again at
            // 120 seconds.
            string currentSession = Session["CurrentOTP"] as string;
            int countdown = 120; // Default countdown for new session

            if (Session["OTPCountdown"] != null)
            {
                countdown = Convert.ToInt32(Session["OTPCountdown"]);
            }

            // Compare session values
            if (currentSession != Session.SessionID)
            {
                // New session - start fresh countdown
                Session["CurrentOTP"] = Session.SessionID;
                Session["OTPCountdown"] = 120;
                ScriptManager.RegisterStartupScript(this, GetType(), "showOTPView", $"showOTPVerificationView();", true);
            }
            else
            {
                // Same session - continue from saved countdown
                if (countdown > 0)
                {
                    // The saved value is written back unchanged. Once it has reached 0, the
                    // verification view is not reopened in the same session.
                    Session["OTPCountdown"] = countdown; // Update session with current countdown
                    ScriptManager.RegisterStartupScript(this, GetType(), "showOTPView", $"showOTPVerificationView();", true);
                }
            }
        }
        else
        {
            // On PostBack, update the hidden field with the latest countdown value
            if (Session["OTPCountdown"] != null)
            {
                // Postbacks only pass the saved countdown to the client. Nothing here decrements
                // it.
                hfCountdown.Value = Session["OTPCountdown"].ToString();
            }
        }
    }




    protected void HidePanels()
    {
        divOriginal.Visible = false;
        divModified.Visible = false;
    }

    protected void btnVerifyOTP_Click(object sender, EventArgs e)
    {
        string sentOTP = Session["OTP"] as string;
        // Either textbox may hold the typed code. An empty or missing session code never matches,
        // so a cleared code cannot be reused.
        if (!string.IsNullOrEmpty(sentOTP) && (txtOTP.Text == sentOTP || txtOTPModified.Text == sentOTP))
        {
            divModified.Visible = false;
            divOriginal.Visible = false;

            // The code is single-use
            Session.Remove("OTP");

            // Stop the timer by clearing the saved countdown value
            Session["OTPCountdown"] = null;

            // Opcode 40 looks up the stored record by UserEmailId. The code then reads Rows[0]
            // directly, so at least one row must come back; an empty table throws here.
            DataTable dt = hstbl.getdata(new SqlParameter("@Opcode", 40), new SqlParameter("@EmailId", UserEmailId));
            // Opcode 3 sends every field of the fetched row back with Email_Verification set to
            // "1". Column names must match the row returned by opcode 40.
            hstbl.getdata(new SqlParameter("@Opcode", 3), new SqlParameter("@AgentID", dt.Rows[0]["AgentID"]),
                new SqlParameter("@FicoDocNumber", dt.Rows[0]["FicoDocNumber"]),
                new SqlParameter("@PlanName", dt.Rows[0]["PlanName"]),
                new SqlParameter("@EmailId", dt.Rows[0]["EmailId"]),
                new SqlParameter("@MobileNo", dt.Rows[0]["MobileNo"]),
                new SqlParameter("@FlatNo", dt.Rows[0]["FlatNo"]),
                new SqlParameter("@PassportNumber", dt.Rows[0]["PassportNumber"]),
                new SqlParameter("@EmirateId", dt.Rows[0]["EmirateId"]),
                new SqlParameter("@StreetName", dt.Rows[0]["StreetName"]),
                new SqlParameter("@CommuinityName", dt.Rows[0]["CommunityName"]),
                new SqlParameter("@EmirateIDNumber", dt.Rows[0]["EmirateIDNumber"]),
                new SqlParameter("@TrnNumber", dt.Rows[0]["TrnNumber"]),
                new SqlParameter("@EmaritesName", dt.Rows[0]["EmaritesName"]),
                new SqlParameter("@Title", dt.Rows[0]["Title"]),
                new SqlParameter("@PinCode", dt.Rows[0]["PinCode"]),
                new SqlParameter("@NationalityID", dt.Rows[0]["NationalityID"]),
                new SqlParameter("@EmiratesTypeId", dt.Rows[0]["EmiratesTypeId"]),
                new SqlParameter("@Email_Verification", "1"));
            // Opcode 410 sets the same verification flag keyed only by email.
            hstbl.getdata(new SqlParameter("@Opcode", 410), new SqlParameter("@EmailId", UserEmailId), new SqlParameter("@Email_Verification", "1"));

            SDGlobalClass.ExecuteScriptAlert("Your Mobile No has been Verified Successful!", HttpContext.Current.CurrentHandler);


        }
        else
        {
            // A mismatched code is discarded; a new one has to be requested
            Session.Remove("OTP");

            // Stop the timer by clearing the saved countdown value
            Session["OTPCountdown"] = null;

            SDGlobalClass.ExecuteScriptAlert("OTP didn't match ,Please Try Again!", HttpContext.Current.CurrentHandler);
        }
    }

    protected void btnResndOTP_Click(object sender, EventArgs e)
    {
        // The returned error text is ignored here, so a failed resend shows no alert. The client
        // countdown still restarts.
        SendOTPText(lblMobileNoOriginal.Text);

        // ✅ Restart JavaScript countdown after Resend OTP is clicked
        ScriptManager.RegisterStartupScript(this, GetType(), "restartCountdown", "restartOTPCountdown();", true);
    }

    /// <summary>
    /// Because the method is static, it reaches the session through HttpContext.Current. The code
    /// is stored before sending, so it stays valid even if delivery fails.
    /// </summary>
    public static string SendOTPText(string Mobileno)
    {
        string OTP = GenerateOTP();
        HttpContext.Current.Session["OTP"] = OTP;
        var url = "http://whatsapp-gateway.example/v1/whatsapp/simple_message_integrated";
        var postData = new
        {
            PHONE_NO = Mobileno,
            MESSAGE = "Thank you for connecting with Contoso Assurance. Your one-time password (OTP) to access Contoso Assurance Portal is " + OTP
        };

        System.Net.WebRequest req = System.Net.WebRequest.Create(url);
        req.ContentType = "application/json";
        req.Headers["X-VOID"] = "YOUR_API_KEY";
        req.Method = "POST";

        // The request is posted as JSON with PHONE_NO and MESSAGE fields.
        string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
        byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(jsonData);
        // ContentLength must be the UTF-8 byte count, not the string length, or the body would be
        // cut short or the request would stall.
        req.ContentLength = byteArray.Length;

        // Writing the request body happens inside the try, so a failure to connect is returned
        // as text.
        try
        {
            using (System.IO.Stream postStream = req.GetRequestStream())
            {
                postStream.Write(byteArray, 0, byteArray.Length);
            }

            using (System.Net.WebResponse response = req.GetResponse())
            {
                using (System.IO.Stream responseStream = response.GetResponseStream())
                {
                    if (responseStream != null)
                    {
                        using (StreamReader streamReader = new StreamReader(responseStream))
                        {
                            // The success body is parsed but not used. Only WebException is
                            // caught, so a body that is not valid JSON throws to the caller.
                            JObject jsonResponse = JObject.Parse(streamReader.ReadToEnd());
                            return null;

                        }
                    }
                }
            }
        }
        catch (WebException ex)
        {
            // With no response (for example DNS or connection failure), the exception message
            // itself is returned.
            if (ex.Response == null)
            {
                return ex.Message;
            }
            // With an error response, the gateway's JSON body is read and its "message" field
            // becomes the returned text.
            dynamic errorResponse = JObject.Parse(new StreamReader(ex.Response.GetResponseStream()).ReadToEnd());
            return errorResponse["message"].ToString();
        }

        // This is reached only when the response stream is null; the empty string still counts as
        // success in Page_Load.
        return string.Empty;
    }
    public void SendOTPOnEmail(string email, TextBox txtOTPModified, HtmlGenericControl msgOriginal)
    {
        string OTP = GenerateOTP();
        // The instance Session is used here, the same store as Session["OTP"] in SendOTPText, so
        // verification works for either channel.
        Session["OTP"] = OTP;

        try
        {
            string fromAddress = "noreply@contoso-assurance.example";  // System email
            string ccAddress = "policycertificates@contoso-assurance.example,support@portal-team.example";
            string bccAddress = "archive@portal-team.example";
            string smtpUsername = "smtp-user@portal-team.example";
            string smtpPassword = "SMTP_PASSWORD";
            string smtpHost = "smtp.office365.com";

            // The credential check throws into the catch below, so a missing credential reaches
            // the user as an alert instead of failing the page.
            if (string.IsNullOrWhiteSpace(smtpUsername) || string.IsNullOrWhiteSpace(smtpPassword))
                throw new Exception("SMTP credentials are missing.");

            MailMessage mail = new MailMessage();
            mail.From = new MailAddress(fromAddress);
            mail.To.Add(email);
            // MailAddressCollection.Add accepts a comma-separated list, so both CC addresses are
            // added from one string.
            mail.CC.Add(ccAddress);
            mail.Bcc.Add(bccAddress);
            mail.Subject = "Contoso Portal OTP";
            mail.Body = $"<p style='color:black !important; background-color:white !important;'>" +
                $"Thank you for connecting with Contoso Assurance." +
                $"<br /> Your one-time password (OTP) to access Contoso Assurance Portal is: <b>" + OTP + "</b>" +
                $" <br /> Thank you for your continued support." +
                $"<br /> <br />Regards,<br /> <b>Contoso Assurance </b></p>";
            mail.IsBodyHtml = true;

            SmtpClient smtp = new SmtpClient(smtpHost);
            smtp.UseDefaultCredentials = false;
            smtp.Credentials = new NetworkCredential(smtpUsername, smtpPassword);
            // Port 25 with EnableSsl uses STARTTLS on the plain connection.
            smtp.Port = 25;
            smtp.EnableSsl = true;
            smtp.Send(mail);

            //// ✅ Display Success Message
            txtOTPModified.Text = string.Empty;
            // The success text is written into the panel passed in, so callers choose where it
            // appears.
            msgOriginal.Visible = true;
            msgOriginal.InnerText = "An OTP (Valid for next 2 mins) has been sent to you on your Email " + email;
        }
        catch (Exception ex)
        {
            // The inner exception is appended because SmtpClient often wraps the real socket or
            // authentication failure.
            string errorMsg = $"Error sending email: {ex.Message}";
            if (ex.InnerException != null)
            {
                errorMsg += $"<br/><b>Inner Exception:</b> {ex.InnerException.Message}";
            }

            SDGlobalClass.ExecuteScriptAlert(errorMsg, HttpContext.Current.CurrentHandler);
        }
    }

    protected void lnkSendOTPOnEmail_Click(object sender, EventArgs e)
    {
        divModified.Visible = false;
        divOriginal.Visible = true;
        // The label is set only on the mobile path in Page_Load, so this link sends email only
        // after a mobile-number login.
        if (lblMobileNoOriginal.Text != "")
        {
            SendOTPOnEmail(UserEmailId, txtOTPModified, msgOriginal);
        }
    }
}
