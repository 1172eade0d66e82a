/*
 * Gives the tests an HTTP client that acts like a browser on ASP.NET Web Forms pages. Browser
 * keeps one cookie container, so a session cookie set at login travels with every later request of
 * the same instance, and each response comes back as a Page. Page parses the HTML once and answers
 * what the tests ask: which fields a form would submit, a control's full name, the visible text,
 * and which client validators would block a button. PostBack joins them: it starts from Fields,
 * lets the test override values by short id, adds the pressed button or event target, and posts to
 * the form's action.
 */
using System.Net;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace VELDALIX.Tests;

/// <summary>A page as the browser got it: its final address, status and HTML.</summary>
public class Page
{
    /// <summary>
    /// The address of the final request after redirects, so tests can check where the server sent
    /// them.
    /// </summary>
    public Uri Url;
    public HttpStatusCode Status;
    public string Html;
    public HtmlDocument Doc;

    public Page(Uri url, HttpStatusCode status, string html)
    {
        Url = url; Status = status; Html = html;
        Doc = new HtmlDocument(); Doc.LoadHtml(html);
    }

    /// <summary>The form fields a browser would send: inputs (checked ones for checkboxes/radios), selects, textareas.</summary>
    public Dictionary<string, string> Fields()
    {
        var f = new Dictionary<string, string>();
        foreach (var n in Doc.DocumentNode.Descendants().Where(n => n.Name is "input" or "select" or "textarea"))
        {
            string name = n.GetAttributeValue("name", null);
            // Unnamed and disabled controls are left out, as a browser leaves them out of a
            // submission.
            if (name == null || n.Attributes.Contains("disabled")) continue;
            string type = n.GetAttributeValue("type", "text").ToLowerInvariant();
            // Buttons are dropped here; PostBack adds only the one pressed.
            if (n.Name == "input" && (type is "submit" or "button" or "image" or "file" or "reset")) continue;
            // Unchecked checkboxes and radios send nothing. Later controls overwrite earlier ones
            // of the same name, so of one radio group only the last checked value stays.
            if (n.Name == "input" && (type is "checkbox" or "radio") && !n.Attributes.Contains("checked")) continue;
            if (n.Name == "select")
            {
                var opts = n.Descendants("option").ToList();
                // With no selected option the first one counts, as a browser sends it; an option
                // without a value attribute sends its text, and a select with no options sends
                // nothing.
                var sel = opts.FirstOrDefault(o => o.Attributes.Contains("selected")) ?? opts.FirstOrDefault();
                if (sel != null) f[name] = WebUtility.HtmlDecode(sel.GetAttributeValue("value", sel.InnerText));
                continue;
            }
            // A checked checkbox without value sends on, any other input without value an empty
            // string; values are HTML-decoded, so &amp; becomes &.
            f[name] = WebUtility.HtmlDecode(n.Name == "textarea" ? n.InnerText : n.GetAttributeValue("value", type == "checkbox" ? "on" : ""));
        }
        return f;
    }

    /// <summary>The full name (with master-page prefixes) of the control whose name ends with id.</summary>
    public string Name(string id)
    {
        // Accepts the exact name or one ending in $id, so txtCity finds a$b$txtCity; the first
        // match in document order wins, and none is an exception naming the page.
        var n = Doc.DocumentNode.Descendants().FirstOrDefault(x => x.GetAttributeValue("name", "") is string s && (s == id || s.EndsWith("$" + id)));
        if (n == null) throw new Exception($"no control {id} on {Url}");
        return n.GetAttributeValue("name", "");
    }

    public string Text => WebUtility.HtmlDecode(Doc.DocumentNode.InnerText);

    /// <summary>The messages of the validators that keep the button from posting in a browser, the fields set as given: the
    /// page's client validators of the button's group, as the site declares them (required, compare, regular expression).</summary>
    public List<string> Refused(string button, Dictionary<string, string> set = null)
    {
        var f = Fields();
        // Overrides are given by short id and stored under the full name, exactly as PostBack
        // does.
        foreach (var kv in set ?? new()) f[Name(kv.Key)] = kv.Value;
        string click = WebUtility.HtmlDecode(Doc.DocumentNode.Descendants().First(x => x.GetAttributeValue("name", "") == Name(button)).GetAttributeValue("onclick", ""));
        // The button's onclick must call WebForm_DoPostback with true as fifth argument; its
        // eighth, quoted argument is taken as the validation group. Without such a call no
        // validator is checked and the list stays empty.
        var m = Regex.Match(click, "WebForm_DoPostback\\(\"[^\"]*\",\"[^\"]*\",[^,]*,[^,]*,true,[^,]*,[^,]*,\"([^\"]*)\"\\)");
        var refused = new List<string>();
        if (!m.Success) return refused;
        // Reads a control by element id; an element without a name, such as a radio list's
        // wrapper, is read through its first input. A value not in the fields counts as empty, and
        // trimming makes spaces alone empty too.
        string Value(string id)
        {
            var n = Doc.GetElementbyId(id);
            string name = n.GetAttributeValue("name", null) ?? n.Descendants("input").First().GetAttributeValue("name", "");
            return (f.TryGetValue(name, out var v) ? v : "").Trim();
        }
        // Collects validator declarations written as lines like v.prop = "text"; grouped by the
        // variable before the dot, each validator becomes one dictionary of its properties with
        // JavaScript escapes undone.
        var js = Regex.Matches(Html, "\\n(\\w+)\\.(\\w+) = \"((?:[^\"\\\\]|\\\\.)*)\";").GroupBy(x => x.Groups[1].Value)
            .Select(g => g.ToDictionary(x => x.Groups[2].Value, x => Regex.Unescape(x.Groups[3].Value)));
        // Validators without a group match a button whose group is empty.
        foreach (var v in js.Where(v => v.GetValueOrDefault("validationGroup", "") == m.Groups[1].Value && v.ContainsKey("controltovalidate")))
        {
            string value = Value(v["controltovalidate"]);
            // Required fails when the value equals its initial value, empty by default, e.g. a
            // dropdown with initialvalue 0 still at 0. Compare and regular-expression checks pass
            // on empty, the regex must match the whole value, and unknown evaluation functions
            // pass.
            bool ok = v["evaluationfunction"] switch
            {
                "RequiredFieldValidatorEvaluateIsValid" => value != v.GetValueOrDefault("initialvalue", ""),
                "CompareValidatorEvaluateIsValid" => value == "" || value == Value(v["controltocompare"]),
                "RegularExpressionValidatorEvaluateIsValid" => value == "" || Regex.IsMatch(value, "^(?:" + v["validationexpression"] + ")$"),
                _ => true,
            };
            if (!ok) refused.Add(v["errormessage"]);
        }
        return refused;
    }
}

/// <summary>A browser-like client: keeps cookies, follows redirects, posts forms back with their hidden fields.</summary>
public class Browser
{
    /// <summary>
    /// VELDALIX_URL, when set, names the server; otherwise the local port 8080.
    /// </summary>
    public static readonly Uri Base = new(Environment.GetEnvironmentVariable("VELDALIX_URL") ?? "http://127.0.0.1:8080/");
    readonly HttpClient http;
    public readonly CookieContainer Cookies = new();

    public Browser()
    {
        http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true }) { Timeout = TimeSpan.FromMinutes(5) };
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36");
    }

    public async Task<Page> Get(string url)
    {
        var r = await http.GetAsync(new Uri(Base, url));
        return new Page(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync());
    }

    /// <summary>Posts the page's form back as the user would: fields set by the test, then the button (or __EVENTTARGET) used.</summary>
    public async Task<Page> PostBack(Page page, string button = null, Dictionary<string, string> set = null, string eventTarget = null, string eventArgument = "")
    {
        var f = page.Fields();
        foreach (var kv in set ?? new()) f[page.Name(kv.Key)] = kv.Value;
        if (button != null)
        {
            string name = page.Name(button);
            var n = page.Doc.DocumentNode.Descendants().First(x => x.GetAttributeValue("name", "") == name);
            // An image button sends its click point as name.x and name.y instead of a value, here
            // the point 1,1.
            if (n.GetAttributeValue("type", "") == "image") { f[name + ".x"] = "1"; f[name + ".y"] = "1"; }
            else f[name] = WebUtility.HtmlDecode(n.GetAttributeValue("value", ""));
        }
        // The event target must be a control's name in the page; __EVENTARGUMENT defaults to
        // empty.
        if (eventTarget != null) { f["__EVENTTARGET"] = page.Name(eventTarget); f["__EVENTARGUMENT"] = eventArgument; }
        var form = page.Doc.DocumentNode.Descendants("form").FirstOrDefault();
        // The action is HTML-decoded because &amp; may stand in it; an empty or missing action
        // posts back to the page's own address, and a relative one resolves against it.
        string action = WebUtility.HtmlDecode(form?.GetAttributeValue("action", "") ?? "");
        var target = action == "" ? page.Url : new Uri(page.Url, action);
        var r = await http.PostAsync(target, new FormUrlEncodedContent(f));
        return new Page(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync());
    }

    /// <summary>True when the page is an ASP.NET error page (compile or run-time).</summary>
    public static bool IsError(Page p) =>
        (int)p.Status >= 500 || Regex.IsMatch(p.Html, "Server Error in|Compilation Error|Parser Error|Unhandled Exception");
}
