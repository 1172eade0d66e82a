using System;
using System.Configuration;
using System.Net;
using System.Threading;

/// <summary>
/// Fetches an MCA portal page for a CIN in the background: posts companyID=CIN to the page,
/// keeps the answer in HtmlResult and sets the event. The portal host is the one named in
/// appSettings MCAPortalURL (the path of the given URL is kept). A failed request gives "".
/// </summary>
public class IEBrowser : IDisposable
{
    private AutoResetEvent _event;
    private string _url;
    private Thread _thread;
    private volatile string _cin;
    public volatile string HtmlResult;

    public string CIN
    {
        get { return _cin; }
        set { _cin = value; }
    }

    public IEBrowser(AutoResetEvent resultEvent, string url)
    {
        _event = resultEvent;
        _url = url;
        _thread = new Thread(Run);
        _thread.IsBackground = true;
        _thread.Start();
    }

    private void Run()
    {
        string sResult = "";
        try
        {
            // The caller sets CIN right after construction.
            for (int i = 0; i < 500 && _cin == null; i++)
            {
                Thread.Sleep(10);
            }
            Uri Page = new Uri(_url);
            Uri Host = new Uri(ConfigurationManager.AppSettings["MCAPortalURL"]);
            using (WebClient wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                sResult = wc.UploadString(new Uri(Host, Page.PathAndQuery), "companyID=" + Uri.EscapeDataString(_cin ?? ""));
            }
        }
        catch
        {
        }
        HtmlResult = sResult;
        _event.Set();
    }

    public void Dispose()
    {
        _event = null;
    }
}
