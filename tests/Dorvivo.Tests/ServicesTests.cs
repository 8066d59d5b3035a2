/*
 * Calls the site's .asmx services directly over HTTP, and checks the work app's master page
 * script, the session's end and the error log. Json() posts a JSON body, or other content, through
 * either a shared client that never signs in or a client from CallerOf. It asserts the status and
 * returns the raw answer. CompanyWithEmployee() creates an active company and a hired employee,
 * both able to sign in with "pass1234". Each test then builds its own browsers and checks.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Dorvivo.Tests;

// The web services, the chat and auto-redirect controls on the work app's master, the session's end and the error log.
public class ServicesTests
{
    /// <summary>
    /// This client never signs in, so it is the outsider in the permission checks.
    /// </summary>
    static readonly HttpClient Caller = new HttpClient { BaseAddress = new Uri(Site.Root) };
    /// <summary>
    /// errors.txt lives under src, five levels above the test binaries.
    /// </summary>
    static readonly string ErrorsTxt = Path.Combine(AppContext.BaseDirectory, "../../../../../src/errors.txt");

    // a caller's call of an .asmx method (JSON unless told); the raw answer
    static string Json(string path, string body, HttpContent content = null, HttpClient caller = null, HttpStatusCode status = HttpStatusCode.OK)
    {
        // When content is given, body is ignored; .Result blocks until the answer arrives.
        var response = (caller ?? Caller).PostAsync(path, content ?? new StringContent(body, Encoding.UTF8, "application/json")).Result;
        // Callers pass Forbidden where the service must refuse.
        Assert.Equal(status, response.StatusCode);
        return response.Content.ReadAsStringAsync().Result;
    }

    // a caller with a browser's cookies, as the chat's script calls
    static HttpClient CallerOf(Site site) => new HttpClient(new HttpClientHandler { CookieContainer = site.Cookies }) { BaseAddress = new Uri(Site.Root) };

    // an active company and one of its employees (a hired job seeker), as the hiring leaves them
    static (int company, string companyEmail, int emp, string empEmail) CompanyWithEmployee()
    {
        var companyEmail = Db.Unique("chatco") + "@example.com";
        var company = Db.Insert("INSERT INTO Company (ContactPreson, Email, PassWord, Active, logged_in, CompanyName) VALUES ('مدير', @e, @p, 1, 0, 'شركة')", ("@e", companyEmail), ("@p", Db.Pass1234));
        var empEmail = Db.Unique("chatem") + "@example.com";
        var seeker = Db.JobSeeker(empEmail);
        var emp = Db.Insert("INSERT INTO Employee (name, familyName, CompanyID, IdNumber, JobSeekerID) VALUES ('منى', 'سعد', @c, 1, @s)", ("@c", company), ("@s", seeker));
        // EmployeeID links the seeker back to the employee, so its sign-in opens the work app.
        Db.Scalar("UPDATE JobSeeker SET EmployeeID = @e WHERE id = @s", ("@e", emp), ("@s", seeker));
        return (company, companyEmail, emp, empEmail);
    }

    [Fact]
    public void EvaluationServiceAnswersThePeriodsEvaluations()
    {
        // The year is 2100 to 2899, picked at random so the period rarely meets another run's
        // rows.
        var year = 2100 + Random.Shared.Next(800);
        var idNumber = Db.Insert("INSERT INTO Evaluation (EmpID, PeriodStart, PeriodEnd, IdNumber, LoginCount) VALUES (0, @s, @e, 0, 3)",
            ("@s", new DateTime(year, 3, 1)), ("@e", new DateTime(year, 3, 31)));
        // IdNumber is set to the row's own id, giving the answer a unique value to search for.
        Db.Scalar("UPDATE Evaluation SET IdNumber = id WHERE id = @id", ("@id", idNumber));

        // 10 to 12 March lies inside the stored 1 to 31 March, so the row is returned; April does
        // not overlap.
        var json = Json("/TeleworkerEvaluation.asmx/GetTeleworkersEvaluations", $"{{\"PeriodStart\":\"{year}-03-10\",\"PeriodEnd\":\"{year}-03-12\"}}");
        // ASP.NET wraps a JSON answer in a "d" property, here an array.
        Assert.StartsWith("{\"d\":[", json);
        Assert.Contains($"\"IdNumber\":{idNumber},\"ActivityLevel\":0.00,\"LoginCount\":3", json);
        Assert.DoesNotContain($"\"IdNumber\":{idNumber},", Json("/TeleworkerEvaluation.asmx/GetTeleworkersEvaluations", $"{{\"PeriodStart\":\"{year}-04-01\",\"PeriodEnd\":\"{year}-04-30\"}}"));

        // a SOAP-style caller's form post answers XML (the return type must be serializable)
        var xml = Json("/TeleworkerEvaluation.asmx/GetTeleworkersEvaluations", null, new FormUrlEncodedContent(new Dictionary<string, string>
            { ["PeriodStart"] = $"{year}-03-10", ["PeriodEnd"] = $"{year}-03-12" }));
        Assert.Contains($"<IdNumber>{idNumber}</IdNumber>", xml);
    }

    [Fact]
    public void EmployeesChatMessageIsReadByTheCompany()
    {
        var (company, companyEmail, emp, empEmail) = CompanyWithEmployee();
        var employee = new Site();
        employee.Login(empEmail, "pass1234");
        Assert.StartsWith("/TelviniaApp/", employee.Url.AbsolutePath);
        // The employee's page script is seeded with its own id as the sender.
        Assert.Contains($"var chatEmp = {emp}, chatCom = {company}, chatSender = {emp};", employee.Html);
        Assert.Contains("/TelviniaWebServices.asmx/", employee.Html);

        // what the chat's script sends; no one sends in another's name, nor reads a chat not theirs
        var message = Db.Unique("رسالة ");
        // Only SenderID changes between calls, so the checks show who may send as whom.
        string Chat(int sender) => $"{{\"chat\":{{\"EmpID\":{emp},\"CompanyID\":{company},\"SenderID\":{sender},\"message\":\"{message}\",\"sentTime\":\"10:15:00\",\"sentDate\":\"2030-1-2\"}}}}";
        var fromEmployee = CallerOf(employee);
        // The signed-in employee sending as the company is refused.
        Json("/TelviniaWebServices.asmx/SendChat", Chat(company), caller: fromEmployee, status: HttpStatusCode.Forbidden);
        // An outsider sending as the employee is refused too.
        Json("/TelviniaWebServices.asmx/SendChat", Chat(emp), status: HttpStatusCode.Forbidden);
        // Both refusals stored nothing.
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Chat_Emp_Com WHERE message = @m", ("@m", message)));
        Json("/TelviniaWebServices.asmx/SendChat", Chat(emp), caller: fromEmployee);
        // An outsider cannot read the chat.
        Json("/TelviniaWebServices.asmx/GetChat", $"{{\"empID\":{emp},\"CompanyID\":{company}}}", status: HttpStatusCode.Forbidden);

        var co = new Site();
        co.Login(companyEmail, "pass1234", company: true);
        Assert.Equal("/TelviniaApp/c_pages/Index.aspx", co.Url.AbsolutePath);
        // The company's page starts with no employee chosen and itself as sender.
        Assert.Contains($"var chatEmp = 0, chatCom = {company}, chatSender = {company};", co.Html);
        Assert.Contains($"chatSetEmp({emp})", co.Html);   // the company picks the employee from its list

        var text = Json("/TelviniaWebServices.asmx/GetChat", $"{{\"empID\":{emp},\"CompanyID\":{company}}}", caller: CallerOf(co));
        // Only the text up to the last ']' is parsed, dropping what follows the array.
        var list = System.Text.Json.JsonDocument.Parse(text.Substring(0, text.LastIndexOf(']') + 1)).RootElement;   // as the script cuts it
        // The last element is taken as the message just sent.
        var last = list[list.GetArrayLength() - 1];
        Assert.Equal(message, last.GetProperty("message").GetString());
        // Sender is compared as a string, the employee's id.
        Assert.Equal(emp.ToString(), last.GetProperty("Sender").GetString());
        Assert.Equal("10:15:00", last.GetProperty("sentTime").GetString());
    }

    [Fact]
    public void OverlappingChatPollsAllAnswerTheStoredMessage()
    {
        var (company, _, emp, empEmail) = CompanyWithEmployee();
        var employee = new Site();
        employee.Login(empEmail, "pass1234");
        var message = Db.Unique("رسالة ");
        Db.Insert("INSERT INTO Chat_Emp_Com (EmpID, CompanyID, SenderID, message) VALUES (@e, @c, @c, @m)", ("@e", emp), ("@c", company), ("@m", message));
        // as open app pages poll it: several callers at once, three rounds
        var answers = Enumerable.Range(0, 24).AsParallel().WithDegreeOfParallelism(8)
            .Select(_ => Json("/TelviniaWebServices.asmx/GetChat", $"{{\"empID\":{emp},\"CompanyID\":{company}}}", caller: CallerOf(employee))).ToList();
        Assert.All(answers, answer => Assert.Contains(message, answer));
    }

    [Fact]
    public void AppPageCountsDownAndAPageWhoseSessionIsGoneGoesToLogin()
    {
        var (_, companyEmail, emp, _) = CompanyWithEmployee();
        var co = new Site();
        co.Login(companyEmail, "pass1234", company: true);
        var dates = Regex.Match(co.Html, "loginDate = '([^']+)', expressDate = '([^']+)'");
        // The countdown runs 60 minutes from loginDate to expressDate.
        Assert.Equal(TimeSpan.FromMinutes(60), DateTime.Parse(dates.Groups[2].Value) - DateTime.Parse(dates.Groups[1].Value));
        Assert.Contains("window.location.href = '/Login/Log_In.aspx'", co.Html);

        // the same browser after its session ended: the sign-in ticket brings the account back into a new session
        var later = new Site();
        // Every cookie except the session id is copied, so the request arrives with a new session.
        foreach (Cookie cookie in co.Cookies.GetCookies(new Uri(Site.Root)))
            if (!cookie.Name.Contains("SessionId")) later.Cookies.Add(new Uri(Site.Root), new Cookie(cookie.Name, cookie.Value));
        later.Get("/TelviniaApp/c_pages/Index.aspx");
        Assert.Equal("/TelviniaApp/c_pages/Index.aspx", later.Url.AbsolutePath);
        // The new session still lists the company's employee.
        Assert.Contains($"chatSetEmp({emp})", later.Html);

        // with the sign-in ticket gone too, only the User cookie is left: the page goes to login
        var gone = new Site();
        // Only the User cookie is copied, without the sign-in ticket or session.
        gone.Cookies.Add(new Uri(Site.Root), co.Cookies.GetCookies(new Uri(Site.Root))["User"]);
        gone.Get("/TelviniaApp/c_pages/Index.aspx");
        Assert.Equal("/Login/Log_In.aspx", gone.Url.AbsolutePath);
        Assert.True(gone.Shows("btnLogin"));

        var visitor = new Site();   // never signed in: the auto-redirect control sends the app page to login
        visitor.Get("/TelviniaApp/c_pages/Index.aspx");
        Assert.Equal("/Login/Log_In.aspx", visitor.Url.AbsolutePath);
    }

    [Fact]
    public void EndingTheSessionClearsTheAccountsLoggedIn()
    {
        // This reads the company's logged_in flag.
        object LoggedIn(int id) => Db.Scalar("SELECT logged_in FROM Company WHERE CompanyID = @id", ("@id", id));
        var (company, companyEmail, _, _) = CompanyWithEmployee();
        var (other, otherEmail, _, _) = CompanyWithEmployee();
        var co = new Site();
        co.Login(companyEmail, "pass1234", company: true);
        var second = new Site();
        second.Login(otherEmail, "pass1234", company: true);
        Assert.Equal(true, LoggedIn(company));
        // this session with the other company's sign-in ticket: the sign-out page clears the ticket's account,
        // so only Session_End (run by the sign-out's Session.Abandon) can clear the session's
        foreach (Cookie cookie in second.Cookies.GetCookies(new Uri(Site.Root)))
            if (!cookie.Name.Contains("SessionId")) co.Cookies.Add(new Uri(Site.Root), new Cookie(cookie.Name, cookie.Value));
        co.Get("/SingOut/LogOut.aspx");
        // The check waits up to 20 rounds of 250 ms for the flag to clear.
        for (var i = 0; i < 20 && LoggedIn(company) is true; i++)
            Thread.Sleep(250);
        Assert.Equal(false, LoggedIn(company));
        // The ticket's company is cleared by the sign-out page itself.
        Assert.Equal(false, LoggedIn(other));
    }

    [Fact]
    public void ErrorOnJobDetailsIsWrittenToErrorsTxt()
    {
        // an approved job whose company the administration has since removed
        var company = Db.Insert("INSERT INTO Company (ContactPreson, Email, Active) VALUES ('x', @e, 1)", ("@e", Db.Unique("gone") + "@example.com"));
        // The job is active, so it appears in the seeker's job list.
        var job = Db.Insert("INSERT INTO Jobs2 (CompanyID, Name, date, Active) VALUES (@c, @n, NOW(), 1)", ("@c", company), ("@n", Db.Unique("يتيمة ")));
        // Deleting the company leaves the job pointing at a missing company.
        Db.Scalar("DELETE FROM Company WHERE CompanyID = @c", ("@c", company));
        var email = Db.Unique("err") + "@example.com";
        Db.JobSeeker(email);
        var seeker = new Site();
        seeker.Login(email, "pass1234");
        seeker.Get("/Pages/Jobs.aspx");
        // The file's length is taken first so only text added by this request is read; a missing
        // file counts as 0.
        var before = File.Exists(ErrorsTxt) ? new FileInfo(ErrorsTxt).Length : 0;

        // HiddenField1 values are collected in grid order, whichever side of the id the value
        // attribute sits. Only one group matches per hit, so joining both gives the id.
        var ids = Regex.Matches(seeker.Html, "value=\"(\\d+)\"[^>]*HiddenField1\"|HiddenField1\"[^>]*value=\"(\\d+)\"").Select(m => m.Groups[1].Value + m.Groups[2].Value).ToList();
        // The grid's client id is read from its __doPostBack call, where quotes are encoded as
        // &#39;.
        var grid = Regex.Match(seeker.Html, "__doPostBack\\(&#39;([^&]*GridView1)&#39;").Groups[1].Value;
        // Select$ takes the job's row index, for example "Select$3" for the fourth row.
        seeker.PostBack(grid, "Select$" + ids.IndexOf(job.ToString()));

        Assert.Equal("/author/detailsJob.aspx", seeker.Url.AbsolutePath);
        // FileShare.ReadWrite lets the file be read while the site may still hold it open.
        using var stream = new FileStream(ErrorsTxt, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        stream.Seek(before, SeekOrigin.Begin);
        var added = new StreamReader(stream).ReadToEnd();
        // The entry has the exception type, a blank line, "Message", then LINQ's text for an empty
        // sequence.
        Assert.Contains("InvalidOperationException" + Environment.NewLine + Environment.NewLine + "Message" + Environment.NewLine + "Sequence contains no", added);
        // The logged stack names detailsJob.Page_Load as the source.
        Assert.Contains("detailsJob.Page_Load", added);
    }
}
