/*
 * Defines the code-behind class for an ASP.NET page that adds no behavior of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Aboutexbace : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, postbacks included, and changes nothing.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
}
