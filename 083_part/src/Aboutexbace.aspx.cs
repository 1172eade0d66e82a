/*
 * Code-behind for a page whose load handler does nothing, so it adds no server-side behaviour.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Aboutexbace : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
