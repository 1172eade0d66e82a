/*
 * Code-behind for a page that creates a user group and edits its permissions, its parent groups
 * and the client groups it covers. Page_Init turns away users with no session or no entry for the
 * group master form before anything renders, and Page_Load fills the two list boxes on the first
 * request. Most handlers clear lblMessage, call CheckAccessiblity and go on only if the message is
 * still empty, so lblMessage also carries the permission result. Hidden labels hold state between
 * postbacks: lblID holds the group id, lblGroupName the id used to fetch parents, and lblClientID
 * the client group filter read by fillLstGroup and fillParentGroup. ClsGroupMaster does the data
 * work and reports outcomes through its sMessage string.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using BusLogic;
using System.Web.UI.WebControls.Expressions;
using System.Diagnostics.Eventing.Reader;

public partial class Forms_frnAddNewGroup : System.Web.UI.Page
{
    /// <summary>
    /// Supplies the current user (objCurrentUser), the form ids (objSysForms) and the numbered
    /// messages (strMessage) used throughout the page.
    /// </summary>
    StringResourceManager str = new StringResourceManager();
    /// <summary>
    /// Used only by chkClient_CheckedChanged; rptCompanyClient_ItemDataBound declares its own local
    /// with the same name.
    /// </summary>
    string strClientIds = "";

    #region PAGE INITIALIZE

    /// <summary>
    /// Runs before Load, so a missing user or a form absent from AllowedList ends the request
    /// before any handler reads objCurrentUser.
    /// </summary>
    protected void Page_Init(object sender, EventArgs e)
    {
        try
        {
            if (str.objCurrentUser == null)
            {
                Response.Redirect("frnLogin.aspx", true);
                return;
            }

            // AllowedList is keyed by the form id as a string; a missing key means the user has no
            // rights on this form at all.
            if (str.objCurrentUser.AllowedList.ContainsKey(Convert.ToString(str.objSysForms.iGroupMaster)) == false)
            {
                Response.Redirect("DashBoard.aspx?Message=Invalid Access.", true);
            }            
        }
        catch (Exception Ex)
        {
            // Redirect with endResponse true ends the response by throwing ThreadAbortException;
            // that expected exception is recognised by its message and ignored, while any other
            // failure sends the user to login.
            if (Ex.Message != "Thread was being aborted.")
                Response.Redirect("frnLogin.aspx");
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Only the first request fills the page; on postbacks the handlers refill the lists
            // themselves as needed.
            if (!Page.IsPostBack)
            {
                this.Header.Title = str.strMessage[124];
                show();
            }
        }
        catch (Exception Ex)
        {
            // Errors other than the redirect abort send the user to login, as in Page_Init.
            if (Ex.Message != "Thread was being aborted.")
                Response.Redirect("frnLogin.aspx");
        }
    }

    #endregion

    #region CHECK USER ACCESSIBILITY

    /// <summary>
    /// Reports a missing right by writing a red message into lblMessage rather than returning a
    /// value, so callers clear lblMessage.Text first and treat any text afterwards as denial. The
    /// option is compared with PermissionType values, and this form's HashList is indexed by that
    /// same number, where 0 means not granted. An option that matches none of the five branches
    /// writes nothing and so counts as allowed.
    /// </summary>
    public void CheckAccessiblity(int nOption)
    {
        if (str.objCurrentUser.AllowedList.ContainsKey(Convert.ToString(str.objSysForms.iGroupMaster)) == true)
        {
            HashList htblAllowedOperations = (HashList)str.objCurrentUser.AllowedList[Convert.ToString(str.objSysForms.iGroupMaster)];

            if (nOption == Convert.ToInt32(PermissionType.Read))    // Read
            {
                if (Convert.ToInt32(htblAllowedOperations[Convert.ToInt32(PermissionType.Read)]) == 0)
                {
                    lblMessage.Visible = true;
                    lblMessage.ForeColor = System.Drawing.Color.Red;
                    lblMessage.Text = str.strMessage[86];
                }
            }
            else if (nOption == Convert.ToInt32(PermissionType.Write))    // Write
            {
                if (Convert.ToInt32(htblAllowedOperations[Convert.ToInt32(PermissionType.Write)]) == 0)
                {
                    lblMessage.Visible = true;
                    lblMessage.ForeColor = System.Drawing.Color.Red;
                    lblMessage.Text = str.strMessage[87];
                }
            }
            else if (nOption == Convert.ToInt32(PermissionType.Deny)) // Deny
            {
                if (Convert.ToInt32(htblAllowedOperations[Convert.ToInt32(PermissionType.Deny)]) == 0)
                {
                    lblMessage.Visible = true;
                    lblMessage.ForeColor = System.Drawing.Color.Red;
                    lblMessage.Text = str.strMessage[84];
                }
            }
            else if (nOption == Convert.ToInt32(PermissionType.Reset))    // Reset
            {
                if (Convert.ToInt32(htblAllowedOperations[Convert.ToInt32(PermissionType.Reset)]) == 0)
                {
                    lblMessage.Visible = true;
                    lblMessage.ForeColor = System.Drawing.Color.Red;
                    lblMessage.Text = str.strMessage[88];
                }
            }
            else if (nOption == Convert.ToInt32(PermissionType.Edit))    // Edit
            {
                if (Convert.ToInt32(htblAllowedOperations[Convert.ToInt32(PermissionType.Edit)]) == 0)
                {
                    lblMessage.Visible = true;
                    lblMessage.ForeColor = System.Drawing.Color.Red;
                    lblMessage.Text = str.strMessage[85];
                }
            }
        }
        else
        {
            // No entry for this form: deny whatever option was asked.
            lblMessage.Visible = true;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            lblMessage.Text = str.strMessage[89];
        }
    }

    #endregion

    #region SHOW

    /// <summary>
    /// Resets the entry fields and rebuilds both lists; fillLstGroup must run first because
    /// fillParentGroup removes the parents it loads from the list fillLstGroup has just bound.
    /// </summary>
    private void show()
    {              
        txtGroupName.Text = "";
        txtDesc.Text = "";
        lblAvailable.Text = "";

        fillLstGroup();
        fillParentGroup();
    }

    /// <summary>
    /// Moves every item from the parent list back to the available list. Walking down from the last
    /// index keeps the indexes of unvisited items stable as each is removed, and items are appended
    /// in reverse, so A,B,C come back as C,B,A.
    /// </summary>
    public void ClearParent()
    {
        for (int i = lstboxGroup1.Items.Count-1; i > -1; i--)
        {
            lstboxGroup.Items.Add(lstboxGroup1.Items[i]);
            lstboxGroup1.Items.Remove(lstboxGroup1.Items[i]);
        }
        lstboxGroup.SelectedIndex = -1;
    }

    /// <summary>
    /// Applies the check-all state row by row: when a row's chkCheckAll is checked, its client box
    /// is unchecked and locked, otherwise it is unlocked. Rows where either checkbox is not found
    /// are left untouched.
    /// </summary>
    void rptCompanyClient_PostBinding()
    {
        foreach (RepeaterItem RPT in rptCompanyClient.Items)
        {
            RepeaterItem rptItem = ((RepeaterItem)RPT);
            CheckBox chkCheckClient = rptItem.FindControl("chkCheckClient") as CheckBox;
            CheckBox chkCheckAll = rptItem.FindControl("chkCheckAll") as CheckBox;

            if (chkCheckClient != null)
            {
                if (chkCheckAll != null)
                {
                    if (chkCheckAll.Checked == true)
                    {
                        chkCheckClient.Enabled = false;
                        chkCheckClient.Checked = false;
                    }
                    else chkCheckClient.Enabled = true;
                }
            }
        }
    }

    #endregion 

    #region BUTTON ACTIONS

    /// <summary>
    /// Moves all available groups into the parent list only when validateGroup finds no value
    /// present in both lists; otherwise validateGroup has already written its message and nothing
    /// moves.
    /// </summary>
    protected void btnAddAll_Click(object sender, EventArgs e)
    {
        if (validateGroup() == true)
        {
            for (int i = lstboxGroup.Items.Count - 1; i > -1; i--)
            {
                lstboxGroup1.Items.Add(lstboxGroup.Items[i]);
                lstboxGroup.Items.Remove(lstboxGroup.Items[i]);

            }
        }         
    }

    /// <summary>
    /// Same move as ClearParent, from parents back to available, followed by clearing the
    /// selection.
    /// </summary>
    protected void btnRemoveAll_Click(object sender, EventArgs e)
    {
        for (int i = lstboxGroup1.Items.Count - 1; i > -1; i--)
        {    
            lstboxGroup.Items.Add(lstboxGroup1.Items[i]);
            lstboxGroup1.Items.Remove(lstboxGroup1.Items[i]);
        }
        lstboxGroup.SelectedIndex = -1;
    }

    /// <summary>
    /// Inserts a new group from the name and description boxes under the current user's client and
    /// user ids. ClsGroupMaster signals failure by setting sMessage to "False"; any other value is
    /// treated as success.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        lblMessage.Visible = true;
        lblMessage.Text = "";

        // Option 2 is checked here; a denial leaves text in lblMessage and stops the save.
        CheckAccessiblity(2);

        if (lblMessage.Text != "")
            return;

        try
        {           
            ClsGroupMaster objGroup = new ClsGroupMaster();
            
            objGroup.sGroupName = txtGroupName.Text;
            objGroup.sGroupDesc = txtDesc.Text;
            objGroup.nClientID = str.objCurrentUser.nClientId;
            objGroup.nUserId = str.objCurrentUser.nUserId;

            objGroup.InsertGroup();

            if (objGroup.sMessage.Equals("False"))
            {
                lblMessage.Text = str.strMessage[100];
                lblMessage.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lblMessage.Text = str.strMessage[130];
                lblMessage.ForeColor = System.Drawing.Color.Blue;
                // ClearAll resets every checkbox repeater and returns parents to the available
                // list before the lists are reloaded from the database.
                ClearAll();
                //reset for new
                txtGroupName.Text = "";
                txtDesc.Text = "";
                fillLstGroup();
                fillParentGroup();

                // show() clears the same boxes and refills both lists again, so the reload just
                // above runs twice.
                show();
                // Registers a startup script that calls the page's client function
                // checkAvailability when the response loads; with the fixed key "key", a second
                // registration with that key in the same request is ignored.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "key", "<script language='javascript'> checkAvailability();</script>", false);                
            }            
        }
        catch (Exception Ex)
        {
            // Exceptions, including parse failures, are shown in lblMessage instead of
            // propagating.
            lblMessage.Text = Ex.Message;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            return;
        }
    }

    /// <summary>
    /// Resets all permissions of the group in lblID behind three gates: the option 4 access check,
    /// an empty string from Check_Group_Association, and no rows from GetChildGroups.
    /// SetAllPermission runs only when all three pass. An empty or non-numeric lblID makes
    /// Int64.Parse throw, and the catch shows that error as the message.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        lblMessage.Text = "";

        try
        {
            CheckAccessiblity(4);

            if (lblMessage.Text == "")
            {
                DataSet dsChild = null;
                ClsGroupMaster  objGrp = new ClsGroupMaster();

                objGrp.nGroupId = Int64.Parse(lblID.Text);

                // A non-empty return is the reason the group cannot be reset, and it becomes the
                // message.
                lblMessage.Text = objGrp.Check_Group_Association();

                if (lblMessage.Text == "")
                {
                    objGrp.nGroupId = Int64.Parse(lblID.Text);
                    objGrp.nClientID =  str.objCurrentUser.nClientId;

                    dsChild = objGrp.GetChildGroups();

                    // A group that still has child groups is not reset.
                    if (dsChild.Tables[0].Rows.Count > 0)
                    {
                        lblMessage.Text = str.strMessage[92];
                        lblMessage.ForeColor = System.Drawing.Color.Red;
                        show();
                    }
                    else
                    {
                        objGrp.nUserId = str.objCurrentUser.nUserId;

                        objGrp.SetAllPermission();

                        // Failure here is the literal "Failed", unlike the "False" checked on the
                        // save path.
                        if (objGrp.sMessage.Equals("Failed"))
                        {
                            lblMessage.Text = objGrp.sMessage;
                            lblMessage.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            lblMessage.Text = str.strMessage[132];
                            lblMessage.ForeColor = System.Drawing.Color.Blue;
                        }

                        show();
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "key", "<script language='javascript'> checkAvailability();</script>", false);
                    }
                }
                else
                {                   
                    lblMessage.ForeColor = System.Drawing.Color.Red;
                    show();
                }
            }
        }
        catch (Exception Ex)
        {
            lblMessage.Text = Ex.Message;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            return;
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {        
            Response.Redirect("DashBoard.aspx");       
    }

    #endregion

    #region ITMEBOUND ACTIONS

    /// <summary>
    /// Chooses the group id that fillParentGroup later uses: lblGroupName takes the row's nId when
    /// the label is still empty or when the nId differs from lblID. With lblID 5, rows 3,5 leave 3;
    /// rows 5,3 set 5 and then 3, also leaving 3; a single row 5 leaves 5.
    /// </summary>
    protected void rptDescription_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {       
        imgprogress.Visible = false;

        try
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                DataRowView drv = (DataRowView)e.Item.DataItem;

                if (drv != null)
                {
                    if(lblGroupName.Text == "" || drv["nId"].ToString() != lblID.Text)
                        lblGroupName.Text = drv["nId"].ToString();
                }
            }
        }
        catch (Exception Ex)
        {
            lblMessage.Text = Ex.Message;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            return;
        }
    }

    /// <summary>
    /// Records in lblClientID the ClientMasterId of rows whose bAdd is True. strClientIds here is a
    /// local that starts empty for every item, so each matching row overwrites the label and the
    /// last one wins: rows 4 (True), 9 (True), 2 (False) leave 9.
    /// </summary>
    protected void rptCompanyClient_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        imgprogress.Visible = false;

        string strClientIds = "";

        try
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {                
                    DataRowView drv = (DataRowView)e.Item.DataItem;

                    if (drv != null)
                    {
                        if (drv["bAdd"].ToString() == "True")
                        {
                            if (strClientIds == "")
                                strClientIds = drv["ClientMasterId"].ToString();
                            else
                                strClientIds += "," + drv["ClientMasterId"].ToString();

                            lblClientID.Text = strClientIds;
                        }
                    }
                }
            
        }
        catch (Exception Ex)
        {
            lblMessage.Text = Ex.Message;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            return;
        }
    }

    #endregion

    #region PRIVATE FUNCTIONS

    /// <summary>
    /// Returns true when no value in the parent list also appears in the available list. Otherwise
    /// it names each such group in lblMessage, using message 225 for exactly one and 226 for more,
    /// and returns false. Example: parents A(5) and B(7) with 7 still available give index 1 and
    /// the text "B. " followed by message 225.
    /// </summary>
    private bool validateGroup()
    {
        System.Text.StringBuilder strClient = new System.Text.StringBuilder();
        int index = 0;

        for (int i = 0; i < lstboxGroup1.Items.Count; i++)
        {
            for (int j = 0; j < lstboxGroup.Items.Count; j++)
            {
                if (lstboxGroup1.Items[i].Value.ToString() == lstboxGroup.Items[j].Value.ToString())
                {
                    index++;
                    strClient.Append(lstboxGroup1.Items[i].Text.ToString() + ". ");
                    // Break so that a parent matched by several available items is counted only
                    // once.
                    break;
                }
            }
        }

        if (index == 0)
            return true;
        else if (index == 1)
        {
            StringResourceManager srm = new StringResourceManager();
            lblMessage.Text = strClient.ToString() + srm.strMessage[225];
            lblMessage.ForeColor = System.Drawing.Color.Red;
        }
        else 
        {
            StringResourceManager srm = new StringResourceManager();
            lblMessage.Text = strClient.ToString() + srm.strMessage[226];
            lblMessage.ForeColor = System.Drawing.Color.Red;
        }

        return false;

    }
    
    /// <summary>
    /// Rebinds the available list from GetGroupsForParent for the current client, filtered by the
    /// client group in lblClientID. lblClientID must hold a single integer, because Convert.ToInt32
    /// throws on empty or comma-separated text and the catch then shows the error. If sMessage is
    /// not "True", the list keeps its old items.
    /// </summary>
    private void fillLstGroup()
    {
        ClsGroupMaster objfillList_SQLGroup = new ClsGroupMaster();

        try
        {
            objfillList_SQLGroup.sGroupName = " ";

            objfillList_SQLGroup.nClientID = str.objCurrentUser.nClientId;           
            objfillList_SQLGroup.nClientGroupId = Convert.ToInt32(lblClientID.Text);

            DataSet dsList = objfillList_SQLGroup.GetGroupsForParent();

            if (objfillList_SQLGroup.sMessage.Equals("True"))
            {
                lstboxGroup.Items.Clear();

                lstboxGroup.DataValueField = "nId";
                lstboxGroup.DataTextField = "sGroupName";
                lstboxGroup.DataSource = dsList.Tables[0];
                lstboxGroup.DataBind();
            }

        }
        catch (Exception Ex)
        {
            lblMessage.Text = Ex.Message;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            return;
        }
    }

    /// <summary>
    /// Loads the parents of the group id in lblGroupName into lstboxGroup1, then removes them from
    /// lstboxGroup so that no group shows in both lists. Nothing happens while lblGroupName is
    /// empty. The parent values come from nParentID so that they can match the nId values in
    /// lstboxGroup.
    /// </summary>
    private void fillParentGroup()
    {
        try
        {
            if (lblGroupName.Text != "" && lblGroupName.Text != null)
            {
                ClsGroupMaster objfillList_SQLGroup = new ClsGroupMaster();

                objfillList_SQLGroup.nClientID = str.objCurrentUser.nClientId;
                objfillList_SQLGroup.nClientGroupId = Convert.ToInt32(lblClientID.Text);
                objfillList_SQLGroup.nGroupId = Convert.ToInt64(lblGroupName.Text);

                DataSet dsList = objfillList_SQLGroup.GetParentGroup();

                if (objfillList_SQLGroup.sMessage.Equals("True"))
                {
                    lstboxGroup1.Items.Clear();

                    lstboxGroup1.DataValueField = "nParentID";
                    lstboxGroup1.DataTextField = "sGroupName";
                    lstboxGroup1.DataSource = dsList.Tables[0];
                    lstboxGroup1.DataBind();

                }

                for (int i = lstboxGroup1.Items.Count - 1; i > -1; i--)
                {
                    // ListItemCollection.Remove drops the available item equal to the parent in
                    // text and value; a parent with no match removes nothing.
                    lstboxGroup.Items.Remove(lstboxGroup1.Items[i]);
                }

                lstboxGroup.SelectedIndex = -1;


                // Also drops the group itself from the available list, so it cannot be chosen as
                // its own parent.
                for (int i = lstboxGroup.Items.Count - 1; i > -1; i--)
                {
                    if (lstboxGroup.Items[i].Value == lblID.Text)
                    {
                        lstboxGroup.Items.Remove(lstboxGroup.Items[i]);
                    }
                }

                lstboxGroup.SelectedIndex = -1;
            }
        }
        catch (Exception Ex)
        {
            lblMessage.Text = Ex.Message;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            return;
        }
    }

    /// <summary>
    /// Returns the page to an unchecked state: the allow/deny, read/edit and client checkboxes, the
    /// list selection and the check-all box, then moves all parents back to the available list.
    /// Each repeater item must contain the named checkboxes, because the FindControl results in the
    /// three loops are used without a null check.
    /// </summary>
    private void ClearAll()
    {
        foreach (RepeaterItem RPT in rptSettingPermission.Items)
        {
            RepeaterItem rptItem = ((RepeaterItem)RPT);

            CheckBox chkAllow = rptItem.FindControl("chkAllow") as CheckBox;
            CheckBox chkDeny = rptItem.FindControl("chkDeny") as CheckBox;

            chkAllow.Checked = false;
            chkDeny.Checked = false;
        }

        foreach (RepeaterItem RPT in rptDescription.Items)
        {
            RepeaterItem rptItem = ((RepeaterItem)RPT);

            CheckBox chkEdit = rptItem.FindControl("chkEdit") as CheckBox;
            CheckBox chkRead = rptItem.FindControl("chkRead") as CheckBox;

            chkEdit.Checked = false;
            chkRead.Checked = false;
            chkRead.Enabled = true;
        }

        foreach (RepeaterItem RPT in rptCompanyClient.Items)
        {
            RepeaterItem rptItem = ((RepeaterItem)RPT);

            CheckBox chkCheckClient = rptItem.FindControl("chkCheckClient") as CheckBox;           

            chkCheckClient.Checked = false;
            chkCheckClient.Enabled = true;
        }

        foreach (ListItem item in lstboxGroup.Items)
        {
            item.Selected = false;
        }

        lstboxGroup.SelectedIndex = -1;


        CheckBox chkCheckAll = null;
        // The check-all box is looked up in the repeater's first child control, not in its items.
        if (rptCompanyClient.Controls.Count > 0)
            chkCheckAll = rptCompanyClient.Controls[0].FindControl("chkCheckAll") as CheckBox;
        if (chkCheckAll != null)
        {
            chkCheckAll.Checked = false;
        }

        for (int i = lstboxGroup1.Items.Count - 1; i > -1; i--)
        {
            lstboxGroup.Items.Add(lstboxGroup1.Items[i]);
            lstboxGroup1.Items.Remove(lstboxGroup1.Items[i]);
        }

        lstboxGroup.SelectedIndex = -1;


        lblMessage.Visible = true;
    }

    #endregion

    #region CHECKBOX ACTIONS

    /// <summary>
    /// Checking grants the group in this.lblID an edit-group privilege for every client row through
    /// InsertPrivilegeEditGroup and unchecks each row's own box. Unchecking only relocks or unlocks
    /// rows through rptCompanyClient_PostBinding and sets lblClientID to "0"; it does not delete
    /// privileges. Both paths then reload the lists with the new lblClientID.
    /// </summary>
    protected void chkCheckAll_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox chkCheckAll = (CheckBox)sender;

        lblMessage.Text = "";
        lblMessage.Visible = true;

        CheckAccessiblity(2);

        if (lblMessage.Text != "")
            return;
        
        if (chkCheckAll.Checked == true)
        {
            int nVar = 0;

            foreach (RepeaterItem RPT in rptCompanyClient.Items)
            {
                RepeaterItem rptItem = ((RepeaterItem)RPT);

                // This local lblID is the row's client label and hides the page's lblID, which is
                // why the group id below is read through this.lblID.
                Label lblID = rptItem.FindControl("lblClientID") as Label;
                CheckBox chkCheckClient = rptItem.FindControl("chkCheckClient") as CheckBox;

                chkCheckClient.Checked = false;
                chkCheckAll.Checked = true;
                
                ClsGroupMaster objDescGroupPrivelege = new ClsGroupMaster();              
                 
                objDescGroupPrivelege.nGroupId = Int64.Parse(this.lblID.Text);
                objDescGroupPrivelege.nClientGroupId = Convert.ToInt32(lblID.Text);
                nVar = objDescGroupPrivelege.nClientGroupId;
                objDescGroupPrivelege.nClientID = str.objCurrentUser.nClientId;
                objDescGroupPrivelege.nUserId = str.objCurrentUser.nUserId;
       
                objDescGroupPrivelege.InsertPrivilegeEditGroup();                               
            }

            // lblClientID keeps only the last row's id; with no rows, nVar stays 0 and the label
            // becomes "0".
            lblClientID.Text = Convert.ToString(nVar);
        }
        else
        {
            rptCompanyClient_PostBinding();
            lblClientID.Text = "0";
        }

        fillLstGroup();
        fillParentGroup();

        ScriptManager.RegisterStartupScript(this, this.GetType(), "key", "<script language='javascript'> checkAvailability();</script>", false);
    }

    /// <summary>
    /// Sets one permission row for the group. SetGroupPrivelege runs first with the group,
    /// permission, client and user ids, then SetPermission writes nAllowed 1 when checked or 0 when
    /// unchecked. A checked Allow box is locked and clears the row's Deny box on screen; that
    /// server-side change does not raise chkDeny_CheckedChanged.
    /// </summary>
    protected void chkAllow_CheckedChanged(object sender, EventArgs e)
    {
        lblMessage.Text = "";
        lblMessage.Visible = true;

        CheckAccessiblity(2);

        if (lblMessage.Text == "")
        {
            CheckBox chkAllow = (CheckBox)sender;
            RepeaterItem rptItem = ((RepeaterItem)chkAllow.NamingContainer);

            Label lblPermission = rptItem.FindControl("lblPermission") as Label;

            CheckBox chkDeny = rptItem.FindControl("chkDeny") as CheckBox;

            if (lblPermission != null)
            {
                ClsGroupMaster objGroup = new ClsGroupMaster();

                objGroup.nGroupId = Int64.Parse(lblID.Text);

                objGroup.nPermissionId = Int32.Parse(lblPermission.Text);
                objGroup.nClientID = str.objCurrentUser.nClientId;
                objGroup.nUserId = str.objCurrentUser.nUserId;

                objGroup.SetGroupPrivelege();

                if (chkAllow.Checked == true)
                {
                    objGroup.nAllowed = 1;
                    chkAllow.Enabled = false;
                    chkDeny.Checked = false;
                    objGroup.SetPermission();
                }
                else
                {
                    objGroup.nAllowed = 0;
                    objGroup.SetPermission();
                    chkAllow.Enabled = true;
                }
            }

        }
    }

    /// <summary>
    /// Runs under option 3, and both branches call SetPermission with nAllowed 0. Checking Deny
    /// locks the box and moves all parents back with ClearParent; unchecking unlocks it and reloads
    /// parents with fillParentGroup.
    /// </summary>
    protected void chkDeny_CheckedChanged(object sender, EventArgs e)
    {
        lblMessage.Text = "";
        lblMessage.Visible = true;
        
        CheckAccessiblity(3);

        if (lblMessage.Text == "")
        {
            CheckBox chkDeny = (CheckBox)sender;
            RepeaterItem rptItem = ((RepeaterItem)chkDeny.NamingContainer);

            Label lblPermission = rptItem.FindControl("lblPermission") as Label;
            if (lblPermission != null)
            {
                ClsGroupMaster objGroup = new ClsGroupMaster();

                objGroup.nGroupId = Int64.Parse(lblID.Text);

                objGroup.nPermissionId = Int32.Parse(lblPermission.Text);
                objGroup.nClientID = str.objCurrentUser.nClientId;
                objGroup.nUserId = str.objCurrentUser.nUserId;

                objGroup.SetGroupPrivelege();
                fillLstGroup();

                if (chkDeny.Checked == true)
                {
                    objGroup.nAllowed = 0;
                    chkDeny.Enabled = false;
                    ClearParent();
                    objGroup.SetPermission();
                }
                else
                {
                    objGroup.nAllowed = 0;
                    objGroup.SetPermission();
                    chkDeny.Enabled = true;
                    fillParentGroup();
                }
                // This last fillLstGroup rebinds the available list from the data source,
                // replacing whatever ClearParent added to it or fillParentGroup removed from it.
                fillLstGroup();

                ScriptManager.RegisterStartupScript(this, this.GetType(), "key", "<script language='javascript'> checkAvailability();</script>", false);
            }

        }
    }

    /// <summary>
    /// Adds (InsertPrivilegeEditGroup) or removes (DeletePrivilegeEditGroup) the edit-group
    /// privilege of the group in lblID for the client row whose box changed. The list reload, the
    /// lblClientID update and the client script run even when the access check fails.
    /// </summary>
    protected void chkClient_CheckedChanged(object sender, EventArgs e)
    {
        lblMessage.Text = "";
        lblMessage.Visible = true;

        CheckAccessiblity(2);

        if (lblMessage.Text == "")
        {
            CheckBox chkClient = (CheckBox)sender;
            RepeaterItem rptItem = ((RepeaterItem)chkClient.NamingContainer);

            Label lblClientMasterID = rptItem.FindControl("lblClientID") as Label;
            CheckBox chkCheckClient = (CheckBox)sender;

            if (lblClientMasterID != null)
            {
                ClsGroupMaster objGroup = new ClsGroupMaster();
                objGroup.nClientGroupId = Convert.ToInt32(lblClientMasterID.Text);
                objGroup.nGroupId = Int64.Parse(lblID.Text);

                objGroup.nClientID = str.objCurrentUser.nClientId;
                objGroup.nUserId = str.objCurrentUser.nUserId;


                if (chkCheckClient.Checked == true)
                {
                    // Each request gets a new page instance, so strClientIds starts empty here and
                    // becomes, for example, "12," after row 12 is checked.
                    strClientIds = strClientIds + lblClientMasterID.Text + ",";

                    objGroup.nClientGroupId = Convert.ToInt32(lblClientMasterID.Text);
                    objGroup.InsertPrivilegeEditGroup();

                }
                else
                {
                    objGroup.DeletePrivilegeEditGroup();
                }
            }

        }
        // These reloads read lblClientID before the assignment below, so they still use its
        // previous value.
        fillLstGroup();
        fillParentGroup();

        // After an uncheck or a denied access check, strClientIds is empty, so the label is
        // cleared.
        lblClientID.Text = strClientIds;

        ScriptManager.RegisterStartupScript(this, this.GetType(), "key", "<script language='javascript'> checkAvailability();</script>", false);
    } 

    #endregion

    #region RADIOBUTTON ACTIONS

    /// <summary>
    /// Handles a row's Read box in rptDescription under option 1; the row's own lblID label gives
    /// the client group id, and permission id 1 stands for read. SetDescPermission runs first,
    /// before nAllowed is set. Checking Read then writes nAllowed 1 and locks the box; unchecking
    /// calls RemoveDescPermission and unlocks both boxes. If the row's Edit box is checked,
    /// permission 2 is written again as allowed and Edit is locked.
    /// </summary>
    protected void chkRead_CheckedChanged(object sender, EventArgs e)
    {
        lblMessage.Text = "";
        lblMessage.Visible = true;

        CheckAccessiblity(1);

        if (lblMessage.Text == "")
        {
            CheckBox chkRead = (CheckBox)sender;
            RepeaterItem rptItem = ((RepeaterItem)chkRead.NamingContainer);

            Label lblClientGroupId = rptItem.FindControl("lblID") as Label;
            CheckBox chkEdit = rptItem.FindControl("chkEdit") as CheckBox;

            if (lblClientGroupId != null)
            {
                ClsGroupMaster objGroup = new ClsGroupMaster();

                objGroup.nGroupId = Int64.Parse(lblID.Text);

                objGroup.nClientGroupId = Convert.ToInt32(lblClientGroupId.Text);
                objGroup.nPermissionId = 1;
                objGroup.nClientID = str.objCurrentUser.nClientId;
                objGroup.nUserId = str.objCurrentUser.nUserId;

                objGroup.SetDescPermission();

                // Unlocks Read on every row where Edit is off, releasing a lock left from an
                // earlier Edit check.
                foreach (RepeaterItem r in rptDescription.Items)
                {
                    RepeaterItem rItem = ((RepeaterItem)r);

                    CheckBox ChkBoxEdit = rItem.FindControl("chkEdit") as CheckBox;
                    CheckBox ChkBoxRead = rItem.FindControl("chkRead") as CheckBox;

                    if (ChkBoxEdit.Checked == false)
                        ChkBoxRead.Enabled = true;
                }

                if (chkRead.Checked == true)
                {
                    objGroup.nAllowed = 1;
                    objGroup.SetDescPermission();
                    chkRead.Enabled = false;
                }
                else if (chkRead.Checked == false)
                {
                    objGroup.nAllowed = 0;
                    objGroup.RemoveDescPermission();
                    chkRead.Enabled = true;
                    chkEdit.Enabled = true;
                }

                if (chkEdit.Checked == true)
                {
                    objGroup.nPermissionId = 2;
                    objGroup.nAllowed = 1;
                    objGroup.SetDescPermission();
                    chkEdit.Enabled = false;
                    
                }                
            }
        }
    }

    /// <summary>
    /// Edit implies read. Checking Edit writes permission 2 as allowed, checks and locks the row's
    /// Read box, then writes read (1) and edit (2) as allowed. Unchecking calls
    /// RemoveDescPermission with permission id 1 and unlocks both boxes.
    /// </summary>
    protected void chkEdit_CheckedChanged(object sender, EventArgs e)
    {
        lblMessage.Text = "";
        lblMessage.Visible = true;

        CheckAccessiblity(1);

        if (lblMessage.Text == "")
        {
            CheckBox chkEdit = (CheckBox)sender;
            RepeaterItem rptItem = ((RepeaterItem)chkEdit.NamingContainer);

            Label lblClientGroupId = rptItem.FindControl("lblID") as Label;
            CheckBox chkRead = rptItem.FindControl("chkRead") as CheckBox;

            if (lblClientGroupId != null)
            {
                ClsGroupMaster objGroup = new ClsGroupMaster();

                objGroup.nGroupId = Int64.Parse(lblID.Text);

                objGroup.nClientGroupId = Convert.ToInt32(lblClientGroupId.Text);
                objGroup.nPermissionId = 2;
                objGroup.nClientID = str.objCurrentUser.nClientId;
                objGroup.nUserId = str.objCurrentUser.nUserId;

                objGroup.SetDescPermission();


                foreach (RepeaterItem r in rptDescription.Items)
                {
                    RepeaterItem rItem = ((RepeaterItem)r);

                    CheckBox ChkBoxEdit = rItem.FindControl("chkEdit") as CheckBox;
                    CheckBox ChkBoxRead = rItem.FindControl("chkRead") as CheckBox;

                    if (ChkBoxEdit.Checked == false)
                        ChkBoxRead.Enabled = true;
                }

                if (chkEdit.Checked == true)
                {
                    objGroup.nAllowed = 1;
                    objGroup.SetDescPermission();
                    
                    // Read is forced on here, so the read branch below always writes nAllowed 1.
                    chkRead.Checked = true;
                    chkRead.Enabled = false;

                    //Read
                    if (chkRead.Checked == true)
                    {
                        objGroup.nPermissionId = 1;
                        objGroup.nAllowed = 1;
                        objGroup.SetDescPermission();
                    }
                    else
                    {
                        objGroup.nPermissionId = 1;
                        objGroup.nAllowed = 0;
                        objGroup.SetDescPermission();
                    }

                    //Edit
                    if (chkEdit.Checked == true)
                    {
                        objGroup.nPermissionId = 2;
                        objGroup.nAllowed = 1;
                        objGroup.SetDescPermission();
                    }
                    else
                    {
                        objGroup.nPermissionId = 2;
                        objGroup.nAllowed = 0;
                        objGroup.SetDescPermission();
                    }


                }
                else if (chkEdit.Checked == false)
                {
                    objGroup.nAllowed = 0;
                    objGroup.nPermissionId = 1;
                    objGroup.RemoveDescPermission();

                    chkEdit.Enabled = true;
                    chkRead.Enabled = true;
                }                    
            }
        }
    }

    #endregion

    #region BUTTON_CLICK

    protected void lbkbtnCheckGroupId_Click(object sender, EventArgs e)
    {
    }

    #endregion
}
