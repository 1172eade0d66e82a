/*
 * Picks the EVROTEC master page for this page when the SAAS type is evrotec, ignoring letter case.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class messageReq : System.Web.UI.Page
{
	/// <summary>
	/// PreInit is the last stage where ASP.NET lets MasterPageFile change; assigning it later
	/// raises InvalidOperationException.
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
