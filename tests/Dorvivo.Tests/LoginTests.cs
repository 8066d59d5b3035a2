/*
 * Signs accounts in through the login page and checks where each lands and what the database
 * records. It covers a job seeker's single active sign-in, wrong credentials, an inactive company
 * sent to activation, and an employee whose sign-ins are counted.
 */
namespace Dorvivo.Tests;

public class LoginTests
{
    [Fact]
    public void LoginPageShowsItsForm()
    {
        var site = new Site();
        site.Get("/Login/Log_In.aspx");
        Assert.Equal(System.Net.HttpStatusCode.OK, site.Status);
        // The page renders the email, password and login controls.
        Assert.True(site.Shows("txtEmail") && site.Shows("txtPassWord") && site.Shows("btnLogin"));
    }

    [Fact]
    public void JobSeekerSignsInOnceAndIsMarkedLoggedIn()
    {
        var email = Db.Unique("seeker") + "@mail.example";
        var id = Db.JobSeeker(email);
        var site = new Site();
        site.Login(email, "pass1234");
        Assert.Equal("/Pages/default.aspx", site.Url.AbsolutePath);
        Assert.True(site.Html.Contains("/author/seekerSetting.aspx") && !site.Html.Contains("/Login/Log_In.aspx"));
        // Signing in sets logged_in, and the cookie records the account kind as JobSeekerUser.
        Assert.Equal(true, Db.Scalar("SELECT logged_in FROM JobSeeker WHERE id = @id", ("@id", id)));
        Assert.Contains("Who=JobSeekerUser", site.Cookies.GetCookieHeader(new Uri(Site.Root)));

        var other = new Site();
        other.Login(email, "pass1234");
        // A second browser is refused while logged_in is still set.
        Assert.Equal("هذا الحساب تم تسجيل الدخول بالفعل", other.Text("lblError"));
    }

    [Fact]
    public void WrongPasswordOrUnknownEmailIsRefused()
    {
        var email = Db.Unique("seeker") + "@mail.example";
        Db.JobSeeker(email);
        var site = new Site();
        site.Login(email, "wrong-pass");
        Assert.Equal("خطأ في البريد الإلكتروني او في كلمة المرور", site.Text("lblError"));
        // An unknown email on the company form gets the same message as a wrong password.
        site.Login("nobody" + email, "pass1234", company: true);
        Assert.Equal("خطأ في البريد الإلكتروني او في كلمة المرور", site.Text("lblError"));
    }

    [Fact]
    public void InactiveCompanyIsSentToActivation()
    {
        var email = Db.Unique("company") + "@mail.example";
        var id = Db.Insert("INSERT INTO Company (ContactPreson, Email, PassWord, Active, logged_in, activation_Code) VALUES ('خالد', @e, @p, 0, 0, 4321)", ("@e", email), ("@p", Db.Pass1234));
        var site = new Site();
        site.Login(email, "pass1234", company: true);
        // An inactive company is sent to activation with its id in icom.
        Assert.EndsWith("/author/ConfirmAccount.aspx?icom=" + id, site.Url.ToString());
    }

    [Fact]
    public void EmployeeLoginsAreCountedInTheEvaluation()
    {
        var email = Db.Unique("emp") + "@mail.example";
        var seeker = Db.JobSeeker(email);
        var company = Db.Insert("INSERT INTO Company (ContactPreson, Email, PassWord, Active, logged_in, NumberWorkHour) VALUES ('خالد', @e, 'x', 1, 0, 8)", ("@e", "c" + email));
        var emp = Db.Insert("INSERT INTO Employee (name, CompanyID, IdNumber, JobSeekerID) VALUES ('سارة', @c, 123, @s)", ("@c", company), ("@s", seeker));
        Db.Scalar("UPDATE JobSeeker SET EmployeeID = @e WHERE id = @s", ("@e", emp), ("@s", seeker));

        // There are two rounds, each in a new browser.
        for (var i = 1; i <= 2; i++)
        {
            var site = new Site();
            site.Login(email, "pass1234");
            Assert.EndsWith("/TelviniaApp/empPages/index_page.aspx", site.Url.AbsolutePath);
            // LoginCount follows the round: 1, then 2.
            Assert.Equal(i, Convert.ToInt32(Db.Scalar("SELECT LoginCount FROM Evaluation WHERE EmpID = @e", ("@e", emp))));
            // logged_in is cleared so the next sign-in is not refused as already signed in.
            Db.Scalar("UPDATE JobSeeker SET logged_in = 0 WHERE id = @s", ("@s", seeker));
        }
        // Each sign-in adds one Login row for the employee.
        Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM Login WHERE ID_Logged = @e AND WhoLogged = 'Employee'", ("@e", emp)));
    }
}
