/*
 * Copies the ClientInfo query-string value into session and view state on every load, after
 * writing a script that reopens the default page in the parent frame when session lacks CompID.
 */
using System;
using System.Data.SqlClient;
using Fenbenia.Client;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Forms_frmClinetInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }

        Session["ClientInfo"] = Request.QueryString["ClientInfo"];
        ViewState["ClientInfo"] = Session["ClientInfo"];
    }
    
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
}
