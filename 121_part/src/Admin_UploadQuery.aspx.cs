/*
 * Takes an uploaded .sql file, saves it under ~/attachments, and runs it with the SQLCMD
 * command-line tool against the server of the LINQ to SQL connection. Before that, CreateDataBase
 * connects to master using the password taken from that connection string and creates the database
 * named in its query when it is absent. When the database exists, tblVersion.Flag is set to 1
 * unless GetDatabaseProcess already reads it as 1. The script's exit code decides whether showMsg
 * reports success or an error.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DbLayer;
using System.Data.SqlClient;

public partial class Admin_UploadQuery : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null || Session["AdminUserID"] == null)
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
                // The return stops the rest of Page_Load; outside SaaS mode the session is cleared
                // before the redirect.
                return;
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
        string strPath = "";
        if (upDataFile.HasFile)
        {
            // The extension is compared ignoring case, so "x.SQL" passes; nothing happens when no
            // file was posted.
            if (System.IO.Path.GetExtension(upDataFile.PostedFile.FileName).ToLower().Equals(".sql", StringComparison.OrdinalIgnoreCase))
            {
                strPath = "~/attachments/" + upDataFile.FileName;
                upDataFile.PostedFile.SaveAs(Server.MapPath(strPath));
                CreateDataBase();
            }
            else
            {
                showMsg("Please select file with .SQL extension only", MsgType.Err);
            }
        }
    }

    private bool CreateDataBase()
    {
        DataSet dt = new DataSet();
        string str11 = "select Name from sysdatabases where name = 'dalsanex'";

        // Rebuilds the same path btnExecute_Click saved to, from the uploaded file name.
        string strFilePath = System.Web.HttpContext.Current.Server.MapPath("~/attachments/" + upDataFile.FileName);

        string sDataSource = "";
        string sPassword = "";

        sDataSource = DCDC.Connection.DataSource;

        // Scans the connection string's key=value pairs, splitting each at most once on '=' so an
        // '=' inside the value is kept. The key must be PASSWORD or PWD, ignoring case and spaces;
        // if neither appears, the password stays empty.
        string[] conStr = DCDC.Connection.ConnectionString.Split(';');

        foreach (string str in conStr)
        {
            string[] sTemp = str.ToString().Split(new char[] { '=' }, 2);

            if (sTemp[0].ToString().Trim().ToUpper() == "PASSWORD" || sTemp[0].ToString().Trim().ToUpper() == "PWD")
            {
                sPassword = sTemp[1].ToString();
                break;
            }
        }

        SqlConnection Conn11 = new SqlConnection("Initial Catalog=Master; Data Source=" + sDataSource + "; User ID =sa; Password=" + sPassword);
        bool b;

        try
        {
            Conn11.Open();
            SqlDataAdapter adp11 = new SqlDataAdapter(str11, Conn11);
            adp11.Fill(dt);

            // No row means the database is absent, so it is created; Fill on a command returning
            // no rows just runs it.
            if (dt.Tables[0].Rows.Count == 0)
            {
                adp11 = new SqlDataAdapter("CREATE DATABASE dalsanex", Conn11);
                adp11.Fill(dt);
            }
            else
            {
                // When the flag does not read as 1, or cannot be read, it is set to 1, and a
                // failing update is ignored.
                bool bProcessDone = GetDatabaseProcess();

                if (!bProcessDone)
                {
                    try
                    {
                        DCDC.ExecuteCommand("UPDATE tblVersion SET Flag = 1 ");
                    }
                    catch { }
                }
            }

            // DirectoryInfo serves only to get the absolute path of the saved file through
            // FullName.
            System.IO.DirectoryInfo uploadFileInfo = new System.IO.DirectoryInfo(strFilePath);
            if (System.IO.File.Exists(uploadFileInfo.FullName))
            {
                string serverName = DCDC.Connection.DataSource;
                // (char)34 is a double quote, so a path with spaces stays one argument. -I turns
                // on quoted identifiers, and the password is passed through the SQLCMDPASSWORD
                // environment variable rather than the arguments.
                string strCommand = " -S " + serverName + " -U sa -d MASTER -I -i " + (char)34 + uploadFileInfo.FullName + (char)34;

                System.Diagnostics.Process prc = new System.Diagnostics.Process();
                prc.StartInfo.FileName = "SQLCMD.exe";
                prc.StartInfo.Arguments = strCommand;
                prc.StartInfo.UseShellExecute = false;
                prc.StartInfo.EnvironmentVariables["SQLCMDPASSWORD"] = sPassword;
                prc.Start();
                // Loops until SQLCMD exits so that ExitCode can be read.
                do { } while (!prc.HasExited);

                // A non-zero exit returns false with an error message, and the finally block still
                // closes the connection.
                if (prc.ExitCode != 0)
                {
                    showMsg("The script file could not be executed", MsgType.Err);
                    return false;
                }

                showMsg("The script file has been executed successfully", MsgType.Ok);
            }
            // Also reached when the saved file is not found, in which case no message is shown.
            b = true;
        }
        catch (Exception ex)
        {
            // The exception text goes straight to the label without showMsg, so the table's style
            // and visibility are left unchanged.
            lblAvailable.Text = ex.Message;
            b = false;
        }
        finally
        {
           Conn11.Close();
        }

        return b;
    }

    public bool GetDatabaseProcess()
    {
        bool bProcessDone;
        try
        {
            DataClasses1DataContext odc = new DataClasses1DataContext();
            tblVersion tversion = odc.tblVersions.SingleOrDefault();
            // Only a Flag of 1 reads as true. If no row exists, tversion is null and the catch
            // returns false, as it does for more than one row or any other failure.
            bProcessDone = Convert.ToBoolean(tversion.Flag.ToString() == "1" ? "TRUE" : "FALSE");
        }
        catch
        {
            bProcessDone = false;
        }
        return bProcessDone;
    }

    private void showMsg(string msg, MsgType d)
    {
        if (d.ToString() == MsgType.Err.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert error");
        }
        else if (d.ToString() == MsgType.Ok.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert success");
        }
        else
        {
            tblmsg.Attributes.Add("Class", "alert info");
        }

        if (!(string.IsNullOrEmpty(msg)))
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
