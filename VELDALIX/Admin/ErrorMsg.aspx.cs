/*
 * Shows a permission notice chosen by the Err query-string value, or sends the user to the admin
 * home page when Err is absent. CheckMessage maps the value to text, and showMsg styles the tblmsg
 * panel and fills lblAvailable. Only the value "no", in any letter case, produces a message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Admin_ErrorMsg : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label lblAvailable;
    protected System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;
    protected System.Web.UI.WebControls.LinkButton btnBack;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["Err"] != null)
        {
            CheckMessage(Request.QueryString["Err"].ToString());
        }
        else
        {
            Response.Redirect("~/Admin/AdminHome.aspx");
        }



    }

    protected void btnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Admin/AdminHome.aspx");
    }


    public void CheckMessage(string sUrl)
    {
        // Lower-casing lets "NO" or "No" match the same case; any other value leaves the panel as
        // the markup renders it.
        switch (sUrl.ToLower())
        {
            case "no":
                showMsg("You do not have sufficient permission to view the specified page. Please contact your administrator for permission to view this page.", MsgType.Error);
                break;

            default:
                break;
        }
    }

        void showMsg(string msg, MsgType msgType)
    {
        // The class is set before the empty-text check, so an empty message still restyles the
        // panel but leaves its visibility and text unchanged.
        if (msgType.ToString() == MsgType.Error.ToString())
            tblmsg.Attributes.Add("Class", "alert error");
        else if (msgType.ToString() == MsgType.Success.ToString())
            tblmsg.Attributes.Add("Class", "alert success");
        else
            tblmsg.Attributes.Add("Class", "alert info");

        if (!string.IsNullOrEmpty(msg))
        {
            tblmsg.Visible = true;
            lblAvailable.Text = msg;
        }
    }


}
