// The site's application class. The decompiled pages declare ApplicationInstance as ASP.global_asax, the type that
// ASP.NET generates from a Global.asax; the site has no Global.asax, so the type is declared here.
namespace ASP
{
    public class global_asax : System.Web.HttpApplication
    {
    }
}
