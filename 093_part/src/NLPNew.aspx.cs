/*
 * Completes online license activation. The key ID and system ID from the query string are
 * exchanged with the registration service for a license key. That key is checked locally against
 * this machine's system ID and the product name. On success it is saved, registration details go
 * into session and the user moves on; on failure a client script reports an invalid key.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NLPWebService;
using WinReg;

public partial class NLPNew : System.Web.UI.Page
{
    private NewNLPReg NLP = new NewNLPReg();
    private ClsMain cl = new ClsMain("LICENSE_PASSPHRASE_PLACEHOLDER");
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        // KeyID, SystemID and, on success, EmailID are all read with ToString, so any missing one
        // throws.
        string KeyID = Request.QueryString["KeyID"].ToString();
        string SystemID = Request.QueryString["SystemID"].ToString();

        string LicenseKey = NLP.LicenseKey(KeyID, SystemID);
        string sysId = cl.GetSystemID();
        string PName = clsVersion.GetProductName();

        // CheckKey returns a pipe-separated string. Field 0 is compared to TRUE, 1 and 2 fill
        // RegYear and RegProduct, and 3 and 4 make RegValue. An empty result does nothing and
        // shows no message.
        string result = cl.CheckKey(LicenseKey, sysId,PName);
        string[] key = result.Split('|');
        if (result != "")
        {
            string[] strLicenseInfo = result.Split('|');
            if (strLicenseInfo[0].ToUpper() == "TRUE")
            {
                cl.SaveLicense(LicenseKey, PName);
                Session["IsReg"] = true;
                Session["RegYear"] = strLicenseInfo[1].ToString();
                Session["RegProduct"] = strLicenseInfo[2].ToString();
                // Field 4 is left-padded to two characters: field 3 "12" with "5" gives "1205",
                // and with "11" gives "1211".
                if (strLicenseInfo[4].ToString().Length == 1)
                    Session["RegValue"] = strLicenseInfo[3].ToString() + "0" + strLicenseInfo[4].ToString();
                else
                    Session["RegValue"] = strLicenseInfo[3].ToString() + strLicenseInfo[4].ToString();

                Response.Redirect("NLPCongratulation.aspx?EmailID=" + Request.QueryString["EmailID"].ToString());
            }
            else
                ScriptManager.RegisterStartupScript(Page, GetType(), "msg", "javascript:InvalidLicenseKey();", true);
        }
    }
    protected void btncancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("login.aspx");
    }
}
