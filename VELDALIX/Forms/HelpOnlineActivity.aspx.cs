/*
 * Code-behind for a page whose load handler does nothing, so only the page's markup renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;


public partial class Forms_HelpOnlineActivity : System.Web.UI.Page
{
    

    protected void Page_Load(object sender, EventArgs e)
    {
      
    }
}
