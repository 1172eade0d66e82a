/*
 * Shows a message picked by the MessageId query value, after PreInit chooses the master page.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;

public class Forms_Mesage : System.Web.UI.Page
{
    protected Label ltMessage;

    clsfrmGroupPermissions Permission = new clsfrmGroupPermissions();

    protected void Page_preInit(Object sender, EventArgs e)
    {
        // ASP.NET allows setting the master page only up to PreInit.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing MessageId makes ToString throw.
            Permission.CheckMessage(ltMessage, Request.QueryString["MessageId"].ToString());
        }
    }
}
