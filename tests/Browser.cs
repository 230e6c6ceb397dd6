using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the running site as a browser does: GET a page, post its form back with the hidden
// view state fields, the form's other fields and the button clicked, keeping the cookies.
// The site and its database come from SITE_URL and SITE_ROOT (set by ./site.sh test).
public class Browser
{
    public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080";
    public static readonly string Root = Environment.GetEnvironmentVariable("SITE_ROOT") ?? Path.GetFullPath("../../../../web");

    public readonly CookieContainer Cookies = new CookieContainer();
    private readonly HttpClient client;
    public string Html = "";
    public string Address = "";
    public string ContentType = "";

    public Browser()
    {
        client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true });
        client.Timeout = TimeSpan.FromMinutes(5);
    }

    private string Send(HttpRequestMessage request)
    {
        HttpResponseMessage response = client.Send(request);
        Address = response.RequestMessage.RequestUri.PathAndQuery;
        ContentType = response.Content.Headers.ContentType?.ToString();
        Html = response.Content.ReadAsStringAsync().Result;
        Assert.False(Html.Contains("Server Error in") || Html.Contains("Application Exception"), Address + "\n" + Html);
        return Html;
    }

    public string Get(string path, string host = null)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, Url + path);
        request.Headers.Host = host;
        return Send(request);
    }

    public byte[] Bytes(string path)
    {
        return client.GetByteArrayAsync(Url + path).Result;
    }

    public string Cookie(string name)
    {
        return Cookies.GetCookies(new Uri(Url))[name]?.Value;
    }

    // The fields the form of the last page would send: text, hidden and password inputs, ticked
    // boxes, the chosen options and the text areas.
    public Dictionary<string, string> Fields()
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
        {
            string type = Attr(m.Value, "type") ?? "text", name = Attr(m.Value, "name");
            if (name == null || type == "submit" || type == "image" || type == "button" || type == "file")
                continue;
            if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(m.Value, @"\bchecked\b"))
                continue;
            fields[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : ""));
        }
        foreach (Match m in Regex.Matches(Html, @"<select\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
        {
            var options = Regex.Matches(m.Groups[2].Value, @"<option\b[^>]*>", RegexOptions.IgnoreCase);
            Match chosen = options.FirstOrDefault(o => Regex.IsMatch(o.Value, @"\bselected\b")) ?? options.FirstOrDefault();
            if (Attr(m.Groups[1].Value, "name") != null && chosen != null)
                fields[Attr(m.Groups[1].Value, "name")] = WebUtility.HtmlDecode(Attr(chosen.Value, "value"));
        }
        foreach (Match m in Regex.Matches(Html, @"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            fields[Attr(m.Groups[1].Value, "name")] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
        return fields;
    }

    private static string Attr(string tag, string name)
    {
        Match m = Regex.Match(tag, @"\b" + name + @"\s*=\s*(""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
        return m.Success ? m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value : null;
    }

    // Posts the last page's form back to it. button: a button's name (an image button's name
    // posts as name.x and name.y), or "__EVENTTARGET=name" for a link button or a postback link
    // ("__EVENTTARGET=name:argument"). A value of null drops a field (an unticked box).
    public string Post(string button, Dictionary<string, string> changes = null, Dictionary<string, (string name, byte[] data)> files = null)
    {
        var fields = Fields();
        if (button.StartsWith("__EVENTTARGET="))
        {
            string[] eventTarget = button.Substring(14).Split(':', 2);
            fields["__EVENTTARGET"] = eventTarget[0];
            fields["__EVENTARGUMENT"] = eventTarget.Length > 1 ? eventTarget[1] : "";
        }
        else if (Regex.IsMatch(Html, @"<input\b[^>]*type=""image""[^>]*name=""" + Regex.Escape(button) + @"""", RegexOptions.IgnoreCase))
        {
            fields[button + ".x"] = "1";
            fields[button + ".y"] = "1";
        }
        else
            fields[button] = WebUtility.HtmlDecode(Attr(Regex.Match(Html, @"<input\b[^>]*name=""" + Regex.Escape(button) + @"""[^>]*>").Value, "value") ?? "");
        foreach (var change in changes ?? new Dictionary<string, string>())
            if (change.Value == null)
                fields.Remove(change.Key);
            else
                fields[change.Key] = change.Value;
        string action = Attr(Regex.Match(Html, @"<form\b[^>]*>", RegexOptions.IgnoreCase).Value, "action");
        Uri target = new Uri(new Uri(Url + Address), WebUtility.HtmlDecode(action ?? Address));
        HttpContent content;
        if (files == null)
            content = new FormUrlEncodedContent(fields);
        else
        {
            var multipart = new MultipartFormDataContent();
            foreach (var field in fields)
                multipart.Add(new StringContent(field.Value), field.Key);
            foreach (var file in files)
                multipart.Add(new ByteArrayContent(file.Value.data), file.Key, file.Value.name);
            content = multipart;
        }
        return Send(new HttpRequestMessage(HttpMethod.Post, target) { Content = content });
    }

    // Posts the last page's form back from a browser without this one's cookies: a visitor who
    // never logged in, or whose session has ended.
    public string PostWithoutSession(string button, Dictionary<string, string> changes = null)
    {
        return new Browser { Html = Html, Address = Address }.Post(button, changes);
    }

    // Runs SQL on the site's database with the sqlite3 shell; returns its output, one row a line.
    public static string Sql(string sql)
    {
        var start = new ProcessStartInfo("sqlite3", new[] { Path.Combine(Root, "App_Data", "site.db"), sql }) { RedirectStandardOutput = true, RedirectStandardError = true };
        using var process = Process.Start(start);
        string output = process.StandardOutput.ReadToEnd();
        string error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        Assert.True(process.ExitCode == 0, error);
        return output.Trim();
    }

    // Hides the products, news and downloads that earlier tests left, so that a front-end list
    // shows the rows its own test writes.
    public static void HideEarlierRows()
    {
        Sql("update DB_Product set visible=0; update DB_News set visible=0; update DB_Download set visible=0");
    }

    // Posts the admin login form with the captcha the site keeps in the session, or with the code given.
    public static Browser Login(string name, string password, string code = null)
    {
        var browser = new Browser();
        browser.Get("/priretra/login.aspx");
        string page = browser.Html, address = browser.Address;
        browser.Bytes("/priretra/CheckCode.aspx");
        // The test's window on the session, written into the test copy of the site only.
        string window = Path.Combine(Root, "priretra", "checkcode_test.aspx");
        if (!File.Exists(window))
            File.WriteAllText(window, "<%@ Page Language=\"C#\" %><%= Session[\"CheckCode\"] %>");
        code ??= browser.Get("/priretra/checkcode_test.aspx").Trim();
        browser.Html = page;
        browser.Address = address;
        browser.Post("Button1", new() { ["txtName"] = name, ["txtPwd"] = password, ["txtCheckCode"] = code });
        return browser;
    }

    // A browser with the seeded administrator logged in.
    public static Browser Admin()
    {
        var browser = Login("admin", "admin");
        Assert.Contains("main.aspx", browser.Html);
        return browser;
    }
}
