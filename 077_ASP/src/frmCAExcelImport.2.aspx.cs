/*
 * Checks on every request that the session holds the company, consolidation, user, financial-year
 * and client keys, leaving the page early when they are missing. It then runs a first-load setup
 * step and blanks the message area.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using ClosedXML.Excel;

public partial class Forms_frmCAExcelImport : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    private BLLCustomUserMaster BLLCustom = new BLLCustomUserMaster();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    private clsExcelImport clsExcel = new clsExcelImport();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Same session guard as the company list page: it redirects when any of the four keys is
        // absent.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            // The script loads the login page into the parent window, so the whole frame set
            // leaves rather than only this page; returning stops the message from being cleared
            // below.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        if (!IsPostBack)
        {
            bindParentBlockList();
            
        }
        ltMessage.Text = "";
        // Clearing the first cell's class on every request stops styling set on an earlier request
        // from carrying over to the next one.
        tblMessage.Rows[0].Cells[0].Attributes.Add("class", "");
    }
    private void bindParentBlockList()
    {
    }
}
