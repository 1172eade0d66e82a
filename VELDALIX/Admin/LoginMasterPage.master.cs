/*
 * Acts as the master page for the login screens. Its only logic sends the browser to the site's
 * default page when clsVersion reports a non-SAAS deployment, so these pages stay open only in
 * SAAS mode.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;

public class LoginMasterPage : System.Web.UI.MasterPage
{
    protected HtmlGenericControl Span1;
    protected System.Web.UI.WebControls.Image compType;
    protected ScriptManager ScriptManager1;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected UpdatePanel UpdateP;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS() == false)
            Response.Redirect("~/Default.aspx");

    }
}
