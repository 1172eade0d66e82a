/*
 * Picks the master page before the page is built: when clsVersion.SAAStype() reports "evrotec" in
 * any letter case, the EVROTEC master replaces the default one.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public class Aboutexbace : System.Web.UI.Page
{
    protected void Page_preInit(object sender, EventArgs e)
    {
        // Lowercasing makes the match case-insensitive; ASP.NET only accepts a MasterPageFile
        // change during PreInit.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
