/*
 * Completes license registration. Next fetches a license key from the NLP web service, using KeyID
 * and SystemID from the query string, and checks it against this machine's system ID and product.
 * On a TRUE result it saves the key, records registration details in session and redirects to the
 * congratulation page. Cancel returns to login.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


public class NLPNew : System.Web.UI.Page
{
    protected Button btnNext;
    protected Button btncancel;
    protected HtmlForm form1;

    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    WinReg.ClsMain cl = new WinReg.ClsMain("SECURITY_KEY_PLACEHOLDER");
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        string keyID = Request.QueryString["KeyID"].ToString();
        string systemIDParam = Request.QueryString["SystemID"].ToString();

        string LIC = NLP.LicenseKey(keyID, systemIDParam);
        string SystemID = cl.GetSystemID();
        string ProdName = clsVersion.GetProductName();
        string strVerifyKey = cl.CheckKey(LIC, SystemID, ProdName);
        strVerifyKey.Split('|');
        if (strVerifyKey != "")
        {
            string[] parts = strVerifyKey.Split('|');
            // CheckKey's result is read as pipe-separated fields: a TRUE flag, then the values
            // stored as RegYear and RegProduct, then two fields joined into RegValue. At least
            // five fields are therefore expected.
            if (parts[0].ToUpper() == "TRUE")
            {
                cl.SaveLicense(LIC, ProdName);
                Session["IsReg"] = true;
                Session["RegYear"] = parts[1].ToString();
                Session["RegProduct"] = parts[2].ToString();
                // A one-character fifth field is zero-padded: fields "A" and "5" give "A05", while
                // "A" and "12" give "A12".
                if (parts[4].Length == 1)
                {
                    Session["RegValue"] = parts[3].ToString() + "0" + parts[4].ToString();
                }
                else
                {
                    Session["RegValue"] = parts[3].ToString() + parts[4].ToString();
                }

                Response.Redirect("NLPCongratulation.aspx?EmailID=" + HttpUtility.UrlEncode(Request.QueryString["EmailID"].ToString()) + "");
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "msg", "javascript:InvalidLicenseKey();", true);
            }
        }
    }
    protected void btncancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("login.aspx");
    }
}
