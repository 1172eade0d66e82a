/*
 * Lists auditor records in a repeater and sends every change elsewhere: add and edit go to the
 * detail page, import goes to the import settings page, and delete runs here and then reloads this
 * page. Query string values are written with QueryStringEncode and read back with
 * QueryStringDecode, so both pages must use the same Decode scheme. After a save, delete or
 * import, the user comes back here with an encoded Action value, which Page_Load turns into a
 * success banner on the first request.
 */
#region Namespaces

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

#endregion

public partial class Forms_AuditorMaster : System.Web.UI.Page
{
    #region "variables"

    private BLLAuditorMaster BllAuditor = new BLLAuditorMaster();
    private Decode objDecode = new Decode();

    #endregion

    #region "Events"

    #region "Page_Load"

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a company in session nothing else runs; the script opens the default page in the
        // parent frame so the whole frameset leaves this page.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (!IsPostBack)
        {
            // Action is only present after another page redirects here following an operation; a
            // missing or unknown value shows no banner.
            if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Insert")
            {
                tblMessage.Visible = true;
                imgShowMessage.Src = "../Images/Success.png";
                ltMessage.Text = "Auditor Saved successfully !";
            }
            else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit")
            {
                tblMessage.Visible = true;
                imgShowMessage.Src = "../Images/Success.png";
                ltMessage.Text = "Auditor updated successfully !";
            }
            else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Delete")
            {
                tblMessage.Visible = true;
                imgShowMessage.Src = "../Images/Success.png";
                ltMessage.Text = "Auditor deleted successfully !";
            }
            else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Import")
            {
                tblMessage.Visible = true;
                imgShowMessage.Src = "../Images/Success.png";
                ltMessage.Text = "Auditor(s) Import successfully !";
            }
            // The banner and grid are set only on the first request; on postbacks the repeater
            // keeps its items from view state.
            BindGrid();
            // The import button is hidden when clsVersion.IsSAAS() returns true.
            btnROC.Visible = !clsVersion.IsSAAS();
        }
    }
    #endregion

    #region "imgEdit_Click"

    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        // The clicked button's CommandArgument carries the record id, which is encoded along with
        // the Edit action for the detail page to decode.
        Response.Redirect("AuditorMasterDetail.aspx?Id=" + objDecode.QueryStringEncode(((ImageButton)(sender)).CommandArgument.ToString()) + "&Action=" + objDecode.QueryStringEncode("Edit"));
    }
    #endregion

    #region "imgDelete_Click"

    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // CommandArgument must hold an integer id; Convert.ToInt32 throws on any other text,
            // and that lands in the catch below.
            BllAuditor.DeleteDirector(Convert.ToInt32(((ImageButton)(sender)).CommandArgument.ToString()));
            BindGrid();
            Response.Redirect("AuditorMaster.aspx?Action=" + objDecode.QueryStringEncode("Delete"));
        }
        catch (Exception)
        {
            // Any exception raised in the try block is reported as a record that is still
            // referenced, whatever its actual cause.
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record you are trying to delete is already in use or referenced somewhere else! So cannot be deleted.');", true);
        }
    }

    #endregion

    #endregion

    #region "UserDefinedMethods"
    #region "BindGrid"

    protected void BindGrid()
    {
        rptOscarNominees.DataSource = BllAuditor.FillAuditorMaster();
        rptOscarNominees.DataBind();
    }
    #endregion
    #endregion

    #region "Button Events"

    protected void btnAddNew_Click1(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/AuditorMasterDetail.aspx?Action=" + objDecode.QueryStringEncode("Insert"));
    }

    protected void btnROC_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmImportSetting.aspx?Type=" + objDecode.QueryStringEncode("Auditor"));
    }
    #endregion
}
