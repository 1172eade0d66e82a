/*
 * Shows an intro page whose only logic switches to EVROTECMasterPage.Master before the page is
 * built, when clsVersion.SAAStype() equals "evrotec" in any case.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Web.SessionState;
using DownloadCDKeys;

public partial class xbrlIntro : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_preInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
