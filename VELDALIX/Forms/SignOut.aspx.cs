/*
 * Signs the user out by clearing and abandoning the session, then writes a script that opens the
 * default page with a session-ended flag in the parent frame.
 */
using System;



using System.Web;

using System.Web.Security;

using System.Web.UI;

using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;

public partial class Forms_SignOut : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Session.Clear();
        Session.Abandon();
        Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
    }
}
