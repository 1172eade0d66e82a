/*
 * Handles the mail configuration list. Users without a CompID in session are sent back to the
 * login page; otherwise the company's configurations are bound into rptOscarNominees, a success
 * bar is shown after a save, update or delete, and edit, delete and add clicks are routed to the
 * right page. Edit and delete read the row id from the clicked button's CommandArgument, which is
 * filled at bind time.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;

public class Forms_FrmMailConfigrationView : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label Label1;
    protected HtmlImage imgShowMessage;
    protected Label ltMessage;
    protected HtmlTable tblMessage;
    protected Button btnAddUser;
    protected Repeater rptOscarNominees;

    /// <summary>
    /// Business-layer object created once per page instance and shared by DataBind and
    /// imgDelete_Click.
    /// </summary>
    BLayer.clsFrmMailConfig ClsFrmmailConfig = new BLayer.clsFrmMailConfig();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a company in session, the script reloads default.aspx in the parent frame and
        // Response.End stops this page.
        if ((Session["CompID"] == null))
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            // Binds only on first load; on postbacks the repeater rebuilds its items from view
            // state, so the row buttons can still raise their click events.
            DataBind();
            // Action values are compared case-sensitively; any other value leaves the message
            // table hidden.
            if (Request.QueryString["Action"] != null)
            {
                if (Request.QueryString["Action"] == "Save")
                {
                    tblMessage.Visible = true;
                    imgShowMessage.Src = "../Images/Success.png";
                    ltMessage.Text = "Record Saved Successfully !";
                }
                else if (Request.QueryString["Action"] == "Update")
                {
                    tblMessage.Visible = true;
                    imgShowMessage.Src = "../Images/Success.png";
                    ltMessage.Text = "Record Updated Successfully !";
                }
                else if (Request.QueryString["Action"] == "Delete")
                {
                    tblMessage.Visible = true;
                    imgShowMessage.Src = "../Images/Success.png";
                    ltMessage.Text = "Record Deleted Successfully !";
                }
            }
        }
    }

    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        // The edit form receives the row id and Action=Edit in the query string.
        Response.Redirect("FrmMailConfigration.aspx?Id=" + ((ImageButton)sender).CommandArgument + "&Action=Edit");
    }

    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        // CommandArgument holds nId as text; values outside the Int16 range make Convert.ToInt16
        // throw OverflowException.
        ClsFrmmailConfig.Delete(Convert.ToInt16(((ImageButton)sender).CommandArgument));
        DataBind();
        // Redirecting with Action=Delete makes the next GET show the deleted message; passing true
        // ends this response.
        Response.Redirect("FrmMailConfigrationView.aspx?Action=Delete", true);
    }

    /// <summary>
    /// Hides Page.DataBind within this class: it fetches the configurations for the session company
    /// and binds only the repeater. A CompId that is not a GUID string makes the Guid constructor
    /// throw FormatException.
    /// </summary>
    private void DataBind()
    {
        rptOscarNominees.DataSource = ClsFrmmailConfig.GetMailConfigbyCompany(new Guid(Session["CompId"].ToString()));
        rptOscarNominees.DataBind();
    }

    protected void btnAddUser_Click(object sender, EventArgs e)
    {
        Response.Redirect("FrmMailConfigration.aspx");
    }
}
