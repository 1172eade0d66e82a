/*
 * On every load, this page makes the browser call a client-side error function after rendering.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Forms_Decode : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The type and the "Stop" key identify this script, so a second registration is ignored;
        // true wraps it in script tags.
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", " error();", true);
    }
}
