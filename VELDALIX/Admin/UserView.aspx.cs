/*
 * Admin page that creates or edits an admin user and chooses which admin menus that user may open.
 * Page_Load checks the session and the Id query value. On first load, fillForm runs stored
 * procedure spAdminLogin to fill the fields, and BindAdminTree builds TreeView1 from the
 * procedure's second table. On save, btn_SaveUser_Click stores the user through saveData, which
 * calls the same procedure, and gathers the checked leaf menus with getChildCheck. It then
 * replaces that user's menu rights and redirects to UserMaster.aspx. The hst table is shared by
 * fillForm and saveData, and each of them clears it first.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;


public partial class Admin_UserView : System.Web.UI.Page
{
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();


    protected void Page_Load(object sender, EventArgs e)
    {
        // Admin pages open only in the SaaS build, and then only with IsAdmin, sUserName and
        // AdminUserID in session; in any other case the user goes to the logout URL.
        // Response.Redirect ends the request, so nothing below runs in those cases.
        if (clsVersion.IsSAAS())
        {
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

        string sId = Request.QueryString["Id"];
        // IsInteger(null) is true because Convert.ToInt32(null) gives 0, so a missing Id passes
        // and means a new user; text such as "abc" sends the browser to AdminHome.
        if (IsInteger(sId) == false) { Response.Redirect("~/Admin/AdminHome.aspx"); }
        if (!Page.IsPostBack)
        {
            // The form is filled only on first load, so a postback keeps the typed values and the
            // tree's check marks.
            fillForm(sId);
        }
    }

    /// <summary>
    /// True when Convert.ToInt32 accepts the text, as with "42" or null; false for "4.2" or for a
    /// value beyond the Int32 range.
    /// </summary>
    protected static bool IsInteger(string value)
    {
        try
        {
            Convert.ToInt32(value);
            return true;
        }
        catch 
        {
            return false;
        }
    }

    protected void btn_SaveUser_Click(object sender, EventArgs e)
    {
        AdminUser _adminUser = new AdminUser();
        string sActionType = "";
        // With no Id this is an insert with nUserId 0; with an Id it is an edit of that user.
        if (Request.QueryString["Id"] == null)
        {
            sActionType = "Insert";
            _adminUser.nUserId = 0;
        }
        else
        {
            sActionType = "Edit";
            _adminUser.nUserId = Convert.ToInt32(Request.QueryString["Id"].ToString());
        }
        _adminUser.sLoginId = txtLogin.Text;
        _adminUser.sPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(txtPaswrd.Text.Trim(), "MD5");
        _adminUser.sUserName = txtUserName.Text;
        _adminUser.nStatus = Convert.ToInt32(rblStatus.SelectedItem.Value);

        // saveData returns the UserId column of the procedure's first row. A "0" is taken to mean
        // the login id already exists, and the menu rights are then left as they were.
        string sId = saveData(_adminUser).ToString().ToLower();
        if (sId == "0")
        {
            lblMessage.Visible = true;
            lblMessage.Text = " Login Id already exist !"; return; 
        }
        string sXml = string.Empty;
        // This loop collects the checked leaf menu ids as "id@" text. A top node with children
        // adds only its checked leaves and never its own value. A childless top node adds itself
        // when it is checked. For example, node 1 with child 5 checked and child 6 unchecked, plus
        // a checked leaf 9, gives "5@9@".
        for (int i = 0; i < TreeView1.Nodes.Count; i++)
        {
            if (TreeView1.Nodes[i].ChildNodes.Count > 0)
            {               
                sXml = getChildCheck(TreeView1.Nodes[i],  sXml);                
            }
            else if (TreeView1.Nodes[i].Checked)
            {
                sXml = sXml + TreeView1.Nodes[i].Value + "@";
            }
            else
            {
                // This is a childless unchecked node, so getChildCheck finds no children and
                // returns sXml unchanged.
                sXml = getChildCheck(TreeView1.Nodes[i],sXml);
            }
        }
        clsAdminUsers objAdminUser = new clsAdminUsers();
        // The old rights are deleted first so that the saved set replaces them; when nothing is
        // checked, the user ends up with no rights.
        objAdminUser.DeleteAdminMenuRightsForUser(sId);
        if (sXml.Length > 0)
        {
            // The trailing "@" is dropped so that Split yields no empty id: "5@9@" becomes
            // {"5","9"}.
            string sItem = sXml.Substring(0, sXml.Length - 1);
            string[] menuIds = sItem.Split('@');
            objAdminUser.InsertAdminMenuRightsForUser(sId, menuIds);
        }
        Response.Redirect("UserMaster.aspx?Action=" + sActionType + "");
    }

    /// <summary>
    /// Walks the subtree of node depth first and appends each checked leaf's value plus "@" to
    /// sMainID. A child that has children is searched whether or not it is checked, and it is never
    /// added itself, so a checked leaf under an unchecked parent still counts.
    /// </summary>
    private string getChildCheck(TreeNode node, string sMainID)
    {
        string sXml=sMainID;
        for (int j = 0; j < node.ChildNodes.Count; j++)
        {
            if (node.ChildNodes[j].Checked)
            {
               if (node.ChildNodes[j].ChildNodes.Count > 0)
               {
                   sXml = getChildCheck(node.ChildNodes[j],  sXml);
               }
               else
               {
                   sXml = sXml + node.ChildNodes[j].Value + "@";
               }
            }
            else
            {
                sXml = getChildCheck(node.ChildNodes[j], sXml);
            }
        }
        return sXml;
    }

    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("UserMaster.aspx");
    }

    /// <summary>
    /// An empty or missing id is sent as "0". When table 0 has a row, the form switches to edit
    /// mode. Table 1, when present, lists the menus with IsChecked for this user.
    /// </summary>
    public void fillForm(string nUserId)
    {
        if (nUserId == null || nUserId == "")
        {
            nUserId = "0";
        }

        // BlankForm sets the add-mode texts first, and edit mode then overwrites them.
        BlankForm();
        hst.Clear();
        hst.Add("Action", "GetUserDetails");
        hst.Add("nUserId", nUserId);
        DataSet DS = objMain.GetDataSet("spAdminLogin", CommandType.StoredProcedure, hst);
        if (DS.Tables.Count > 0)
        {
            if (DS.Tables[0].Rows.Count > 0)
            {
                txtUserName.Text = DS.Tables[0].Rows[0]["sUserName"].ToString();

                txtLogin.Text = DS.Tables[0].Rows[0]["sLoginId"].ToString();
                txtPaswrd.Attributes["value"] = DS.Tables[0].Rows[0]["sPassword"].ToString();
                txtConfirmPassword.Attributes["value"] = DS.Tables[0].Rows[0]["sPassword"].ToString();
                txtLogin.Enabled = false;
                // SelectedValue throws ArgumentOutOfRangeException when nStatus matches no item of
                // rblStatus.
                rblStatus.SelectedValue = DS.Tables[0].Rows[0]["nStatus"].ToString();
                btn_SaveUser.Text = "<i class='icon-ok icon-white'></i> Update";
                Label1.Text = "Edit User";
                txtPaswrd.Visible = false;
                txtConfirmPassword.Visible = false;
                trConfirmPassword.Visible = false;
                trPassword.Visible = false;
            }
            if (DS.Tables.Count > 1)
            {
                BindAdminTree(DS.Tables[1]);
            }

        }
    }

    protected void BlankForm()
    {
        txtUserName.Text= "";
        txtLogin.Text = "";
        txtPaswrd.Text = "";
        txtConfirmPassword.Text = "";
        btn_SaveUser.Text = "<i class='icon-ok icon-white'></i> Save";
        Label1.Text = "Add New User";
    }

    public class AdminUser
    {
        public int nUserId
        {
            get;
            set;
        }
        public string sLoginId
        {
            get;
            set;
        } 
        public string sUserName
        {
            get;
            set;
        }
        public string sPassword
        {
            get;
            set;
        }
        public int nStatus
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A nUserId of 0 sends InsertUser, and any other id is sent with EditUser. The first table
    /// must have a row, or reading UserId throws.
    /// </summary>
    public string saveData(AdminUser AU)
    {
        hst.Clear();       
        hst.Add("sUserName", AU.sUserName);
        hst.Add("sLoginId", AU.sLoginId);
        hst.Add("sPassword", AU.sPassword);
        hst.Add("nStatus", AU.nStatus);
        if (AU.nUserId != 0)
        {
            hst.Add("Action", "EditUser");
            hst.Add("nUserId", AU.nUserId);
        }
        else
        {
            hst.Add("Action", "InsertUser");
        }
        DataSet ds = objMain.GetDataSet("spAdminLogin", CommandType.StoredProcedure, hst);
        return ds.Tables[0].Rows[0]["UserId"].ToString();
    }

    /// <summary>
    /// Rows with nParentId "0" become top nodes, and getAdminChildMenu attaches their descendants.
    /// IsChecked must read "True" or "False", or Convert.ToBoolean throws FormatException.
    /// </summary>
    protected void BindAdminTree(DataTable dt)
    {
        if (dt.Rows.Count == 0) { return; }
        for (int iCount = 0; iCount < dt.Rows.Count; iCount++)
        {
            if (dt.Rows[iCount]["nParentId"].ToString() == "0")
            {
                TreeNode node = new TreeNode();              
                node.SelectAction = TreeNodeSelectAction.None;
                node.Text = dt.Rows[iCount]["sMenuName"].ToString();
                node.Value = dt.Rows[iCount]["nMenuId"].ToString();
                node.Checked =Convert.ToBoolean(dt.Rows[iCount]["IsChecked"].ToString());
                node.ExpandAll();
                TreeView1.Nodes.Add(getAdminChildMenu(node, dt, dt.Rows[iCount]["nMenuId"].ToString()));
            }
        }
    }

    /// <summary>
    /// Adds as a child each row whose nParentId equals menuId, recursing on that child, and returns
    /// parentNode. Each call scans all rows, so n menus cost about n² row checks. The parent ids
    /// must form a tree, because a loop would recurse without end.
    /// </summary>
    private TreeNode getAdminChildMenu(TreeNode parentNode, DataTable dt, string menuId)
    {
        for (int j = 0; j < dt.Rows.Count; j++)
        {
            if (dt.Rows[j]["nParentId"].ToString() == menuId)
            {
                parentNode.NavigateUrl = "";
                TreeNode node = new TreeNode();
                node.SelectAction = TreeNodeSelectAction.None;
                node.Value = dt.Rows[j]["nMenuId"].ToString();
                node.Text = dt.Rows[j]["sMenuName"].ToString();
                node.Checked = Convert.ToBoolean(dt.Rows[j]["IsChecked"].ToString());
                node.ExpandAll();
                parentNode.ChildNodes.Add(getAdminChildMenu(node, dt, dt.Rows[j]["nMenuId"].ToString()));
            }         
        }
        return parentNode;
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloads the same URL as a fresh GET, so IsPostBack is false and fillForm restores the
        // stored values; passing true ends this request.
        Response.Redirect(Request.Url.AbsoluteUri, true); 
    }
}
