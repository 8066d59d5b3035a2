using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Dorvivo.Tests;

// The web services, the chat and auto-redirect controls on the work app's master, the session's end and the error log.
public class ServicesTests
{
    static readonly HttpClient Caller = new HttpClient { BaseAddress = new Uri(Site.Root) };
    static readonly string ErrorsTxt = Path.Combine(AppContext.BaseDirectory, "../../../../../src/errors.txt");

    // a caller's call of an .asmx method (JSON unless told); the raw answer
    static string Json(string path, string body, HttpContent content = null)
    {
        var response = Caller.PostAsync(path, content ?? new StringContent(body, Encoding.UTF8, "application/json")).Result;
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return response.Content.ReadAsStringAsync().Result;
    }

    // an active company and one of its employees (a hired job seeker), as the hiring leaves them
    static (int company, string companyEmail, int emp, string empEmail) CompanyWithEmployee()
    {
        var companyEmail = Db.Unique("chatco") + "@example.com";
        var company = Db.Insert("INSERT INTO Company (ContactPreson, Email, PassWord, Active, logged_in, CompanyName) VALUES ('مدير', @e, 'pass1234', 1, 0, 'شركة')", ("@e", companyEmail));
        var empEmail = Db.Unique("chatem") + "@example.com";
        var seeker = Db.JobSeeker(empEmail);
        var emp = Db.Insert("INSERT INTO Employee (name, familyName, CompanyID, IdNumber, JobSeekerID) VALUES ('منى', 'سعد', @c, 1, @s)", ("@c", company), ("@s", seeker));
        Db.Scalar("UPDATE JobSeeker SET EmployeeID = @e WHERE id = @s", ("@e", emp), ("@s", seeker));
        return (company, companyEmail, emp, empEmail);
    }

    [Fact]
    public void EvaluationServiceAnswersThePeriodsEvaluations()
    {
        var year = 2100 + Random.Shared.Next(800);
        var idNumber = Db.Insert("INSERT INTO Evaluation (EmpID, PeriodStart, PeriodEnd, IdNumber, LoginCount) VALUES (0, @s, @e, 0, 3)",
            ("@s", new DateTime(year, 3, 1)), ("@e", new DateTime(year, 3, 31)));
        Db.Scalar("UPDATE Evaluation SET IdNumber = id WHERE id = @id", ("@id", idNumber));

        var json = Json("/TeleworkerEvaluation.asmx/GetTeleworkersEvaluations", $"{{\"PeriodStart\":\"{year}-03-10\",\"PeriodEnd\":\"{year}-03-12\"}}");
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
        Assert.Contains($"var chatEmp = {emp}, chatCom = {company}, chatSender = {emp};", employee.Html);
        Assert.Contains("/TelviniaWebServices.asmx/", employee.Html);

        // what the chat's script sends
        var message = Db.Unique("رسالة ");
        Json("/TelviniaWebServices.asmx/SendChat", $"{{\"chat\":{{\"EmpID\":{emp},\"CompanyID\":{company},\"SenderID\":{emp},\"message\":\"{message}\",\"sentTime\":\"10:15:00\",\"sentDate\":\"2030-1-2\"}}}}");

        var co = new Site();
        co.Login(companyEmail, "pass1234", company: true);
        Assert.Equal("/TelviniaApp/c_pages/Index.aspx", co.Url.AbsolutePath);
        Assert.Contains($"var chatEmp = 0, chatCom = {company}, chatSender = {company};", co.Html);
        Assert.Contains($"chatSetEmp({emp})", co.Html);   // the company picks the employee from its list

        var text = Json("/TelviniaWebServices.asmx/GetChat", $"{{\"empID\":{emp},\"CompanyID\":{company}}}");
        var list = System.Text.Json.JsonDocument.Parse(text.Substring(0, text.LastIndexOf(']') + 1)).RootElement;   // as the script cuts it
        var last = list[list.GetArrayLength() - 1];
        Assert.Equal(message, last.GetProperty("message").GetString());
        Assert.Equal(emp.ToString(), last.GetProperty("Sender").GetString());
        Assert.Equal("10:15:00", last.GetProperty("sentTime").GetString());
    }

    [Fact]
    public void OverlappingChatPollsAllAnswerTheStoredMessage()
    {
        var (company, _, emp, _) = CompanyWithEmployee();
        var message = Db.Unique("رسالة ");
        Db.Insert("INSERT INTO Chat_Emp_Com (EmpID, CompanyID, SenderID, message) VALUES (@e, @c, @c, @m)", ("@e", emp), ("@c", company), ("@m", message));
        // as open app pages poll it: several callers at once, three rounds
        var answers = Enumerable.Range(0, 24).AsParallel().WithDegreeOfParallelism(8)
            .Select(_ => Json("/TelviniaWebServices.asmx/GetChat", $"{{\"empID\":{emp},\"CompanyID\":{company}}}")).ToList();
        Assert.All(answers, answer => Assert.Contains(message, answer));
    }

    [Fact]
    public void AppPageCountsDownAndAPageWhoseSessionIsGoneGoesToLogin()
    {
        var (_, companyEmail, _, _) = CompanyWithEmployee();
        var co = new Site();
        co.Login(companyEmail, "pass1234", company: true);
        var dates = Regex.Match(co.Html, "loginDate = '([^']+)', expressDate = '([^']+)'");
        Assert.Equal(TimeSpan.FromMinutes(60), DateTime.Parse(dates.Groups[2].Value) - DateTime.Parse(dates.Groups[1].Value));
        Assert.Contains("window.location.href = '/Login/Log_In.aspx'", co.Html);

        // the same browser after its session ended: only the sign-in and User cookies are left
        var later = new Site();
        foreach (Cookie cookie in co.Cookies.GetCookies(new Uri(Site.Root)))
            if (!cookie.Name.Contains("SessionId")) later.Cookies.Add(new Uri(Site.Root), new Cookie(cookie.Name, cookie.Value));
        later.Get("/TelviniaApp/c_pages/Index.aspx");
        Assert.Equal("/Login/Log_In.aspx", later.Url.AbsolutePath);
        Assert.True(later.Shows("btnLogin"));

        var visitor = new Site();   // never signed in: the auto-redirect control sends the app page to login
        visitor.Get("/TelviniaApp/c_pages/Index.aspx");
        Assert.Equal("/Login/Log_In.aspx", visitor.Url.AbsolutePath);
    }

    [Fact]
    public void EndingTheSessionClearsTheAccountsLoggedIn()
    {
        var (company, companyEmail, _, _) = CompanyWithEmployee();
        var co = new Site();
        co.Login(companyEmail, "pass1234", company: true);
        Assert.Equal(true, Db.Scalar("SELECT logged_in FROM Company WHERE CompanyID = @id", ("@id", company)));
        // a User cookie naming no account, so that only Session_End (run by the sign-out's Session.Abandon) can clear the flag
        co.Cookies.Add(new Uri(Site.Root), new Cookie("User", "Who=CompanyUser&id=none"));
        co.Get("/SingOut/LogOut.aspx");
        for (var i = 0; i < 20 && Db.Scalar("SELECT logged_in FROM Company WHERE CompanyID = @id", ("@id", company)) is true; i++)
            Thread.Sleep(250);
        Assert.Equal(false, Db.Scalar("SELECT logged_in FROM Company WHERE CompanyID = @id", ("@id", company)));
    }

    [Fact]
    public void ErrorOnJobDetailsIsWrittenToErrorsTxt()
    {
        // an approved job whose company the administration has since removed
        var company = Db.Insert("INSERT INTO Company (ContactPreson, Email, Active) VALUES ('x', @e, 1)", ("@e", Db.Unique("gone") + "@example.com"));
        var job = Db.Insert("INSERT INTO Jobs2 (CompanyID, Name, date, Active) VALUES (@c, @n, NOW(), 1)", ("@c", company), ("@n", Db.Unique("يتيمة ")));
        Db.Scalar("DELETE FROM Company WHERE CompanyID = @c", ("@c", company));
        var email = Db.Unique("err") + "@example.com";
        Db.JobSeeker(email);
        var seeker = new Site();
        seeker.Login(email, "pass1234");
        seeker.Get("/Pages/Jobs.aspx");
        var before = File.Exists(ErrorsTxt) ? new FileInfo(ErrorsTxt).Length : 0;

        var ids = Regex.Matches(seeker.Html, "value=\"(\\d+)\"[^>]*HiddenField1\"|HiddenField1\"[^>]*value=\"(\\d+)\"").Select(m => m.Groups[1].Value + m.Groups[2].Value).ToList();
        var grid = Regex.Match(seeker.Html, "__doPostBack\\(&#39;([^&]*GridView1)&#39;").Groups[1].Value;
        seeker.PostBack(grid, "Select$" + ids.IndexOf(job.ToString()));

        Assert.Equal("/author/detailsJob.aspx", seeker.Url.AbsolutePath);
        using var stream = new FileStream(ErrorsTxt, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        stream.Seek(before, SeekOrigin.Begin);
        var added = new StreamReader(stream).ReadToEnd();
        Assert.Contains("InvalidOperationException" + Environment.NewLine + Environment.NewLine + "Message" + Environment.NewLine + "Sequence contains no", added);
        Assert.Contains("detailsJob.Page_Load", added);
    }
}
