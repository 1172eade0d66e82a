using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;
public partial class Forms_frmSignUpDifferentUser : System.Web.UI.Page
{

    #region NAMESPACE
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // Opens the start page in the parent window so a page shown inside a frame replaces
            // the whole frameset, and the query flag tells it the session was missing.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        // Set a session
        Session["CompID"] = frmSignUp.getCompany(Session["CompID"].ToString());
        // Logout
        Session["UserID"] = null;
        // The company-ID sign-in, with this company filled in; without the UserID it shows sign-in.
        Response.Write("<script>window.open('../default.aspx','_parent');</script>");
    }
}
