/*
 * Drives the employee's side of the site through a signed-in Site browser and checks the results
 * directly in the database through Db. Employee() builds what a hire leaves behind: a job seeker,
 * a company, an Employee row pointing at both, and the seeker's EmployeeID pointing back. It then
 * signs that seeker in, and every test starts from it. Today() reads today's attendance row as one
 * '|'-joined string, so a single regex or equality can check several columns at once. The tests
 * cover attendance on sign-in and by buttons, closing a task through the page method, messages
 * with files, and course attachments and feedback.
 */
using System.Text;

namespace Dorvivo.Tests;

// Jobs 18-22: the employee's work app.
public class EmployeeTests
{
    // a hired job seeker (JobSeeker with EmployeeID plus its Employee row), signed in as employee
    static (Site site, int emp, int company) Employee()
    {
        // The "c" prefix on the next insert derives the company's email from this one, so each
        // run's company email is as distinct as the seeker's.
        var email = Db.Unique("emp") + "@mail.example";
        var seeker = Db.JobSeeker(email);
        // The company never signs in here, so its PassWord is just a placeholder value and not one
        // "pass1234" would match.
        var company = Db.Insert("INSERT INTO Company (ContactPreson, Email, PassWord, Active, logged_in, NumberWorkHour) VALUES ('خالد', @e, 'x', 1, 0, 8)", ("@e", "c" + email));
        var emp = Db.Insert("INSERT INTO Employee (name, CompanyID, IdNumber, JobSeekerID) VALUES ('سارة', @c, 123, @s)", ("@c", company), ("@s", seeker));
        // With EmployeeID set, the seeker's sign-in lands in the employee app instead of the
        // seeker pages, as the first test's URL check shows.
        Db.Scalar("UPDATE JobSeeker SET EmployeeID = @e WHERE id = @s", ("@e", emp), ("@s", seeker));
        var site = new Site();
        site.Login(email, "pass1234");
        return (site, emp, company);
    }

    /// <summary>
    /// Only the employee id is a parameter; columns and table are pasted into the SQL, so callers
    /// pass fixed names. CONCAT_WS skips NULLs, so a NULL TimeLeave alone reads as an empty string.
    /// An arrival at 08:01:02 with countLogin 1 and active 1 reads as "08:01:02|1|1".
    /// </summary>
    static object Today(string columns, string table, int emp) =>
        Db.Scalar($"SELECT CONCAT_WS('|', {columns}) FROM {table} WHERE EmployeeID = @e AND Date = CURDATE()", ("@e", emp));

    [Fact]
    public void FirstVisitOfTheDayStoresArrivalAndLaterOneTheLeave()
    {
        var (site, emp, _) = Employee();
        // Signing in alone lands on index_page, and that landing has already written today's
        // Attandance2 row.
        Assert.EndsWith("/TelviniaApp/empPages/index_page.aspx", site.Url.AbsolutePath);
        Assert.Matches(@"^\d\d:\d\d:\d\d\|1\|1$", (string)Today("TimeAttandance, countLogin, active", "Attandance2", emp));
        // No leave is recorded by the first visit.
        Assert.Equal("", Today("TimeLeave", "Attandance2", emp));

        // A second visit to the same page on the same day fills in the leave rather than adding an
        // arrival. The leave follows within seconds, so no minutes and no overtime are expected.
        site.Get("/TelviniaApp/empPages/index_page.aspx");
        Assert.Matches(@"^\d\d:\d\d:\d\d\|0\|00:00:00$", (string)Today("TimeLeave, Total_Mintues, Overtime", "Attandance2", emp));
        // One row only: the second visit updated today's row instead of inserting another.
        Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Attandance2 WHERE EmployeeID = @e", ("@e", emp)));
    }

    [Fact]
    public void EmployeeArrivesAndLeavesOnceADay()
    {
        var (site, emp, company) = Employee();
        // the company's options: work from midnight to midnight, so any leave is overtime
        Db.Insert("INSERT INTO CompanyOption (CompanyID, AttandanceTime, LeaveTime) VALUES (@c, '00:00:00', '00:00:00')", ("@c", company));
        // yesterday's arrival was never closed by a leave
        Db.Insert("INSERT INTO Attandance (EmployeeID, CompanyID, Date, TimeAttandance, active) VALUES (@e, @c, CURDATE() - INTERVAL 1 DAY, '08:00:00', 1)", ("@e", emp), ("@c", company));
        // Index.aspx works on the Attandance table, not the Attandance2 table used by index_page.
        site.Get("/TelviniaApp/empPages/Index.aspx");
        // The day of the month is compared without a leading zero, for example "7" on the 7th.
        Assert.Equal(DateTime.Today.Day.ToString(), site.Text("lblDay"));
        // Yesterday's open arrival does not enable today's leave button.
        Assert.Contains("disabled", Tag(site, "btnLeave"));

        site.Post("btnAttandance");
        // Late may carry fractions of a second, hence the optional "[.\d]*" after the second time.
        Assert.Matches(@"^\d\d:\d\d:\d\d\|\d\d:\d\d:\d\d[.\d]*\|1$", (string)Today("TimeAttandance, Late, active", "Attandance", emp));
        Assert.DoesNotContain("disabled", Tag(site, "btnLeave"));

        site.Post("btnLeave");
        // The four columns split into TimeLeave, OverTime, EarlyLeave and active.
        var day = ((string)Today("TimeLeave, OverTime, EarlyLeave, active", "Attandance", emp)).Split('|');
        // LeaveTime is midnight, so overtime is the whole leave time: a leave at 14:05:09 gives
        // overtime 14:05:09.
        Assert.Equal(day[0], day[1]);
        // The range day[2..] takes the last two parts: no early leave, and the day no longer
        // active.
        Assert.Equal(new[] { "00:00:00", "0" }, day[2..]);

        // the day is closed: a second arrival is refused
        site.Get("/TelviniaApp/empPages/Index.aspx");
        // Reopening the page after the day is closed shows the refusal in lblErr.
        Assert.Equal("لا يجوز تسجيل الحضور والانصراف لنفس اليوم مرتين", site.Text("lblErr"));
        Assert.Contains("disabled", Tag(site, "btnAttandance"));
    }

    /// <summary>
    /// ASP.NET renders a control's id behind its containers' prefixes, so the regex matches any id
    /// ending in "_" plus the given id and returns the whole input tag for the "disabled" checks.
    /// </summary>
    static string Tag(Site site, string id) => System.Text.RegularExpressions.Regex.Match(site.Html, "<input [^>]*id=\"[^\"]*_" + id + "\"[^>]*>").Value;

    [Fact]
    public void EmployeeFinishesATaskAndTheProjectAndEvaluationAreUpdated()
    {
        var (site, emp, _) = Employee();
        var name = Db.Unique("مشروع ");
        // The project starts with two tasks and none done; Completion_Rate is stored as text.
        var project = Db.Insert("INSERT INTO Projects2 (ProjectName, TasksNum, TasksDoneNum, Completion_Rate, Finish, ForView) VALUES (@n, 2, 0, '0 %', 0, 1)", ("@n", name));
        var task = Db.Insert("INSERT INTO Tasks2 (ProjectId, TaskName, Finish) VALUES (@p, 'تصميم', 0)", ("@p", project));
        Db.Insert("INSERT INTO Tasks2 (ProjectId, TaskName, Finish) VALUES (@p, 'برمجة', 0)", ("@p", project));
        // This row ties the employee to the project, and its TotalTime starts at zero for the
        // finished task to be added to.
        Db.Insert("INSERT INTO EmployeeTask (EmployeeID, ProjectID, TotalTime, Finish) VALUES (@e, @p, '00:00:00', 0)", ("@e", emp), ("@p", project));

        // With the cookie's Employee value changed to 0, the page must still serve the signed-in
        // employee, which the rest of this test relies on.
        site.EditUserCookie("Employee", 0);
        site.Get("/TelviniaApp/empPages/Projects.aspx");
        CompanyTests.Select(site, "GridViewProjects", "HiddenField1", project);
        // Once the project is chosen, its tasks are listed, including the second one.
        Assert.Contains("برمجة", site.Html);
        CompanyTests.Select(site, "GridViewTasks", "lbl_TaskID", task);
        Assert.Equal(task.ToString(), site.Text("hf_taskID"));
        Assert.Contains("ExecuteTasks_Projects", site.Html);

        // what the page's script does: the page method closes the task, then btnSave is posted
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = site.Cookies }) { BaseAddress = new Uri(Site.Root) };
        // FinshTime 01:30:00 is the 90 minutes expected later in the evaluation.
        var json = "{\"tk\":{\"TaskId\":" + task + ",\"Finish\":true,\"FinshTime\":\"01:30:00\",\"commentEmp\":\"تم التصميم\"}}";
        using var stranger = new HttpClient { BaseAddress = new Uri(Site.Root) };   // not signed in: the task stays open
        // The answer is ignored; only the unchanged Finish column is checked.
        stranger.PostAsync("/TelviniaApp/empPages/Projects.aspx/ExecuteTasks_Projects", new StringContent(json, Encoding.UTF8, "application/json")).Wait();
        // CONCAT turns the flag into the string "0" for a string comparison.
        Assert.Equal("0", Db.Scalar("SELECT CONCAT(Finish) FROM Tasks2 WHERE TaskId = @t", ("@t", task)));
        var answer = http.PostAsync("/TelviniaApp/empPages/Projects.aspx/ExecuteTasks_Projects", new StringContent(json, Encoding.UTF8, "application/json")).Result;
        // If the call fails, the response body becomes the assertion message.
        Assert.True(answer.IsSuccessStatusCode, answer.Content.ReadAsStringAsync().Result);
        Assert.Equal("1|01:30:00|تم التصميم", Db.Scalar("SELECT CONCAT_WS('|', Finish, FinshTime, commentEmp) FROM Tasks2 WHERE TaskId = @t", ("@t", task)));
        // btnSave must follow the page method: the project, task time and evaluation checks below
        // only hold after this post.
        site.Post("btnSave");

        // One of two tasks done gives 50; the stored text has a trailing space, "50 % ".
        Assert.Equal("1|50 % ", Db.Scalar("SELECT CONCAT_WS('|', TasksDoneNum, Completion_Rate) FROM Projects2 WHERE ProjectID = @p", ("@p", project)));
        Assert.Equal("01:30:00", Db.Scalar("SELECT TotalTime FROM EmployeeTask WHERE EmployeeID = @e", ("@e", emp)));
        // 01:30:00 in minutes is 90, and one task is counted as completed.
        Assert.Equal("1|90", Db.Scalar("SELECT CONCAT_WS('|', CompletedTasks, TotalWorkTime) FROM Evaluation WHERE EmpID = @e", ("@e", emp)));
        // The finished task is no longer shown on the page.
        Assert.DoesNotContain("تصميم", site.Html);
    }

    [Fact]
    public void EmployeeSendsMessagesWithAndWithoutFile()
    {
        var (site, emp, company) = Employee();
        site.EditUserCookie("Employee", 0);
        site.Get("/TelviniaApp/empPages/Send_Message.aspx");
        // Recipient "1" stores into MessagesEmployeeManagement, and "2" further on stores into
        // MessagesCompanyEmploye.
        site.PostBack("ddl_WhoToSend", "", ("ddl_WhoToSend", "1"));
        var text = Db.Unique("رسالة ");
        site.Upload("btnSaveMessage", "FileUpload", "report.pdf", Encoding.ASCII.GetBytes("%PDF report"), ("txtMessage", text));
        Assert.Equal("تم الأرسال بنجاح", site.Text("lblSuccess"));
        // CAST(uploadFile AS CHAR) reads the stored bytes back as the uploaded text, and the row
        // is marked as sent by the employee.
        Assert.Equal("report.pdf|%PDF report|employee", Db.Scalar("SELECT CONCAT_WS('|', fileName, CAST(uploadFile AS CHAR), sender) FROM MessagesEmployeeManagement WHERE EmpID = @e AND message = @m", ("@e", emp), ("@m", text)));

        site.PostBack("ddl_WhoToSend", "", ("ddl_WhoToSend", "2"));
        // A post without a file must leave fileName NULL, as the query after it requires.
        site.Post("btnSaveMessage", ("txtMessage", text));
        // ComID is the employee's own company; both sides are converted to long, whatever type
        // Scalar returns.
        Assert.Equal((long)company, Convert.ToInt64(Db.Scalar("SELECT ComID FROM MessagesCompanyEmploye WHERE EmpID = @e AND message = @m AND fileName IS NULL", ("@e", emp), ("@m", text))));

        // a file of 4 MB or more is refused
        site.Upload("btnSaveMessage", "FileUpload", "big.pdf", new byte[4000000], ("txtMessage", text + " كبير"));
        Assert.Equal("لا يجوز رفع ملف مساحته 4 ميجا بايت او اكثر", site.Text("lblError"));
        // The refused file stores no message at all.
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM MessagesCompanyEmploye WHERE EmpID = @e AND message = @m", ("@e", emp), ("@m", text + " كبير")));
    }

    [Fact]
    public void EmployeeOpensACourseDownloadsItsAttachmentAndSavesAttendance()
    {
        var (site, emp, _) = Employee();
        var name = Db.Unique("دورة ");
        var course = Db.Insert("INSERT INTO Cours (name, subjects) VALUES (@n, 'السلامة المهنية')", ("@n", name));
        var file = Db.Unique("lesson") + ".pdf";
        // The attachment file is written under CompanyTests.Root's .run/Lessons, and only its name
        // goes into AttachmentsCourse2.
        File.WriteAllText(Path.Combine(CompanyTests.Root, ".run/Lessons", file), "%PDF lesson");
        Db.Insert("INSERT INTO AttachmentsCourse2 (CourseID, FileName) VALUES (@c, @f)", ("@c", course), ("@f", file));
        // This row assigns the course to the employee so the course shows in its list.
        Db.Insert("INSERT INTO Attandance_Courses (EmpID, CourseID) VALUES (@e, @c)", ("@e", emp), ("@c", course));

        // Open reloads the list and picks the course. It runs twice because the download replaces
        // the page with the file.
        void Open()
        {
            site.Get("/TelviniaApp/empPages/ViewCourses.aspx");
            CompanyTests.Select(site, "GridViewCourses", "HiddenField1", course);
        }
        Open();
        Assert.Equal(name, site.Text("txtCourseName"));
        Assert.Contains(file, site.Html);
        site.Post("btnDownload");
        // The response body is the file's own content.
        Assert.Equal("%PDF lesson", site.Html);

        Open();
        site.Post("btnUpdate", ("txtUsefull", "إجراءات الإخلاء"), ("txtEmpComment", "مفيدة"));
        // Saving marks attendance as 1, stores both texts, and sets forView to 0.
        Assert.Equal("1|إجراءات الإخلاء|مفيدة|0", Db.Scalar("SELECT CONCAT_WS('|', Attandance_Course, Benefits, EmpComment, forView) FROM Attandance_Courses WHERE EmpID = @e", ("@e", emp)));
        // With the only course's forView now 0, the list is empty and the page shows its
        // no-courses message.
        Assert.Equal("لا يوجد دورات تدريبية لك", site.Text("lblError"));
    }
}
