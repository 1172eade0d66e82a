#region Using Directives

using System;
using System.IO;
using System.Linq;
using System.Collections; //provides clsses for managing collections of objects
using ICSharpCode.SharpZipLib.Zip; //provides classes for individual Zip entries

#endregion

/// <summary>
/// Create and Read a ZIP File
/// </summary>
/// <param name="fileFolderPath">Path of the Files/Folders to be Zipped </param>            
/// <param name="zipPathAndFile">Path of the ZipFile (including fileName) to create </param>
/// <param name="password">Password required for ZipFile site, null indicates ziped file is NOT protected by a password</param>
/// <param name="pattern">File Extension.</param>

#region Class ClsZip

/// <summary>
/// class to extract zip file.
/// </summary>
/// 
public class ClsZip
{
    #region Function ZipFiles
    /// <summary>
    /// Create a Zip file (using the SharpZipLib library files)
    /// </summary> 
    ///<param name="inputFolderPath">Directory of Files to be Zipped </param>
    ///<param name="outputPathAndFile">Path and Name of Zipped File to create </param>
    ///<param name="password">Password to se. </param>
    ///<param name="pattern">File Extension</param>
    public void ZipFiles(string inputFolderPath, string outputPathAndFile, string password, string pattern)
    {
        ArrayList fileList = GenerateFileList(inputFolderPath, pattern);
        // Entry names start at the input folder's own name, because only the parent path's
        // characters are removed.
        int TrimLength = (Directory.GetParent(inputFolderPath)).ToString().Length;

        //find number of chars to remove  from orginal file path
        //create stream that will write to file 
        ZipOutputStream OutputStream = new ZipOutputStream(File.Create(outputPathAndFile));

        // An empty string is treated the same as null, so no encryption is applied.
        if (password != null && password != string.Empty)
            OutputStream.Password = password;

        OutputStream.SetLevel(9); // Specify the desired Compression Level, from 1 to 9

        foreach (string file in fileList)
        {
            ZipEntry entry = new ZipEntry(file.Remove(0, TrimLength));
            OutputStream.PutNextEntry(entry);

            // Items ending in "/" are empty folders from GenerateFileList; they get an entry with
            // no data.
            if (!file.EndsWith("/"))
            {
                FileStream FileStream = File.OpenRead(file);
                // Copied in pieces, so a file of any size fits.
                FileStream.CopyTo(OutputStream);
                FileStream.Close();
            }
        }

        OutputStream.Finish();
        OutputStream.Close();

 }
 #endregion

    #region Function ZipFiles_18thMarch_20
    /// <summary>
    /// Create a Zip file, replacing the Word document body with the given file
    /// </summary>
    /// <param name="inputFolderPath"></param>
    /// <param name="outputPathAndFile"></param>
    /// <param name="password"></param>
    /// <param name="pattern"></param>
    /// <param name="DocFile"></param>
    public void ZipFiles(string inputFolderPath, string outputPathAndFile, string password, string pattern, bool ZipRoot, string DocFile)
    {
        ArrayList fileList = GenerateFileList(inputFolderPath, pattern);
        
        int TrimLength =0;

        if (ZipRoot)
        {
           // With ZipRoot the folder itself is left out of entry names; the remaining leading
           // separator is still part of the name unless the path ends in one.
           TrimLength = inputFolderPath.ToString().Length;
        }
        else
        {
            // Trimming up to the parent keeps the folder's own name as the top level of each
            // entry, e.g. "C:\data\docs\a.txt" becomes "\docs\a.txt".
            TrimLength=(Directory.GetParent(inputFolderPath)).ToString().Length;
        }
        

        //find number of chars to remove  from orginal file path
        //create stream that will write to file 
        ZipOutputStream OutputStream = new ZipOutputStream(File.Create(outputPathAndFile));

        if (password != null && password != string.Empty)
            OutputStream.Password = password;

        OutputStream.SetLevel(9); // Specify the desired Compression Level, from 1 to 9
        OutputStream.UseZip64 = UseZip64.Off; // a Word package: no Zip64 headers, which word processors may refuse

        foreach (string file in fileList)
        {

            ZipEntry entry = new ZipEntry(file.Remove(0, TrimLength));
            OutputStream.PutNextEntry(entry);

            if (!file.EndsWith("/"))
            {
                FileStream FileStream;
                // Entry names keep the OS separator left after trimming, so either separator is
                // matched; with ZipRoot true the name starts at "word".
                if (entry.ToString().ToLower().Replace('/', '\\') == "word\\document.xml")
                { 
                   FileStream=File.OpenRead(DocFile);
                }
                else
                {
                   FileStream = File.OpenRead(file);
                }
                
                byte[] buffer = new byte[FileStream.Length];
                FileStream.Read(buffer, 0, buffer.Length);
                OutputStream.Write(buffer, 0, buffer.Length);
                FileStream.Close();
            }
        }

        OutputStream.Finish();
        OutputStream.Close();
    }
    #endregion

    #region Function UnzipFile
    /// <summary>
    /// Extract and write the file
    /// </summary>
    /// <param name="source">Path of the Zip file to be extracted</param>
    /// <param name="Dest">Path of Folder (including fileName) for Zip file to be extract. </param>
    /// <param name="ExtractHere">It specify whether to extract in current folder.</param>
    /// <returns>Array </returns>
    public ArrayList UnzipFile(string source, string Dest, bool ExtractHere)
    {
        if (!Directory.Exists(Dest))
            try
            {
                Directory.CreateDirectory(Dest);
            }
            catch
            {
            }
        string outFile;
        using (var stream = new ZipInputStream(System.IO.File.OpenRead(source)))
        {
            ZipEntry entry;
            while ((entry = stream.GetNextEntry()) != null)
            {
                // With ExtractHere every entry is written flat into Dest and its folder path is
                // dropped, so same-named files from different folders overwrite each other.
                string directoryName = ExtractHere ? "" : System.IO.Path.GetDirectoryName(entry.Name);
                string fileName = System.IO.Path.GetFileName(entry.Name);

                // create directory
                if (directoryName.Length > 0)
                {
                    // Skips entries whose folder would resolve outside Dest, for example a name
                    // containing "..\".
                    if (!IsInsideFolder(Dest, Dest + "/" + directoryName))
                        continue;
                    Directory.CreateDirectory(Dest + "/" + directoryName);
                }

                if (fileName != String.Empty)
                {
                    outFile = Dest + "/" + (ExtractHere ? fileName : entry.Name);
                    // Checked after building the full target name, because an entry's own path can
                    // also climb out of Dest.
                    if (!IsInsideFolder(Dest, outFile))
                        continue;
                    using (System.IO.FileStream streamWriter = System.IO.File.Create(outFile))
                    {
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // Reads only the current entry; Read returns 0 at the end of the
                            // entry, not the end of the archive.
                            size = stream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        }
                }
            }

            // Returns only the .frm files found anywhere under Dest after extraction, including
            // files that were there before.
            return GenerateFileList(Dest, "*.frm");
        }

    }

    private static bool IsInsideFolder(string folder, string path)
    {
        char[] seps = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
        string root = Path.GetFullPath(folder + "/").TrimEnd(seps) + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path).TrimEnd(seps) + Path.DirectorySeparatorChar;
        // Both sides end with exactly one separator, so a sibling such as "C:\out2" does not pass
        // as inside "C:\out", and the comparison ignores case.
        return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

#endregion

    #region Function GenerateFileList

/// <summary>
/// Recurses down the folder structure
/// </summary>
/// <param name="Dir">Path - File folder </param>
/// <param name="pattern">File Extension.</param>
/// <returns>Arraylist</returns>
private static ArrayList GenerateFileList(string Dir,string pattern) 
    {
        ArrayList fils = new ArrayList();
        bool Empty = true;
        foreach (string file in Directory.GetFiles(Dir,pattern)) 
        {
            fils.Add(file);
            Empty = false;
        }

        // A folder is listed by itself only when it has no matching files and no subfolders, so
        // empty leaves survive in the archive.
        if (Empty)
        {
            if (Directory.GetDirectories(Dir).Length == 0)
                // if directory is empty, add it to a list
                fils.Add(Dir + "/");
        }

        // Subfolders are searched with the same pattern, and their results are added after this
        // folder's files.
        foreach (string dirs in Directory.GetDirectories(Dir))
            foreach (object obj in GenerateFileList(dirs, pattern))
                fils.Add(obj);

        return fils; // recursive
    }

    #endregion

}

#endregion
