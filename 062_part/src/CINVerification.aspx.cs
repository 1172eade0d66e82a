/*
 * Chooses the master page during pre-initialization from the reported deployment type; the page
 * load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Aboutexbace : System.Web.UI.Page
{


    protected void Page_preInit(Object sender, EventArgs e)
    {
      
        // Lower-casing makes the match case-insensitive; any other value leaves the master page
        // unchanged.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {


    }
}
