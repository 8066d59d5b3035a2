/*
 * Drives the site end to end through Site, as a browser would, and checks the outcome both in the
 * returned pages and directly in the database through Db. Each test seeds its own rows with
 * Db.Insert or Db.JobSeeker and values from Db.Unique, so runs and tests don't reuse each other's
 * emails, names or ids. Tests then walk a visitor, company, job seeker or employee through pages
 * and assert on the final URL after redirects, on element text or presence, and on row counts.
 * ApprovedJob seeds a company with a listed job; SelectJob needs a page holding the jobs grid to
 * be loaded first. Every new Site has its own cookies, so each starts signed out.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace Dorvivo.Tests;

public class VisitorTests
{
    // an approved job of a new company, as the administration approves it
    internal static (int company, int job, string name) ApprovedJob()
    {
        // The job name is unique so the tests can look for it in the page HTML.
        var name = Db.Unique("وظيفة ");
        // The company is active and stores the hashed Pass1234, which is what lets it sign in with
        // "pass1234" later.
        var company = Db.Insert("INSERT INTO Company (ContactPreson, Email, PassWord, Active, logged_in, activation_Code, CompanyName) VALUES ('مسؤول', @e, @p, 1, 0, 1234, @n)",
            ("@e", Db.Unique("co") + "@example.com"), ("@n", Db.Unique("شركة ")), ("@p", Db.Pass1234));
        // Active = 1 with rejectManage = 0 is what this helper treats as approved; the test below
        // adds an Active = 0 job that must stay off the list.
        var job = Db.Insert("INSERT INTO Jobs2 (CompanyID, Name, `Describe`, salary, tasks, city, date, Active, rejectManage, activeStr) VALUES (@c, @n, 'وصف', '5000', 'مهام', 'الرياض', NOW(), 1, 0, 'مفعلة')",
            ("@c", company), ("@n", name));
        return (company, job, name);
    }

    // selects the job's row of the jobs grid on the current page
    internal static void SelectJob(Site site, int job)
    {
        // Collects each row's job id from its hidden field, whichever order the id and value
        // attributes come in; a match fills only one of the two groups, so joining them yields the
        // id. List order is row order, so an id's index is its grid row.
        var ids = Regex.Matches(site.Html, "HiddenField1\"[^>]*value=\"(\\d+)\"|value=\"(\\d+)\"[^>]*HiddenField1\"").Select(m => m.Groups[1].Value + m.Groups[2].Value).ToList();
        // Makes sure IndexOf below can't return -1, which would post "Select$-1".
        Assert.Contains(job.ToString(), ids);
        // the grid's UniqueID, as its select links name it (a grid has no name attribute for Site.Name to find)
        var grid = Regex.Match(site.Html, "__doPostBack\\(&#39;([^&]*GridView1)&#39;").Groups[1].Value;
        // For example ids ["41","57","63"] and job 57 post "Select$1".
        site.PostBack(grid, "Select$" + ids.IndexOf(job.ToString()));
    }

    [Fact]
    public void JobsListApprovedJobsAndSelectingOneDependsOnWhoIsSignedIn()
    {
        var (company, job, name) = ApprovedJob();
        // A pending job with only a name and Active = 0; its id must not appear as a row value in
        // the list.
        var pending = Db.Insert("INSERT INTO Jobs2 (CompanyID, Name, Active) VALUES (@c, @n, 0)", ("@c", company), ("@n", Db.Unique("معلقة ")));

        var visitor = new Site();
        visitor.Get("/Pages/default.aspx");
        Assert.Contains(name, visitor.Html);
        // The signed-out page offers the login link and not the logout one.
        Assert.True(visitor.Html.Contains("/Login/Log_In.aspx") && !visitor.Html.Contains("/SingOut/LogOut.aspx"));
        Assert.DoesNotContain("value=\"" + pending + "\"", visitor.Html);
        SelectJob(visitor, job);
        // The redirect is followed, so Url holds where the site sent the visitor.
        Assert.Equal("/Login/Log_In.aspx", visitor.Url.AbsolutePath);

        var co = new Site();
        // ApprovedJob doesn't return the email, so it is read back; company: true ticks the
        // company radio on the login form.
        co.Login((string)Db.Scalar("SELECT Email FROM Company WHERE CompanyID = @id", ("@id", company)), "pass1234", company: true);
        co.Get("/Pages/Jobs.aspx");
        SelectJob(co, job);
        Assert.Equal("/author/cant_access.aspx", co.Url.AbsolutePath);

        var seeker = new Site();
        var email = Db.Unique("js") + "@example.com";
        Db.JobSeeker(email);
        seeker.Login(email, "pass1234");
        seeker.Get("/Pages/Jobs.aspx");
        SelectJob(seeker, job);
        // Only a plain job seeker reaches the job's details, which name the selected job.
        Assert.Equal("/author/detailsJob.aspx", seeker.Url.AbsolutePath);
        Assert.Equal(name, seeker.Text("lblJobName"));

        var employee = new Site();
        var empEmail = Db.Unique("em") + "@example.com";
        // An employee is a job seeker whose EmployeeID points at an Employee row of the job's own
        // company.
        var emp = Db.Insert("INSERT INTO Employee (name, CompanyID, IdNumber) VALUES ('موظف', @c, 1)", ("@c", company));
        // Db.JobSeeker returns the new seeker's id, which the UPDATE links to the employee.
        Db.Scalar("UPDATE JobSeeker SET EmployeeID = @e WHERE id = @s", ("@e", emp), ("@s", Db.JobSeeker(empEmail)));
        employee.Login(empEmail, "pass1234");
        employee.Get("/Pages/default.aspx");
        SelectJob(employee, job);
        Assert.Equal("/author/alreadyEmp.aspx", employee.Url.AbsolutePath);
    }

    /// <summary>
    /// Fields are named by control id; Site maps each one to its posted name.
    /// </summary>
    static (string id, string value)[] SignUpFields(string email, string nationalId) =>
    [
        ("txtFirstName", "سارة"), ("txtFimalyName", "علي"), ("txtNational_ID", nationalId), ("txtEducation", "بكالوريوس"),
        ("txtDepartment", "حاسب"), ("txtNumberofYearsExp", "3"), ("txtExprenice", "برمجة"), ("txtArea", "النخيل"),
        ("txtPhone", "0500000000"), ("txtChooseJobs", "مبرمج"), ("txtabout_me", "نبذة"), ("txtLanguages", "العربية"),
        ("txtEmail", email), ("txtPassWord", "pass1234"),
    ];

    /// <summary>
    /// Digits only, up to twelve from the clock plus 0 to 999 at random, so it passes the numeric
    /// check and rarely repeats.
    /// </summary>
    static string NationalId() => (DateTime.Now.Ticks % 1000000000000 + Random.Shared.Next(1000)).ToString();

    [Fact]
    public void JobSeekerSignsUpAndGoesOnToUploadCvs()
    {
        var site = new Site();
        var email = Db.Unique("new") + "@example.com";
        site.Get("/Pages/JobSeekers.aspx");
        site.Post("btnSaveData", SignUpFields(email, NationalId()));
        var id = Db.Scalar("SELECT id FROM JobSeeker WHERE Email = @e", ("@e", email));
        // Sign-up redirects to the CV page with the new seeker's id in the query.
        Assert.Equal("/Registration/UploadCvs.aspx?id=" + id, site.Url.PathAndQuery);
        // The department box is saved in the Specialization column.
        Assert.Equal("حاسب", Db.Scalar("SELECT Specialization FROM JobSeeker WHERE id = @id", ("@id", id)));
        Assert.Matches("^100000\\.[^.]+\\.[^.]+$", (string)Db.Scalar("SELECT PassWord FROM JobSeeker WHERE id = @id", ("@id", id)));   // kept hashed, not as typed
        site.Upload("btnSaveCvs", "FileUpload", "cv.pdf", System.Text.Encoding.ASCII.GetBytes("%PDF"));   // the new seeker's CV
        // COUNT(*) comes back as a long, hence 1L.
        Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM CV WHERE JobSeekerID = @id", ("@id", id)));
    }

    [Fact]
    public void SignUpRefusesUsedEmailUsedNationalIdAndShortPassword()
    {
        var site = new Site();
        var email = Db.Unique("used") + "@example.com";
        var nationalId = NationalId();
        site.Get("/Pages/JobSeekers.aspx");
        // The first sign-up succeeds and takes these email and national id.
        site.Post("btnSaveData", SignUpFields(email, nationalId));

        site.Get("/Pages/JobSeekers.aspx");
        // Same email with a fresh national id.
        site.Post("btnSaveData", SignUpFields(email, NationalId()));
        Assert.True(site.Shows("lblErrorEmail"));
        // Posted from the error page just returned, with a fresh email but the used national id.
        site.Post("btnSaveData", SignUpFields(Db.Unique("other") + "@example.com", nationalId));
        Assert.True(site.Shows("lblError"));
        // Neither refused attempt added a row.
        Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM JobSeeker WHERE IdNumber = @n OR Email = @e", ("@n", nationalId), ("@e", email)));

        var shortPassword = Db.Unique("short") + "@example.com";
        site.Get("/Pages/JobSeekers.aspx");
        // The appended password comes after the original one, and PostForm writes fields in order,
        // so "abc" is what gets posted.
        site.Post("btnSaveData", SignUpFields(shortPassword, NationalId()).Append(("txtPassWord", "abc")).ToArray());
        Assert.Equal("/Pages/JobSeekers.aspx", site.Url.AbsolutePath);
        Assert.Matches("id=\"[^\"]*RegularExpressionValidator6\"[^>]*>كلمة المرور من 4 إلى 50 حرفا<", site.Html);
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM JobSeeker WHERE Email = @e", ("@e", shortPassword)));

        site.Get("/Pages/JobSeekers.aspx");   // a national id that is not a number (the browser's check skipped)
        // The short-password email is free again because nothing was stored for it.
        site.Post("btnSaveData", SignUpFields(shortPassword, "abc"));
        // The bad value yields the form with its validator message, not an error page.
        Assert.Equal(HttpStatusCode.OK, site.Status);
        Assert.Matches("id=\"[^\"]*revNational_ID\"[^>]*>أدخل رقما<", site.Html);
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM JobSeeker WHERE Email = @e", ("@e", shortPassword)));
    }

    [Fact]
    public void UploadedCvIsSavedUnderTheEmailAndListed()
    {
        var prefix = Db.Unique("cv");
        var seeker = Db.JobSeeker(prefix + "@example.com");
        var site = new Site();
        site.Login(prefix + "@example.com", "pass1234");
        site.Get("/Registration/UploadCvs.aspx?id=" + seeker);
        site.Upload("btnSaveCvs", "FileUpload", "my cv.pdf", System.Text.Encoding.ASCII.GetBytes("%PDF first"));
        site.Upload("btnSaveCvs", "FileUpload", "my cv.pdf", System.Text.Encoding.ASCII.GetBytes("%PDF second"));   // a second CV keeps the first
        // GROUP_CONCAT ordered by id gives the names in upload order, split back on commas.
        var files = ((string)Db.Scalar("SELECT GROUP_CONCAT(FileName ORDER BY id) FROM CV WHERE JobSeekerID = @s", ("@s", seeker))).Split(',');
        // Five levels up from the test output folder to the site's upload folder.
        var folder = Path.Combine(AppContext.BaseDirectory, "../../../../../src/upload/jobseeker");
        // The stored name comes from the email plus a number, not the uploaded "my cv.pdf", and
        // the two uploads of the same name stay two files.
        Assert.All(files, file => Assert.Matches("^" + Regex.Escape(prefix + "@example") + "_\\d+\\.pdf$", file));
        Assert.All(files, file => Assert.Contains(file, site.Html));
        Assert.Equal(["%PDF first", "%PDF second"], files.Select(file => File.ReadAllText(Path.Combine(folder, file))));

        var visitor = new Site();   // another browser naming this seeker adds nothing to the seeker's CVs
        visitor.Get("/Registration/UploadCvs.aspx?id=" + seeker);
        visitor.Upload("btnSaveCvs", "FileUpload", "other.pdf", System.Text.Encoding.ASCII.GetBytes("%PDF other"));
        // Still the two CVs uploaded while signed in.
        Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM CV WHERE JobSeekerID = @s", ("@s", seeker)));
    }

    [Fact]
    public void CompanyIsActivatedOnlyByItsCode()
    {
        // An inactive company whose activation code is 4321.
        int Company(string contact) => Db.Insert("INSERT INTO Company (ContactPreson, Email, PassWord, Active, logged_in, activation_Code) VALUES (@c, @e, 'pass1234', 0, 0, 4321)",
            ("@c", contact), ("@e", Db.Unique("act") + "@example.com"));
        // Compared with true and false, so the column reads back as a boolean.
        object Active(int id) => Db.Scalar("SELECT Active FROM Company WHERE CompanyID = @id", ("@id", id));

        var contact = Db.Unique("المسؤول ");
        var first = Company(contact);
        var site = new Site();
        // The company to confirm is named by the icom query value.
        site.Get("/author/ConfirmAccount.aspx?icom=" + first);
        Assert.Equal(contact, site.Text("lblContactPreson"));
        site.Post("btnActivationCode", ("txtActivationCode", "1111"));
        Assert.True(site.Shows("lblErrCode"));
        // A wrong code shows the error and leaves the company inactive.
        Assert.Equal(false, Active(first));
        site.Post("btnActivationCode", ("txtActivationCode", "4321"));
        Assert.True(site.Shows("lblActive") && !site.Shows("lblErrCode"));
        Assert.Equal(true, Active(first));

        // A second company with the same contact, confirmed on the registration page, which sends
        // it on to login.
        var second = Company(contact);
        site.Get("/Registration/confirmNewAccount.aspx?icom=" + second);
        Assert.Equal(contact, site.Text("lblContactPreson"));
        site.Post("btnActivationCode", ("txtActivationCode", "4321"));
        Assert.Equal("/Login/Log_In.aspx", site.Url.AbsolutePath);
        Assert.Equal(true, Active(second));
    }

    [Fact]
    public void SignOutAndErrorPageClearTheAccountAndGoHome()
    {
        object LoggedIn(int id) => Db.Scalar("SELECT logged_in FROM JobSeeker WHERE id = @id", ("@id", id));
        var email = Db.Unique("out") + "@example.com";
        var seeker = Db.JobSeeker(email);
        var otherEmail = Db.Unique("other") + "@example.com";
        var other = Db.JobSeeker(otherEmail);
        // Another seeker signed in on its own browser; its flag must survive every sign-out below.
        new Site().Login(otherEmail, "pass1234");
        // Both pages get the same checks, each with a newly signed-in browser.
        foreach (var page in new[] { "/SingOut/LogOut.aspx", "/Errors/ErrorPage.aspx" })
        {
            var site = new Site();
            site.Login(email, "pass1234");
            Assert.Equal(true, LoggedIn(seeker));
            // a User cookie edited to name another account changes nothing: the sign-in ticket says who signs out
            site.EditUserCookie("JobSeekerUser", other);
            site.Get(page);
            // The way home is a script in the page, not an HTTP redirect, so the HTML is checked
            // instead of Url.
            Assert.Contains("window.location.replace('../Pages/default.aspx')", site.Html);
            Assert.Equal(false, LoggedIn(seeker));
            Assert.Equal(true, LoggedIn(other));
            site.Get("/Login/Log_In.aspx");
            Assert.Equal("/Login/Log_In.aspx", site.Url.AbsolutePath); // no longer signed in
        }
        var visitor = new Site();
        visitor.Get("/Errors/ErrorPage.aspx");   // a visitor, signed in or not, is sent home
        Assert.Contains("window.location.replace('../Pages/default.aspx')", visitor.Html);
        visitor.Get("/relogin/errorUser.aspx");
        // This page sits two folders deep, hence the longer relative path to the login page.
        Assert.Contains("window.location.replace('../../Login/Log_In.aspx')", visitor.Html);
    }

    [Fact]
    public void ContactStoresAVisitorsMessageAndRefusesASignedInUser()
    {
        (string, string)[] Fields(string email) => [("txtName", "زائر"), ("txtEmail", email), ("txtPhone", "0500000000"), ("txtMessage", "سؤال عن الموقع")];
        object Count(string email) => Db.Scalar("SELECT COUNT(*) FROM MessagesToManagement WHERE Email = @e", ("@e", email));

        var visitor = new Site();
        var email = Db.Unique("msg") + "@example.com";
        visitor.Get("/Pages/contact.aspx");
        visitor.Post("btnSaveMessage", Fields(email));
        Assert.True(visitor.Shows("lblSuccess"));
        // The visitor's message is stored once under its email.
        Assert.Equal(1L, Count(email));

        var user = new Site();
        var seeker = Db.Unique("usr") + "@example.com";
        Db.JobSeeker(seeker);
        user.Login(seeker, "pass1234");
        user.Get("/Pages/contact.aspx");
        user.Post("btnSaveMessage", Fields(seeker));
        Assert.True(user.Shows("lblError") && !user.Shows("lblSuccess"));
        // A signed-in user gets the error and no row is stored.
        Assert.Equal(0L, Count(seeker));
    }

    [Fact]
    public void PagesWithoutLogicOfTheirOwnOpen()
    {
        var site = new Site();
        foreach (var page in new[] { "Pages/about", "Pages/idea", "Pages/WAU", "Pages/WhoAU", "Pages/Bunch", "Pages/errorPage",
            "author/learn", "author/acdima", "author/alreadyEmp", "author/cant_access", "author/WebForm1", "author/ViewMessages",
            "author/emp_setting", "author/company_setting", "Registration/CreateAccount" })
        {
            site.Get("/" + page + ".aspx");
            // The page name is the failure message, so a failing assert names the page.
            Assert.True(site.Status == System.Net.HttpStatusCode.OK && site.Html.Contains("<h2>"), page);
        }
    }
}
