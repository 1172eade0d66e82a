// Stand-in for the Office COM servers (WINWORD.EXE, EXCEL.EXE) behind Microsoft.Office.Interop.Word/Excel: the
// opening and saving of documents in other formats is handed on to LibreOffice headless (soffice --convert-to).
using System;
using System.Diagnostics;
using System.IO;

namespace Microsoft.Office.Interop
{
    internal static class LibreOffice
    {
        static readonly object Gate = new object();

        // The program writes Windows paths (folder + "\\" + name); on Linux they are files with '/'.
        internal static string Path(object file)
        {
            string p = System.Convert.ToString(file);
            return System.IO.Path.DirectorySeparatorChar == '/' ? p.Replace('\\', '/') : p;
        }

        internal static string Existing(object file)
        {
            string p = Path(file);
            if (!File.Exists(p)) throw new FileNotFoundException("The file " + p + " could not be found.", p);
            return p;
        }

        // Converts source into target with soffice's --convert-to filter ("html", "pdf", "xlsx", ...); the files the
        // conversion writes beside it (the pictures of an HTML page) go to target's folder.
        internal static void Convert(string source, string target, string filter)
        {
            string tmp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "OfficeInterop-" + Guid.NewGuid().ToString("N"));
            string profile = new Uri(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "OfficeInterop-profile-" + Process.GetCurrentProcess().Id)).AbsoluteUri;
            Directory.CreateDirectory(tmp);
            try
            {
                var psi = new ProcessStartInfo("soffice", "-env:UserInstallation=" + profile + " --headless --norestore --convert-to \"" + filter
                    + "\" --outdir \"" + tmp + "\" \"" + source + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                string err;
                lock (Gate)
                    using (Process p = Process.Start(psi))
                    {
                        var output = p.StandardOutput.ReadToEndAsync();
                        err = p.StandardError.ReadToEnd() + output.Result;
                        p.WaitForExit();
                    }
                string made = System.IO.Path.Combine(tmp, System.IO.Path.GetFileNameWithoutExtension(source) + "." + filter.Split(':')[0]);
                if (!File.Exists(made)) throw new IOException("The file " + source + " could not be saved as " + filter.Split(':')[0] + ": " + err.Trim());
                string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(target));
                Directory.CreateDirectory(dir);
                foreach (string f in Directory.GetFiles(tmp))
                {
                    string to = f == made ? target : System.IO.Path.Combine(dir, System.IO.Path.GetFileName(f));
                    File.Delete(to);
                    File.Move(f, to);
                }
            }
            finally { Directory.Delete(tmp, true); }
        }
    }
}
