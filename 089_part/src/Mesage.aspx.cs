/*
 * Shows, in ltMessage, the message chosen by the MessageId query value. It uses the EVROTEC master
 * page when the SaaS type is evrotec.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Forms_Mesage : System.Web.UI.Page
{
    protected Label ltMessage;

    BLayer.clsfrmGroupPermissions Permission = new BLayer.clsfrmGroupPermissions();
    protected void Page_preInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // This runs only on the first request, so postbacks keep the label as already
            // rendered. MessageId must be present, or ToString throws.
            Permission.CheckMessage(ltMessage, Request.QueryString["MessageId"].ToString());
        }
    }
}
