/*
 * ASP.NET Web Forms code-behind whose load handler is empty, so no server-side work runs when the
 * page loads.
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

public partial class Aboutexbace : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
