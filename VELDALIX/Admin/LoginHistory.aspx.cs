/*
 * Administers login-history records: it loads sessions from the spLoginHistory stored procedure
 * into a grid, filters them by company and login state, lets an admin force a logout, and shows
 * status messages. Each database call goes through objMain with the shared hst table, whose
 * "Action" entry picks the procedure's branch. The DataView behind the grid is kept in
 * Session["dv"], so paging and sorting rebind from it without querying again. Sort direction is
 * tracked in ViewState between postbacks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Mail;
using System.Net.Mail;

public class Admin_LoginUsers : System.Web.UI.Page, IRequiresSessionState
{
    protected Label lblAvailable;
    protected HtmlGenericControl tblmsg;
    protected UpdatePanel updPnlLabel;
    protected Label Label1;
    protected TextBox txtCompId;
    protected DropDownList ddlStatus;
    protected DropDownList ddlCompany;
    protected LinkButton btnSearch;
    protected GridView rptOscarNominees;
    protected UpdatePanel updateLoginPanel;

    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Parameter table reused by every call; each caller clears it before adding entries so keys
    /// from an earlier call are not sent again.
    /// </summary>
    System.Collections.Hashtable hst = new System.Collections.Hashtable();

    #region Page Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // Outside SAAS mode the session is cleared and the user is redirected on every request, so
        // the grid is never loaded.
        if (clsVersion.IsSAAS())
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null || Session["AdminUserID"] == null)
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }

        if (!IsPostBack)
        {
            BindGrid();
            // Sorting reads Expression and Flag on later postbacks, so they are seeded on the
            // first load.
            ViewState["Expression"] = "";
            ViewState["Flag"] = "0";
        }
    }
    private void BindGrid()
    {
        // The status filter is reset to "1" on each rebind, including after a forced logout.
        ddlStatus.SelectedValue = "1";
        hst.Clear();
        hst.Add("Action", "FillGrid");
        DataSet ds = objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, hst);
        rptOscarNominees.DataSource = ds;
        rptOscarNominees.DataBind();
        if (ds != null && ds.Tables.Count > 0)
        {
            // Saved so paging and sorting can rebind without another stored-procedure call.
            Session["dv"] = ds.Tables[0].DefaultView;
        }

        rptOscarNominees.Columns[1].Visible = false;
        // Column 1 is shown only when the query string has Reset=Session, compared
        // case-insensitively, e.g. "?Reset=SESSION".
        if (Request.QueryString["Reset"] != null && Request.QueryString["Reset"].ToString().ToLower() == "Session".ToLower())
        {
            rptOscarNominees.Columns[1].Visible = true;
        }
    }
    #endregion

    #region Btn Events

    protected void imgLogout_Click(object sender, ImageClickEventArgs e)
    {
        
                hst.Clear();
                hst.Add("Action", "LogoutUser");
                // The button's CommandArgument is passed as nId to the LogoutUser action.
                hst.Add("nId", ((ImageButton)sender).CommandArgument.ToString());
                objMain.GetDataTable("spLoginHistory", CommandType.StoredProcedure, hst);


        BindGrid();
        showMsg("User has been logout from his account.", MsgType.Notification);

    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        DataView dv = new DataView();
        string Query = "";
        if (!string.IsNullOrEmpty(txtCompId.Text))
        {
            // Single quotes are doubled, e.g. O'Neil becomes O''Neil, because the text is placed
            // inside a quoted SQL literal.
            Query += "And sCompanyId ='" + txtCompId.Text.Replace("'", "''") + "'";
        }
        // A selected value of "0" applies no company filter.
        if (ddlCompany.SelectedValue.ToString() != "0")
        {
            Query += "And CompanyType='" + ddlCompany.SelectedValue.ToString().Replace("'", "''") + "'";
        }

        // Status "1" keeps rows with no logout time and "2" keeps rows with one; any other value
        // adds no condition.
        if(ddlStatus.SelectedValue.ToString() == "1")//Login
        {
            Query += "And LH.LogoutTime IS NULL";
        }
        if(ddlStatus.SelectedValue.ToString() == "2")//Logout
        {
            Query += "AND LH.LogoutTime IS NOT NULL";
        }

        hst.Clear();
        hst.Add("Action", "GetDetails");
        hst.Add("query", Query);
        DataSet ds = objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, hst);

        // If no table comes back, the grid and Session["dv"] keep their previous contents.
        if (ds.Tables.Count > 0)
        {
            dv = ds.Tables[0].DefaultView;
            rptOscarNominees.DataSource = dv;
            rptOscarNominees.DataBind();
            Session["dv"] = dv;
            if (ds.Tables[0].Rows.Count == 0)
            {
                showMsg("Data not found for this Search Criteria.", MsgType.Notification);
            }
            else
            {
                // Passing an empty message hides any earlier notice.
                showMsg("", MsgType.Notification);
            }
        }
    }

    #endregion

    protected void rptOscarNominees_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        rptOscarNominees.PageIndex = e.NewPageIndex;
        rptOscarNominees.DataSource = ((DataView)Session["dv"]);
        rptOscarNominees.DataBind();
    }

    protected void rptOscarNominees_Sorting(object sender, GridViewSortEventArgs e)
    {
        DataView dv = new DataView();
        // Sort is set on the session DataView itself, so later paging keeps the chosen order.
        dv = ((DataView)Session["dv"]);
        // Clicking the same column repeatedly alternates direction: first Asc (Flag becomes "1"),
        // then Desc (Flag "0"), then Asc again. A new column always starts Asc.
        if (ViewState["Expression"].ToString() == e.SortExpression)
        {
            if (ViewState["Flag"].ToString() == "0")
            {
                dv.Sort = e.SortExpression.ToString() + " Asc";
                ViewState["Flag"] = "1";

            }
            else
            {
                dv.Sort = e.SortExpression.ToString() + " Desc";
                ViewState["Flag"] = "0";

            }
        }
        else
        {
            dv.Sort = e.SortExpression.ToString() + " Asc";
            ViewState["Flag"] = "1";

        }
        rptOscarNominees.DataSource = dv;
        rptOscarNominees.DataBind();
        ViewState["Expression"] = e.SortExpression;
    }
    private void showMsg(string msg, MsgType msgType)
    {
        // Fail maps to the error style and Success to the success style. Any other type gets the
        // info style.
        if (msgType.ToString() == MsgType.Fail.ToString())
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
        if (!string.IsNullOrEmpty(msg))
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
