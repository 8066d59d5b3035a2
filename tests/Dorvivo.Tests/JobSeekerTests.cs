/*
 * Tests a signed-in job seeker's pages: applying for an approved job, profile settings, messages
 * to the management, and the public course list with an attachment download. SignedIn() creates a
 * seeker and signs a new Site in as it. Several tests sign in a second seeker and write its id
 * into the browser's user cookie. They then check that the work still lands on the account the
 * browser signed in as, not on the cookie's.
 */
namespace Dorvivo.Tests;

public class JobSeekerTests
{
    static (Site site, int id) SignedIn()
    {
        var email = Db.Unique("seek") + "@example.com";
        var id = Db.JobSeeker(email);
        var site = new Site();
        site.Login(email, "pass1234");
        return (site, id);
    }

    [Fact]
    public void SeekerAppliesForAJobOnce()
    {
        // VisitorTests.ApprovedJob supplies the company id, job id and job name.
        var (company, job, name) = VisitorTests.ApprovedJob();
        var (site, seeker) = SignedIn();
        // This counts applications for exactly this seeker, job and company.
        object Applications() => Db.Scalar("SELECT COUNT(*) FROM Employment WHERE JobSeekerID = @s AND JobID = @j AND CompanyID = @c", ("@s", seeker), ("@j", job), ("@c", company));

        site.Get("/Pages/Jobs.aspx");
        VisitorTests.SelectJob(site, job);
        Assert.Equal(name, site.Text("lblJobName"));
        Assert.Equal(Db.Scalar("SELECT CompanyName FROM Company WHERE CompanyID = @c", ("@c", company)), site.Text("lblCompanyName"));
        // The cookie now names another seeker, yet the application is still counted under the
        // signed-in one.
        site.EditUserCookie("JobSeekerUser", SignedIn().id);
        site.Post("btnApply");
        Assert.Equal("تم بنجاح التقدم للوظيفة", site.Text("lblSuccess"));   // shown, and the page's script goes back to the jobs
        // The success answer also carries the script that alerts and replaces the location with
        // the jobs list.
        Assert.Contains("alert('تم بنجاح التقدم للوظيفة'); window.location.replace('../Pages/Jobs.aspx')", site.Html);
        Assert.Equal(1L, Applications());

        // Reopening the details page and applying again is refused, and the count stays at 1.
        site.Get("/author/detailsJob.aspx");
        site.Post("btnApply");
        Assert.Equal("خطأ لا يجوز التقدم للوظيفة مرتين", site.Text("lblerror"));
        Assert.Equal(1L, Applications());
    }

    [Fact]
    public void SettingsShowTheProfileAndAppliedJobsAndSaveTheUpdate()
    {
        var (_, job, name) = VisitorTests.ApprovedJob();
        var (site, seeker) = SignedIn();
        var (_, other) = SignedIn();
        site.EditUserCookie("JobSeekerUser", other);
        // The city is set so the dropdown can be seen with it selected.
        Db.Scalar("UPDATE JobSeeker SET City = 'جدة' WHERE id = @id", ("@id", seeker));
        // INSERT ... SELECT takes CompanyID from the job itself, so the application matches the
        // job's company.
        Db.Insert("INSERT INTO Employment (CompanyID, JobSeekerID, JobID, Date) SELECT CompanyID, @s, id, NOW() FROM Jobs2 WHERE id = @j", ("@s", seeker), ("@j", job));
        site.Get("/author/seekerSetting.aspx");
        // Both seekers start with the same first name from Db.JobSeeker, so the final name check
        // shows the other was untouched.
        Assert.Equal("سارة", site.Text("txtFirstName"));
        Assert.Contains(name, site.Html);
        Assert.Matches("<option [^>]*selected[^>]*>جدة</option>", site.Html);

        site.Post("btnUpdate", ("ddlCity", "الرياض"), ("txtFirstName", "منى"), ("txtFimalyName", "حسن"), ("txtAge", "30"), ("txtEducation", "ماجستير"), ("txtDepartment", "إدارة"),
            ("txtNumberofYearsExp", "5"), ("txtExprenice", "موارد بشرية"), ("txtArea", "العليا"), ("txtPhone", "0511111111"));
        // Each posted field landed in its column, including the chosen city.
        Assert.Equal("منى|حسن|30|5|العليا|الرياض", Db.Scalar("SELECT CONCAT_WS('|', name, familyName, age, Experience_years, Area, City) FROM JobSeeker WHERE id = @id", ("@id", seeker)));
        Assert.Equal("سارة", Db.Scalar("SELECT name FROM JobSeeker WHERE id = @id", ("@id", other)));

        // A seeker with no applications sees lblErr and no GridView1.
        var (fresh, _) = SignedIn();
        fresh.Get("/author/seekerSetting.aspx");
        Assert.True(fresh.Shows("lblErr") && !fresh.Shows("GridView1"));
    }

    [Fact]
    public void MessageToTheManagementWithOrWithoutAFile()
    {
        var (site, seeker) = SignedIn();
        // IFNULL makes a stored message without a file read "-", while a missing row gives null.
        object Stored(string message) => Db.Scalar("SELECT IFNULL(fileName, '-') FROM MessagesJobseekersManagement WHERE JobSeekerID = @s AND message = @m", ("@s", seeker), ("@m", message));

        site.EditUserCookie("JobSeekerUser", SignedIn().id);
        site.Get("/author/sendMessage.aspx");
        site.Post("btnSaveMessage", ("txtMessage", "رسالة بلا ملف"));
        Assert.True(site.Shows("lblSuccess"));
        Assert.Equal("-", Stored("رسالة بلا ملف"));

        site.Get("/author/sendMessage.aspx");
        // The upload is 1000 zero bytes.
        site.Upload("btnSaveMessage", "FileUpload", "note.txt", new byte[1000], ("txtMessage", "رسالة بملف"));
        Assert.Equal("note.txt", Stored("رسالة بملف"));
        // LENGTH of the blob shows all 1000 bytes were stored.
        Assert.Equal(1000, Convert.ToInt32(Db.Scalar("SELECT LENGTH(uploadFile) FROM MessagesJobseekersManagement WHERE JobSeekerID = @s AND fileName = 'note.txt'", ("@s", seeker))));

        site.Get("/author/sendMessage.aspx");
        site.Upload("btnSaveMessage", "FileUpload", "big.bin", new byte[4000000], ("txtMessage", "ملف كبير"));
        Assert.True(site.Shows("lblError") && !site.Shows("lblSuccess"));
        // Null means no row was stored for the oversized upload.
        Assert.Null(Stored("ملف كبير"));
    }

    [Fact]
    public void CoursesAreListedAndAnAttachmentIsSentFromTheLessonsHost()
    {
        var name = Db.Unique("دورة ");
        var course = Db.Insert("INSERT INTO Cours (name, subjects) VALUES (@n, 'المحاور')", ("@n", name));
        var file = Db.Unique("lesson") + ".txt";
        Db.Insert("INSERT INTO AttachmentsCourse2 (CourseID, FileName) VALUES (@c, @f)", ("@c", course), ("@f", file));
        // The attachment goes into .run/Lessons, five levels above the test binaries' folder, and
        // is deleted at the end.
        var lesson = Path.Combine(AppContext.BaseDirectory, "../../../../../.run/Lessons", file);
        File.WriteAllText(lesson, "lesson " + file);

        // This site is never signed in; the course pages are public.
        var site = new Site();
        site.Get("/author/Courses.aspx");
        // The list links each course by id to view_course.aspx.
        Assert.Contains("view_course.aspx?id=" + course, site.Html);
        Assert.Contains(name, site.Html);
        site.Get("/author/view_course.aspx?id=" + course);
        Assert.Equal(name, site.Text("txtCourseName"));
        site.PostBack("btnDownload", "");
        // The download comes back as octet-stream, and its body is the file's text.
        Assert.Equal("application/octet-stream", site.ContentType);
        Assert.Equal("lesson " + file, site.Html);
        File.Delete(lesson);
    }
}
