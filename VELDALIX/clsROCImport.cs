/*
 * Reads a company's import connection settings through the spImportSetting stored procedure, opens
 * an ODBC connection to a MySQL server with them, and runs a caller-supplied query into a DataSet.
 * GetDataSetFromSql takes the company from the session's "CompID", fetches its settings with
 * GetImportSetting, passes the first row to OpConnection, fills and then closes. SaveImportSetting
 * and GetImportSetting both send their parameters to objMain through the shared hst table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.Odbc;
using System.Collections;

/// <summary>
/// Summary description for clsROCImport
/// </summary>
public class clsROCImport
{
    private OdbcConnection Conn;
    private clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Parameter table reused by both stored-procedure calls; each call clears it first, so keys
    /// from an earlier call never reach the next one, and calls on one instance must not overlap.
    /// </summary>
    private Hashtable hst = new Hashtable();
	public clsROCImport()
	{
	}
    public void OpConnection(string cServer, string dBase, string cUser, string cPassword, string cPort)
    {
        // Lowercasing first means "AppAdmin" or "APPADMIN" also maps to root.
        cUser = cUser.ToLower();
        if (cUser == "appadmin") { cUser="root";}
        // Any earlier connection is disposed before the field is replaced, so repeated calls do
        // not leave it open.
        if (Conn != null)
        {
            Conn.Dispose();
        }
        Conn = new OdbcConnection("DRIVER={MySQL ODBC 3.51 Driver}; " +
                                 "SERVER=" + cServer +
                                  "; DATABASE=" + dBase +
                                  "; UID=" + cUser +
                                  "; PWD=" + cPassword +
                                  ";Port=" + cPort +
                                  ";OPTION=" + 18475);
        if (Conn.State == ConnectionState.Open)
        {
            Conn.Close();
        }
        Conn.Open();
    }
    public DataSet GetDataSetFromSql(string sQuery, string tableName)
    {
        try
        {
            // Needs Session["CompID"] to hold a GUID string; a missing value or bad format throws
            // and ends in the null return below.
            DataTable dtconn = GetImportSetting(new Guid(HttpContext.Current.Session["CompID"].ToString()));
            if (dtconn != null)
            {
                if (dtconn.Rows.Count > 0)
                {
                    OpConnection(dtconn.Rows[0]["ServerName"].ToString(), dtconn.Rows[0]["DatabaseName"].ToString(), dtconn.Rows[0]["UserName"].ToString(), dtconn.Rows[0]["Password"].ToString(), dtconn.Rows[0]["PortNumber"].ToString());
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
            DataSet odsData = new DataSet();
            OdbcDataAdapter dhAdapter = new OdbcDataAdapter();
            OdbcCommand sqlCommand = new OdbcCommand(sQuery, Conn);
            dhAdapter.SelectCommand = sqlCommand;
            // A non-empty name labels the filled table; otherwise the adapter's default name is
            // used.
            if (tableName != "" && tableName != null)
                dhAdapter.Fill(odsData, tableName);
            else
                dhAdapter.Fill(odsData);
            Conn.Close();
            
            return odsData;
        }
        catch
        {
            // Every failure, from missing session data to a bad query, returns null, just like a
            // missing settings row.
            return null;
        }
    }
    public DataSet GetDataSetFromSql(string sQuery)
    {
        return GetDataSetFromSql(sQuery, "");
    }
    public string SaveImportSetting(Guid uCompId, string cServer, string dBase, string cUser, string cPassword, string cPort)
    {
        hst.Clear();
        hst.Add("Action", "SaveDetail");
        hst.Add("uCompId", uCompId);
        hst.Add("Server", cServer);
        hst.Add("Database", dBase);
        hst.Add("UserName", cUser);
        hst.Add("Password", cPassword);
        hst.Add("Port", cPort);
        objMain.GetDataTable("spImportSetting", CommandType.StoredProcedure, hst);
        // The stored procedure's result is discarded and an empty string is returned in every
        // case.
        return "";
    }

    public DataTable GetImportSetting(Guid uCompId)
    {
        hst.Clear();
        hst.Add("Action", "GetDetail");
        hst.Add("uCompId", uCompId);
        return objMain.GetDataTable("spImportSetting", CommandType.StoredProcedure, hst);
    }
}
