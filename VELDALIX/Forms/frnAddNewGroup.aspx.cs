/*
 * Code-behind for a page that creates a new user group or edits or views an existing one,
 * depending on whether the query string carries an encoded ID. On first load, Page_Load checks the
 * session, the user's group rights and product registration, then calls fillForm and fillControls
 * in that order. fillControls reads the group name that fillForm put in the text box to look up
 * the group's client list. Users are moved between two list boxes: lstboxGroup holds available
 * users and lstboxGroup1 holds members. On save, the member texts, the group's name and
 * description, and the three repeaters are passed to frmGroup's Save or Update.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;

using BLayer;

public partial class Forms_frnAddNewGroup : System.Web.UI.Page
{
    /// <summary>
    /// Shared holder for company ID, group name and description; setProperty fills it from the
    /// session and text boxes before every Save, Update or GetGroupId call that uses it.
    /// </summary>
    clsCPfrmGroupPermission Prop = new clsCPfrmGroupPermission();
    clsFillControl fillCtrl = new clsFillControl();
    clsfrmGroupPermissions frmGroup = new clsfrmGroupPermissions();
    /// <summary>
    /// Decodes the encoded query string values; a decoded null ID is what marks the page as
    /// creating a new group rather than editing one.
    /// </summary>
    Decode objDecode = new Decode();
    protected void Page_Load(object sender, EventArgs e)
    {
        //If Session Object Is Null Then Response.Redirect To Login Page
        if (Session["CompID"] == null)
        {
            // With no company in the session, a script opens the default page in the parent frame,
            // and the response is ended so nothing else is rendered.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();
            return;
        }
        // Setup runs only on the first GET; postbacks keep list and repeater contents from view
        // state, which the add/remove buttons rely on.
        if (!IsPostBack)
        {
            if (objDecode.QueryStringDecode(Request.QueryString["ID"]) == null)
            {
                int UserPermission = -1;
                // The third argument is the negation of the registration check, passed through to
                // UserRights as it stands.
                UserPermission = frmGroup.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Create Group", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));

                if (UserPermission == 1)
                {
                    //Check Registration
                    if (!clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))
                    {
                        // Rights are checked before registration, so an unregistered user with the
                        // right still lands on the Registration message.
                        Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Registration") + "");
                        return;
                    }

                    // fillForm must run before fillControls, because fillControls reads
                    // txtGroupName to find the group's numeric ID.
                    fillForm();
                    fillControls();
                }
                else
                {
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Insert") + "");
                    return;
                }
            }
            else
            {
                // Edit needs the modify right; View, as on frmViewAllGroups, any of the three group rights.
                int nUserId = Convert.ToInt32(Session["UserID"].ToString());
                bool bNotRegistered = !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString());
                // Redirects when the user lacks Modify Group and either the action is Edit or the
                // user has neither Create nor Delete. Example: a user with only Create Group
                // passes with Action=View, but is redirected with Action=Edit.
                if (frmGroup.UserRights(nUserId, "Modify Group", bNotRegistered) != 1 && (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit" || (frmGroup.UserRights(nUserId, "Create Group", bNotRegistered) != 1 && frmGroup.UserRights(nUserId, "Delete Group", bNotRegistered) != 1)))
                {
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("NoRights") + "");
                    return;
                }

                //Check Registration
                if (bNotRegistered)
                {
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Registration") + "");
                    return;
                }

                fillForm();
                fillControls();
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Saving needs the right the page's load asks for: Create Group for a new group, Modify Group for an edit.
        if (frmGroup.UserRights(Convert.ToInt32(Session["UserID"].ToString()), objDecode.QueryStringDecode(Request.QueryString["ID"]) == null ? "Create Group" : "Modify Group", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())) != 1)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("NoRights") + "");
            return;
        }
        try
        {
            if (objDecode.QueryStringDecode(Request.QueryString["ID"]) == null)
            {
                // The name is checked against the company's groups; a match shows the GroupExist
                // resource message and saves nothing.
                if (!frmGroup.GroupExist(txtGroupName.Text, Session["CompID"].ToString()))
                {
                    setProperty();
                    // Members are taken from lstboxGroup1 by display text, and the repeaters are
                    // passed whole so Save can read their checkbox states.
                    frmGroup.Save(Prop, FillPermission(), rptSettingPermission, rptCompanyClient, rptDescription);
                    Response.Redirect("~/forms/frmviewAllGroups.aspx?Action=" + objDecode.QueryStringEncode("Insert") + "");
                }
                else
                {
                    lblMessage.Text = Resources.Message.GroupExist;
                }
            }
            else
            {
                // For an edit, the decoded ID goes along with the name so the name check is made
                // against the company's other groups.
                if (!frmGroup.CheckOtherGroupExist(txtGroupName.Text, Session["CompID"].ToString(), objDecode.QueryStringDecode(Request.QueryString["ID"])))
                {
                    setProperty();
                    frmGroup.Update(Prop, FillPermission(), rptSettingPermission, rptCompanyClient, rptDescription, objDecode.QueryStringDecode(Request.QueryString["ID"]));
                    Response.Redirect("~/forms/frmviewAllGroups.aspx?Action=" + objDecode.QueryStringEncode("Edit") + "");
                }
                else
                {
                    lblMessage.Text = "Group already exist, Please check";
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure during save or update is shown as the exception message on the page
            // rather than rethrown.
            lblMessage.Text = ex.Message.ToString();
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Leaves without saving; list box changes exist only in view state and are lost.
        Response.Redirect("~/forms/frmviewAllGroups.aspx");
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // lstboxGroup contains the available users
        // lstboxGroup1 contains the users added to the group
        // get a list of selected  elements 
        // and assign it into a ArrayList Collection
        ArrayList selectedgp = new ArrayList();
        for (int i = 0; i < lstboxGroup.Items.Count; i++)
        {

            if (lstboxGroup.Items[i].Selected)
            {
                selectedgp.Add(lstboxGroup.Items[i].Text);
                // The post-decrement keeps i on the same index after removal. Example: with A, B,
                // C and A and B selected, A goes at i=0, i drops back to 0, and B, now at index 0,
                // is checked next.
                lstboxGroup.Items.RemoveAt(i--);
            }
        }
        for (int j = 0; j < selectedgp.Count; j++)
        {
            // Moved users are appended after existing members, in their original order.
            lstboxGroup1.Items.Add(selectedgp[j].ToString());
        }
    }
    protected void btnAddAll_Click(object sender, EventArgs e)
    {
        // set up a list that contains all items
        // and assign it all to group 2
        ArrayList selectedgp2 = new ArrayList();
        for (int i = 0; i < lstboxGroup.Items.Count; i++)
        {
            selectedgp2.Add(lstboxGroup.Items[i].Text);
        }
        // The source list is cleared only after all texts are copied; clearing first would leave
        // nothing to move.
        lstboxGroup.Items.Clear();
        for (int j = 0; j < selectedgp2.Count; j++)
        {
            lstboxGroup1.Items.Add(selectedgp2[j].ToString());
        }
    }
    protected void btnRemove_Click(object sender, EventArgs e)
    {
        // here you are reversing the opeation
        // every selected item in lstboxGroup1 is moved back to lstboxGroup
        ArrayList selectedgp = new ArrayList();
        for (int i = 0; i < lstboxGroup1.Items.Count; i++)
        {
            if (lstboxGroup1.Items[i].Selected)
            {
                selectedgp.Add(lstboxGroup1.Items[i].Text);
                // Same index step-back as in btnAdd_Click, so adjacent selected members are each
                // moved.
                lstboxGroup1.Items.RemoveAt(i--);
            }
        }
        for (int j = 0; j < selectedgp.Count; j++)
        {
            lstboxGroup.Items.Add(selectedgp[j].ToString());
        }
    }
    protected void btnRemoveAll_Click(object sender, EventArgs e)
    {
        ArrayList selectedgp2 = new ArrayList();
        // get a list of all items in lstboxGroup1
        for (int i = 0; i < lstboxGroup1.Items.Count; i++)
        {
            selectedgp2.Add(lstboxGroup1.Items[i].Text);
        }
        // Members are copied out before clearing, then appended to the available list after its
        // current entries.
        lstboxGroup1.Items.Clear();
        for (int j = 0; j < selectedgp2.Count; j++)
        {
            lstboxGroup.Items.Add(selectedgp2[j].ToString());
        }
    }
    private void fillControls()
    {
        if (objDecode.QueryStringDecode(Request.QueryString["ID"]) == null)
        {
            lblgroup.Text = "Add New Group";
            // The no-argument repeater call is used for a new group; the edit branch passes the
            // decoded group ID instead.
            rptSettingPermission.DataSource = fillCtrl.fillGroupRepeater();
        }
        else
        {
            lblgroup.Text = "Edit Group";
            btnSave.Text = "Update";
            rptSettingPermission.DataSource = fillCtrl.fillGroupRepeater((objDecode.QueryStringDecode(Request.QueryString["ID"])));
        }
        rptSettingPermission.DataBind();

        //Bind Reports With CheckBox
        if (objDecode.QueryStringDecode(Request.QueryString["ID"]) == null)
        {
            rptCompanyClient.DataSource = fillCtrl.fillClientMasterRepeater(new Guid(Session["CompID"].ToString()));
        }
        else
        {
            // Prop is rebuilt from the text boxes, which fillForm filled from the stored group, so
            // GetGroupId looks the group up by name and company.
            setProperty();
            int GroupID = frmGroup.GetGroupId(Prop);
            rptCompanyClient.DataSource = fillCtrl.fillClientMasterRepeater(new Guid(Session["CompID"].ToString()),GroupID.ToString());
        }
        rptCompanyClient.DataBind();

        //Fill Description Grid
        if (objDecode.QueryStringDecode(Request.QueryString["ID"]) == null)
        {
            rptDescription.DataSource = fillCtrl.fillClientPermissionRepeater();
        }
        else
        {
            rptDescription.DataSource = fillCtrl.fillClientPermissionRepeater((objDecode.QueryStringDecode(Request.QueryString["ID"])), new Guid(Session["CompID"].ToString()));
        }
        rptDescription.DataBind();

        // Only in edit or view mode are existing members loaded; a new group starts with every
        // company user in the available list.
        if (objDecode.QueryStringDecode(Request.QueryString["ID"]) != null)
        {
            //pass the group ID to fill a listbox control with the users of the group
            fillCtrl.fillUserListBox(lstboxGroup1, Session["CompID"].ToString(), objDecode.QueryStringDecode(Request.QueryString["ID"]));
            // fill the other ListBox with all users
            fillCtrl.fillUserListBox(lstboxGroup, Session["CompID"].ToString());

            ArrayList addedUsers = new ArrayList();
            for (int i = 0; i < lstboxGroup1.Items.Count; i++)
            {
                addedUsers.Add(lstboxGroup1.Items[i].Text);
            }

            // you will find those users in the second
            // list that already exist in the ListBox1
            // because it is already added
            for (int j = 0; j < addedUsers.Count; j++)
            {
                for (int ji = 0; ji < lstboxGroup.Items.Count; ji++)
                {
                    // ListItem.ToString returns the item's text, and both sides are upper-cased,
                    // so the match ignores case. Example: member "jsmith" removes available
                    // "JSmith".
                    if (lstboxGroup.Items[ji].ToString().ToUpper() == addedUsers[j].ToString().ToUpper())
                    {
                        // here we are removing the user
                        lstboxGroup.Items.RemoveAt(ji);
                        // Only the first matching available entry is removed for each member.
                        break; // as soon as we find the item we remove it from above list
                        //also break as we dont want to keep looping unneccesary
                    }
                }
            }

            // The repeaters above are bound before this point, so rptCompanyClient_ItemDataBound
            // still sees the original Session Action value.
            if (Session["Action"] != null)
            {
                if (Session["Action"].ToString() == "Select")
                {
                    // "Select" means view only, so the form is locked; any other non-null value
                    // unlocks it.
                    EnabledControls(true);
                }
                else
                {
                    EnabledControls(false);
                }
                // The Action value is reset to an empty string after one use. It is not set to
                // null, so later checks for non-null still pass.
                Session["Action"] = string.Empty;
            }
        }
        else
        {
            fillCtrl.fillUserListBox(lstboxGroup, Session["CompID"].ToString());
        }

    }
    /// <summary>
    /// A true flag makes the form read-only and hides the name check link; false enables editing.
    /// Either way Cancel becomes Back.
    /// </summary>
    private void EnabledControls(bool flag)
    {
        btnCancel.Text = "Back";
        lbkbtnCheckGroupId.Visible = !flag;
        txtGroupName.ReadOnly = flag;
        txtDesc.ReadOnly = flag;
        lstboxGroup.Enabled = !flag;
        lstboxGroup1.Enabled = !flag;
        btnAdd.Enabled = !flag;
        btnAddAll.Enabled = !flag;
        btnRemove.Enabled = !flag;
        btnRemoveAll.Enabled = !flag;
        btnSave.Enabled = !flag;
    }
    private void fillForm()
    {
        if (objDecode.QueryStringDecode(Request.QueryString["ID"]) != null)
        {
            // Loads the stored name and description for the decoded ID within the current company
            // into the text boxes.
            getProperty(frmGroup.fillForm((objDecode.QueryStringDecode(Request.QueryString["ID"])), Session["CompID"].ToString()));
        }
    }
    private void setProperty()
    {
        Prop.sCompanyId = Session["CompID"].ToString();
        Prop.sGroupName = txtGroupName.Text;
        Prop.sGroupDesc = txtDesc.Text;
    }
    private void getProperty(clsCPfrmGroupPermission Prop)
    {
        txtGroupName.Text = Prop.sGroupName;
        txtDesc.Text = Prop.sGroupDesc;
    }
    private void DisplayMessage()
    {
        if (objDecode.QueryStringDecode(Request.QueryString["Mesg"]) != null)
        {
            switch (objDecode.QueryStringDecode(Request.QueryString["Mesg"]))
            {
                case ("Save"):
                    lblMessage.Text = Resources.Message.Save;
                    break;
                default:
                    lblMessage.Text = string.Empty;
                    break;
            }
        }
    }
    /// <summary>
    /// Returns member display texts in list order; an empty member list gives an empty ArrayList,
    /// not null.
    /// </summary>
    private ArrayList FillPermission()
    {
        ArrayList al = new ArrayList();
        for (int i = 0; i < lstboxGroup1.Items.Count; i++)
        {
            al.Add(lstboxGroup1.Items[i].Text.ToString());
        }
        return al;
    }
    protected void rptCompanyClient_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lblClientID = (Label)e.Item.FindControl("lblClientID");
            Label lnkBtnClientCode = (Label)e.Item.FindControl("lnkBtnClientCode");
            Label lblCompanyName = (Label)e.Item.FindControl("lblCompanyName");
            Label lblCIN = (Label)e.Item.FindControl("lblCIN");
            CheckBox chkCheckClient = (CheckBox)e.Item.FindControl("chkCheckClient");
            // A row whose client ID label reads "0" is shown as the all-clients entry in its code,
            // name and CIN columns.
            if (lblClientID.Text == "0")
            {
                lnkBtnClientCode.Text = "All";
                lblCompanyName.Text = "All";
                lblCIN.Text = "All";
            }

            // Client checkboxes are disabled in view-only mode and enabled for any other non-null
            // Action; with no Action they keep their markup default.
            if (Session["Action"] != null)
            {
                if (Session["Action"].ToString() == "Select")
                {
                    chkCheckClient.Enabled = false;
                }
                else
                {
                    chkCheckClient.Enabled = true;
                }
            }
        }
    }
    protected void lbkbtnCheckGroupId_Click(object sender, EventArgs e)
    {
        // Runs the same name check that btnSave_Click uses for a new group, but only reports the
        // result and saves nothing.
        if (!frmGroup.GroupExist(txtGroupName.Text, Session["CompID"].ToString()))
        {
            lblAvailable.Text = "Available !";
            lblAvailable.ForeColor = System.Drawing.Color.Green;
        }
        else
        {
            lblAvailable.Text = "Group Name UnAvailable !";
            lblAvailable.ForeColor = System.Drawing.Color.Red;
        }
    }
    protected void rptDescription_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            if (Session["Action"] != null)
            {
                CheckBox chkRead = (CheckBox)e.Item.FindControl("chkRead");
                CheckBox chkEdit = (CheckBox)e.Item.FindControl("chkEdit");
                if (Session["Action"] == null)
                {
                    chkRead.Enabled = true;
                    chkEdit.Enabled = true;
                }
            }
        }
    }
    protected void chkRead_CheckedChanged(Object sender, EventArgs e)
    {
        // Every row is visited, not just the sender's. Any row with Read checked has its Edit
        // cleared, so a row cannot keep both Read and Edit.
        foreach (RepeaterItem rep in rptDescription.Items)
        {
            CheckBox chkEdit = (CheckBox)rep.FindControl("chkEdit");
            CheckBox chkRead = (CheckBox)rep.FindControl("chkRead");

            if (chkRead.Checked)
            {
                chkRead.Checked = true;
                chkEdit.Checked = false;
            }
            else
            {
                chkRead.Checked = false;
            }
        }
    }
    protected void chkEdit_CheckedChanged(Object sender, EventArgs e)
    {
        // The mirror of chkRead_CheckedChanged: any row with Edit checked has its Read cleared,
        // across all rows.
        foreach (RepeaterItem rep in rptDescription.Items)
        {
            CheckBox chkEdit = (CheckBox)rep.FindControl("chkEdit");
            CheckBox chkRead = (CheckBox)rep.FindControl("chkRead");

            if (chkEdit.Checked)
            {
                chkRead.Checked = false;
                chkEdit.Checked = true;
            }
            else
            {
                chkEdit.Checked = false;
            }
        }
    }
    protected void chkAllow_CheckedChanged(Object sender, EventArgs e)
    {
        // Allow and Deny are kept exclusive in each permission row; a row with Allow checked loses
        // Deny.
        foreach (RepeaterItem rep in rptSettingPermission.Items)
        {
            CheckBox chkAllow = (CheckBox)rep.FindControl("chkAllow");
            CheckBox chkDeny = (CheckBox)rep.FindControl("chkDeny");

            if (chkAllow.Checked)
            {
                chkAllow.Checked = true;
                chkDeny.Checked = false;
            }
            else
            {
                chkAllow.Checked = false;
            }
        }
    }
    protected void chkDeny_CheckedChanged(Object sender, EventArgs e)
    {
        // A row with Deny checked loses Allow. Because the scan covers all rows, the outcome
        // depends on each row's state, not on which box was clicked.
        foreach (RepeaterItem rep in rptSettingPermission.Items)
        {
            CheckBox chkAllow = (CheckBox)rep.FindControl("chkAllow");
            CheckBox chkDeny = (CheckBox)rep.FindControl("chkDeny");

            if (chkDeny.Checked)
            {
                chkDeny.Checked = true;
                chkAllow.Checked = false;
            }
            else
            {
                chkDeny.Checked = false;
            }
        }
    }
    protected void chkCheckAll_CheckedChanged(Object sender, EventArgs e)
    {
        // The sender is the header checkbox, and its state is copied to every client row's
        // checkbox.
        CheckBox chkheck = (CheckBox)sender;
        if (chkheck.Checked)
        {
            chkheck.Checked = true;
            foreach (RepeaterItem rep in rptCompanyClient.Items)
            {
                CheckBox chk = (CheckBox)rep.FindControl("chkCheckClient");
                chk.Checked = true;
            }
        }
        else
        {
            chkheck.Checked = false;
            foreach (RepeaterItem rep in rptCompanyClient.Items)
            {
                CheckBox chk = (CheckBox)rep.FindControl("chkCheckClient");
                chk.Checked = false;
            }
        }
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloading the same URL as a fresh GET reruns the first-load path, refilling fields from
        // the stored group or blank defaults; passing true ends the current response.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
