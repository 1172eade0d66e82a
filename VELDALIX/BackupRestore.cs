/*
 * Backs up and restores the SQL Server database behind the DataContext, staging files in the
 * site's attachments folder. Restore saves an uploaded .zip or .bak, unzips a zip into a randomly
 * numbered subfolder and takes its first file. If that file is a .bak, Restore sets the database
 * to single-user, kills the other sessions, restores over it and sets it back to multi-user in a
 * finally block. Backup writes a .bak, zips it, hands the zip to a tracking call and deletes the
 * .bak. Results and caught errors come back as strings.
 */
using DbLayer;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class BackupRestore
{
    /// <summary>
    /// Shared by both methods: its connection's database name is spliced into every statement, and
    /// a CommandTimeout of 0 set by one call stays in effect for later calls on this instance.
    /// </summary>
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    clsDBOperation objMain = new clsDBOperation();
    public BackupRestore()
    {

    }
    public string Restore(FileUpload fuBackupFile)
    {
        string strResult;
        try
        {
            string strSQL = "";
            string strPath;
            string strFileName;
            string strFileExtension;
            string strFileDestination;
            string strSource_MdfPath;
            strPath = HttpContext.Current.Server.MapPath("~/attachments/" + fuBackupFile.FileName);
            strFileExtension = System.IO.Path.GetExtension(strPath).ToString().ToLower();
            // An upload with no extension is treated as a zip.
            if (strFileExtension == "")
            {
                strFileExtension = ".zip";
            }
            strSource_MdfPath = "";
            Random ro;
            ro = new Random();
            // Gives a folder name from 0 to 99999998. An existing folder with that name is reused,
            // and a failed create is ignored, so a later unzip failure shows up as "Invalid Zip
            // File!".
            strFileName = ro.Next(99999999).ToString();
            strFileDestination = "";
            if (!Directory.Exists(HttpContext.Current.Server.MapPath("~/attachments/" + strFileName + "/")))
            {
                try
                {
                    Directory.CreateDirectory(HttpContext.Current.Server.MapPath("~/attachments/" + strFileName + "/"));
                }
                catch { }
            }
            if (strFileExtension == ".zip" || strFileExtension == ".bak")
            {
                if (strFileExtension == ".zip")
                {
                    fuBackupFile.SaveAs(strPath);
                    try
                    {
                        ClsZip clsZip = new ClsZip();
                        clsZip.UnzipFile(strPath, HttpContext.Current.Server.MapPath("~/attachments/" + strFileName + "/"), false);
                        // Takes whichever file GetFiles lists first. An empty folder throws here,
                        // and the catch reports that, like any unzip error, as an invalid zip.
                        strSource_MdfPath = Directory.GetFiles(HttpContext.Current.Server.MapPath("~/attachments/" + strFileName + "/"))[0];
                        strFileDestination = strSource_MdfPath;
                    }
                    catch
                    {
                        return "Invalid Zip File!";
                    }
                }
                else
                {
                    fuBackupFile.SaveAs(strPath);
                    strSource_MdfPath = HttpContext.Current.Server.MapPath("~/attachments//" + fuBackupFile.FileName);
                    strFileDestination = strSource_MdfPath;
                }

                FileInfo f = new FileInfo(strSource_MdfPath);
                string extension = f.Extension.ToString().ToLower();

                // A zip must contain a .bak. Otherwise the method returns early, leaving the zip
                // and its extracted files on disk.
                if (extension == ".bak")
                {


                    // Runs before KillProcesses so that rolling back open transactions and
                    // single-user mode keep new sessions from taking the database during the
                    // restore.
                    strSQL = "USE MASTER   "
                   + " Alter DATABASE " + DCDC.Connection.Database + " Set Single_User With RollBack Immediate";

                    DCDC.ExecuteCommand(strSQL);
                    try
                    {
                        KillProcesses(DCDC.Connection.Database);
                        strSQL = "USE MASTER   "
                       + " RESTORE DATABASE " + DCDC.Connection.Database
                       + " FROM DISK={0}"
                       + " WITH  FILE = 1,  NOUNLOAD,  REPLACE,  STATS = 10";


                        // Zero means no time limit, so a large restore is not cut off.
                        DCDC.CommandTimeout = 0;
                        DCDC.ExecuteCommand(strSQL, strFileDestination);
                    }
                    finally
                    {
                        // Runs even when the restore throws, so the database returns to
                        // multi-user. The exception then reaches the outer catch, and its message
                        // is returned.
                        strSQL = "USE MASTER   "
                       + " Alter DATABASE " + DCDC.Connection.Database + " Set Multi_User with RollBack Immediate";
                        DCDC.ExecuteCommand(strSQL);
                    }

                    // Only the uploaded file is deleted. The numbered extraction folder stays.
                    File.Delete(strPath);
                }
                else
                {
                    return "Invalid file Backup File !";
                }

            }
            else
            {
                return "Invalid file Extension!";
            }

            strResult = "Backup restored successfully !";
        }
        catch (Exception ex)
        {
            strResult = ex.Message;
        }

        return strResult;
    }
    private void KillProcesses(string dbname)
    {
        // A cursor over master..SysProcesses for the database named by {0} issues KILL for each
        // session. @@SPID is excluded so the connection running this batch survives.
        string strSQL = "USE MASTER "
                        + @"
                            DECLARE @SPId INT
                            DECLARE @SQL VARCHAR(100)
                            DECLARE MyCur CURSOR FOR SELECT spid FROM master..SysProcesses WHERE dbid=DB_ID({0}) AND spid <> @@SPID
                            OPEN MyCur
                            FETCH NEXT FROM MyCur INTO @SPId
                            WHILE @@FETCH_STATUS=0
                            BEGIN
    	                        SET @SQL='KILL '+CONVERT(VARCHAR,@SPId)
    	                        EXECUTE(@SQL)
    	                        FETCH NEXT FROM MyCur INTO @SPId
                            END
                            CLOSE MyCur
                            DEALLOCATE MyCur";
        DCDC.ExecuteCommand(strSQL, dbname);
    }
    public string Backup()
    {
        string Path = HttpContext.Current.Server.MapPath("~/attachments");

        if (!System.IO.Directory.Exists(Path))
        {
            System.IO.Directory.CreateDirectory(Path);
        }
        string strdb = "dalsaNex-Backup-";

        // DateTime.Now.ToString depends on culture. Colons and slashes are replaced so the text is
        // a legal file name; spaces remain.
        string FileName = strdb + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".bak";

        string sql = "BACKUP DATABASE " + DCDC.Connection.Database + " TO DISK={0}";
        try
        {
            DCDC.CommandTimeout = 0;
            // SQL Server itself writes this file, so the path must be writable by the database
            // server. The File.Exists check below then confirms that the web side can see it.
            DCDC.ExecuteCommand(sql, Path + "\\" + FileName);
            if (File.Exists(HttpContext.Current.Server.MapPath("~/attachments/") + FileName))
            {
                ClsZip clsZip = new ClsZip();
                clsZip.ZipFiles(HttpContext.Current.Server.MapPath("~/attachments/"), HttpContext.Current.Server.MapPath("~/attachments/" + FileName.Replace(".bak", ".zip")),
                    "", FileName);
                try
                {
                    // If tracking or deleting the .bak throws, success is still reported and the
                    // .bak stays on disk.
                    objMain.DownloadableProduct_Tracking(HttpContext.Current.Server.MapPath("~/attachments/"), FileName.Replace(".bak", ".zip"));
                    File.Delete(HttpContext.Current.Server.MapPath("~/attachments/") + FileName);
                }
                catch
                {
                    // The text after the pipe is the .bak name, not the zip name.
                    return "Backup taken successfully ! |" + FileName;
                }

            }
            else
            {
                return "Backup file missing on server!";
            }

        }
        catch (Exception ex)
        {
            // Returns the full exception text, stack trace included, not just the message.
            return ex.ToString();
        }
        return "Backup taken successfully ! |" + FileName;
    }
}
