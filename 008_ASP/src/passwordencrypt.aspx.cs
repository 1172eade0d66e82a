/*
 * Declares an ASP.NET page class with only an empty constructor, so it adds no behavior of its
 * own.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_passwordencrypt : System.Web.UI.Page
{
    public Admin_passwordencrypt()
    {

    }
}
