/*
 * Master page that sets the browser title from the company type and version name. It sends a
 * visitor who already has both CompId and UserId in session to the main frame page, and clears
 * CompID for everyone else.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public class MasterPageI : System.Web.UI.MasterPage
{
    protected ScriptManager ScriptManager1;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected UpdatePanel UpdateP;
    protected HtmlForm form1;

    /// <summary>
    /// The title depends on the company type held in session; any value other than "GALNELIO" gets
    /// the generic title.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.GetCompTypeSession() != "GALNELIO")
        {
            Page.Title = "XBRL Software " +  clsVersion.GetVersionName();
            
        }
        else
        {
            Page.Title = "dalsaNex " + clsVersion.GetVersionName() + " :: powered by XBRL | GALNELIO Softwares";
            
        }

        // Both values must be present, and redirecting ends the response, so Session.Remove below
        // runs only for visitors who are not signed in.
        if (Session["CompId"] != null && Session["UserId"] != null)
        {
            Response.Redirect("~/Forms/main.htm");
        }
        Session.Remove("CompID");
    }
}
