/*
 * Lists the groups of the session's company in a repeater and sends create, select, edit and
 * delete actions to other pages, checking the user's group rights first. Page_Load sends a session
 * without CompID back to the default page. Otherwise the user must hold at least one of the
 * Modify, Create or Delete Group rights, and the registration check must pass. On a first load it
 * binds the list and shows a confirmation chosen by the encoded Action query value, which the
 * delete handler supplies when it redirects here. Row buttons carry the group id in
 * CommandArgument, and Session["Action"] tells the edit page which mode to open.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Forms_frmViewAllGroups : System.Web.UI.Page
{
    #region Declarations

    private BLayer.clsfrmGroupPermissions Permission = new BLayer.clsfrmGroupPermissions();
    private Decode objDecode = new Decode();
    #endregion

    #region Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // The script opens the default page in the parent frame, so a page shown inside a
            // frameset leaves the whole frameset; return skips every later check.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        else
        {
            // Rights are tried in turn: Modify, then Create only if Modify returned 0, then Delete
            // only if Create also returned 0. The user is refused only when all three return 0.
            int iRight = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Modify Group", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
            if (iRight == 0)
            {
                iRight = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Create Group", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
                if (iRight == 0)
                {
                    iRight = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Delete Group", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
                    if (iRight == 0)
                    {
                        
                        Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("NoRights") + "");
                    }
                }
            }

            // This runs after the rights checks, so a user with rights is still refused when the
            // registration check fails.
            if (!clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Registration") + "");

            if (!IsPostBack)
            {
                Databind();
                // The encoded Action value is decoded before comparing, so a plain "Delete" in the
                // URL shows no message. Any value other than the three listed leaves the message
                // table as the markup sets it.
                if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Insert")
                {
                    tblMessage.Visible = true;
                    ltMessage.Text = "Record saved Successfully !";
                }
                else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit")
                {
                    tblMessage.Visible = true;
                    ltMessage.Text = "Record updated Successfully !";
                }
                else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Delete")
                {
                    tblMessage.Visible = true;
                    ltMessage.Text = "Record deleted successfully !";
                }
            }
        }
    }
    #endregion
    protected void imgSelect_Click(object sender, ImageClickEventArgs e)
    {
        Session["Action"] = "Select";
        // Select does not check any right; the group id is encoded into Id and the mode is passed
        // only through the session.
        Response.Redirect("frnAddNewGroup.aspx?Id=" + objDecode.QueryStringEncode(((ImageButton)sender).CommandArgument.ToString()) + "");
    }
    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        int iRight = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Modify Group", !clsVersion.GetRegURM(Session["RegProduct"].ToString(),Session["RegValue"].ToString()));
        if (iRight == 1)
        {
            Session["Action"] = "Edit";
            // Edit passes the mode in both the session and an encoded Action query value.
            Response.Redirect("frnAddNewGroup.aspx?Id=" + objDecode.QueryStringEncode(((ImageButton)sender).CommandArgument.ToString()) + "&Action=" + objDecode.QueryStringEncode("Edit") + "");
        }
        else
        {
            // The message id names the refused operation, so the message page can explain which
            // right was missing.
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Edit") + "");
        }
    
        
    }
    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        int iRight = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Delete Group", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        if (iRight == 1)
        {
            string GroupID = ((ImageButton)sender).CommandArgument.ToString();
           
            // When Delete returns false, the group stays and the page shows the AlreadyUsed
            // resource text instead of redirecting.
            if (Permission.Delete(GroupID))
            {
                // Redirecting back with an encoded Delete action reloads the page as a new
                // request, so the list is bound again without the removed group and the deleted
                // confirmation appears.
                Response.Redirect("frmViewAllGroups.aspx?Action=" + objDecode.QueryStringEncode("Delete") + "");
            }
            else
            {
                tblMessage.Visible = true;
                ltMessage.Text = Resources.Message.AlreadyUsed;
            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Delete") + "");
        }
    }
    #region Databind
    private void Databind()
    {
        
        // Only groups of the company stored in Session["CompID"] are listed; Page_Load has already
        // ensured this value is not null.
        rptOscarNominees.DataSource = Permission.fillGroup(Session["CompID"].ToString());
        rptOscarNominees.DataBind();
    }
    #endregion
    protected void btnAddGroup_Click(object sender, EventArgs e)
    {
        // Adding a group needs only the Create Group right; the new-group page is opened with no
        // id or action.
        int iRight = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Create Group", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        if (iRight == 1)
        {
            Response.Redirect("~/forms/frnAddNewGroup.aspx");
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Insert") + "");
        }   
    }
}
