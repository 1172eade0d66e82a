/*
 * Lists login-history rows from spLoginHistory in a paged, sortable grid, filters them by company
 * id, company type and logout status, and lets the admin log a user out. The current DataView is
 * kept in Session["dv"], so paging and sorting rebind without a new query, while ViewState holds
 * the last sort column and a direction toggle. Each search or logout replaces that cached view.
 * Outside SaaS mode the session is cleared and the user redirected before anything else runs.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_LoginUsers : System.Web.UI.Page
{
    /// <summary>
    /// Shared by all handlers; hst is cleared before each call, so keys from an earlier call in the
    /// same request are not sent again.
    /// </summary>
    private clsDBOperation objMain = new clsDBOperation();
    private Hashtable hst = new Hashtable();

    protected void Page_Load(object sender, EventArgs e)
    {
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
            // Sort state starts empty with Flag "0", so the first click on any column sorts
            // ascending.
            ViewState["Expression"] = "";
            ViewState["Flag"] = "0";
        }
    }

    private void BindGrid()
    {
        // Resets the status filter to "1" on every bind, so after a logout the drop-down again
        // selects rows with no logout time.
        ddlStatus.SelectedValue = "1";

        hst.Clear();
        hst.Add("Action", "FillGrid");
        DataSet dsData = objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, hst);
        rptOscarNominees.DataSource = dsData;
        rptOscarNominees.DataBind();
        if (dsData != null && dsData.Tables.Count > 0)
        {
            Session["dv"] = dsData.Tables[0].DefaultView;
        }

        // Column 1 stays hidden unless the page was opened with Reset=session, compared ignoring
        // case.
        rptOscarNominees.Columns[1].Visible = false;

        if (Request.QueryString["Reset"] != null && Request.QueryString["Reset"].ToString().ToLower() == "Session".ToLower())
        {
            rptOscarNominees.Columns[1].Visible = true;
        }
    }

    protected void imgLogout_Click(object sender, ImageClickEventArgs e)
    {
        hst.Clear();
        hst.Add("Action", "LogoutUser");
        // CommandArgument holds the history row id, sent as nId; the rebind that follows also
        // resets the status filter.
        hst.Add("nId", ((ImageButton)(sender)).CommandArgument.ToString());
        DataTable dtBS = objMain.GetDataTable("spLoginHistory", CommandType.StoredProcedure, hst);

        BindGrid();
        showMsg("User has been logout from his account.", MsgType.War);
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        DataView myDataView = new DataView();
        string strcond = "";
        if (!string.IsNullOrEmpty(txtCompId.Text))
        {
            // Each condition starts with "And" and no leading space, and the whole string goes to
            // the procedure as the query parameter. Single quotes are doubled, so AB'C is sent as
            // 'AB''C'.
            strcond = strcond + "And sCompanyId =" + "'" + txtCompId.Text.Replace("'", "''") + "'";
        }
        if (ddlCompany.SelectedValue.ToString() != "0")
        {
            strcond = strcond + "And CompanyType=" + "'" + ddlCompany.SelectedValue.ToString().Replace("'", "''") + "'";
        }
        // Status "1" keeps rows with no logout time and "2" keeps rows that have one; any other
        // value adds no status condition.
        if (ddlStatus.SelectedValue.ToString() == "1")
        {
            strcond += "And LH.LogoutTime IS NULL";
        }
        if (ddlStatus.SelectedValue.ToString() == "2")
        {
            strcond += "AND LH.LogoutTime IS NOT NULL";
        }

        hst.Clear();
        hst.Add("Action", "GetDetails");
        hst.Add("query", strcond);

        DataSet dsData = new DataSet();
        dsData = objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, hst);

        if (dsData.Tables.Count > 0)
        {
            myDataView = dsData.Tables[0].DefaultView;

            rptOscarNominees.DataSource = myDataView;
            rptOscarNominees.DataBind();
            Session["dv"] = myDataView;
            // An empty result shows a warning; a non-empty one passes an empty message, which
            // hides any earlier warning.
            if (dsData.Tables[0].Rows.Count == 0)
            {
                showMsg("Data not found for this Search Criteria.", MsgType.War);
            }
            else
            {
                showMsg("", MsgType.War);
            }
        }
    }

    /// <summary>
    /// Rebinds from the cached view, so paging after a search keeps the filtered rows.
    /// </summary>
    protected void rptOscarNominees_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        rptOscarNominees.PageIndex = e.NewPageIndex;
        rptOscarNominees.DataSource = (DataView)Session["dv"];
        rptOscarNominees.DataBind();
    }

    protected void rptOscarNominees_Sorting(object sender, GridViewSortEventArgs e)
    {
        DataView myDataView = new DataView();
        myDataView = (DataView)Session["dv"];

        // Clicking the same column toggles the order: Flag "0" sorts ascending and stores "1",
        // while "1" sorts descending and stores "0". A different column always starts ascending,
        // so three clicks on one column give Asc, Desc, Asc.
        if (ViewState["Expression"].ToString() == e.SortExpression)
        {
            if (ViewState["Flag"].ToString() == "0")
            {
                myDataView.Sort = e.SortExpression.ToString() + " Asc";
                ViewState["Flag"] = "1";
            }
            else
            {
                myDataView.Sort = e.SortExpression.ToString() + " Desc";
                ViewState["Flag"] = "0";
            }
        }
        else
        {
            myDataView.Sort = e.SortExpression.ToString() + " Asc";
            ViewState["Flag"] = "1";
        }

        rptOscarNominees.DataSource = myDataView;
        rptOscarNominees.DataBind();
        ViewState["Expression"] = e.SortExpression;
    }

    private void showMsg(string msg, MsgType d)
    {
        if (d.ToString() == MsgType.Err.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert error");
        }
        else if (d.ToString() == MsgType.Ok.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert success");
        }
        else
        {
            tblmsg.Attributes.Add("Class", "alert info");
        }

        // An empty message hides the table; btnSearch relies on this to clear an earlier warning.
        if (!(string.IsNullOrEmpty(msg)))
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
