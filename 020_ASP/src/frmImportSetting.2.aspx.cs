/*
 * The page collects a second SQL Server's host, port, login and database, then runs two SQL batch
 * files against that server. On first load it requires a logged-in session and rights on form code
 * "0013", ending the response with a message code if either is missing. It then prefills host,
 * user and password from session values. The Next button calls ImportSetting, which proceeds only
 * if CheckSecondServerExist succeeds, then runs the ACS batch against the entered database and the
 * HR batch against a fixed one, showing the reported errors in the hidden message table.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;


using System.Data.SqlClient;


public partial class Forms_frmImportSetting : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Prefill only on the first request, so on postback the values the user typed are not
        // overwritten by session values.
        if (!Page.IsPostBack)
        {
            PageLoad();
        }
    }

    #region Functions
    private void PageLoad()
    {
        if (Session["MasterId"] == null)
        { // To give Top level Rights, If Child form is open as Top level
            Session["MasterId"] =
                    ClsCore.ValidateMasterID(Session["UserID"].ToString());
        }

        if (Session["UserName"] == null)
        {    //If User not Loged In
            Session["EnableValidation"] = false;
            Session["FormRights"] = null;
            Response.Write(ClsExceptionUI.GenerateMessageCode(3));
            // Response.End stops the request here, so the prefill below never runs for a user who
            // is not logged in.
            Response.End();
        }
        else
        {
            int intPageRights = ClsCore.ValidateRights(
                                  Session["UserID"].ToString(),
                                  "SP_FORM_RIGHTS", "0013");

            // A negative value means no access; zero or more is stored as the form's rights.
            if (intPageRights < 0)
            {    //Not Allowed to access the form
                Session["EnableValidation"] = false;
                Session["FormRights"] = null;
                Response.Write(ClsExceptionUI.GenerateMessageCode(4));
                Response.End();
            }
            else
                AssignView(intPageRights);
        }

        // Port and database name are not prefilled. The three ACS_ session keys must be set, or
        // ToString throws.
        txtServerName.Text = Session["ACS_SERVER"].ToString();
        txtUserName.Text = Session["ACS_USERNAME"].ToString();
        txtPassword.Text = Session["ACS_PASSWORD"].ToString();
    }

    private void AssignView(int intPageRights)
    {
        Session["FormRights"] = intPageRights;

    }
    #endregion

    #region Events
    protected void btnSave_Click(object sender, EventArgs e)
    {
        ImportSetting();
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Forms/frmDashboard.aspx");
    }
    
    #endregion

    protected void btnImport_Click(object sender, EventArgs e)
    {
        ImportSetting();
    }
    /// <summary>
    /// Example: server "db01" and port "1433" give a data source of "db01,1433". The builder quotes
    /// values that contain separators such as ';'.
    /// </summary>
    private static string BuildConnectionString(string server, string port, string database, string userId, string password)
    {
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
        builder.DataSource = server + "," + port;
        builder.InitialCatalog = database;
        builder.UserID = userId;
        builder.Password = password;
        return builder.ConnectionString;
    }
    private void ImportSetting()
    {
        ClsCore objCore = new ClsCore();
        string host = txtServerName.Text;
        string userName = txtUserName.Text;
        string password = txtPassword.Text;
        string port = txtPort.Text;

        string databaseName = txtDatabaseName.Text;
        
        // The area and user updates and both batch runs happen only when this check returns true.
        // Otherwise only the connection error is shown.
        if (objCore.CheckSecondServerExist(host, userName, password, port))
        {
            int iSyncResultArea = objCore.UpdateAreaAllTablesSync(host, userName, password, port);
            objCore.UpdateCrInUser(host, userName, password, port);
            //ACS
            string pathACS = Server.MapPath("~/SqlBatches/ACS_Migration.sql");
            string connectionString = BuildConnectionString(txtServerName.Text, txtPort.Text,
                 txtDatabaseName.Text, txtUserName.Text, txtPassword.Text);

            string BatchIdACS = "20";
            ClsCore objClsCore = new ClsCore();
            if ((System.IO.File.Exists(pathACS)))
            {
                objClsCore.ExecuteQueryFromFile(pathACS, Session["UserID"].ToString(), BatchIdACS, connectionString, host, userName, password, port, databaseName);
                btnSave.Visible = false;
                // This message is replaced by the HR run below when the HR file exists, so only
                // the HR errors remain visible then.
                ltMessage.Text = objClsCore.ExecuteQueryFromFileErrors;
                trBackup.Visible = true;
                trMessage.Visible = true;
                trMessage.Style.Add("display", "block");
                trMessage.Style["display"] = "block";

                // A version already in the session is kept. The default is set only when the value
                // is missing or empty.
                if (Session["ACS_VERSION"] == null || Session["ACS_VERSION"].ToString() == "")
                    Session["ACS_VERSION"] = "oshare_1_21_001";
            }
            else
            {
                // The HR step below still runs after this, and its result can replace this
                // message.
                ltMessage.Text = "Unable to upgrade, File not found<br/>";
                ltMessage.Text += pathACS;
            }
             

            //HR
            string pathHR = Server.MapPath("~/SqlBatches/HR_Migration.sql");
            // The HR batch uses the fixed database "bravitec_hr" rather than the entered name,
            // though databaseName is still passed to the call.
            string connectionStringHR = BuildConnectionString(txtServerName.Text, txtPort.Text,
                  "bravitec_hr", txtUserName.Text, txtPassword.Text);

            string BatchIdHR = "2";
            if ((System.IO.File.Exists(pathHR)))
            {
                objClsCore.ExecuteQueryFromFile(pathHR, Session["UserID"].ToString(), BatchIdHR, connectionStringHR, host, userName, password, port, databaseName);
                btnSave.Visible = false;
                ltMessage.Text = objClsCore.ExecuteQueryFromFileErrors;
                trBackup.Visible = true;
                trMessage.Visible = true;
                trMessage.Style.Add("display", "block");
                trMessage.Style["display"] = "block";
                
                if (Session["HR_VERSION"] == null || Session["HR_VERSION"].ToString() == "")
                    Session["HR_VERSION"] = "oshare_HR_1_8_001";
            }
            else
            {
                ltMessage.Text = "Unable to upgrade, File not found<br/>";
                ltMessage.Text += pathHR;
            }
            
        }
        else
        {
            ltMessage.Text = "Unable to upgrade, Unable to connect server (Wrong server and login details)";

        }
    }
}
