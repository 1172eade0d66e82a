/*
 * Adds a new company user or edits an existing one, depending on whether the encoded query-string
 * ID decodes to null. Page_Load checks the session and the caller's rights, then fillForm loads
 * the stored user into the text boxes and fillControls fills two group lists: lstboxGroup holds
 * the unassigned groups and lstboxGroup1 holds the user's groups. The add and remove buttons move
 * group names between the two lists. On save, setProperty copies the boxes into the shared Prop
 * object, FillPermission collects every name left in lstboxGroup1, and clsFrmNewUser.Save stores
 * both.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;


/*******************************************************************************
 * PURPOSE: This form will be load on New/Edit button Click of View User Form.
 * the the whole data will be load form database  and set at the form controls 
 * if edit butoon is clicked.and new form will be open if new button is clicked.
 * 
 *-----------------------------------------------------------------------------------------
 * DESIGNING INFORMATION: 
 *-----------------------------------------------------------------------------------------
 * CLASSES INHERITS: 
 * PARENT CLASSES:     System.Web.UI.Page
 * CHILD FORMS:        None
 * FORM NAME:          frmAddNewUser.aspx
 * *******************************************************************************/

    /// <summary>
    /// Form to Add/Edit User.
    /// </summary>
public partial class Forms_frmAddNewUser : System.Web.UI.Page
{
    //verifies user rights,fill form controls and display belong form interface
    //if session is null then user will be redirected towards default/login form
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a company id in the session, a script sends the parent window to the default
        // page with the session-false action, and the early return keeps the rest from reading the
        // missing session values.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        // The controls are filled only on the first request, so postbacks from the move buttons do
        // not reload the lists over the user's changes.
        if (!IsPostBack)
        {
            // "0" means the password was not reset; btnResetPassword_Click sets it to "1", and
            // setProperty reads it in the SaaS edition.
            hdnpassword.Value = "0";
            // No ID means a new user, which needs the Create User right; the last argument is true
            // when GetRegURM reports the product as unregistered.
            if (objDecode.QueryStringDecode(Request.QueryString["ID"]) == null)
            {
                if (Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Create User", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())) == 1)
                {
                    fillForm();
                    fillControls();
                    if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit")
                        btnSave.Text = "Update";
                }
                else
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("Insert"));

            }
            else
            {
                // Edit needs the modify right; View, as on frmViewUsers, any of the three user rights.
                int nUserId = Convert.ToInt32(Session["UserID"].ToString());
                bool bNotRegistered = !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString());
                if (Permission.UserRights(nUserId, "Modify User", bNotRegistered) != 1 && (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit" || (Permission.UserRights(nUserId, "Create User", bNotRegistered) != 1 && Permission.UserRights(nUserId, "Delete User", bNotRegistered) != 1)))
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("NoRights"));
                // fillForm may itself redirect to the no-rights message if the decoded ID is not
                // all digits.
                fillForm();
                fillControls();
                if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit")
                {
                    btnSave.Text = "Update";
                    // In the SaaS edition an edit hides the password boxes, so the stored password
                    // in hdpass is kept unless Reset Password shows them again.
                    if (clsVersion.IsSAAS())
                    {
                        txtPassword.Visible = false; txtConfirmPass.Visible = false; p1.Visible = false; p2.Visible = false;
                    }
                }
            }
        }

    }
    // INVOKES THE SAVE FUNCTION FROVIDED
    // IN THE CLASS "frmNewUser" OF LAYER "BLayer"
    // frmNewUser.Save (params)
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // A lost session makes the save do nothing, with no message.
        if (Session["CompID"] == null)
            return;
        // Saving needs the right the page's load asks for: Create User for a new user, Modify User for an edit.
        if (Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), objDecode.QueryStringDecode(Request.QueryString["ID"]) == null ? "Create User" : "Modify User", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())) != 1)
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("NoRights"));
        if (objDecode.QueryStringDecode(Request.QueryString["ID"]) == null)
        {
            // CheckAvailability returning false is treated as the login id being free, so only
            // then is the new user saved.
            if (frmNewUser.CheckAvailability(txtUserId.Text, Session["CompID"].ToString()) == false)
            {
                setProperty();
                frmNewUser.Save(Prop, FillPermission(), new Guid(Session["CompID"].ToString()));
                Response.Redirect("frmViewUsers.aspx?Action=" + objDecode.QueryStringEncode("Insert"));
            }
            else
            {
                lblMessage.Text = Resources.Message.UserExists;
                lblAvailable.Text = "";
            }
        }
        else
        {
            // The stored user is reloaded so that an unchanged login id, which CheckAvailability
            // would report as taken by this same user, is not rejected as a duplicate.
            BLayer.clsCPfrmNewUser objProp = frmNewUser.fillForm(objDecode.QueryStringDecode(Request.QueryString["ID"]), Session["CompID"].ToString());
            if (txtUserId.Text != objProp.sLoginId && frmNewUser.CheckAvailability(txtUserId.Text, Session["CompID"].ToString()) == true)
            {
                lblMessage.Text = Resources.Message.UserExists;
                lblAvailable.Text = "";
            }
            else
            {
                setProperty();
                // This overload also receives the decoded ID, so the existing user is updated
                // rather than inserted.
                frmNewUser.Save(Prop, FillPermission(), objDecode.QueryStringDecode(Request.QueryString["ID"]), new Guid(Session["CompID"].ToString()));
                Response.Redirect("frmViewUsers.aspx?Action=" + objDecode.QueryStringEncode("Edit"));
            }
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/forms/frmViewUsers.aspx");
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // Selected items are moved from the available list to the assigned list. RemoveAt(i--)
        // steps the index back because the next item shifts into slot i; for items A, B, C with A
        // and B selected, A is removed at 0, i returns to 0, and B is removed there too.
        ArrayList list = new ArrayList();
        for (int i = 0; i < this.lstboxGroup.Items.Count; i++)
        {
            if (this.lstboxGroup.Items[i].Selected)
            {
                list.Add(this.lstboxGroup.Items[i].Text);
                this.lstboxGroup.Items.RemoveAt(i--);
            }
        }
        // Only the text is copied, so the new item's value equals its text.
        for (int j = 0; j < list.Count; j++)
            this.lstboxGroup1.Items.Add(list[j].ToString());
    }
    protected void btnAddAll_Click(object sender, EventArgs e)
    {
        // Every name is copied before Clear, and then all of them are appended to the assigned
        // list.
        ArrayList list = new ArrayList();
        for (int i = 0; i < this.lstboxGroup.Items.Count; i++)
        {
            list.Add(this.lstboxGroup.Items[i].Text);
        }
        this.lstboxGroup.Items.Clear();
        for (int j = 0; j < list.Count; j++)
        {
            this.lstboxGroup1.Items.Add(list[j].ToString());
        }
    }
    protected void btnRemove_Click(object sender, EventArgs e)
    {
        // Mirror of btnAdd_Click: the selected assigned groups go back to the available list, with
        // the same index step-back after each removal.
        ArrayList list = new ArrayList();
        for (int i = 0; i < this.lstboxGroup1.Items.Count; i++)
        {
            if (this.lstboxGroup1.Items[i].Selected)
            {
                list.Add(this.lstboxGroup1.Items[i].Text);
                this.lstboxGroup1.Items.RemoveAt(i--);
            }
        }
        for (int j = 0; j < list.Count; j++)
            this.lstboxGroup.Items.Add(list[j].ToString());
    }
    protected void btnRemoveAll_Click(object sender, EventArgs e)
    {
        // Mirror of btnAddAll_Click, emptying the assigned list into the available one.
        ArrayList list = new ArrayList();
        for (int i = 0; i < this.lstboxGroup1.Items.Count; i++)
        {
            list.Add(this.lstboxGroup1.Items[i].Text);
        }
        this.lstboxGroup1.Items.Clear();
        for (int j = 0; j < list.Count; j++)
        {
            this.lstboxGroup.Items.Add(list[j].ToString());
        }
    }
    //fill group list boxes
    private void fillControls()
    {
        // For an edit, the user's groups fill lstboxGroup1 and all of the company's groups fill
        // lstboxGroup. Each assigned name is then removed from the available list so that no group
        // shows in both lists.
        if (objDecode.QueryStringDecode(Request.QueryString["ID"]) != null)
        {
            this.lblUSer.Text = "Edit User";
            fillCtrl.fillGroupListBox(lstboxGroup1, Session["CompID"].ToString(), objDecode.QueryStringDecode(Request.QueryString["ID"]));
            fillCtrl.fillGroupListBox(lstboxGroup, Session["CompID"].ToString());
            ArrayList list = new ArrayList();
            for (int j = 0; j < lstboxGroup1.Items.Count; j++)
            {
                list.Add(lstboxGroup1.Items[j].Text);
            }
            for (int i = 0; i < list.Count; i++)
                for (int j = 0; j < lstboxGroup.Items.Count; j++)
                {
                    // The comparison ignores case, and break removes only the first match for each
                    // assigned name.
                    if (lstboxGroup.Items[j].ToString().ToUpper() == list[i].ToString().ToUpper())
                    {
                        lstboxGroup.Items.RemoveAt(j);
                        break;
                    }
                }

            // A session Action of "Select" opens the user read-only, and any other value opens it
            // editable. Clearing it afterwards keeps a later load from reusing the mode.
            if (Session["Action"] != null)
            {
                if (Session["Action"].ToString() == "Select")
                {
                    EnabledControls(true);
                }
                else
                {
                    EnabledControls(false);
                }
                Session["Action"] = string.Empty;
            }
        }
        else
        {
            lblUSer.Text = "Add New User";
            fillCtrl.fillGroupListBox(lstboxGroup, Session["CompID"].ToString());
        }
    }
    //set the mode of controls to ReadOnly respectively
    private void EnabledControls(bool readOnly)
    {
        // The cancel button reads "Back" in both modes, because this runs for read-only and
        // editable alike.
        btnCancel.Text = "Back";
        lbkbtnCheckComanyId.Visible = !readOnly;
        txtUserId.ReadOnly = readOnly;
        txtLastName.ReadOnly = readOnly;
        txtFirstName.ReadOnly = readOnly;
        txtPassword.ReadOnly = readOnly;
        txtConfirmPass.ReadOnly = readOnly;

        lstboxGroup.Enabled = !readOnly;
        lstboxGroup1.Enabled = !readOnly;
        btnAdd.Enabled = !readOnly;
        btnAddAll.Enabled = !readOnly;
        btnRemove.Enabled = !readOnly;
        btnRemoveAll.Enabled = !readOnly;
        btnSave.Enabled = !readOnly;

    }
    private void fillForm()
    {
        if (objDecode.QueryStringDecode(Request.QueryString["ID"]) != null)
        {
            // The ID must be digits only; for example "12" loads user 12, while "12a" redirects to
            // the no-rights message.
            Regex RegExpPagenumber = new Regex(@"^\d+$");
            if (RegExpPagenumber.IsMatch(objDecode.QueryStringDecode(HttpContext.Current.Request.QueryString["ID"])))
            {
                objDecode.QueryStringDecode(Request.QueryString["ID"]);
                getProperty(frmNewUser.fillForm(objDecode.QueryStringDecode(Request.QueryString["ID"]), Session["CompID"].ToString()));
            }
            else
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + objDecode.QueryStringEncode("NoRights"));
            }
        }
    }
    //filling BLayer variable to pass the values in busines components

    private clsCPfrmNewUser Prop = new clsCPfrmNewUser();
    /// <summary>
    /// These helpers and Prop are created again with each page instance, so no state carries over
    /// between requests except through the session, view state and the hidden fields.
    /// </summary>
    private clsFillControl fillCtrl = new clsFillControl();
    private clsFrmNewUser frmNewUser = new clsFrmNewUser();
    private clsfrmGroupPermissions Permission = new clsfrmGroupPermissions();
    private Decode objDecode = new Decode();

    /// <summary>
    /// Fills the shared Prop object that btnSave_Click passes to Save, so it must run just before
    /// Save.
    /// </summary>
    private void setProperty()
    {

        Prop.sCompanyId = Session["CompID"].ToString();
        // The login id is also kept in ViewState under "UId".
        this.ViewState["UId"] = Prop.sLoginId = txtUserId.Text;
        Prop.sUserFirstName = txtFirstName.Text;
        Prop.sUserLastName = txtLastName.Text;
        // SaaS edition: a new user, or an edit after Reset Password, encrypts the typed text;
        // otherwise the stored value in hdpass is kept unchanged. Other editions: a blank password
        // on edit re-reads the stored password, and otherwise the typed text is used as it stands.
        if (clsVersion.IsSAAS())
        {
            if (hdnpassword.Value == "1" || objDecode.QueryStringDecode(Request.QueryString["ID"]) == null)
                Prop.sPassword = clsAdminUsers.PasswordEncrypt(txtPassword.Text);
            else
                Prop.sPassword = hdpass.Value;
        }
        else if (txtPassword.Text == "" && objDecode.QueryStringDecode(Request.QueryString["ID"]) != null)
            Prop.sPassword = frmNewUser.fillForm(objDecode.QueryStringDecode(Request.QueryString["ID"]), Session["CompID"].ToString()).sPassword;
        else
            Prop.sPassword = txtPassword.Text;
    }
    /// <summary>
    /// Copies a loaded user into the text boxes and, in the SaaS edition only, into hdpass, which
    /// setProperty later reads.
    /// </summary>
    private void getProperty(clsCPfrmNewUser Prop)
    {
        txtUserId.Text = Prop.sLoginId;
        txtFirstName.Text = Prop.sUserFirstName;
        txtLastName.Text = Prop.sUserLastName;

        // The on-premise edition's stored password is its clear text: it is not written into the page; left blank, an edit keeps it (setProperty).
        if (clsVersion.IsSAAS())
            hdpass.Value = Prop.sPassword;
    }
    /// <summary>
    /// Every item in the assigned list is returned whether it is selected or not, and an empty list
    /// gives an empty ArrayList.
    /// </summary>
    private ArrayList FillPermission()
    {
        ArrayList selectedGroups = new ArrayList();
        for (int i = 0; i < this.lstboxGroup1.Items.Count; i++)
        {
            selectedGroups.Add(this.lstboxGroup1.Items[i].Text);
        }

        return selectedGroups;
    }
    protected void lbkbtnCheckComanyId_Click(object sender, EventArgs e)
    {
        // On an edit, the user's current login id is fetched so that keeping that id is reported
        // as available.
        string oldid = "";
        if (objDecode.QueryStringDecode(Request.QueryString["ID"]) != null)
        {
            oldid = frmNewUser.SelectUser(Convert.ToInt32(objDecode.QueryStringDecode(Request.QueryString["ID"])));
        }
        // The id counts as available when CheckAvailability returns false or when it equals the
        // user's own current id.
        if (!frmNewUser.CheckAvailability(txtUserId.Text, Session["CompID"].ToString()) || txtUserId.Text == oldid)
        {
            lblAvailable.Text = Resources.Message.UserAvailable;
            lblAvailable.ForeColor = System.Drawing.Color.Green;
        }
        else
        {
            lblAvailable.Text = Resources.Message.UserExists;
            lblAvailable.ForeColor = System.Drawing.Color.Red;
        }
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL makes a fresh first request, which discards unsaved edits
        // and group moves and reloads the stored values.
        Response.Redirect(Request.Url.AbsoluteUri, true);
        
    }
    protected void btnResetPassword_Click(object sender, EventArgs e)
    {
        // Setting the flag to "1" tells setProperty to encrypt the newly typed password. The
        // password boxes and their labels are shown again and cleared.
        hdnpassword.Value = "1";
        txtPassword.Visible = true; txtConfirmPass.Visible = true; txtPassword.Text = ""; txtConfirmPass.Text = ""; p1.Visible = true; p2.Visible = true;
    }
}
