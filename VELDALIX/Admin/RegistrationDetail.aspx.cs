/*
 * Admin page that lists online registration records in a grid, filtered by four drop-down lists.
 * Page_Load checks the session and, on the first request, fills ddlLicType from tblListItem rows
 * with nListId 6 and calls PageLoadFunction, while btnGetRecord_Click handles later searches. Both
 * paths build a filter string with getquery, send it with the action name to the
 * spRegistrationOnline stored procedure through objMain, and bind the first returned table to
 * grdeGalvevia.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Collections;
using BLayer;

public class RegistrationDetail : System.Web.UI.Page
{
    protected Label Label1;
    protected DropDownList ddlCompanyType;
    protected DropDownList ddlDisplay;
    protected DropDownList ddlLicType;
    protected DropDownList ddlYear;
    protected LinkButton btnGetRecord;
    protected GridView grdeGalvevia;
    protected UpdatePanel updPnlRegistration;

    BLayer.clsFrmSignUp clsFrmSU = new BLayer.clsFrmSignUp();

    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// Page Load Event Contains First time Gridview Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {

        // Outside SAAS mode the session is always cleared and the user sent to the logout URL, and
        // because Response.Redirect ends the response, nothing below runs in that case.
        if (clsVersion.IsSAAS())
        {
            // All three session keys must be present, and any one missing redirects to logout
            // before the grid is loaded.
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
            // Filled only on the first request so the user's selection survives postbacks; the
            // text comes from sListItemName and the value from nListItemId.
            objMain.FillDropDownList(ddlLicType, "SELECT nListItemId,sListItemName FROM tblListItem WHERE nListId=6",
                "sListItemName", "nListItemId");
            
            PageLoadFunction();
        }

    }
    /// <summary>
    /// Cancel Button Click Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("AdminHome.aspx");
    }
  
    protected void btnGetRecord_Click(object sender, EventArgs e)
    {
        string sqlWhere = "";
        // Passing false applies only the selected filters, without the clause that matches no
        // rows.
        sqlWhere = getquery(false);

        Hashtable hshIn = new Hashtable();
        hshIn.Clear();
        hshIn.Add("Action", "GetcompanyDetails");
        hshIn.Add("Query", sqlWhere);
        // Ds.Tables[0] is read without a check, so the procedure must return at least one table.
        DataSet Ds = objMain.GetDataSet("spRegistrationOnline", System.Data.CommandType.StoredProcedure, hshIn);
        if (Ds.Tables[0].Rows.Count > 0)
        {
            grdeGalvevia.DataSource = Ds.Tables[0];
            grdeGalvevia.DataBind();
        }
        else
        {
            // An empty source makes GridView render no data rows, so a blank row is added and
            // bound, then its cells are replaced by one cell spanning every column to carry the
            // message.
            Ds.Tables[0].Rows.Add(Ds.Tables[0].NewRow());
            grdeGalvevia.DataSource = Ds.Tables[0];
            grdeGalvevia.DataBind();
            // Read after DataBind, because the row and its cells exist only once the grid is
            // bound.
            int columncount = grdeGalvevia.Rows[0].Cells.Count;
            grdeGalvevia.Rows[0].Cells.Clear();
            grdeGalvevia.Rows[0].Cells.Add(new TableCell());
            grdeGalvevia.Rows[0].Cells[0].ColumnSpan = columncount;
            grdeGalvevia.Rows[0].Cells[0].Text = "Record Not found";
        }
    }

    /// <summary>
    /// Builds a string of " And ..." clauses, one per drop-down whose value is not "0", with each
    /// value in single quotes and embedded quotes doubled. Example: CompanyType "B" selected, the
    /// rest "0", pageload false gives " And  CompanyType = 'B'"; with nothing selected the result
    /// is empty.
    /// </summary>
    private string getquery(bool pageload)
    {
        string sqlWhere = "";
        if (ddlCompanyType.SelectedValue.ToString() != "0")
        {
            sqlWhere = sqlWhere + " And  CompanyType = '" + ddlCompanyType.SelectedValue.ToString().Replace("'", "''") + "'";
        }
        if (ddlDisplay.SelectedValue.ToString() != "0")
        {
            sqlWhere = sqlWhere + " And  Display = '" + ddlDisplay.SelectedValue.ToString().Replace("'", "''") + "'";
        }
        if (ddlLicType.SelectedValue.ToString() != "0")
        {
            sqlWhere = sqlWhere + " And  ProductId = '" + ddlLicType.SelectedValue.ToString().Replace("'", "''") + "'";
        }
        if (ddlYear.SelectedValue != "0")
        {
            sqlWhere = sqlWhere + " And LicRegYear = '" + ddlYear.SelectedValue.Replace("'", "''") + "'";
        }
        if (pageload)
        {
            // 1 = 2 is never true, so with pageload set no row can match whatever the filters.
            sqlWhere += " And  1 = 2";
        }
        return sqlWhere;
    }
    /// <summary>
    /// Runs the same query and binding as btnGetRecord_Click, but passes getquery(true), whose 1 =
    /// 2 clause leaves no row matching, so the first load shows the not-found row.
    /// </summary>
    private void PageLoadFunction()
    {
        string sqlWhere = "";
        sqlWhere = getquery(true);
       
        Hashtable hshIn = new Hashtable();
        hshIn.Clear();
        hshIn.Add("Action", "GetcompanyDetails");
        hshIn.Add("Query", sqlWhere);
        DataSet Ds = objMain.GetDataSet("spRegistrationOnline", System.Data.CommandType.StoredProcedure, hshIn);
        if (Ds.Tables[0].Rows.Count > 0)
        {
            grdeGalvevia.DataSource = Ds.Tables[0];
            grdeGalvevia.DataBind();
        }
        else
        {
            Ds.Tables[0].Rows.Add(Ds.Tables[0].NewRow());
            grdeGalvevia.DataSource = Ds.Tables[0];
            grdeGalvevia.DataBind();
            int columncount = grdeGalvevia.Rows[0].Cells.Count;
            grdeGalvevia.Rows[0].Cells.Clear();
            grdeGalvevia.Rows[0].Cells.Add(new TableCell());
            grdeGalvevia.Rows[0].Cells[0].ColumnSpan = columncount;
            grdeGalvevia.Rows[0].Cells[0].Text = "Record Not found";
        }
    }
}
