/*
 * Lists signed-up companies joined with their plan-history expiry date in a grid, and sends each
 * row command to a view, edit or plan-change page, passing the row's command argument as the nid
 * query value. The grid binds on the first request and again on every page change. Reset reloads
 * the same URL, and add goes to the new sign-up page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DbLayer;
using System.Linq;

public partial class SignUpSubscriberManager : System.Web.UI.Page
{
    DataClasses1DataContext dcdc = new DataClasses1DataContext();
    tblNewSignup newsign = new tblNewSignup();
    DataSet ds = new DataSet();
    BLayer.clsFillControl FillCtrlObj = new BLayer.clsFillControl();
    int CompanyId;
    clsDBOperation objMain = new clsDBOperation();
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindGrid();
            // Convert.ToInt16 gives 0 when nid is absent, and throws for non-numeric text or for
            // values outside -32768 to 32767.
            CompanyId = Convert.ToInt16(Request.QueryString["nid"]);
        }
    }
    
    protected void grdWebexbace_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "View")
        {
            Response.Redirect("UserInformation.aspx?nid=" + e.CommandArgument);
        }
        if (e.CommandName == "Edit1")
        {
            Response.Redirect("SignupEditInformation.aspx?nid=" + e.CommandArgument);
        }
        if (e.CommandName == "Plan")
        {
            Response.Redirect("SignUpPlanChange.aspx?nid=" + e.CommandArgument);
        }
    }
    protected void grdWebexbace_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
    }
    protected void grdWebexbace_Sorting(object sender, GridViewSortEventArgs e)
    {
    }
    protected void grdWebexbace_RowCreated(object sender, GridViewRowEventArgs e)
    {
    }
    protected void grdWebexbace_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }

    private void BindGrid()
    {
        // Only plan-history rows whose Action is 'insert' are joined, so a company appears once
        // for each such row and not at all if it has none.
        ds = objMain.GetDataSet("select nsu.*,ph.ExpiryDate from tblnewsignup as nsu inner join tblPlanHistory as ph on nsu.uCompId=ph.CompanyId where ph.Action='insert'");
        grdWebexbace.DataSource = ds;
        grdWebexbace.DataBind();
        // When the query returns no rows, the header and footer rows and the option button are
        // hidden.
        if (grdWebexbace.Rows.Count == 0)
        {
            trFooter.Visible = false;
            trHeader.Visible = false;
            btnOption.Visible = false;
        }
        else
        {
            trFooter.Visible = true;
            trHeader.Visible = true;
            btnOption.Visible = true;
        }
    }

    protected void grdWebexbace_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index must be set before rebinding so that DataBind renders the chosen page.
        grdWebexbace.PageIndex = e.NewPageIndex;
        BindGrid();
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the current URL starts a fresh GET, so IsPostBack is false and the grid
        // rebinds from scratch.
        Response.Redirect(Request.Url.ToString());
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/SignUpNew.aspx");
    }
}
