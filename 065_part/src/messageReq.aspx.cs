/*
 * ASP.NET Web Forms code-behind that can swap the master page before initialization, based on
 * clsVersion.SAAStype(), and does nothing on load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Data.Common;

using zenroRix.WebControls;

public partial class messageReq : System.Web.UI.Page
{
    #region Page Init
    /// <summary>
    /// MasterPageFile can only be changed during PreInit; setting it later in the page lifecycle
    /// throws an exception.
    /// </summary>
    protected void Page_preInit(object sender, EventArgs e)
    {
        // Lowercasing makes any casing of evrotec match; for other values MasterPageFile keeps its
        // existing value.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    #endregion


    #region Page Load event
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    #endregion
}
