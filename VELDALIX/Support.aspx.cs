/*
 * Code-behind for the Support page that switches to an alternate master page when
 * clsVersion.SAAStype() matches, ignoring case; otherwise MasterPageFile is left unchanged.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Support : System.Web.UI.Page
{
    /// <summary>
    /// MasterPageFile must be set in PreInit, because ASP.NET throws if it is changed later in the
    /// page lifecycle.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {        
    }
}
