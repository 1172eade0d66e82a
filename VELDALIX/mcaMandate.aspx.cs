using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.Configuration;


public partial class mcaMandate : System.Web.UI.Page
{

    /// <summary>
    /// To Assign Master Page based on SAAStype
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        //To Assign Master Page based on SAAStype

        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            // Only runs in PreInit, because ASP.NET rejects a MasterPageFile change after this
            // stage. Other editions keep the layout declared in the page markup. The relative path
            // resolves against this page's folder.
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }

    }
    /// <summary>
    /// Left empty on purpose; the page is static content and only its master page varies by
    /// edition.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }


}
