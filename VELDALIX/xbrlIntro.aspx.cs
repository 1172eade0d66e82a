/*
 * Switches the page's master page in PreInit, the only stage where ASP.NET allows setting
 * MasterPageFile, when the SaaS type names one variant; otherwise the master already assigned
 * stays.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Net.Mail;
using System.Net.Security;

public partial class xbrlIntro : System.Web.UI.Page
{
    protected void Page_PreInit(object sender, System.EventArgs e)
    {
        // ToLower makes the match ignore case, so any casing of the returned type selects the
        // alternate master.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
