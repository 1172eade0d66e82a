/*
 * Lists users in a repeater and lets an SA login delete a user's nomination rows. The list is
 * rebound on every load and again after each delete, and the item-bound handler hides or disables
 * edit and delete controls according to the session login and each row's bAllowManage value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using Fenbenia.Client;


public partial class Forms_frmViewUsers : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding also runs on postbacks, so the repeater is rebuilt from the database before any
        // click handler runs.
        BindRepeter();
    }

    private void BindRepeter()
    {
        Fenbenia.Client.clsCommon objCommon = new clsCommon();
        DataSet dsNominee = null;

        dsNominee = objCommon.FillDropdown("UserMaster", "UserMaster.nUserId,Logins.sLoginId", "");
               
        
        if (dsNominee != null)
        {
            // The repeater is bound only when the first table has rows; with no rows or a null
            // result, the previous binding and the Session Execute entry are left as they were.
            if (dsNominee.Tables[0].Rows.Count > 0)
            {
                Session["Execute"] = null;
                rptOscarNominees.DataSource = dsNominee;
                rptOscarNominees.DataBind();
            }
            
        }

    }

    protected void rptOscarNominees_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Without a LogiId in session no row controls are changed.
            if (Session["LogiId"] != null)
            {
                HtmlTableRow tr = (HtmlTableRow)e.Item.FindControl("tdEdit");

                // Any login other than SA, compared case-insensitively, gets a disabled edit row
                // with the edit image and delete cell hidden.
                if (Session["LogiId"].ToString().ToUpper() != "SA")
                {
                    tr.Disabled = true;
                    ImageButton img = (ImageButton)e.Item.FindControl("imgEdit");
                    img.Visible = false;
                    HtmlTableCell td = (HtmlTableCell)e.Item.FindControl("tdDelete");
                    td.Visible = false;
                }
                else
                {
                    ImageButton img = (ImageButton)e.Item.FindControl("imgEdit");
                    ImageButton img1 = (ImageButton)e.Item.FindControl("imgDelete");
                    // For SA, rows whose bAllowManage reads as "0" keep both buttons visible but
                    // disabled, with greyed images.
                    if (Convert.ToString(((DataRowView)e.Item.DataItem).Row["bAllowManage"]) == "0")
                    {
                        img.Enabled = false;
                        img.ImageUrl = "~/Images/edit_dis.png";
                        img1.Enabled = false;
                        img1.ImageUrl = "~/Images/delete_dis.png";
                    }
                }
            }

        }
    }

    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {


    }

    protected void btnAddUser_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmModifyUser.aspx?MessageId=ADDUSER");
    }
    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        Fenbenia.Client.clsCommon objCommon = new clsCommon();
        ErrorMessage myErrorMessage = new ErrorMessage();
        ImageButton img = (ImageButton)sender;
        // The user ID comes from the clicked button's CommandArgument and is matched with '='
        // against nUserId in dbo.UserNomination.
        string strUserId = img.CommandArgument;
        string[] strKey = new string[] { "nUserId" };
        myErrorMessage = objCommon.Delete("dbo.UserNomination", strKey, strKey, "=", strUserId);
      
        // Both outcomes show the returned message the same way; the list is then rebound to
        // reflect the change.
        if (myErrorMessage.ErrorCode == 0)
        {
            tblMessage.Visible = true;
            ltMessage.Text = myErrorMessage.Message;
            myErrorMessage = null;
        }
        else
        {
            tblMessage.Visible = true;
            ltMessage.Text = myErrorMessage.Message;
            myErrorMessage = null;
        }
        BindRepeter();
    }
}
