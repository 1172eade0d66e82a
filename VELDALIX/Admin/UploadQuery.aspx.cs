/*
 * Accepts an uploaded .sql file, saves it under ~/attachments and runs it with the sqlcmd tool
 * against the server of the app's LINQ data context. CreateDataBase takes the password from that
 * context's connection string and connects to master as sa. If sysdatabases lacks dalsanex it
 * creates it; otherwise it sets tblVersion.Flag to 1 unless GetDatabaseProcess already reads it as
 * 1. The script then runs in a child process, and its exit code picks the success or error
 * message. Page_Load applies the same SaaS session gate as the query page.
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
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Web.Configuration;


public class Admin_UploadQuery : System.Web.UI.Page
{
    /// <summary>
    /// Protected fields that the page binds to markup controls by matching ID, since this class is
    /// not partial.
    /// </summary>
    protected Label lblAvailable;
    protected HtmlGenericControl tblmsg;
    protected Label Label1;
    protected FileUpload upDataFile;
    protected LinkButton btnExecute;
    protected LinkButton Button2;

    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    clsDBOperation objMain = new clsDBOperation();
    protected void Page_Load(object sender, EventArgs e)
    {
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
    }

    protected void btnExecute_Click(object sender, EventArgs e)
    {
        string NewFileName = "";
        if (upDataFile.HasFile)
        {
            // The extension check ignores case. A file without .sql gets an error message, and no
            // file at all does nothing.
            if (System.IO.Path.GetExtension(upDataFile.PostedFile.FileName).ToLower().Equals(".sql", StringComparison.OrdinalIgnoreCase))
            {
                // The uploaded name is used as is, so a later upload with the same name replaces
                // the saved copy. CreateDataBase rebuilds the same path from upDataFile.FileName.
                NewFileName = "~/attachments/" + upDataFile.FileName;
                this.upDataFile.PostedFile.SaveAs(Server.MapPath(NewFileName));
                // The bool result is ignored, because CreateDataBase reports through showMsg or
                // lblAvailable itself.
                CreateDataBase();
            }
            else
            {
                showMsg("Please select file with .SQL extension only", MsgType.error);
            }
        }
    }

    private bool CreateDataBase()
    {
        DataSet ds = new DataSet();
        string strQuery = "select Name from sysdatabases where name = 'dalsanex'";
        string strFilePath = System.Web.HttpContext.Current.Server.MapPath("~/attachments/" + upDataFile.FileName);
        string server = DCDC.Connection.DataSource;
        string conString = DCDC.Connection.ConnectionString;
        string[] astrCon;
        astrCon = conString.Split(';');
        string strPwd = "";
        bool bRet = false;
        foreach (string strConItem in astrCon)
        {
            // Splitting at the first = only keeps any = inside the value, so Password=a=b yields
            // a=b. The first PASSWORD or PWD key wins.
            string[] keyValue = strConItem.Split(new char[] { '=' }, 2);
            if (keyValue[0].ToString().Trim().ToUpper() == "PASSWORD" || keyValue[0].ToString().Trim().ToUpper() == "PWD")
            {
                strPwd = keyValue[1].ToString();
                break;
            }


        }
        // Uses master because the existence check and CREATE DATABASE need a database that exists
        // before dalsanex does. Only the data source and the password come from the context.
        SqlConnection con = new SqlConnection("Initial Catalog=Master; Data Source=" + server + "; User ID =sa; Password=" + strPwd);
        try
        {
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter(strQuery, con);
            da.Fill(ds);

            // No row means the database is absent, so it is created; Fill runs the statement even
            // though it returns no rows.
            if (ds.Tables[0].Rows.Count == 0)
            {
                da = new SqlDataAdapter("CREATE DATABASE dalsanex", con);
                da.Fill(ds);
            }
            else
            {
                // When the database exists and the version flag is not already 1, the flag is set
                // through DCDC, and any error from that update is ignored.
                if (!GetDatabaseProcess())
                {
                    try
                    {
                        DCDC.ExecuteCommand("UPDATE tblVersion SET Flag = 1 ");
                    }
                    catch
                    {

                    }
                }
            }

            // DirectoryInfo supplies only FullName, and File.Exists confirms the saved script. A
            // missing file skips sqlcmd but still returns true.
            DirectoryInfo FlInfo = new DirectoryInfo(strFilePath);
            if (System.IO.File.Exists(FlInfo.FullName))
            {
                // Arguments are -S server, -U sa, -d MASTER as the start database, -I for quoted
                // identifiers, and -i with the script path wrapped in double quotes so spaces in
                // it survive.
                string strCmd = " -S " + server + " -U sa -d MASTER -I -i " + Convert.ToChar(34) + FlInfo.FullName + Convert.ToChar(34);

                Process sqlcmdProcess = new Process();
                sqlcmdProcess.StartInfo.FileName = "SQLCMD.exe";
                sqlcmdProcess.StartInfo.Arguments = strCmd;
                sqlcmdProcess.StartInfo.UseShellExecute = false;
                // sqlcmd reads the password from SQLCMDPASSWORD, so it does not appear in the
                // argument string.
                sqlcmdProcess.StartInfo.EnvironmentVariables["SQLCMDPASSWORD"] = strPwd;
                sqlcmdProcess.Start();

                // Polls HasExited until the process ends, holding the request thread for the whole
                // script run.
                do
                {
                }
                while (!(sqlcmdProcess.HasExited));
                // A nonzero exit code returns false straight from the try block; the finally block
                // still closes the connection.
                if (sqlcmdProcess.ExitCode != 0)
                {
                    showMsg("The script file could not be executed", MsgType.error);
                    return false;
                }
                showMsg("The script file has been executed successfully", MsgType.success);
            }
            bRet = true;
        }
        catch (Exception ex)
        {
            // An exception writes only its text to lblAvailable, without going through showMsg to
            // set the alert class.
            lblAvailable.Text = ex.Message;
            bRet = false;
        }
        finally
        {
            con.Close();
        }
        return bRet;
    }

    /// <summary>
    /// Returns true only when tblVersion has exactly one row whose Flag renders as "1". No row
    /// gives a null reference, and more than one row makes SingleOrDefault throw; both end as
    /// false.
    /// </summary>
    public bool GetDatabaseProcess()
    {
        DbLayer.DataClasses1DataContext dcDC;
        DbLayer.tblVersion versionRow;
        bool bRet;
        try
        {
            dcDC = new DbLayer.DataClasses1DataContext();
            versionRow = dcDC.tblVersions.SingleOrDefault();
            bRet = versionRow.Flag.ToString() == "1";
        }
        catch
        {
            bRet = false;
        }
        return bRet;
    }

    /// <summary>
    /// Same message logic as the query page: the CSS class comes from MsgType, and the panel is
    /// visible only for non-empty text.
    /// </summary>
    private void showMsg(string msg, MsgType msgType)
    {
        if (msgType.ToString() == MsgType.error.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert error");
        }
        else if (msgType.ToString() == MsgType.success.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert success");
        }
        else
        {
            tblmsg.Attributes.Add("Class", "alert info");
        }
        if (!string.IsNullOrEmpty(msg))
        {
            tblmsg.Visible = true;
            lblAvailable.Text = msg;
        }
        else
        {
            tblmsg.Visible = false;
        }
    }
}
