/*
 * Lists active admin users in a grid and puts the add, edit and delete buttons behind a rights
 * check. Page_Load admits only SAAS sessions that hold the admin id and user name, then binds the
 * grid through fetchData on the first request. Each button handler skips the check for session
 * user "1", and otherwise asks spAdminLogin with the checkUserRight action about UserMaster.aspx.
 * Edit and delete hand off to the central site's MentisUserMaster.aspx, while add goes to the
 * local registration page.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

public partial class Admin_UserMaster : System.Web.UI.Page
{
    #region Variable Declaration

    clsDBOperation objMain = new clsDBOperation();

    #endregion

    #region Page Events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            if (Session["AdminUserId"] == null || Session["sUserName"] == null)
            {
                // Response.Redirect with one argument ends the response, so a session without
                // these keys never reaches fetchData.
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            // Outside SAAS mode the page is never served: the session is wiped and abandoned
            // before the redirect to logout.
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }

        if (!IsPostBack)
        {
            fetchData();
        }


    }

    protected void btnAddUser_Click(object sender, EventArgs e)
    {
        try
        {
            System.Collections.Hashtable hash = new System.Collections.Hashtable();
            hash.Add("Action", "checkUserRight");
            hash.Add("nUserId", Session["AdminUserID"].ToString());
            hash.Add("sModuleLink", "UserMaster.aspx");
            // User id "1" bypasses the rights query entirely; for any other id, only the exact
            // string "False" blocks the action.
            if (Session["AdminUserID"].ToString() != "1")
            {
                if (objMain.Execute_Scalar("spAdminLogin", CommandType.StoredProcedure, hash) == "False")
                {
                    showMsg("You don't have rights to add", MsgType.ERROR);
                    return;
                }
            }
            
            Response.Redirect("~/Admin/UserRegistration.aspx");
        }
        catch (Exception ex)
        {
            showMsg(ex.Message, MsgType.ERROR);
        }
        finally
        {
            
        }
    }
    
    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            System.Collections.Hashtable hash = new System.Collections.Hashtable();
            hash.Add("Action", "checkUserRight");
            hash.Add("nUserId", Session["AdminUserID"].ToString());
            hash.Add("sModuleLink", "UserMaster.aspx");
            if (Session["AdminUserID"].ToString() != "1")
            {
                if (objMain.Execute_Scalar("spAdminLogin", CommandType.StoredProcedure, hash) == "False")
                {
                    showMsg("You don't have rights to Modify", MsgType.ERROR);
                    return;
                }
            }
            
            // Passing false lets the request run on instead of aborting the thread, so the
            // redirect itself does not land in the catch below.
            Response.Redirect(clsAdminUsers.getGalveviaCentralURl()+"MentisUserMaster.aspx?ReturnTo=UserMaster", false);
        }
        catch (Exception ex)
        {
            showMsg(ex.Message, MsgType.ERROR);
        }
        finally
        {
           
        }
    }
    
    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // The first guard reads the page's message label: if its trimmed text is
            // "Administrator", deletion stops before any database call.
            if (lblAvailable.Text.Trim() == "Administrator")
            {
                showMsg("Administrator User cannot be deleted", MsgType.ERROR);
                return;
            }

            System.Collections.Hashtable hash = new System.Collections.Hashtable();
            hash.Add("Action", "checkUserRight");
            hash.Add("nUserId", Session["AdminUserID"].ToString());
            hash.Add("sModuleLink", "UserMaster.aspx");
            if (Session["AdminUserID"].ToString() != "1")
            {
                if (objMain.Execute_Scalar("spAdminLogin", CommandType.StoredProcedure, hash) == "False")
                {
                    showMsg("You don't have rights to Delete", MsgType.ERROR);
                    return;
                }
            }

            ImageButton imgbtn = (ImageButton)sender;
            int nArgumentId;
            // A non-numeric CommandArgument leaves nArgumentId at 0, so the role lookup then
            // queries nUserId=0.
            int.TryParse(imgbtn.CommandArgument, out nArgumentId);
            // Any result other than an empty string, e.g. "3" for role 3, is treated as an
            // assigned role and blocks deletion.
            if (objMain.Execute_Scalar("Select nUserRoleId From tblAdminUser WHERE nUserId=" + nArgumentId, CommandType.Text) != "")
            {
                showMsg("User is associated with a user role. Please unassign the user role and try Again.", MsgType.ERROR);
                return;
            }
            
            // Compares the raw argument string with the session id, so users cannot delete their
            // own account.
            if (imgbtn.CommandArgument == Session["AdminUserId"].ToString())
            {
                showMsg("It is currently logged User. You cannot Delete this User.", MsgType.ERROR);
                return;
            }

            // Deletion is handed to the central site's page, with Delete=1 and the target id in
            // the query string.
            Response.Redirect(clsAdminUsers.getGalveviaCentralURl() +"MentisUserMaster.aspx?Delete=1&UserId=" + imgbtn.CommandArgument, false);
        }
        catch (Exception ex)
        {
            showMsg(ex.Message, MsgType.ERROR);
        }
        finally
        {

        }
    }

    #endregion

    #region Private Methods
    private void fetchData()
    {
        try
        {
            // Passes status 1 and the current admin id to spAdminUserPaging.
            System.Collections.Hashtable hstInput = new System.Collections.Hashtable();
            hstInput.Add("nStatus", 1);
            hstInput.Add("nUserId", Session["AdminUserID"].ToString());

            System.Data.DataSet ds = objMain.GetDataSet("spAdminUserPaging", true, CommandType.StoredProcedure, hstInput);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    // Only a first table with at least one row is bound. An empty or missing table
                    // leaves the grid unbound and reports no data, while a null DataSet reports a
                    // fetch error.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        grdeGalvevia.DataSource = ds.Tables[0].DefaultView;
                        grdeGalvevia.DataBind();
                    }
                    else
                    {
                        this.showMsg("No data found !", MsgType.ERROR);
                    }

                }
                else
                {
                    this.showMsg("No data found !", MsgType.ERROR);
                }

            }
            else
            {
                this.showMsg("data fetch error !", MsgType.ERROR);
            }
        }
        catch (Exception ex)
        {
            showMsg(ex.Message, MsgType.ERROR);
        }
        finally
        {            
        }
    }
    #endregion
}
