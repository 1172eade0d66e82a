/*
 * Shows which database and server the data context connects to, and runs a backup on request.
 * Page_Load first applies the same session check as the other admin pages. btnBackupRestore_Click
 * shows the string returned by BackupRestore.Backup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Drawing;
using System.Data.SqlClient;
using System.Net;
public class Admin_OnlineBackup : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Literal ltMessage;
    protected HtmlTable trMessage;
    protected Literal ltTitle;
    protected System.Web.UI.WebControls.Image Image1;
    protected Literal dbNameB;
    protected Literal ServerB;
    protected LinkButton btnBackupRestore;
    protected HtmlTableRow trBackup;

    /// <summary>
    /// A new BackupRestore is created with each page instance, so one exists per request.
    /// </summary>
    BackupRestore BkRst = new BackupRestore();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS() == true)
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

        string server = "";
        string machinename = "";
        machinename = Environment.MachineName;
        if (machinename == "")
        {
            machinename = Dns.GetHostName();
        }

        Dns.GetHostAddresses(machinename);
        DbLayer.DataClasses1DataContext dataContext = new DbLayer.DataClasses1DataContext();
        // The server name is whatever comes before the backslash in the data source. For
        // ".\SQLEXPRESS", "." maps to this machine's name. "DBHOST\INST" gives "DBHOST". A data
        // source with no backslash leaves the server name empty.
        string[] dataSourceParts = dataContext.Connection.DataSource.ToString().Split(new Char[] { '\\' });
        if (dataSourceParts.Length >= 2)
        {
            if (dataSourceParts[0] == "." || dataSourceParts[0].ToLower() == "localhost")
            {
                server = machinename;
            }
            else
            {

                server = dataSourceParts[0];
            }
        }
        dbNameB.Text = "<b>" + dataContext.Connection.Database.ToUpper() + "</b>";
        ServerB.Text = "<b>" + server + "</b>";
        trBackup.Visible = true;
        ltTitle.Text = "Database Backup";
    }
    protected void btnBackupRestore_Click(object sender, EventArgs e)
    {
        // Whatever text Backup returns is shown as the outcome message.
        ltMessage.Text = BkRst.Backup();
        trMessage.Visible = true;
    }
}
