/*
 * Admin search over company records, allowed only in SAAS mode for a session with IsAdmin and
 * sUserName set. btnSearch_Click turns the filled text boxes into a SQL fragment of LIKE
 * conditions. It passes that fragment to spLoginHistory and keeps the resulting DataView in
 * Session["dv"]. The sort and page handlers rebind from that stored view. The sort handler uses
 * ViewState["Expression"] and ViewState["Flag"], which Page_Load sets on the first load, to switch
 * direction on repeated clicks. imgEdit_Click forwards a row's id to CompanyDetails.aspx and keeps
 * this page's Company or Reset mode in the query string.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_GetCompanyDetails : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// One table shared by the page's handlers; btnSearch_Click clears it before adding its two
    /// parameters.
    /// </summary>
    Hashtable hst = new Hashtable();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null)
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
            // Sorting reads both values with ToString(), so they must exist before the first sort
            // click.
            ViewState["Expression"] = "";
            ViewState["Flag"] = "0";
        }
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloading the page fresh clears every search box and the results.
        Response.Redirect("~/Admin/GetCompanyDetails.aspx", true);
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {

        // An empty message hides any earlier one; the grid is shown again until the result proves
        // empty.
        showMsg("", MsgType.Error);
        rptOscarNominees.Visible = true;
        hst.Clear();
        string query = "";
        DataView dv = new DataView();

        if (!string.IsNullOrEmpty(txtCompany.Text))
        {
            // Each filled box adds one clause with single quotes doubled. For example, Company
            // "AB" and Email "o'k" give "AND CompanyID like '%AB%'AND EmailId like '%o''k%'". With
            // every box empty, the fragment is "".
            query = query + "AND CompanyID like '%" + txtCompany.Text.Replace("'", "''") + "%'";
        }
        if (!string.IsNullOrEmpty(txtCompName.Text))
        {
            query = query + "AND CompanyName like '%" + txtCompName.Text.Replace("'", "''") + "%'";
        }
        if (!string.IsNullOrEmpty(txtEmail.Text))
        {
            query = query + "AND EmailId like '%" + txtEmail.Text.Replace("'", "''") + "%'";
        }
        if (!string.IsNullOrEmpty(txtMobile.Text))
        {
            query = query + "AND MobileNumber like '%" + txtMobile.Text.Replace("'", "''") + "%'";
        }
        if (!string.IsNullOrEmpty(txtFName.Text))
        {
            query = query + "AND FirstName like '%" + txtFName.Text.Replace("'", "''") + "%'";
        }
        hst.Add("Action", "GetCompanyDetails");
        // The procedure receives the fragment as text together with the action name that selects
        // the company search.
        hst.Add("query", query);

        DataSet result = objMain.GetDataSet("spLoginHistory",  CommandType.StoredProcedure, hst);
        if (result.Tables.Count > 0)
        {
            if (result.Tables[0].Rows.Count > 0)
            {
                dv = result.Tables[0].DefaultView;
                rptOscarNominees.DataSource = dv;
                rptOscarNominees.DataBind();
                // Sorting and paging both read this stored view instead of searching again.
                Session["dv"] = dv;
            }
            else
            {
                showMsg("No data found for this search criteria", MsgType.Warning);
                rptOscarNominees.Visible = false;
            }
        }
        else
        {
            showMsg("No data found for this search criteria", MsgType.Warning);
            rptOscarNominees.Visible = false;

        }
    }

    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        // The page's own query string sets the mode: with neither Reset nor Company, a plain edit
        // link is built from the clicked button's CommandArgument.
        if (Request.QueryString["Reset"] == null)
        {
            if (Request.QueryString["Company"] == null)
            {
                Response.Redirect("~/Admin/CompanyDetails.aspx?Id=" + ((System.Web.UI.WebControls.ImageButton)(sender)).CommandArgument.ToString());
            }
            else
            {
                // Only Company=Migration, in any case, forwards the migration mode; any other
                // Company value does nothing on click.
                if (Request.QueryString["Company"].ToString().ToLower() == "Migration".ToLower())
                {
                    Response.Redirect("~/Admin/CompanyDetails.aspx?Id=" + ((System.Web.UI.WebControls.ImageButton)(sender)).CommandArgument.ToString() + "&Company=Migration");
                }
            }
        }
        else
        {
            // Only Reset=Password, in any case, forwards the reset mode; any other Reset value
            // does nothing on click.
            if (Request.QueryString["Reset"].ToString().ToLower() == "Password".ToLower())
            {
                Response.Redirect("~/Admin/CompanyDetails.aspx?Id=" + ((System.Web.UI.WebControls.ImageButton)(sender)).CommandArgument.ToString() + "&Reset=Password");
            }
        }
    }


    #region GridView Code
    protected void rptOscarNominees_Sorting(object sender, GridViewSortEventArgs e)
    {
        DataView dv = new DataView();
        dv = (DataView)Session["dv"];

        // Repeated clicks on the same column alternate. For example, on column X the first click
        // sorts ascending and sets Flag "1", the second sorts descending and sets Flag "0", and
        // the third sorts ascending again. Switching to a new column always starts ascending.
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
        // Stored after binding so that the next click can tell whether the same column was clicked
        // again.
        ViewState["Expression"] = e.SortExpression;

    }
    protected void rptOscarNominees_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
    {
        rptOscarNominees.PageIndex = e.NewPageIndex;
        // Paging rebinds from the stored view without searching again, so it shows the last
        // search's rows.
        rptOscarNominees.DataSource = (DataView)Session["dv"];
        rptOscarNominees.DataBind();
    }
    #endregion
    private void showMsg(string msg, MsgType msgType)
    {
        // Uses the same name comparison as the query page: Error and Success have their own
        // styles, and any other value uses the info style.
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
