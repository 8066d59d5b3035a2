/*
 * Exercises the company side of the site end to end: each test writes its starting rows straight
 * into the database, drives pages through Site objects (GET, form posts, uploads and grid
 * postbacks), then checks the returned HTML together with the stored rows and files. Company
 * inserts an active company and signs it in, and every test here starts from it. Select turns a
 * row's key into the row index that the grid's Select postback needs. Stored file names are
 * matched by pattern because they carry an id and a number ahead of the uploaded name. Root
 * locates the upload folders on disk.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Dorvivo.Tests;

// Jobs 14-17: the company's data, its jobs, its home page and its applicants.
public class CompanyTests
{
    // an active company, signed in
    internal static (Site site, int id, string email) Company()
    {
        var email = Db.Unique("com") + "@mail.example";
        // The id returned here is used below as the CompanyID when querying the company's rows in
        // Company, Company_File, Jobs2 and Employee.
        var id = Db.Insert("INSERT INTO Company (ContactPreson, Email, PassWord, Active, logged_in, NumberWorkHour) VALUES ('خالد', @e, @p, 1, 0, 8)", ("@e", email), ("@p", Db.Pass1234));
        var site = new Site();
        site.Login(email, "pass1234", company: true);
        return (site, id, email);
    }

    // selects the grid's row whose hidden field or label holds that value (the grid's UniqueID read from its select links)
    internal static void Select(Site site, string grid, string control, int value)
    {
        // Matches an input or span whose id ends in "_" plus the control name, with an optional
        // row suffix such as "_2". It captures either the value attribute (hidden field) or the
        // inner number (label); one group is always empty, so joining them gives the number. For
        // example, <span id="x_lbl_seekID_2">57</span> gives "57".
        var rows = Regex.Matches(site.Html, "<(?:input|span) [^>]*id=\"[^\"]*_" + control + "(?:_\\d+)?\"[^>]*?(?:value=\"(\\d+)\"[^>]*>|>(\\d+)<)")
            .Select(m => m.Groups[1].Value + m.Groups[2].Value).ToList();
        // A key missing from every row fails here, so Select never posts with IndexOf's -1.
        Assert.Contains(value.ToString(), rows);
        // The postback target is the grid's UniqueID, read from the first __doPostBack link ending
        // in "$" plus the grid name; its quotes appear in the HTML as &#39;. The row index is the
        // key's position in document order, which assumes one matched control per row, in row
        // order. For example, 57 found third gives "Select$2".
        site.PostBack(Regex.Match(site.Html, "__doPostBack\\(&#39;([^&]*\\$" + grid + ")&#39;").Groups[1].Value, "Select$" + rows.IndexOf(value.ToString()));
    }

    [Fact]
    public void CompanyFillsItsDataWithCommercialRecordAndLogo()
    {
        var (site, id, email) = Company();
        site.EditUserCookie("CompanyUser", 0);
        site.Get("/author/Company_data.aspx");
        Assert.Equal("خالد", site.Text("txtcontactName"));
        Assert.Equal(email, site.Text("txtEmail"));

        // Step 1 and step 2 of the wizard are posted with the fields each step reads. The values
        // set here are checked against the Company row after Finish.
        site.Post("StartNextButton", ("txtNationality", "سعودي"), ("txtcontactName", "خالد محمد"), ("txtPhone", "0501234567"));
        site.Post("StepNextButton", ("txt_رقم_السجل", "7001234"), ("ddlCity", "جدة"), ("txtNumberBranches", "3"), ("txtNumberSaudis", "40"),
            ("txtNumberHourWork", "8"), ("txtCompanyName", "شركة النخبة"), ("ddlCompanyKind", "خاصة"), ("txtTheBusiness", "برمجيات"), ("txtDescribe", "شركة برمجيات"));

        // step 3 will not go on without a commercial-record file, nor save without one chosen
        site.Post("StepNextButton");
        Assert.Equal("لابد من رفع ملف واحد على الاقل من صورة السجل التجاري للشركة", site.Text("lblUploadFiles"));
        site.Post("btnSaveCvs");
        Assert.Equal("لابد من اختيار الملف اولاً وبعد ذلك الضغط على حفظ الملف", site.Text("lblUploadFiles"));

        // A file with an .aspx name and page content is refused, and the count confirms that no
        // Company_File row was written for it.
        site.Upload("btnSaveCvs", "FileUpload_Cr", "cr.aspx", Encoding.ASCII.GetBytes("<%@ Page %>"));   // only documents and images
        Assert.Equal("الملف pdf أو doc أو docx أو صورة", site.Text("lblUploadFiles"));
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Company_File WHERE CompanyID = @c", ("@c", id)));

        // two records of the same name are both kept, each under its own stored name
        var name = Db.Unique("cr") + ".pdf";
        site.Upload("btnSaveCvs", "FileUpload_Cr", name, Encoding.ASCII.GetBytes("%PDF record"));
        site.Upload("btnSaveCvs", "FileUpload_Cr", name, Encoding.ASCII.GetBytes("%PDF record 2"));
        var records = new List<string>();
        // GROUP_CONCAT ordered by id lists the stored names in upload order. Each must be the
        // company id, a number and the uploaded name, and reading each file under
        // src/upload/company shows that the second upload did not overwrite the first.
        foreach (var row in ((string)Db.Scalar("SELECT GROUP_CONCAT(CommercialRecord ORDER BY id) FROM Company_File WHERE CompanyID = @c", ("@c", id))).Split(','))
        {
            Assert.Matches("^" + id + "_\\d+_" + Regex.Escape(name) + "$", row);
            records.Add(File.ReadAllText(Path.Combine(Root, "src/upload/company", row)));
        }
        Assert.Equal(["%PDF record", "%PDF record 2"], records);
        // MIN picks one of the two stored names to look for on the page. The page must also no
        // longer show the message it gives when no file exists.
        var record = (string)Db.Scalar("SELECT MIN(CommercialRecord) FROM Company_File WHERE CompanyID = @c", ("@c", id));
        Assert.True(site.Html.Contains(record) && !site.Html.Contains("لا يوجد سيرة ذاتية للباحث عن العمل"));

        site.Post("StepNextButton");
        Assert.Equal("شركة النخبة", site.Text("txtCompanyName2"));
        Assert.Equal("جدة", site.Text("txtCity"));
        site.Upload("FinishButton", "FileUpload_Logo", "logo.aspx", new byte[] { 60, 37 });   // a logo is an image
        Assert.Contains("الشعار صورة jpg أو png", site.Html);
        // Besides the message, no file prefixed with the company id and ending in logo.aspx may
        // exist in the images folder, so the refused logo was never written.
        Assert.Empty(Directory.GetFiles(Path.Combine(Root, "src/upload/company/images"), id + "_*logo.aspx"));
        var logo = Db.Unique("logo") + ".png";
        site.Upload("FinishButton", "FileUpload_Logo", logo, new byte[] { 137, 80, 78, 71 });
        // CONCAT_WS joins the saved fields with '|', so one pattern checks the step 1 and step 2
        // values and the stored logo name, which is built as id_number_name like the record names.
        Assert.Matches("^شركة النخبة\\|خاصة\\|جدة\\|خالد محمد\\|40\\|" + id + "_\\d+_" + Regex.Escape(logo) + "$",
            (string)Db.Scalar("SELECT CONCAT_WS('|', CompanyName, CompanyKind, City, ContactPreson, NumberSaudis, CompanyLogo) FROM Company WHERE CompanyID = @c", ("@c", id)));
        Assert.True(File.Exists(Path.Combine(Root, "src/upload/company/images", ((string)Db.Scalar("SELECT CompanyLogo FROM Company WHERE CompanyID = @c", ("@c", id))))));

        // the stored data come back, and the record is listed and downloadable on step 3
        site.Get("/author/Company_data.aspx");
        Assert.Equal("خالد محمد", site.Text("txtcontactName"));
        site.Post("StartNextButton");
        Assert.Equal("شركة النخبة", site.Text("txtCompanyName"));
        site.Post("StepNextButton", ("ddlCompanyKind", "خاصة"));
        Assert.Contains(record, site.Html);
        site.Post("btnDownload");
        Assert.Equal("%PDF record", site.Html);
    }

    /// <summary>
    /// Goes five folders up from the test binaries' folder; the paths built on it
    /// (src/upload/company) show that this is the folder holding src.
    /// </summary>
    internal static string Root => Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../.."));

    [Fact]
    public void CompanyAddsJobAwaitingApprovalAndOthersAreTurnedAway()
    {
        var (site, id, _) = Company();
        site.EditUserCookie("CompanyUser", 0);
        site.Get("/author/AddJob.aspx");
        var name = Db.Unique("مطور ");
        site.Post("btnSave", ("txtName", name), ("txtDescribe", "تطوير مواقع"), ("txtSalary", "9000"), ("txtTasks", "برمجة"), ("ddlCity", "الرياض"));
        Assert.Contains("إدارة الموقع تراجع الطلب", site.Html);
        // IF turns each flag into 'True' or 'False', so one string checks that the new job is
        // inactive and not rejected, and that its city and salary were saved.
        Assert.Equal("False|False|الرياض|9000", Db.Scalar("SELECT CONCAT_WS('|', IF(Active, 'True', 'False'), IF(rejectManage, 'True', 'False'), city, salary) FROM Jobs2 WHERE CompanyID = @c AND Name = @n", ("@c", id), ("@n", name)));

        var email = Db.Unique("seeker") + "@mail.example";
        Db.JobSeeker(email);
        var seeker = new Site();
        seeker.Login(email, "pass1234");
        seeker.Get("/author/AddJob.aspx");
        // A job seeker opening the company's job form is sent to errorPage.aspx.
        Assert.EndsWith("/errorPage.aspx", seeker.Url.AbsolutePath);

        // the seeker posts the form (as a visitor's browser got it) straight back: no job is stored
        var form = new Site();
        form.Get("/author/AddJob.aspx");
        foreach (Cookie cookie in seeker.Cookies.GetCookies(new Uri(Site.Root)))
            form.Cookies.Add(new Uri(Site.Root), cookie);
        var other = Db.Unique("مطور ");
        form.Post("btnSave", ("txtName", other), ("txtDescribe", "تطوير"), ("txtSalary", "9000"), ("txtTasks", "برمجة"), ("ddlCity", "الرياض"));
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Jobs2 WHERE Name = @n", ("@n", other)));
    }

    [Fact]
    public void CompanyLandsOnItsHomeListingItsEmployees()
    {
        var (site, id, _) = Company();
        Assert.EndsWith("/TelviniaApp/c_pages/Index.aspx", site.Url.AbsolutePath);
        Assert.Equal(HttpStatusCode.OK, site.Status);
        // After login the company lands on its home page with a 200, and that page links to
        // View_Jobs.aspx.
        Assert.Contains("View_Jobs.aspx", site.Html);

        var name = Db.Unique("موظف");
        Db.Insert("INSERT INTO Employee (name, familyName, CompanyID) VALUES (@n, 'الأحمد', @c)", ("@n", name), ("@c", id));
        site.EditUserCookie("CompanyUser", 0);
        site.Get("/TelviniaApp/c_pages/Index.aspx");
        // The home page shows each Employee row of the company as name and family name joined by a
        // space.
        Assert.Contains(name + " الأحمد", site.Html);
    }

    [Fact]
    public void CompanyReviewsApplicantDownloadsCvAndHires()
    {
        var (company, id, _) = Company();
        company.Get("/author/AddJob.aspx");
        var name = Db.Unique("محاسب ");
        company.Post("btnSave", ("txtName", name), ("txtDescribe", "حسابات"), ("txtSalary", "7000"), ("txtTasks", "قيود"), ("ddlCity", "جدة"));
        var job = Convert.ToInt32(Db.Scalar("SELECT id FROM Jobs2 WHERE CompanyID = @c AND Name = @n", ("@c", id), ("@n", name)));
        Db.Scalar("UPDATE Jobs2 SET Active = 1, activeStr = 'مفعلة' WHERE id = @j", ("@j", job)); // the management approves it

        // a job seeker uploads a CV and applies
        var email = Db.Unique("app") + "@mail.example";
        var seekerId = Db.JobSeeker(email);
        var seeker = new Site();
        seeker.Login(email, "pass1234");
        seeker.Get("/Registration/UploadCvs.aspx?id=" + seekerId);
        seeker.Upload("btnSaveCvs", "FileUpload", "cv.pdf", Encoding.ASCII.GetBytes("%PDF cv"));
        seeker.Get("/Pages/Jobs.aspx");
        // The seeker applies by selecting the job's row on Jobs.aspx, keyed by HiddenField1, and
        // then posting btnApply.
        Select(seeker, "GridView1", "HiddenField1", job);
        seeker.Post("btnApply");

        company.EditUserCookie("CompanyUser", 0);
        // Reaches the applicant's details through three steps: the job list, the job's row in
        // GridViewJobs, then the seeker's row in GridView_Jobseekers. It is called again before
        // each later step so that every step starts from the same page state.
        void Open()
        {
            company.Get("/TelviniaApp/c_pages/View_Jobs.aspx");
            Select(company, "GridViewJobs", "hf_jobID", job);
            Select(company, "GridView_Jobseekers", "lbl_seekID", seekerId);
        }
        Open();
        Assert.Equal("سارة", company.Text("lblFirstName"));
        Assert.Equal("الرياض", company.Text("lblCity"));
        // The CV appears under a stored name made of the part of the seeker's email before its
        // first dot, an underscore, a number and .pdf.
        Assert.Matches(Regex.Escape(email.Split('.')[0]) + "_\\d+\\.pdf", company.Html);
        company.Post("btnDownload");
        Assert.Equal("%PDF cv", company.Html);

        // an applicant with no CV: the previous applicant's CVs are gone from the list
        var bare = Db.JobSeeker(Db.Unique("bare") + "@mail.example");
        // The second applicant applies through a direct Employment row and has no CV. Selecting
        // that applicant must drop the first applicant's CV name from the page.
        Db.Insert("INSERT INTO Employment (CompanyID, JobSeekerID, JobID, Date) VALUES (@c, @s, @j, NOW())", ("@c", id), ("@s", bare), ("@j", job));
        Open();
        Select(company, "GridView_Jobseekers", "lbl_seekID", bare);
        Assert.DoesNotMatch(Regex.Escape(email.Split('.')[0]) + "_\\d+\\.pdf", company.Html);

        // the session ended before Accept: nothing is hired, the page opens again
        Open();
        // Only cookies whose name contains SessionId are marked expired, so Accept is posted
        // without the session. The page must still answer 200, and no Employee row may exist for
        // the seeker.
        foreach (Cookie cookie in company.Cookies.GetCookies(new Uri(Site.Root)))
            cookie.Expired |= cookie.Name.Contains("SessionId");
        company.Post("btnAccespt");
        Assert.Equal(HttpStatusCode.OK, company.Status);
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Employee WHERE JobSeekerID = @s", ("@s", seekerId)));

        Open();
        company.Post("btnAccespt");
        // Accept creates one Employee row tying the seeker, company and job together. The seeker
        // and job rows then carry its id with Active 0, and the Employment and CV rows carry the
        // same EmployeeID.
        var emp = Convert.ToInt32(Db.Scalar("SELECT id FROM Employee WHERE JobSeekerID = @s AND CompanyID = @c AND JobID = @j", ("@s", seekerId), ("@c", id), ("@j", job)));
        Assert.Equal($"{emp}|0", Db.Scalar("SELECT CONCAT_WS('|', EmployeeID, Active) FROM JobSeeker WHERE id = @s", ("@s", seekerId)));
        Assert.Equal($"{emp}|0", Db.Scalar("SELECT CONCAT_WS('|', EmployeeID, Active) FROM Jobs2 WHERE id = @j", ("@j", job)));
        Assert.Equal((long)emp, Convert.ToInt64(Db.Scalar("SELECT EmployeeID FROM Employment WHERE JobID = @j", ("@j", job))));
        Assert.Equal((long)emp, Convert.ToInt64(Db.Scalar("SELECT EmployeeID FROM CV WHERE JobSeekerID = @s", ("@s", seekerId))));
    }
}
