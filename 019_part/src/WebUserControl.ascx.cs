/*
 * Code-behind for an ASP.NET user control whose load handler does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_UserControls_WebUserControl : System.Web.UI.UserControl
{
/// <summary>
/// ASP.NET calls this on every load; the empty body changes no state.
/// </summary>
protected void Page_Load(object sender, EventArgs e)
{

}
}
