/*
 * Lets a logged-in admin delete temporary files and reports how many were removed. Page_Load
 * checks the admin session on every request, and the delete button passes the hours text box to
 * DeleteAllTempfile and shows the returned count.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using BLayer;

public partial class Admin_DeleteFiles : System.Web.UI.Page
{
    #region "Declaration"
    clsDBOperation objMain = new clsDBOperation();
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {

        if (clsVersion.IsSAAS())
        {

            // This page also requires AdminUserID in the session, unlike the company details page.
            if ((Session["IsAdmin"] == null) || (Session["sUserName"] == null) || (Session["AdminUserID"] == null))
            {
                //"You have not Logged in."
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            Session.RemoveAll();
            Session.Abandon();
            //"You are not authorized to view rest of the page"
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // The hours text is passed unparsed, and a count of zero is still reported as a success.
        showMsg("The number of files deleted is " + objMain.DeleteAllTempfile(txtHours.Text).ToString(), MsgType.Success);
    }
    /// <summary>
    /// Any type besides Error or Success gets the info style; an empty message hides the table.
    /// </summary>
    private void showMsg(string msg, MsgType msgType)
    {
        if (msgType.ToString() == MsgType.Error.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert error");
        }
        else if (msgType.ToString() == MsgType.Success.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert success");
        }
        else
        {
            tblmsg.Attributes.Add("Class", "alert info");
        }

        if (!String.IsNullOrEmpty(msg))
        {
            tblmsg.Visible = true;
            lblAvailable.Text = msg;
        }
        else
        {
            tblmsg.Visible = false;
        }
    }
}
