/*
 * Lists admin users in a grid and lets an admin edit or delete them. Page_Load lets the request
 * through only when clsVersion.IsSAAS() is true and the session holds the admin keys; otherwise it
 * sends the browser to the logout URL. On first load it binds the grid and shows a message picked
 * by the Action query value. Both the grid data and deletes go through the spAdminLogin stored
 * procedure, with the Hashtable's "Action" entry choosing the operation. Every handler reports
 * through showMsg, which styles and shows the tblmsg panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Data.SqlClient;
using System.Data;

public class Admin_UserMaster : System.Web.UI.Page
{
    protected Label lblAvailable;
    protected System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;
    protected Label Label1;
    protected LinkButton btnAddUser;
    protected GridView grdeGalvevia;

    /// <summary>
    /// Id of the logged-in admin, copied from Session on every request, postbacks included;
    /// imgEdit_Click checks it before allowing an edit.
    /// </summary>
    private string nUserId = "";

    clsDBOperation objDB = new clsDBOperation();

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS()) // Check is SAAS version or LICENSE.
        {
            // All three keys must be present; if any is null the page redirects away before
            // AdminUserID is read below.
            if (Session["IsAdmin"] == null || Session["sUserName"] == null || Session["AdminUserID"] == null) // This page is only for admin and not for user.
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            // In the non-SAAS case the whole session is cleared and abandoned before the redirect,
            // so the user must log in again.
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }

        nUserId = Session["AdminUserID"].ToString();
        if (!IsPostBack)
        {
            GridDataBind();
            #region "Display message after add or update user"
            // The Action value is lowercased before comparing, so "Edit" and "EDIT" both match;
            // any other value shows no message.
            if (Request.QueryString["Action"] != null)
            {
                if (Request.QueryString["Action"].ToString().ToLower() == "edit")
                {
                    showMsg("User Information updated successfully !", MsgType.Success);
                }
                else if (Request.QueryString["Action"].ToString().ToLower() == "insert")
                {
                    showMsg("New User added successfully !", MsgType.Success);
                }
            }
            #endregion
            // Binds the grid again, adding a placeholder row when the result has no users.
            PageLoadGrid();
        }
    }

    protected void btnAddUser_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Admin/UserView.aspx", true);
    }

    /// <summary>
    /// Edit User
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        // User "1" may edit any row; anyone else may edit only their own row. For example, admin 5
        // may edit row 5 but not row 7.
        if (nUserId == "1" || nUserId == ((ImageButton)sender).CommandArgument.ToString())  // Only admin can edit Current User.
        {
            Response.Redirect("UserView.aspx?Id=" + ((ImageButton)sender).CommandArgument.ToString());
        }
        else
        {
            showMsg("Cannot edit current user !.", MsgType.Error); // Show Operation failed
        }
    }

    /// <summary>
    /// Delete User
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        Hashtable htDelUser = new Hashtable();
        htDelUser.Clear();
        htDelUser.Add("Action", "DeleteUser");
        htDelUser.Add("nUserId", ((ImageButton)sender).CommandArgument.ToString());

        // The first table's first row carries a MSG column whose text is reported back to the
        // user.
        DataSet dsUser = objDB.GetDataSet("spAdminLogin", CommandType.StoredProcedure, htDelUser);
        string strValue = "";
        if (dsUser != null && dsUser.Tables.Count > 0)
        {
            if (dsUser.Tables[0].Rows.Count > 0)
            {
                strValue = dsUser.Tables[0].Rows[0]["MSG"].ToString();
            }
        }
        // Rebinds before the message is shown so the grid no longer lists the deleted user. An
        // empty MSG, or no rows, gives "Invalid User !".
        GridDataBind();
        if (!string.IsNullOrEmpty(strValue))
        {
            showMsg(strValue, MsgType.Warning);
        }
        else
        {
            showMsg("Invalid User !", MsgType.Error);
        }
    }
    #endregion

    #region Methods

    private void showMsg(string msg, MsgType msgType)
    {
        // Error maps to "alert error" and Success to "alert success"; any other type, such as
        // Warning, maps to "alert info".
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
        // The CSS class is set even for an empty msg, but the panel is only made visible when
        // there is text.
        if (!string.IsNullOrEmpty(msg))
        {
            tblmsg.Visible = true;
            lblAvailable.Text = msg;
        }
    }

    /// <summary>
    /// Bind Gridview
    /// </summary>
    private void GridDataBind()
    {
        Hashtable htUserInfo = new Hashtable();
        htUserInfo.Clear();
        htUserInfo.Add("Action", "BindUserGrid");
        DataSet dsUserInfo = objDB.GetDataSet("spAdminLogin", CommandType.StoredProcedure, htUserInfo);
        // Assumes the procedure returns at least one table and does not add the empty-result
        // placeholder.
        grdeGalvevia.DataSource = dsUserInfo.Tables[0];
        grdeGalvevia.DataBind();
    }

    /// <summary>
    /// Display Gridview
    /// </summary>
    private void PageLoadGrid()
    {
        Hashtable htUserInfo = new Hashtable();
        htUserInfo.Clear();
        htUserInfo.Add("Action", "BindUserGrid");
        DataSet dsUserInfo = objDB.GetDataSet("spAdminLogin", CommandType.StoredProcedure, htUserInfo);
        grdeGalvevia.DataSource = dsUserInfo.Tables[0];
        grdeGalvevia.DataBind();

        if (dsUserInfo.Tables[0].Rows.Count > 0)
        {
            grdeGalvevia.DataSource = dsUserInfo.Tables[0];
            grdeGalvevia.DataBind();
        }
        else
        {
            // With no users, a blank row is added so the grid still renders. Its cells are then
            // replaced by one cell spanning all columns, so 5 columns become a single cell with
            // ColumnSpan 5 reading "Record Not found".
            dsUserInfo.Tables[0].Rows.Add(dsUserInfo.Tables[0].NewRow());
            grdeGalvevia.DataSource = dsUserInfo.Tables[0];
            grdeGalvevia.DataBind();
            int TotalColumns = grdeGalvevia.Rows[0].Cells.Count;
            grdeGalvevia.Rows[0].Cells.Clear();
            grdeGalvevia.Rows[0].Cells.Add(new TableCell());
            grdeGalvevia.Rows[0].Cells[0].ColumnSpan = TotalColumns;
            grdeGalvevia.Rows[0].Cells[0].Text = "Record Not found";
        }
    }
    #endregion
}
