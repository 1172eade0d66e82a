/*
 * The load handler runs no code, so the page renders its markup unchanged on every request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net.Security;

public partial class UpdateVersion : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
