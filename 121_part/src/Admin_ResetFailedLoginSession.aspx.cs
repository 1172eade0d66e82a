/*
 * Lists failed-login lockout records that still have a LogoutTillTime, joined with user and
 * company details, in a paged, sortable grid, and lets an admin clear a record. The list comes
 * from an SQL text query through clsDBOperation. Clearing deletes the tblFailedLoginCount row
 * through the LINQ to SQL DataContext and then rebinds. The bound DataView is cached in
 * Session["dv"] for paging and sorting, and the search appends extra conditions to the same base
 * query.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Linq;
using System.Data.Linq;
using DbLayer;

public partial class Admin_ResetFailedLoginSession : System.Web.UI.Page
{
    private clsDBOperation ObjMain = new clsDBOperation();
    /// <summary>
    /// One DataContext per page instance, used only by imgLogout_Click.
    /// </summary>
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            // Only IsAdmin and sUserName are required here; AdminUserID is not checked.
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
            ViewState["Expression"] = "";
            ViewState["Flag"] = "0";
            BindGrid();
        }
    }

    private void BindGrid()
    {
        DataTable dtBS = new DataTable();

        // Display is bit 1 when LogoutTillTime is set, and since the WHERE clause keeps only such
        // rows, every listed row has Display 1. compId_comptype joins company id and type, so AB
        // and Pro give AB(Pro).
        dtBS = ObjMain.GetDataTable(@"SELECT CASE WHEN LH.LogoutTillTime IS NOT NULL THEN CONVERT(BIT,1) ELSE CONVERT(BIT,0) END AS Display,LH.nID, LH.[Loginip],LH.[FailedAttemptTimeFirst],LH.[LastFailedAttemptTime],LH.[LogoutTillTime],LH.[ResetSessionTime],US.sLoginId,US.sUserFirstName,US.nUserId, CO.sCompanyName,  CO.sCompanyId + '('+ CD.CompanyType + ')' AS compId_comptype FROM tblFailedLoginCount LH INNER JOIN tblUsers US ON LH.nUserId=US.nUserId INNER JOIN tblCompany CO ON US.uCompID=CO.uCompID INNER JOIN vwCompanydetailSaaS CD ON CD.CompID=CO.uCompID WHERE LH.[LogoutTillTime] IS NOT NULL");
        rptOscarNominees.DataSource = dtBS;
        rptOscarNominees.DataBind();
        // The view is cached only when a table came back; paging and sorting read it from the
        // session.
        if (dtBS != null)
        {
            Session["dv"] = dtBS.DefaultView;
        }
    }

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

        // The same column toggles between ascending and descending through Flag, while a new
        // column always starts ascending.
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

    protected void imgLogout_Click(object sender, ImageClickEventArgs e)
    {
        DbLayer.tblFailedLoginCount objFailedLoginCount = new DbLayer.tblFailedLoginCount();
        // CommandArgument must parse as a long, or Convert.ToInt64 throws. SingleOrDefault gives
        // null when no row has that id and throws when more than one does.
        long nIdVAL = Convert.ToInt64(((ImageButton)(sender)).CommandArgument.ToString());
        objFailedLoginCount = DCDC.tblFailedLoginCounts.Where(w => w.nId == nIdVAL).SingleOrDefault();

        if (objFailedLoginCount != null)
        {
            DCDC.tblFailedLoginCounts.DeleteOnSubmit(objFailedLoginCount);
            // SubmitChanges sends the delete at once; if no row matched, nothing is sent and the
            // grid is simply rebound.
            DCDC.SubmitChanges();
        }
        BindGrid();
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        string strcond = "";
        DataView myDataView = new DataView();
        if (!string.IsNullOrEmpty(txtCompId.Text))
        {
            // Each condition starts with "And" and has its single quotes doubled. The name filter
            // wraps the text in %, giving a contains match, so "ab" matches "Cabin".
            strcond = strcond + "And CO.sCompanyId =" + "'" + txtCompId.Text.Replace("'", "''") + "'";
        }
        if (ddlCompany.SelectedValue.ToString() != "0")
        {
            strcond = strcond + "And CD.CompanyType=" + "'" + ddlCompany.SelectedValue.ToString().Replace("'", "''") + "'";
        }
        if (!string.IsNullOrEmpty(txtCompName.Text))
        {
            strcond = strcond + "And CO.sCompanyName LIKE " + "'%" + txtCompName.Text.Replace("'", "''") + "%'";
        }
        if (!string.IsNullOrEmpty(txtip.Text))
        {
            strcond = strcond + "And LH.[Loginip] =" + "'" + txtip.Text.Replace("'", "''") + "'";
        }

        string strQuery = @"SELECT CASE WHEN LH.LogoutTillTime IS NOT NULL THEN CONVERT(BIT,1) ELSE CONVERT(BIT,0) END AS Display,LH.nID, LH.[Loginip],";
        strQuery += "LH.[FailedAttemptTimeFirst],LH.[LastFailedAttemptTime],LH.[LogoutTillTime],LH.[ResetSessionTime],US.sLoginId, ";
        strQuery += "US.sUserFirstName,US.nUserId,CO.sCompanyName,  CO.sCompanyId + '('+ CD.CompanyType + ')' AS compId_comptype ";
        strQuery += "FROM tblFailedLoginCount LH INNER JOIN tblUsers US ON LH.nUserId=US.nUserId INNER JOIN tblCompany CO ";
        // The trailing space after IS NOT NULL lets the "And ..." conditions follow directly.
        strQuery += "ON US.uCompID=CO.uCompID INNER JOIN vwCompanydetailSaaS CD ON CD.CompID=CO.uCompID WHERE LH.[LogoutTillTime] IS NOT NULL ";
        strQuery += strcond;

        DataTable dtBS = new DataTable();
        dtBS = ObjMain.GetDataTable(strQuery);

        // Session["dv"] is updated only after binding succeeds, and any exception raised here is
        // caught and ignored.
        try
        {
            myDataView = dtBS.DefaultView;
            rptOscarNominees.DataSource = dtBS;
            rptOscarNominees.DataBind();
            Session["dv"] = myDataView;
        }
        catch (Exception)
        {
        }
    }
}
