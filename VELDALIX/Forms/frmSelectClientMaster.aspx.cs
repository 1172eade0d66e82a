/*
 * Page code-behind that lists the companies for the session's CompID in a repeater and acts on
 * each row's edit, delete or select control, each of which carries the row's nClientId in its
 * CommandArgument. Page_Load first requires a session CompID. On first load it shows a success
 * banner when the decoded Action query value is Insert or Edit, then binds the list through
 * BindGrid. The edit, delete and add handlers ask the permission object for a rights code and
 * either continue or redirect to the message page. Delete also checks a stored procedure and the
 * currently selected client before removing the row and rebinding. Selecting a row stores the
 * client in session and reopens the main frame.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;

public class Forms_frmSelectClientMaster : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.HtmlControls.HtmlImage imgShowMessage;
    protected System.Web.UI.WebControls.Literal ltMessage;
    protected System.Web.UI.WebControls.LinkButton lnkGoHome;
    protected System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected System.Web.UI.WebControls.Button btnAddNew;
    protected System.Web.UI.WebControls.Repeater rptOscarNominees;

    /// <summary>
    /// Helper objects created for each page instance: CM reads and deletes client rows, Permission
    /// returns rights codes, and objDecode encodes and decodes query string values.
    /// </summary>
    BLayer.clsFrmClientMaster CM = new clsFrmClientMaster();
    private clsGeneralInfo GenInfo = new clsGeneralInfo();
    clsfrmGroupPermissions Permission = new clsfrmGroupPermissions();
    Decode objDecode = new Decode();

    protected void Page_Load(object sender, EventArgs e)
    {
        // BindGrid and the handlers parse CompID as a Guid, so without it nothing below can run;
        // the script reopens the start page in the parent frame and loading stops here.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        // Postbacks skip this block, so the banner and list are set only on first load; the delete
        // handler rebinds the list itself.
        if (!IsPostBack)
        {
            lnkGoHome.Visible = false;
            
            // Action arrives encoded: a value that decodes to "Insert" shows the saved message,
            // "Edit" shows the updated message, and anything else shows no banner.
            if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Insert")
            {
                tblMessage.Visible = true;
                imgShowMessage.Src = "../Images/Success.png";
                ltMessage.Text = "Company saved successfully !";
            }
            else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit")
            {
                tblMessage.Visible = true;
                imgShowMessage.Src = "../Images/Success.png";
                ltMessage.Text = "Company updated successfully !";
            }
            BindGrid();
        }
    }

    protected void BindGrid()
    {
        // Session CompID must hold a Guid string, or the Guid constructor throws.
        rptOscarNominees.DataSource = CM.GetClientList(new Guid(Session["CompID"].ToString()));
        rptOscarNominees.DataBind();
    }

    protected void imgEdit_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // The third argument is the negated result of GetRegURM on the session's registration
        // values.
        int check = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Modify Company", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        // Edit continues on a code of 1 or -1, while delete and add accept only 1; any other code
        // redirects to the message page with the action name encoded.
        if (check == 1 || check == -1)
        {
            Response.Redirect("~/forms/frmClientMaster.aspx?Id=" + objDecode.QueryStringEncode(((ImageButton)sender).CommandArgument.ToString()));
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Edit"));
        }
    }

    protected void imgDelete_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        int check = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Delete Company", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        if (check == 1)
        {
            string ClientId = ((ImageButton)sender).CommandArgument.ToString();
            System.Collections.Hashtable htall = new System.Collections.Hashtable();
            htall.Clear();
            htall.Add("Action", "Get");
            htall.Add("uCompID", new Guid(Session["CompID"].ToString()));
            htall.Add("nClientId", ClientId);
            htall.Add("sFinYear", Session["FinYear"].ToString());

            clsDBOperation objDBOperation = new clsDBOperation();
            // spCIN is queried with action Get for this client, company and financial year; any
            // returned row means the company is in use, so it is not deleted.
            DataSet CINDS = objDBOperation.GetDataSet("spCIN", System.Data.CommandType.StoredProcedure, htall);
            if (CINDS.Tables[0].Rows.Count > 0)
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("companyuse"));
            }
            else
            {
                if (Session["ClientId"] != null)
                {
                    // The client currently selected in session cannot be deleted; the error banner
                    // is shown and nothing is removed.
                    if (Session["ClientId"].ToString() == ClientId)
                    {
                        tblMessage.Visible = true;
                        imgShowMessage.Src = "../Images/error.png";
                        ltMessage.Text = Resources.ValidationMsg.SelectClientNotDelete;
                        return;
                    }
                }
                // The list is rebound before the banner is set, so the deleted row is gone in this
                // same response.
                CM.DeleteClientMaster(Convert.ToInt32(ClientId), new Guid(Session["CompID"].ToString()));
                BindGrid();
                tblMessage.Visible = true;
                imgShowMessage.Src = "../Images/Success.png";
                ltMessage.Text = Resources.ValidationMsg.Delete;
            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Delete"));
        }
    }
    protected void lnkSelect_Click(object sender, EventArgs e)
    {
        // Both the code link and the name link call this handler and both carry nClientId, so the
        // stored value is the row's client id.
        Session["ClientId"] = ((LinkButton)sender).CommandArgument.ToString();
        clsLastInformation objClsLastInformation = new clsLastInformation();
        // Session Taxonomy must be set, because its ToString is called directly.
        objClsLastInformation.SaveRecord(Convert.ToInt32(Session["UserID"]), Convert.ToInt32(Session["ClientId"]), Session["Taxonomy"].ToString());
          Response.Write("<script>window.open('main.htm?','_parent');</script>");  

    }

 
    protected void btnAddNew_Click1(object sender, EventArgs e)
    {
        int check = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Create Company", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        tblMessage.Visible = false;
        if (check == 1)
        {
            Response.Redirect("~/Forms/frmClientMaster.aspx");
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Insert"));
        }
    }

    #region Go Home Action
    protected void lnkGoHome_Click(object sender, EventArgs e)
    {
        // Chooses the page to reopen in the parent frame: plan choice under SAAS, subscription
        // profile under the SD workflow, and registration otherwise.
        if (clsVersion.IsSAAS())
        {
            Response.Write("<script>window.open('../chooseplan.aspx?_action=_session_false','_parent');</script>");
        }
        else if (clsIMS2SD.isSDWorkFlow)
        {
            Response.Write("<script>window.open('../SDProfileSubscriptions.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            Response.Write("<script>window.open('../Registration.aspx?_action=_session_false','_parent');</script>");
        }
    }
    #endregion
}
