/*
 * Lists the company's users in a repeater and routes the view, edit, delete and add actions.
 * Page_Load needs a company session, a license that allows sub-users, and at least one of the
 * Modify, Create or Delete User rights. Each button then checks its own right again. Actions go to
 * the add-user form with encoded query values, and this page shows a message chosen by the encoded
 * Action value it is sent back with.
 */
using System;



using System.Web;

using System.Web.UI;

using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;

using AjaxControlToolkit;


using System.Net.Mail;

using System.Net.Sockets;

using BLayer;

public partial class Forms_frmViewUsers : System.Web.UI.Page
{
    clsFrmNewUser frmNewUser = new clsFrmNewUser();
    clsfrmGroupPermissions Permission = new clsfrmGroupPermissions();
    /// <summary>
    /// Encodes every query-string value this page sends and decodes every one it reads.
    /// </summary>
    Decode objDecode = new Decode();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        // A license with a sub-user count of 0 sends the user to the registration message.
        if (clsVersion.GetRegSubUsers(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == 0)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId="+objDecode.QueryStringEncode("Registration"));
            return;
        }

        // The rights are tried in the order Modify, Create, Delete. Any nonzero result ends the
        // chain, and only three zero results lead to the no-rights message.
        int RetVal = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Modify User", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        if (RetVal == 0)
        {
            RetVal = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Create User", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
            if (RetVal == 0)
            {
                RetVal = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Delete User", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
                if (RetVal == 0)
                {
                    Response.Redirect("~/forms/Mesage.aspx?MessageId="+objDecode.QueryStringEncode("NoRights"));
                    return;
                }
            }
        }

        if (!IsPostBack)
        {
            // The list is bound only on first load. The message shown depends on the decoded
            // Action value from the redirect.
            Databind();

            if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Insert")
            {
                tblMessage.Visible = true;
                ltMessage.Text = "Record Saved Successfully !";
            }

            if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit")
            {
                tblMessage.Visible = true;
                ltMessage.Text = "Record Updated Successfully !";
            }

            if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Delete")
            {
                tblMessage.Visible = true;
                ltMessage.Text = "Record deleted successfully !";
            } 
        }
    }

    protected void imgSelect_Click(object sender, ImageClickEventArgs e)
    {
        Session["Action"] = "Select";
        Response.Redirect("frmAddNewUser.aspx?Id=" + objDecode.QueryStringEncode(((ImageButton)sender).CommandArgument.ToString()) + "&Action=" + objDecode.QueryStringEncode("Select"));
    }

    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        Session["Action"] = "Edit";
        // The edit right is checked again here, because holding any one of the three rights is
        // enough to open the page.
        int RetVal = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Modify User", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        if (RetVal == 1)
        {
            Response.Redirect("frmAddNewUser.aspx?Id=" + objDecode.QueryStringEncode(((ImageButton)sender).CommandArgument.ToString()) + "&Action=" + objDecode.QueryStringEncode("Edit"));
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId="+objDecode.QueryStringEncode("Edit"));
        }
    }

    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        int RetVal = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Delete User", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        if (RetVal == 1)
        {
            string userId= ((ImageButton)sender).CommandArgument.ToString();
            // The row's user ID is compared with the signed-in user as strings. If they match, the
            // user gets an alert and nothing is deleted.
            if (userId == Session["UserID"].ToString())
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Current user cannot be deleted !');", true);
            }
            else
            {
                frmNewUser.Delete(userId);
                // Redirects back with Action=Delete, so the next first load rebinds the list and
                // shows the deleted message.
                Response.Redirect("frmViewUsers.aspx?Action=" + objDecode.QueryStringEncode("Delete"));
            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId="+objDecode.QueryStringEncode("Delete"));
        }        
    }

    private void Databind()
    {
        rptOscarNominees.DataSource = frmNewUser.fillUsers(Session["CompID"].ToString());
        rptOscarNominees.DataBind();
    }

    protected void btnAddUser_Click(object sender, EventArgs e)
    {

        short cUsers = clsVersion.GetRegSubUsers(Session["RegProduct"].ToString(), Session["RegValue"].ToString());
        // The users already shown in the repeater count against the license limit. For example, a
        // limit of 5 with 5 rows shows the limit message and returns before the rights check.
        if (rptOscarNominees.Items.Count >= cUsers)
        {
            tblMessage.Visible = true;
            ltMessage.Text = "You cannot create more than " + cUsers + " " + (cUsers == 1 ? "user" : "users") + " in current licenses. to create more users, please migrate your product.<br/>";
            return;
        }
        int RetVal = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Create User", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        if (RetVal == 1)
        {
            Response.Redirect("~/forms/frmAddNewUser.aspx?Action=" + objDecode.QueryStringEncode("Insert"));
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId="+objDecode.QueryStringEncode("Insert"));
        }
    }

    protected void rptOscarNominees_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Runs only for item and alternating-item rows. A decoded Perm of "del" hides each
            // row's delete button, and "edit" hides its edit button.
            if (objDecode.QueryStringDecode(Request.QueryString["Perm"]) != null)
            {
                ImageButton imgEdit = (ImageButton)e.Item.FindControl("imgEdit");
                ImageButton imgDelete = (ImageButton)e.Item.FindControl("imgDelete");

                if (objDecode.QueryStringDecode(Request.QueryString["Perm"]) == "del")
                {
                    imgDelete.Visible = false;
                }

                if (objDecode.QueryStringDecode(Request.QueryString["Perm"]) == "edit")
                {
                    imgEdit.Visible = false;
                }

            }
        }
    }
}
