/*
 * On first load, clears the sign-up flag and product registry keys, picks WhatsApp or SMS for OTP
 * delivery, and registers a script that moves the browser to login.aspx. On every request, SAAS
 * installs are redirected to default.aspx, and other installs get CompType and IsWelcome set in
 * session.
 */
using System;
using System.Configuration;
using System.Web.UI.WebControls;
using System.Data.Common;
using System.Security.Cryptography;
using System.Windows.Forms;


public partial class Welcome : System.Web.UI.Page
{

    clsIMS2SD ims2sd = new clsIMS2SD();
    private string sCompType = "";
    static readonly string CON = ConfigurationManager.ConnectionStrings["XBRLConnectionString"].ConnectionString;
    private void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            Session["SignUpDone"] = "";
            ims2sd.deleteProductRegistryKeys("dalsaNex");
            // These fields are static, so every session in the application shares the choice, and
            // each first load of this page overwrites it.
            clsIMS2SD.sendOTPOnWhatsApp = ims2sd.sendOTPONSMSorWhatsApp();
            if (clsIMS2SD.sendOTPOnWhatsApp == true)
            {
                clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail = "WhatsApp";
            }
            else
            {
                clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail = "SMS";
            }
            // The script runs only once the browser renders the response, so the server code below
            // still executes on this request.
            ClientScript.RegisterStartupScript(this.GetType(), "Redirect", "window.location.href = 'login.aspx';", true);
        }
        if (clsVersion.IsSAAS())
        {
            Response.Redirect("default.aspx");
            return;
        }
        Session["CompType"] = "GALNELIO";

        Session["IsWelcome"] = true;
    }

    void startAppFlow()
    {
        ims2sd.appStartFlow("", "", "");
    }
}
