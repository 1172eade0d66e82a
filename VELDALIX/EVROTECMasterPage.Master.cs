/*
 * Guards pages built on this master. Non-SAAS installs go to ICAIwelcome.aspx and SAAS installs of
 * a type other than evrotec go to default.aspx. A session holding both CompId and UserId goes to
 * the main frame; in any other case the CompID session entry is removed.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public partial class EVROTECMasterPage : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!clsVersion.IsSAAS())
        {
            this.Response.Redirect("ICAIwelcome.aspx");
            return;
        }
        else
        {
            if (clsVersion.SAAStype().ToLower() != "evrotec")
            {
                this.Response.Redirect("default.aspx");
            }
            if (this.Session["CompId"] != null && this.Session["UserId"] != null)
            {
                this.Response.Redirect("~/Forms/main.htm");
                return;
            }
            else
                this.Session.Remove("CompID");
        }
    }
}
