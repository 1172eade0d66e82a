// Stand-in for the case-insensitive file system of IIS on Windows, which the site was written for: its links mix
// the case of page and folder names (login.aspx, ~/forms/Mesage.aspx, ../default.aspx). Under Mono on Linux, a
// request whose path does not exist as written is rewritten to the file whose path matches it ignoring case; the
// virtual paths the code hands to the ASP.NET compiler (LoadControl("../Controls/GALNELIOText.ascx"), a Register
// Src, a MasterPageFile) are served the same way by a virtual path provider the module registers.
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;

public class CaseInsensitivePathModule : IHttpModule
{
    static bool registered;

    public void Init(HttpApplication app)
    {
        lock (typeof(CaseInsensitivePathModule))
            if (!registered) { HostingEnvironment.RegisterVirtualPathProvider(new CaseInsensitiveVirtualPathProvider()); registered = true; }
        app.BeginRequest += delegate (object sender, EventArgs e)
        {
            HttpContext ctx = ((HttpApplication)sender).Context;
            string found = Find(ctx.Request.AppRelativeCurrentExecutionFilePath);
            // the query string goes on as it came (Mono's QueryString.ToString() would leave a '+' of a value unescaped)
            string raw = ctx.Request.RawUrl;
            if (found != null) ctx.RewritePath(found, "", raw.IndexOf('?') < 0 ? "" : raw.Substring(raw.IndexOf('?') + 1));
        };
    }

    // The application-relative path (~/...) of the file or folder matching an application path that does not exist as
    // written, ignoring case; null when it exists as written or nothing matches.
    internal static string Find(string appRelative)
    {
        string root = HttpRuntime.AppDomainAppPath;
        string rel = appRelative.TrimStart('~', '/');
        if (rel == "" || File.Exists(Path.Combine(root, rel)) || Directory.Exists(Path.Combine(root, rel))) return null;
        string found = root;
        foreach (string part in rel.TrimEnd('/').Split('/'))
        {
            if (!Directory.Exists(found)) return null;
            found = Directory.EnumerateFileSystemEntries(found)
                .FirstOrDefault(x => string.Equals(Path.GetFileName(x), part, StringComparison.OrdinalIgnoreCase));
            if (found == null) return null;
        }
        return "~/" + found.Substring(root.Length).TrimStart('/');
    }

    public void Dispose() { }
}

class CaseInsensitiveVirtualPathProvider : VirtualPathProvider
{
    string Fix(string virtualPath)
    {
        string found = virtualPath.StartsWith("~") || VirtualPathUtility.IsAbsolute(virtualPath)
            ? CaseInsensitivePathModule.Find(VirtualPathUtility.ToAppRelative(virtualPath)) : null;
        return found == null ? virtualPath : VirtualPathUtility.ToAbsolute(found);
    }

    public override bool FileExists(string virtualPath) { return Previous.FileExists(Fix(virtualPath)); }
    public override VirtualFile GetFile(string virtualPath) { return Previous.GetFile(Fix(virtualPath)); }
    public override bool DirectoryExists(string virtualDir) { return Previous.DirectoryExists(Fix(virtualDir)); }
    public override VirtualDirectory GetDirectory(string virtualDir) { return Previous.GetDirectory(Fix(virtualDir)); }
}
