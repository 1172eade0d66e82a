// Stand-in for the case-insensitive file system of IIS on Windows, which the site was written for: its links mix
// the case of page and folder names (login.aspx, ~/forms/Mesage.aspx, ../default.aspx). Under Mono on Linux, a
// request whose path does not exist as written is rewritten to the file whose path matches it ignoring case.
using System;
using System.IO;
using System.Linq;
using System.Web;

public class CaseInsensitivePathModule : IHttpModule
{
    public void Init(HttpApplication app)
    {
        app.BeginRequest += delegate (object sender, EventArgs e)
        {
            HttpContext ctx = ((HttpApplication)sender).Context;
            string root = ctx.Request.PhysicalApplicationPath;
            string rel = ctx.Request.AppRelativeCurrentExecutionFilePath.TrimStart('~', '/');
            if (rel == "" || File.Exists(Path.Combine(root, rel)) || Directory.Exists(Path.Combine(root, rel))) return;
            string found = root;
            foreach (string part in rel.Split('/'))
            {
                if (!Directory.Exists(found)) return;
                found = Directory.EnumerateFileSystemEntries(found)
                    .FirstOrDefault(x => string.Equals(Path.GetFileName(x), part, StringComparison.OrdinalIgnoreCase));
                if (found == null) return;
            }
            ctx.RewritePath("~/" + found.Substring(root.Length).TrimStart('/'), "", ctx.Request.QueryString.ToString());
        };
    }

    public void Dispose() { }
}
