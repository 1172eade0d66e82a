/*
 * Runs the login page: the first load clears the session, shows a logo for the company type and
 * fills the login ID from the LEId and LPass cookies, locking the fields when both cookies are
 * present. On submit, the company type of location 'CHO' chooses between the SD login views and
 * Login_Entry_V1. The typed credentials, escaped by SqlText, are matched against that view, and
 * the user's ID, name and location are stored in Session. Every sub-module transaction the matched
 * role lacks then gets a default adm_role_transaction row, and the user is redirected by the type
 * in adm_m_company. The submit handler reads compType.ToolTip, which FillCompanyType sets on the
 * first load.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;

public partial class Login : System.Web.UI.Page
{
    protected override void OnPreInit(EventArgs e)
    {
        // ASP.NET accepts a Theme change only up to PreInit, so it is set here and not in
        // Page_Load.
        Page.Theme = "skinfile";
        base.OnPreInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request, postbacks included, so the handler exists when the click
        // event is raised after Load.
        btnSubmit.Click += btnSubmit_Click;
        if (!IsPostBack)
        {
            lblMessage.Text = string.Empty;
            // Drops any LoginID, UserName or LocationCode left from an earlier login before the
            // form is shown.
            Session.RemoveAll();
            objutility.InvokeClearPool();
            FillCompanyType();

            // A missing cookie leaves the box empty and no decryption is attempted.
            txtLoginId.Text = Request.Cookies["LEId"] != null ? Encryption.Decrypt(Request.Cookies["LEId"].Value) : "";
            string savedPassword = Request.Cookies["LPass"] != null ? Encryption.Decrypt(Request.Cookies["LPass"].Value) : "";

            // The box is ticked only when both cookies give non-blank text; a saved ID without a
            // password leaves the form editable.
            chkRememberMe.Checked = !string.IsNullOrWhiteSpace(txtLoginId.Text) && !string.IsNullOrWhiteSpace(savedPassword);

            // The password box is locked but never filled here; btnSubmit_Click takes the password
            // from the LPass cookie when the box comes back empty.
            if (chkRememberMe.Checked)
            {
                txtLoginId.ReadOnly = true;
                txtPassword.ReadOnly = true;
                btnForgotPassword.Visible = false;
            }
            else
            {
                txtLoginId.ReadOnly = false;
                txtPassword.ReadOnly = false;
                btnForgotPassword.Visible = true;
            }
        }
    }

    private static bool IsLocalUrl(string url)
    {
        if (string.IsNullOrEmpty(url) || url.IndexOf('\\') >= 0 || url.StartsWith("//"))
            return false;
        foreach (char c in url)
        {
            if (char.IsControl(c) || char.IsWhiteSpace(c))
                return false;
        }
        Uri uri;
        return Uri.TryCreate(url, UriKind.Relative, out uri);
    }

    /// <summary>
    /// Doubles backslashes and single quotes before a value is put between quotes in SQL text;
    /// "O'Neil" becomes "O''Neil", and null becomes an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? string.Empty : value.Replace("\\", "\\\\").Replace("'", "''");
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {        
        // Sets the workflow flag used to pick the login query below. Only the exact text "SD"
        // turns it on, and it is off when no row is found.
        string sSql = "select CompType from adm_m_location where Location_Code = 'CHO'";
        DataTable dt = objWb.GetDetails(sSql);
        if (dt.Rows.Count > 0)
        {
            string CompType = dt.Rows[0]["CompType"].ToString();
            clsIMS2SD.isSDWorkFlow = CompType == "SD";
        }
        else
        {
            clsIMS2SD.isSDWorkFlow = false;
        }

        string enteredPassword = txtPassword.Text;
        // With remember-me ticked, the password box is read-only and empty, so the password is
        // decrypted from the cookie instead.
        if (string.IsNullOrEmpty(enteredPassword) && chkRememberMe.Checked && Request.Cookies["LPass"] != null)
            enteredPassword = Encryption.Decrypt(Request.Cookies["LPass"].Value);

        string loginId = SqlText(txtLoginId.Text);
        string password = SqlText(enteredPassword);

        if (clsIMS2SD.isSDWorkFlow)
        {
            // CheckRecordExists runs a lookup against SD_Login_Entry_V1 first. On a match, that
            // view is joined to Adm_M_Login_Master to get the location. Otherwise SD_Login_Entry_V
            // is read on its own, which has no Location_Name column.
            if (CheckRecordExists(txtLoginId.Text, enteredPassword) == true)
                sSql = "SELECT LEV.Role_Code,LEV.LoginId,LEV.Password,LEV.User_Name,LEV.Profile_Available,LMV.Location_Code FROM SD_Login_Entry_V1 LEV Left Outer Join  Adm_M_Role R On LEV.Role_Code = R.Role_Code JOIN Adm_M_Login_Master LMV ON clsIMS2.EncryptString(LMV.Login_Id)=clsIMS2.EncryptString('" + loginId + "') WHERE UPPER(clsIMS2.EncryptString(LEV.LoginId))=UPPER(clsIMS2.EncryptString('" + loginId + "')) AND UPPER(clsIMS2.EncryptString(LEV.Password))=UPPER(clsIMS2.EncryptString('" + password + "')) GROUP BY LEV.Role_Code,LEV.LoginId,LEV.Password,LEV.User_Name,LEV.Profile_Available,LMV.Location_Code,LEV.Role_Type;";
            else
                sSql = "SELECT Role_Code,LoginId,Password,User_Name,Profile_Available,Location_Code FROM SD_Login_Entry_V WHERE UPPER(clsIMS2.EncryptString(LoginId))=UPPER(clsIMS2.EncryptString('" + loginId + "')) AND UPPER(clsIMS2.EncryptString(Password))=UPPER(clsIMS2.EncryptString('" + password + "'))";
        }
        else
        {
            // Matches ID and password after passing both sides through clsIMS2.EncryptString and
            // UPPER. Location_Name comes from Adm_M_Location_V by code and type. The GROUP BY
            // merges duplicates, so more than one row means different role or location
            // combinations.
            sSql = "select LEV.Role_Code,LEV.LoginId,LEV.Password,LEV.User_Name,LEV.Profile_Available,LMV.Location_Code, LV.Location_Name"
                + " from Login_Entry_V1 LEV Left Outer Join  Adm_M_Role R On LEV.Role_Code = R.Role_Code"
                + " JOIN Adm_M_Login_Master LMV on clsIMS2.EncryptString(LMV.Login_Id)=clsIMS2.EncryptString('" + loginId + "')"
                + " LEFT OUTER JOIN Adm_M_Location_V LV ON LMV.Location_Code = LV.Location_Code AND LMV.Location_Type = LV.Location_Type"               
                  + " where UPPER(clsIMS2.EncryptString(LEV.LoginId))=UPPER(clsIMS2.EncryptString('" + loginId + "')) and UPPER(clsIMS2.EncryptString(LEV.Password))=UPPER(clsIMS2.EncryptString('" + password + "')) group by LEV.Role_Code,LEV.Role_Type,LEV.LoginId,LEV.Password,LEV.User_Name,LEV.Profile_Available,LMV.Location_Code, LV.Location_Name ";
        }
        dt = objWb.GetDetails(sSql);
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Session["LoginID"] = dt.Rows[i]["LoginId"].ToString();
                Session["UserName"] = dt.Rows[i]["User_Name"].ToString();
                // The location is always taken from the first row, whichever row the loop is on.
                Session["LocationCode"] = dt.Rows[0]["Location_Code"].ToString();

                // Several rows with a blank location means the user must pick one. The ID and
                // password are written back under the cookie names Page_Load reads, and break
                // leaves the loop before any role rows are added.
                if (dt.Rows.Count > 1 && Session["LocationCode"].ToString() == "" && string.IsNullOrWhiteSpace(Session["LocationCode"].ToString()))
                {
                    Encryption.SetCookie("LEId", txtLoginId.Text);
                    Encryption.SetCookie("LPass", enteredPassword);
                    Response.Redirect("LocationSelection.aspx", false);
                    break;
                }
                // Only the non-SD query returns Location_Name, so SD logins store an empty string.
                Session["Location_Name"] = dt.Columns.Contains("Location_Name") ? dt.Rows[0]["Location_Name"].ToString().Trim() : string.Empty;

                DataSet ds = null;
                // Lists sub-modules that have a Phase_Code and belong to a module enabled for the
                // company type read into compType.ToolTip at first load.
                ds = objWb.ExecuteCommands("select * from Adm_M_Sub_Modules where Phase_Code <> '' and Module_Code  in (select Module_Code from Adm_M_Company_Module where   Comp_Type='" + SqlText(compType.ToolTip) + "')");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                       // A count of "0" means this role has no row yet for the transaction, so a
                       // default one is inserted.
                       if (objWb.GetValue("select count(1) from adm_role_transaction where  Role_Code='" + SqlText(dt.Rows[i]["Role_Code"].ToString()) + "' and transaction_id='" + SqlText(ds.Tables[0].Rows[j]["Transaction_Id"].ToString()) + "'") == "0")
                        {
                            // INSERT ... SELECT takes Role_Code from adm_m_login_role. Most flags
                            // are set to 'Y', Hide and Lock to 'N', SrlNo to 30 and status to '0';
                            // limit 1 with order by Srl_No keeps it to one row.
                            sSql = "INSERT INTO adm_role_transaction (Transaction_Id,LoginId, Role_Code, View_Flag, Save_Flag, Edit_Flag, Delete_Flag, Print_Flag, Hide_Flag, Lock_Flag, Authority_Flag, Start_Date,  End_Date, Created_By, Created_Date,SrlNo, Status_Code) ";
                            sSql += " SELECT '" + SqlText(ds.Tables[0].Rows[j]["Transaction_Id"].ToString()) + "','" + SqlText(Convert.ToString(Session["LoginID"])) + "', Role_Code, 'Y','Y','Y','Y','Y','N','N','Y', CURDATE(), CURDATE(), '" + SqlText(Convert.ToString(Session["UserName"])) + "', CURRENT_TIMESTAMP(), 30, '0' FROM adm_m_login_role WHERE ";
                            // Profile_Available 'N' or role ADM finds the source row by role; any
                            // other user is found by their own login ID. Rows for login 'CIS-ADM'
                            // are left out in every case.
                            if (dt.Rows[i]["Profile_Available"].ToString() == "N" || dt.Rows[i]["Role_Code"].ToString() == "ADM")
                                sSql += "Role_Code = '" + SqlText(dt.Rows[i]["Role_Code"].ToString()) + "'";
                            else
                                sSql += "Login_Id = '" + SqlText(dt.Rows[i]["LoginId"].ToString()) + "'";

                            sSql += " and UPPER(login_id) <> 'CIS-ADM' GROUP BY Login_Id,Role_Code order by Srl_No asc limit 1";
                            objWb.ExecuteCommands(sSql);
                        }
                    }
                }
                // Replaces the value read from location 'CHO' with the company-level type for the
                // rest of the session's code.
                clsIMS2SD.isSDWorkFlow = compType.ToolTip == "SD" ? true : false;
            }
            // True after the break to LocationSelection.aspx, which skips the home page redirect.
            if (!Response.IsRequestBeingRedirected)
            {
                string comp = "";
                sSql = "select CompType from adm_m_company";
                comp = objutility.ExecuteSclar(sSql);
                // No company type is handled like "SV".
                if (comp == null || comp == "")
                {
                    Response.Redirect("frmSSV2_Main.aspx", false);
                }
                else
                {
                    if (comp == "SV")
                        Response.Redirect("frmSSV2_Main.aspx", false);
                    else if (comp == "ERP")
                        Response.Redirect("ERP_Index.aspx", false);
                    else
                    {
                        string returnUrl = Request.QueryString["ReturnUrl"];
                        Response.Redirect(IsLocalUrl(returnUrl) ? returnUrl : "Main.aspx", false);
                    }
                }
            }
        }
        else
        {
            lblMessage.Text = "Invalid Login ID!";
        }

    }

    /// <summary>
    /// Maps the company type to a logo; "ERP" and any unknown type share the same image. "SV" hides
    /// the logo and adds two link elements to the page head.
    /// </summary>
    private void FillCompanyType()
    {
        strSQL = "select CompType from adm_m_company";
        compType.ToolTip = objWb.GetValue(strSQL);
        if (compType.ToolTip == "SD")
        {
            compType.ImageUrl = "images/SDWORKFLOW.png";
            compType.Style["height"] = "37px";
        }
        else if (compType.ToolTip == "IT")
            compType.ImageUrl = "images/eXB_IT_giff.gif";
        else if (compType.ToolTip == "GE")
            compType.ImageUrl = "images/eXB_gen_giff.gif";
        else if (compType.ToolTip == "SV")
        {
            compType.ImageUrl = "";
            compType.Visible = false;
            HtmlHead head = (HtmlHead)this.Page.Header;
            HtmlLink link = new HtmlLink();
            link.Href = "App_Themes/skinfile/styleIMSV7.css";
            link.Attributes.Add("rel", "stylesheet");
            link.Attributes.Add("type", "text/css");
            head.Controls.Add(link);
            HtmlLink script = new HtmlLink();
            script.Href = "script/utilityv7.js";
            script.Attributes.Add("type", "text/javascript");
            head.Controls.Add(script);
        }
        else if (compType.ToolTip == "ERP")
        {
            compType.ImageUrl = "images/eXB_mfg_giff.gif";
        }
        else
            compType.ImageUrl = "images/eXB_mfg_giff.gif";
    }

    protected void btnSignUp_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Returns true when the lookup finds a non-blank LoginId. It uses the same EncryptString and
    /// UPPER comparison as the login queries, and it overwrites the shared strSQL field.
    /// </summary>
    protected Boolean CheckRecordExists(string loginId, string password)
    {
        strSQL = "select LoginId from SD_Login_Entry_V1 where UPPER(clsIMS2.EncryptString(LoginId))=UPPER(clsIMS2.EncryptString('" + SqlText(loginId) + "')) and UPPER(clsIMS2.EncryptString(Password))=UPPER(clsIMS2.EncryptString('" + SqlText(password) + "'))";

        return !string.IsNullOrWhiteSpace(objWb.GetValue(strSQL));
    }
    /// <summary>
    /// Without a false second argument, Response.Redirect ends the response at once.
    /// </summary>
    protected void btnForgotPassword_Click(object sender, EventArgs e)
    {
        Response.Redirect("ForgotPassword.aspx");
    }

    protected void Registration_Click(object sender, EventArgs e)
    {
        Response.Redirect("Registration.aspx");
    }
    protected void changePlan_Click(object sender, EventArgs e)
    {
        Response.Redirect("ambala/frmPlanConfig.aspx");
    }
    protected void subscribeNow_Click(object sender, EventArgs e)
    {
        Response.Redirect("SubscriptionWebService/SubscriptionProcess.aspx");
    }
    protected void renewNow_Click(object sender, EventArgs e)
    {
        Response.Redirect("Renewal/RenewalDashboard.aspx");
    }
}
