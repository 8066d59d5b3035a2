using System.Net;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Dorvivo.Tests;

// The site as a browser sees it: keeps cookies, follows redirects and posts forms back
// with every field the page holds (view state, event validation, inputs, selects).
public class Site
{
    public const string Root = "http://127.0.0.1:8080";
    public readonly CookieContainer Cookies = new CookieContainer();
    readonly HttpClient http;
    public string Html { get; private set; } = "";
    public Uri Url { get; private set; }

    public Site()
    {
        http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies }) { BaseAddress = new Uri(Root), Timeout = TimeSpan.FromMinutes(5) };
    }

    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    // Posts the page's form with the button pressed; fields are named by control id.
    public string Post(string button, params (string id, string value)[] fields) =>
        PostForm(fields.Append((button, Value(button) ?? "")).ToArray(), null, null);

    // A postback raised by a control (GridView select: target = the grid's id, argument = "Select$N").
    public string PostBack(string target, string argument, params (string id, string value)[] fields) =>
        PostForm(fields.Append(("__EVENTTARGET", Name(target))).Append(("__EVENTARGUMENT", argument)).ToArray(), null, null);

    public string Upload(string button, string fileControl, string fileName, byte[] content, params (string id, string value)[] fields) =>
        PostForm(fields.Append((button, Value(button) ?? "")).ToArray(), fileControl, (fileName, content));

    string PostForm((string id, string value)[] fields, string fileControl, (string name, byte[] content)? file)
    {
        var form = Fields();
        foreach (var (id, value) in fields)
            form[Name(id)] = value;
        var action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value;
        var request = new HttpRequestMessage(HttpMethod.Post, new Uri(Url, WebUtility.HtmlDecode(action)));
        var body = new MultipartFormDataContent();
        foreach (var pair in form)
            body.Add(new StringContent(pair.Value), pair.Key);
        if (fileControl != null)
        {
            var part = new ByteArrayContent(file.Value.content);
            part.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            body.Add(part, Name(fileControl), file.Value.name);
        }
        request.Content = body;
        return Send(request);
    }

    string Send(HttpRequestMessage request)
    {
        var response = http.Send(request);
        Url = response.RequestMessage.RequestUri;
        Html = response.Content.ReadAsStringAsync().Result;
        Status = response.StatusCode;
        ContentType = response.Content.Headers.ContentType?.MediaType;
        return Html;
    }

    public HttpStatusCode Status { get; private set; }
    public string ContentType { get; private set; }

    // the field names a browser would send for the page's form
    Dictionary<string, string> Fields()
    {
        var form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input [^>]*>"))
        {
            var tag = m.Value;
            var type = Attr(tag, "type") ?? "text";
            var name = Attr(tag, "name");
            if (name == null || type is "submit" or "button" or "image" or "file") continue;
            if (type is "radio" or "checkbox" && !tag.Contains("checked")) continue;
            form[name] = Attr(tag, "value") ?? (type == "checkbox" ? "on" : "");
        }
        foreach (Match m in Regex.Matches(Html, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var selected = Regex.Match(m.Groups[2].Value, "<option [^>]*selected[^>]*value=\"([^\"]*)\"|<option [^>]*value=\"([^\"]*)\"[^>]*selected");
            var first = Regex.Match(m.Groups[2].Value, "<option [^>]*value=\"([^\"]*)\"");
            var value = selected.Success ? selected.Groups[1].Value + selected.Groups[2].Value : first.Groups[1].Value;
            form[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(value);
        }
        foreach (Match m in Regex.Matches(Html, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            form[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
        return form;
    }

    static string Attr(string tag, string attr)
    {
        var m = Regex.Match(tag, "\\s" + attr + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    // a control's posted name: the id itself, or the name ending in "$id"
    public string Name(string id)
    {
        if (id.StartsWith("__")) return id;
        var m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : id;
    }

    string Value(string id) => Regex.Match(Html, "<input [^>]*name=\"[^\"]*\\$" + Regex.Escape(id) + "\"[^>]*>") is { Success: true } m ? Attr(m.Value, "value") : null;

    // the text of the element with that control id (a label's span, a text box's value)
    public string Text(string id)
    {
        var m = Regex.Match(Html, "<(\\w+) [^>]*id=\"[^\"]*" + Regex.Escape(id) + "\"[^>]*>");
        if (!m.Success) return null;
        if (m.Groups[1].Value == "input") return Attr(m.Value, "value") ?? "";
        var end = Html.IndexOf("</" + m.Groups[1].Value + ">", m.Index + m.Length);
        return WebUtility.HtmlDecode(Html.Substring(m.Index + m.Length, end - m.Index - m.Length)).Trim();
    }

    public bool Shows(string id) => Regex.IsMatch(Html, "id=\"[^\"]*" + Regex.Escape(id) + "\"");

    // the plain User cookie, edited by the client to name another account (the site must go by the sign-in ticket)
    public void EditUserCookie(string who, int id) => Cookies.Add(new Uri(Root), new Cookie("User", $"Who={who}&id={id}"));

    public string Login(string email, string password, bool company = false)
    {
        Get("/Login/Log_In.aspx");
        return Post("btnLogin", ("txtEmail", email), ("txtPassWord", password), ("who", company ? "radioCompany" : "radioJobSeeker"));
    }
}

// The site's MariaDB, as the site's administration reaches it.
public static class Db
{
    const string Connection = "Server=127.0.0.1;Port=3306;User ID=root;Password=;Database=dorvivo;";

    public static object Scalar(string sql, params (string name, object value)[] args)
    {
        using var connection = new MySqlConnection(Connection);
        connection.Open();
        using var command = new MySqlCommand(sql, connection);
        foreach (var (name, value) in args)
            command.Parameters.AddWithValue(name, value);
        var result = command.ExecuteScalar();
        return result is DBNull ? null : result;
    }

    // inserts a row and returns its new id
    public static int Insert(string sql, params (string name, object value)[] args) =>
        Convert.ToInt32(Scalar(sql + "; SELECT LAST_INSERT_ID();", args));

    static int counter;
    public static string Unique(string prefix) => prefix + DateTime.Now.Ticks % 100000000 + Interlocked.Increment(ref counter);

    // "pass1234" as the site stores a password (PasswordHash: PBKDF2-SHA256, 100000 rounds, salt 00..0F)
    public const string Pass1234 = "100000.AAECAwQFBgcICQoLDA0ODw==.iKnn0OQb8Zwqb/XHWhhv8ml9bLGS2Wbur1N+aiUkZ8s=";

    public static int JobSeeker(string email) =>
        Insert("INSERT INTO JobSeeker (name, familyName, Email, PassWord, IdNumber, Experience_years, City, Active, logged_in) VALUES ('سارة', 'علي', @e, @p, @n, 2, 'الرياض', 1, 0)",
            ("@e", email), ("@p", Pass1234), ("@n", DateTime.Now.Ticks % 10000000000 + Interlocked.Increment(ref counter)));
}
