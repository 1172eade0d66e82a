/*
 * On first load it clears SignUpDone, removes the product's registry keys and queues a client
 * redirect to login.aspx. On every request it redirects to default.aspx when clsVersion.IsSAAS()
 * is true; otherwise it sets the session company type and welcome flag.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class Welcome : System.Web.UI.Page
{
    protected ScriptManager ScriptManager1;
    protected Image Image1;
    protected UpdatePanel UpdateP;
    protected HtmlForm FrmWelcome;

    private clsIMS2SD ims2sd = new clsIMS2SD();

    private void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            Session["SignUpDone"] = "";
            ims2sd.deleteProductRegistryKeys("dalsaNex");
            ClientScript.RegisterStartupScript(GetType(), "Redirect", "window.location.href = 'login.aspx';", true);
        }
        if (clsVersion.IsSAAS())
        {
            Response.Redirect("default.aspx");
            return;
        }
        Session["CompType"] = "GALNELIO";
        Session["IsWelcome"] = true;
    }
}
