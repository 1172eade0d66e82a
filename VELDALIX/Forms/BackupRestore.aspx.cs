/*
 * Shows either a full-database backup panel or a restore panel, chosen by the Type query string,
 * and also exports and imports one client's data as a SQL script. Page_Load runs before every
 * click handler, so the client, company, financial year and taxonomy fields are filled from
 * session on each request. The export asks a stored procedure for a table list and then writes
 * DELETE and INSERT statements for each table into a .sql file under attachments, which it zips.
 * The import saves an uploaded .zip or .sql, shows the script's two header lines in a popup, and
 * keeps the file paths in hidden fields. The OK handler then runs the script, and Close deletes
 * the files without running it.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient; 
using System.IO;
using System.Globalization;
using DbLayer;

/// <summary>
/// This page ideally for data backup and restore.
/// </summary>
public partial class Forms_BackupRestore : System.Web.UI.Page
{

    #region all variabble declarations

    CultureInfo cul = new CultureInfo("en-US");

    /// <summary>
    /// Data context whose database name goes into the script's USE line and which runs uploaded
    /// scripts in btnOK_Click.
    /// </summary>
    private DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    BackupRestore BkRst = new BackupRestore();
    DataSet ds = new DataSet();
    clsDBOperation objMain = new clsDBOperation();
    clsGeneralInfo objGenInfo = new clsGeneralInfo();
    /// <summary>
    /// Parameter table shared by every stored procedure call; it is cleared before each call so no
    /// earlier key is passed again.
    /// </summary>
    Hashtable hst = new Hashtable();
    string Taxonomy = "";
    /// <summary>
    /// These values are set from session in Page_Load; a new page instance is built for each
    /// request, so nothing here carries over between postbacks.
    /// </summary>
    private string nClientId;
    private string nIsconsolidate;
    private string uCompID;
    private string sFinYear;
    private string sPFinYear;
    #endregion

    #region all event handalings

    protected void Page_Load(object sender, EventArgs e)
    {
        // The SaaS check redirects before any database or session access happens.
        if (clsVersion.IsSAAS())
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("notinsaas"));
            return;
        }


        string MachineName = "";
        string ServerName = "";

        MachineName = System.Environment.MachineName;
        if (MachineName == "")
            MachineName = System.Net.Dns.GetHostName();

        System.Net.Dns.GetHostAddresses(MachineName);
        using (DataClasses1DataContext DCdc = new DataClasses1DataContext())
        {
            string connectionString = DCdc.Connection.DataSource.ToString();

            // A data source such as ".\SQLEXPRESS" splits into "." and "SQLEXPRESS", so the local
            // machine name is shown; "db01\inst" shows "db01". A data source with no backslash
            // yields one part and leaves ServerName empty.
            string[] values = connectionString.Split('\\');

            if (values.Length >= 2)
            {
                if (values[0] == "." || values[0].ToLower() == "localhost")
                    ServerName = MachineName;
                else
                    ServerName = values[0];
            }

            dbNameB.Text = "<b>" + DCdc.Connection.Database.ToUpper() + "</b>";
            dbNameR.Text = "<b>" + DCdc.Connection.Database.ToUpper() + "</b>";
            ServerB.Text = "<b>" + ServerName + "</b>";
            ServerR.Text = "<b>" + ServerName + "</b>";
        }

        
        // Only "Restore" and "Backup" pick a panel; any other value, or none, redirects to the
        // message page.
        if (Request.QueryString["Type"] == "Restore")
        {
            trBackup.Visible = false;
            trRestore.Visible = true;
            ltTitle.Text = "Database Restore";
        }
        else if (Request.QueryString["Type"] == "Backup")
        {
            trBackup.Visible = true;
            trRestore.Visible = false;
            ltTitle.Text = "Database Backup";
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Insert"));
        }
        if (Session["ClientID"] != null)
        {
            nClientId = Session["ClientID"].ToString();
        }
        nIsconsolidate = Session["IsConsolidated"].ToString();
        uCompID = Session["CompID"].ToString();
        sFinYear = Session["finyear"].ToString();
        // The previous year widens the DELETE range in the export script, so the current and prior
        // year's rows are both replaced.
        sPFinYear = objGenInfo.getPreviousYear(sFinYear);
        Taxonomy = Session["Taxonomy"].ToString();
    }

    protected void btnBackupRestore_Click(object sender, EventArgs e)
    {
        ltMessage.Text = BkRst.Backup();
        trMessage.Visible = true;
    }

    protected void btnRestore_Click(object sender, EventArgs e)
    {
        // if there is some file then execute the restore functionality

        if (fuBackupFile.HasFile)
        {
            ltMessage.Text = BkRst.Restore(fuBackupFile);

            trMessage.Visible = true;

            // The text is compared without regard to case against the success text, and only a
            // successful restore triggers the client-side showMsg call.
            if (ltMessage.Text.ToLower() == "Backup restored successfully !".ToLower())
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "test", "showMsg();", true);
            }
        }
        else   // else throw some message
        {
            ltMessage.Text = "Please select the backup file !";
            trMessage.Visible = true;
        }
    }

    protected void btnBackUpCLientScript_Click(object sender, EventArgs e)
    {
        string strTableName = "";

        // The file name and the script header read Rows[0], so a client row for this id must
        // exist.
        DataTable dtClientMaster = objMain.GetDataTable("SELECT * FROM tblClientMaster where nClientId = " + nClientId);

        string sRootPath = Server.MapPath("~");
        //Check attachment folder is exit,If not then create a folder named attachments

        if (!Directory.Exists(sRootPath + "/attachments"))
        {
            Directory.CreateDirectory(sRootPath + "/attachments");
        }

        // The name carries company, financial year and a timestamp built from day, month, year,
        // 12-hour hour, minutes, seconds and milliseconds.
        string sFileName = "ClientBackup(" + dtClientMaster.Rows[0]["sCompanyName"].ToString() + ")FinYear-" + sFinYear + "@" + System.DateTime.Now.ToString("ddMMyyyyhhmmssfff") + ".sql";
        string FilePathName = Server.MapPath("../attachments/" + sFileName);
        
        sPFinYear = objGenInfo.getPreviousYear(sFinYear);

        // The writer stays open through the loop and is closed either in the catch block or after
        // the loop.
        StreamWriter strwr = new StreamWriter(FilePathName);

        hst.Clear();
        hst.Add("Action", "GetTableName");
        hst.Add("Taxonomy", Taxonomy);
        hst.Add("sFinYear", sFinYear);
        ds = objMain.GetDataSet("sp_ClientWiseBackUpRestore", CommandType.StoredProcedure, hst);

       
        string InsertQuery = "";
        int i = 0;

        // These two header lines must stay first: btnRestoreCLientScript_Click reads only the
        // first two lines and takes the text after '|' as company name and CIN.
        strwr.WriteLine("--sCOMPANY NAME |" + dtClientMaster.Rows[0]["sCompanyName"].ToString());
        strwr.WriteLine("--sCIN |" + dtClientMaster.Rows[0]["sCIN"].ToString());
        strwr.WriteLine("USE "+DCDC.Connection.Database); //Declare Database 

        strwr.WriteLine("Declare @uCompid uniqueidentifier");

        strwr.WriteLine("set @uCompid='" + uCompID + "'"); 

        // In the destination database the script keeps the exported company id if that company
        // exists there; otherwise it falls back to the company whose SCOMPANYID equals the session
        // CompType.
        strwr.WriteLine("if not exists (select ucompid FROM tblCompany  where UCOMPID =@uCompid)  Begin select @uCompid=ucompid FROM tblCompany WHERE SCOMPANYID= '" + Session["CompType"].ToString() + "'END"); 

        strwr.WriteLine("Print @uCompid");

        //Destination Client

        strwr.WriteLine("Declare @nClientId INT ");
        
        // The destination client is found by CIN. If no client matches, @nClientId stays null
        // until the tblClientMaster block sets it, so statements for tables listed before that
        // block use the null value.
        strwr.WriteLine("select  @nClientId =nclientid FROM TBLCLIENTMASTER where sCIN= '"+dtClientMaster.Rows[0]["sCIN"].ToString()+"' ");
       
        if (ds.Tables.Count > 0)
        {
            try
            {
                // The counter i walks the same rows as dr and is advanced at the end of each pass,
                // so both always refer to the same table row.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string sTableColumns = "", sInsertIntoTableName="";
                    int nColumn = 0;

                    // The InsertTableName column is used except for year "2010-2011" under a
                    // taxonomy other than "CA", which uses TableName.
                    if (sFinYear != "2010-2011" || Taxonomy=="CA")
                        strTableName = ds.Tables[0].Rows[i]["InsertTableName"].ToString();
                    else
                        strTableName = ds.Tables[0].Rows[i]["TableName"].ToString(); 

                    // Non-master tables first lose the destination rows for this company, client,
                    // both years and consolidation flag, so running the script again replaces rows
                    // rather than duplicating them.
                    if (strTableName != "tblAuditorMaster" && strTableName != "tblDirectorMaster" && strTableName != "tblClientMaster")
                        strwr.WriteLine("DELETE FROM " + strTableName + " where uCompId= CONVERT(UNIQUEIDENTIFIER, @uCompid) AND nClientId= CONVERT(INT, @nClientid) AND sFinYear in ('" + sFinYear + "','" + sPFinYear + "') AND nIsConsolidate=" + nIsconsolidate);


                    // Master tables are never deleted. Their inserts are wrapped in IF NOT EXISTS
                    // ... BEGIN, and the matching END is written after the rows.
                    if (strTableName == "tblAuditorMaster" || strTableName == "tblDirectorMaster" || strTableName == "tblClientMaster")
                    {
                        if (strTableName == "tblAuditorMaster")
                        {
                            strwr.WriteLine("IF NOT EXISTS (SELECT 1 FROM " + strTableName + " WHERE uCompId= CONVERT(UNIQUEIDENTIFIER, @uCompid))");
                            strwr.WriteLine("BEGIN");
                            strwr.WriteLine("PRINT 'dalsanex'");
                        }
                        else if (strTableName == "tblDirectorMaster")
                        {
                           strwr.WriteLine("IF NOT EXISTS (SELECT 1 FROM " + strTableName + " WHERE nClientId=  CONVERT(INT, @nClientid)  AND uCompId= CONVERT(UNIQUEIDENTIFIER, @uCompid) AND sFinYear IN('" + sFinYear + "','" + sPFinYear + "'))");
                            strwr.WriteLine("BEGIN");
                            strwr.WriteLine("PRINT 'dalsanex'");
                        }
                        else if (strTableName == "tblClientMaster")
                        {
                            strwr.WriteLine("IF NOT EXISTS (SELECT 1 FROM " + strTableName + " WHERE nClientId=  CONVERT(INT, @nClientid)  AND uCompId= CONVERT(UNIQUEIDENTIFIER, @uCompid))");
                            strwr.WriteLine("BEGIN");
                            strwr.WriteLine("PRINT 'dalsanex'");
                        }

                    }

                    DataSet dsColumns = new DataSet();

                    // nClientId is left out of the client master column list so the destination
                    // assigns a new identity, which the script reads back after the inserts.
                    if (strTableName == "tblClientMaster")
                        dsColumns = objMain.GetDataSet("SELECT COLUMN_NAME,DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + checkvalue(strTableName) + "' and COLUMN_NAME <>'nClientId'   Order by ORDINAL_POSITION");
                    else
                        dsColumns = objMain.GetDataSet("SELECT COLUMN_NAME,DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + checkvalue(strTableName) + "'   Order by ORDINAL_POSITION");

                    foreach (DataRow drColumns in dsColumns.Tables[0].Rows)
                    {

                        // The resulting column list is reused for every row of this table. The
                        // values built below are matched to it by position, so the stored
                        // procedure's columns must come in the same order as ORDINAL_POSITION.
                        sTableColumns = sTableColumns + Convert.ToString(dsColumns.Tables[0].Rows[nColumn][0]) + ",";
                        nColumn++;
                    }
                    // If the table name matches no columns, the list is empty and Substring(0, -1)
                    // throws; the catch below then removes the partial file.
                    sTableColumns = sTableColumns.Substring(0, sTableColumns.Length - 1);

                    DataSet dsRecords = new DataSet();
                    hst.Clear();
                    hst.Add("Action", "GetTableData");
                    hst.Add("tableName", strTableName);
                    hst.Add("uCompId", uCompID);

                    hst.Add("sFinYear", sFinYear);
                    hst.Add("nClientId", nClientId);
                    hst.Add("nIsConsolidate", nIsconsolidate);

                    dsRecords = objMain.GetDataSet("sp_ClientWiseBackUpRestore", CommandType.StoredProcedure, hst);
                    InsertQuery = "";
                    int nRecordNo = 0; int nRecordColumnNo = 0;
                    foreach (DataRow drRecord in dsRecords.Tables[0].Rows)
                    {
                        int nColNo = 0; nRecordColumnNo = 0;

                        InsertQuery = "INSERT INTO " + strTableName + "(" + sTableColumns + ") VALUES(";

                        foreach (DataColumn dc in (dsRecords.Tables[0]).Columns)
                        {
                            // Client and company ids are never copied as literals; they are
                            // replaced by the script variables so the rows attach to the
                            // destination client and company.
                            if (dc.ColumnName.ToLower() == "nclientid")
                                InsertQuery += "CONVERT(INT, @nClientid) ,";

                            else if (dc.ColumnName.ToLower() == "ucompid")
                                InsertQuery += "CONVERT(UNIQUEIDENTIFIER, @uCompid) ,";
                            else if (dsColumns.Tables[0].Rows[nColNo][1].ToString() == "int" || dsColumns.Tables[0].Rows[nColNo][1].ToString() == "bigint")
                                InsertQuery = InsertQuery + Convert.ToString(dsRecords.Tables[0].Rows[nRecordNo][nRecordColumnNo] == DBNull.Value ? "null" : "CAST('" + Convert.ToString(dsRecords.Tables[0].Rows[nRecordNo][nRecordColumnNo]) + "' AS NUMERIC(30,2))") + ",";
                            else if (dsColumns.Tables[0].Rows[nColNo][1].ToString() == "datetime")
                            {
                                // A non-null dInsertDate becomes GETDATE() on the destination.
                                // Other dates are formatted as day, abbreviated month name and
                                // four-digit year using the current culture.
                                if (dsColumns.Tables[0].Rows[nColNo]["COLUMN_NAME"].ToString() == "dInsertDate")
                                    InsertQuery = InsertQuery + Convert.ToString(dsRecords.Tables[0].Rows[nRecordNo][nRecordColumnNo] == DBNull.Value ? "null" : " GETDATE() ") + ",";
                                else
                                    InsertQuery = InsertQuery + Convert.ToString(dsRecords.Tables[0].Rows[nRecordNo][nRecordColumnNo] == DBNull.Value ? "null" : "'" + Convert.ToDateTime(dsRecords.Tables[0].Rows[nRecordNo][nRecordColumnNo]).ToString("dd/MMM/yyyy") + "'") + ",";

                            }
                            else
                                InsertQuery = InsertQuery + Convert.ToString(dsRecords.Tables[0].Rows[nRecordNo][nRecordColumnNo] == DBNull.Value ? "null" : "'" + Convert.ToString(checkvalue(dsRecords.Tables[0].Rows[nRecordNo][nRecordColumnNo].ToString())) + "'") + ",";
                            nRecordColumnNo++;
                            nColNo++;
                        }
                        nRecordNo++;
                        // This removes the trailing comma left by the last value.
                        InsertQuery = InsertQuery.Substring(0, InsertQuery.Length - 1);
                        InsertQuery += ")";
                        // IDENTITY_INSERT is switched on and off around each row so explicit
                        // identity values can be written. tblClientMaster is left out because its
                        // identity is meant to be generated.
                        if (strTableName != "tblClientMaster")
                            strwr.WriteLine("SET IDENTITY_INSERT [dbo].[" + strTableName + "] ON");
                        strwr.WriteLine(InsertQuery);

                        if (strTableName != "tblClientMaster")
                            strwr.WriteLine("SET IDENTITY_INSERT [dbo].[" + strTableName + "] OFF");

                    }
                    i = i + 1;
                    if (strTableName == "tblAuditorMaster" || strTableName == "tblDirectorMaster" || strTableName == "tblClientMaster")
                    {
                        if (strTableName == "tblClientMaster")
                        {
                            // This closes the client IF NOT EXISTS block after capturing the new
                            // identity. The next block reactivates an existing client whose
                            // nStatus is 0, and its END is the shared one below.
                            strwr.WriteLine("SET @nClientid= IDENT_CURRENT('TBLCLIENTMASTER') ");
                            strwr.WriteLine("END");

                            strwr.WriteLine("IF EXISTS (SELECT 1 FROM " + strTableName + " WHERE nClientId=  CONVERT(INT, @nClientid)  AND uCompId= CONVERT(UNIQUEIDENTIFIER, @uCompid) AND nStatus= 0 )");
                            strwr.WriteLine("BEGIN");
                            strwr.WriteLine("Update tblclientmaster set nstatus=1  WHERE nClientId=  CONVERT(INT, @nClientid)  AND uCompId= CONVERT(UNIQUEIDENTIFIER, @uCompid) AND nStatus= 0 ");
                        }
                        strwr.WriteLine("END");
                    }
                }


            }
            catch
            {
                strwr.Close();
                System.IO.File.Delete(FilePathName);
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Script generation failed');", true);
                return;
            }
        }

        strwr.Close();

        // Disables the export button after the file has been written.
        btnBackUpCLientScript.Enabled = false;

        if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/attachments/") + sFileName))
        {
            ClsZip objZip = new ClsZip();
            // The zip takes the .sql name with a .zip extension. The .sql file is deleted
            // afterwards and the zip is passed to the download tracking call.
            objZip.ZipFiles(System.Web.HttpContext.Current.Server.MapPath("~/attachments/"), System.Web.HttpContext.Current.Server.MapPath("~/attachments/" + sFileName.Replace(".sql", ".zip")), "", sFileName);
            try
            {
                System.IO.File.Delete(FilePathName); 
                objMain.DownloadableProduct_Tracking(System.Web.HttpContext.Current.Server.MapPath("~/attachments/"), sFileName.Replace(".sql", ".zip"));
            }
            catch
            {
                // A failure while deleting or tracking still shows the success alert.
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Script generated successfully');", true);
            }
        }
        // This registration uses the same type and key, "Stop", as the one above, and a duplicate
        // key is ignored, so only one alert is shown.
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Script generated successfully');", true);   
    }

    protected void btnRestoreCLientScript_Click(object sender, EventArgs e)
    {

        if (FuBackupSelectClient.HasFile)
        {
            string sPath = System.Web.HttpContext.Current.Server.MapPath("~/attachments/" + FuBackupSelectClient.FileName);
            string selectFile = FuBackupSelectClient.PostedFile.FileName;
            // A file name with no extension is treated as a .zip.
            string strExtension = System.IO.Path.GetExtension(selectFile).ToString().ToLower();
            if (strExtension == "")
                strExtension = ".zip";
            string name = "";
            string subdiectory = "";
            Random randm = new Random();
            // The random number names a fresh subfolder under attachments for the extracted files.
            string number = randm.Next(99999900).ToString();
            string newpath = "";
            if (strExtension == ".zip" || strExtension == ".sql")
            {
                if (strExtension == ".zip") 
                {
                    FuBackupSelectClient.SaveAs(sPath);
                    try
                    {
                        ClsZip objZip = new ClsZip();
                        objZip.UnzipFile(sPath, System.Web.HttpContext.Current.Server.MapPath("~/attachments/" + number + "/"), false); 
                        // The first file in that subfolder becomes the script. If extraction
                        // fails, the empty catch leaves newpath empty, so the extension check
                        // below fails and no popup appears.
                        name = System.IO.Directory.GetFiles(System.Web.HttpContext.Current.Server.MapPath("~/attachments/" + number + "/"))[0];
                        newpath = name;
                    }
                    catch { }
                }
                else
                {
                    string strNewFilePath=Server.MapPath("~/attachments/" + FuBackupSelectClient.FileName);                    
                    FuBackupSelectClient.SaveAs(strNewFilePath);              
                    // For a .sql upload, sPath and newpath name the same file.
                    name = System.Web.HttpContext.Current.Server.MapPath("~/attachments//" + FuBackupSelectClient.FileName);
                    newpath = strNewFilePath;     

                }
            }
            else
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please Select a sql File only');", true);

            // The extension is taken again from the file actually chosen, so a zip whose first
            // extracted file is neither .sql nor .zip shows no popup.
            strExtension = Path.GetExtension(newpath).ToString().ToLower();


            if (strExtension == ".zip" || strExtension == ".sql")
            {

                string sCompanyName = "";
                string sCIN = "";
                string[] readText = new string[3];
                readText = File.ReadAllLines(newpath).Take(2).ToArray(); //Take only first two lines of the textfile.

                // The company and CIN panel stays hidden unless the first line has a '|'
                // separator, as the header written by the export does; the second line is then
                // expected to carry one too.
                tdover.Style.Add("visibility", "hidden");

                if (readText[0].Split('|').Count() > 1)
                {
                    sCompanyName = readText[0].Split('|')[1];
                    sCIN = readText[1].Split('|')[1]; 
                    LtCompanyName.Text = sCompanyName;
                    LtsCIN.Text = sCIN;

                    tdover.Style.Add("visibility", "visible");
                }

                // Hidden fields carry both paths to btnOK_Click and btnClose_Click on a later
                // postback, because page fields do not survive between requests.
                hfNewFileName.Value = sPath;
                hfRestoreFile.Value = newpath;
                mpdaddSlab.Show();
            }
        }
        else
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please Select the Backup File !');", true);
    }

    /// <summary>
    /// Doubles single quotes so a value can sit inside a SQL string literal or the schema query.
    /// </summary>
    string checkvalue(string sValue)
    {
        return sValue.Replace("'", "''");
    }

    /// <summary>
    /// Both paths are resolved to full form, so ".." segments are applied before the prefix test.
    /// The trailing separator keeps a sibling such as "attachments2" from matching, and any path
    /// that cannot be resolved yields false.
    /// </summary>
    private bool IsInAttachmentsFolder(string path)
    {
        if (string.IsNullOrEmpty(path))
            return false;
        try
        {
            string baseDir = Path.GetFullPath(Server.MapPath("~/attachments/"));
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception)
        {
            return false;
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {              

        // The hidden field values come back from the browser, so both are checked before use; if
        // either is outside attachments, the popup closes and nothing runs.
        if (!IsInAttachmentsFolder(hfRestoreFile.Value) || !IsInAttachmentsFolder(hfNewFileName.Value))
        {
            mpdaddSlab.Hide();
            return;
        }

        System.IO.FileInfo fileInfo = new System.IO.FileInfo(hfRestoreFile.Value);

        string script;
        using (StreamReader sr = fileInfo.OpenText())
            script = sr.ReadToEnd();
        // The whole file runs as one command, including its USE line and variable declarations.
        DCDC.ExecuteCommand(script);
        // For a .sql upload both fields hold the same path, and deleting a file that is already
        // gone does not throw.
        File.Delete(hfNewFileName.Value);
        GC.Collect();
        System.Threading.Thread.Sleep(100);
        File.Delete(hfRestoreFile.Value); 
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Script executed successfully');", true);                        
        mpdaddSlab.Hide();
    }
    
    protected void btnClose_Click(object sender, EventArgs e)
    {
       try
       {
            // Close deletes only files inside attachments and ignores errors, so the popup always
            // closes.
            if (IsInAttachmentsFolder(hfNewFileName.Value))
                File.Delete(hfNewFileName.Value);
            if (IsInAttachmentsFolder(hfRestoreFile.Value))
                File.Delete(hfRestoreFile.Value);
       }
       catch
       { }
        mpdaddSlab.Hide();
    }
    #endregion
}
