/*
 * Swaps in another master page before the page is built when clsVersion.SAAStype() matches a fixed
 * value, ignoring case; load does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class Aboutexbace : System.Web.UI.Page 
{
    
    protected  void Page_preInit(object sender, EventArgs e)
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
