/*
 * Signs a company or job-seeker account in on a web form. Page_Load sends already-authenticated
 * visitors away. btnLogin_Click looks up the email in the table picked by the radio buttons,
 * checks the password hash, and turns away accounts whose logged_in flag is already set. On
 * success it marks the account logged in, fills the session keys UserID, WhoUser, UserName and
 * user, writes a plain User cookie, and calls SetAuthCookie so the forms ticket carries the same
 * Who and id pair. Job seekers linked to an employee sign in as Employee, which also records the
 * visit and creates or updates an evaluation row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;
using System.Web.Security;

namespace Dorvivo.Login
{
    public partial class Log_In :System.Web.UI.Page
    {
        /// <summary>
        /// Set to the signed-in account's id as text on success; the company path puts it in the
        /// icom query value of the confirmation redirect.
        /// </summary>
        public string id = "";
        /// <summary>
        /// Set to the same role string that goes into the cookie and the ticket: CompanyUser,
        /// Employee or JobSeekerUser.
        /// </summary>
        public string who="";
        protected void Page_Load(object sender, EventArgs e)
        {
            // A visitor who already holds a valid forms ticket never sees the form;
            // Response.Redirect(string) ends the request here.
            if (HttpContext.Current.User.Identity.IsAuthenticated)
            {
                Response.Redirect("~/Pages/default.aspx");
            }
        }
        // the sign-in ticket (signed and encrypted) carries the User cookie's values, so the client can't change them (Global reads them back)
        void SetAuthCookie(string who, int userID)
        {
            // Builds the standard forms cookie for the typed email, persistent when the remember
            // box is ticked, so its name, path and expiry match the site's forms settings.
            HttpCookie authCookie = FormsAuthentication.GetAuthCookie(txtEmail.Text, check_rember.Checked);
            // The new cookie is only decrypted to copy the ticket fields; nothing else in the
            // ticket changes.
            FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(authCookie.Value);
            // The parameter who hides the field of the same name. For who "Employee" and userID
            // 42, UserData becomes "Who=Employee&id=42".
            authCookie.Value = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(ticket.Version, ticket.Name, ticket.IssueDate, ticket.Expiration, ticket.IsPersistent, "Who=" + who + "&id=" + userID, ticket.CookiePath));
            // Set, not Add, so this cookie replaces any same-named cookie already queued in the
            // response, such as the one RedirectFromLoginPage wrote.
            Response.Cookies.Set(authCookie);
        }
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            // False when the required-field or pattern validators on the email and password boxes
            // fail, and then the click does nothing.
            if (Page.IsValid)
            {
                Model.Db_Connection db = new Db_Connection();

             
                // When the session already holds a user id, the click returns without a message.
                if (Session["UserID"] == null)
                {

                    // Created before the role is known but only added to the response on a
                    // successful login.
                    HttpCookie cookie = new HttpCookie("User");


                    if (radioCompany.Checked == true)
                    {

                        // SingleOrDefault returns null when no company has this email and throws
                        // if more than one does.
                        Model.Company info = db.Companies.SingleOrDefault(com => com.Email == txtEmail.Text);
                        if (info != null)
                        {
                            if (PasswordHash.Verify(txtPassWord.Text, info.PassWord))
                            {
                                // Any value other than true passes, so an account whose flag was
                                // never set to true can still sign in.
                                if (info.logged_in != true)
                                {
                                    // Writes the forms cookie and a redirect. The handler still
                                    // goes on to fill the session, rewrite the cookie and choose
                                    // its own final redirect.
                                    FormsAuthentication.RedirectFromLoginPage(txtEmail.Text, check_rember.Checked);

                                    Model.Company inf = new Company();
                                    inf.CompanyID = info.CompanyID;
                                    inf.logged_in = true;
                                    // UpdateLogged gets a fresh Company that holds only the id and
                                    // the true flag.
                                    info.UpdateLogged(inf);

                                    // The session keys are set before the redirect, so the landing
                                    // page can read UserID, WhoUser and UserName.
                                    HttpContext.Current.Session["UserID"] = info.CompanyID;
                                    HttpContext.Current.Session["WhoUser"] = "CompanyUser";
                                    HttpContext.Current.Session["UserName"] = info.ContactPreson;

                                    HttpContext.Current.Session["user"] = info;

                                    // The 60-minute session matches the 60-minute expiry given to
                                    // the User cookie below.
                                    Session.Timeout = 60;
                                    // Runs after RedirectFromLoginPage so its Set replaces that
                                    // plain cookie with one whose ticket holds the role and id.
                                    SetAuthCookie("CompanyUser", info.CompanyID);

                                    cookie.Values.Add("Who", "CompanyUser");
                                    cookie.Values.Add("id", info.CompanyID.ToString());
                                    who = "CompanyUser";
                                    id = info.CompanyID.ToString();
                                    cookie.Expires = System.DateTime.Now.AddMinutes(60);
                                    Response.Cookies.Add(cookie);

                                     // An inactive company goes to the confirmation page with its
                                     // id in the query. Otherwise it goes to the company index.
                                     if(info.Active!=true)
                                    {
                                        Response.Redirect("~/author/ConfirmAccount.aspx?icom=" + id);
                                    }
                                     else
                                     {
                                         Response.Redirect("~/TelviniaApp/c_pages/Index.aspx");
                                     }
                                     
                                }

                                else
                                {
                                    //لا يمكن تسجيل الدخول لأن المستخدم مسجل بالفعل 
                                    lblError.Visible = true;
                                    // The label reports that this account is already signed in.
                                    lblError.Text = "هذا الحساب تم تسجيل الدخول بالفعل";
                                    lblError.CssClass = "text-bold help-block";
                                }
                            }
                            else
                            {
                                // The same message is used for a wrong password and an unknown
                                // email, so the form does not reveal which one failed. Both boxes
                                // are cleared.
                                lblError.Text = "خطأ في البريد الإلكتروني او في كلمة المرور";
                                lblError.Visible = true;
                                txtEmail.Text = "";
                                txtPassWord.Text = "";
                                lblError.CssClass = "text-bold help-block";
                            }
                        }
                        else
                        {
                            lblError.Text = "خطأ في البريد الإلكتروني او في كلمة المرور";
                            lblError.Visible = true;
                            txtEmail.Text = "";
                            lblError.CssClass = "text-bold help-block";
                            txtPassWord.Text = "";
                            // Ends the handler, so the job-seeker branch below is not reached
                            // after an unknown company email.
                            return;
                        }
                    }

                    if (radioJobSeeker.Checked == true)
                    {
                        JobSeeker JobSeeker_data = db.JobSeekers.SingleOrDefault(com => com.Email == txtEmail.Text);
                        if (JobSeeker_data != null)
                        {
                            if (PasswordHash.Verify(txtPassWord.Text, JobSeeker_data.PassWord))
                            {
                              
                                // Same rule as for companies: only an account whose flag is not
                                // true can sign in.
                                if (JobSeeker_data.logged_in != true)
                                {

                                    FormsAuthentication.RedirectFromLoginPage(txtEmail.Text, check_rember.Checked);

                                    Model.JobSeeker inf = new JobSeeker();
                                    inf.id = JobSeeker_data.id;
                                    inf.logged_in = true;
                                    JobSeeker_data.UpdateLogged(inf);
                                    // A job seeker with an EmployeeID signs in under the employee
                                    // record's id, name and the Employee role, not as a job
                                    // seeker.
                                    if (JobSeeker_data.EmployeeID.HasValue)
                                    {
                                        // The employee row is looked up by the job seeker's
                                        // EmployeeID.
                                        var empModel = db.Employees.SingleOrDefault(emp => emp.id == JobSeeker_data.EmployeeID);
                                        Session["employeeID"] = empModel.id;
                                        HttpContext.Current.Session["UserID"] = empModel.id;
                                        HttpContext.Current.Session["WhoUser"] = "Employee";
                                        HttpContext.Current.Session["UserName"] = empModel.name;

                                        HttpContext.Current.Session["user"] = empModel;

                                        Session.Timeout = 60;

                                        cookie.Values.Add("Who", "Employee");
                                        cookie.Values.Add("id", empModel.id.ToString());
                                        who = "Employee";
                                        id = empModel.id.ToString();
                                        


                                        SetAuthCookie("Employee", empModel.id);

                                        cookie.Expires = System.DateTime.Now.AddMinutes(60);
                                        Response.Cookies.Add(cookie);

                                        // Records one login row for today. WhoLogged is read back
                                        // from the session key set just above.
                                        var login = new Model.Login
                                       {


                                           date = System.DateTime.Today.Date,
                                           Email = this.txtEmail.Text,
                                           WhoLogged = (string)Session["WhoUser"],
                                           ID_Logged = empModel.id
                                       };
                                           db.Logins.Add(login);
                                           // Saved before the query below so this login is
                                           // included in the count.
                                           db.SaveChanges();

                                           // Counts every stored Employee login for this email,
                                           // including the one just saved.
                                           var loginList = db.Logins.Where(lo => lo.Email == this.txtEmail.Text && lo.WhoLogged == "Employee").ToList();
                                           // A count of 1 means this is the first employee login.
                                           // Example: with no earlier rows, the list holds only
                                           // today's row, so a new evaluation is inserted. With 3
                                           // rows, the logged count is updated instead.
                                           if (loginList.Count == 1)
                                           {
                                               // Opens an evaluation whose start and end are both
                                               // today. IdNumber must be numeric text, or
                                               // Convert.ToInt64 throws.
                                               var evalModel = new Model.Evaluation
                                               {

                                                   IdNumber = Convert.ToInt64(empModel.IdNumber),
                                                   PeriodStart = System.DateTime.Today.Date,
                                                   PeriodEnd = System.DateTime.Today.Date,
                                                   EstLaborOfficeId = empModel.CompanyID,
                                                   EmpID = empModel.id,

                                               };
                                               evalModel.insertdate(evalModel);
                                           }
                                           else
                                           {

                                               var evalModel = new Model.Evaluation();
                                               // A blank Evaluation is enough here, because
                                               // update_LoggedCount is given the employee id
                                               // directly.
                                               evalModel.update_LoggedCount(empModel.id);
                                           }

                                        // Response.Redirect(string) ends the request, so nothing
                                        // after it in this branch runs.
                                        Response.Redirect("~/TelviniaApp/empPages/index_page.aspx");

                                    }
                                    else
                                    {

                                        // A job seeker with no employee link is stored in the
                                        // session under its own id and the JobSeekerUser role.
                                        HttpContext.Current.Session["UserID"] = JobSeeker_data.id;
                                        HttpContext.Current.Session["WhoUser"] = "JobSeekerUser";
                                        HttpContext.Current.Session["UserName"] = JobSeeker_data.name;

                                        HttpContext.Current.Session["user"] = JobSeeker_data;

                                        Session.Timeout = 60;

                                        cookie.Values.Add("Who", "JobSeekerUser");
                                        cookie.Values.Add("id", JobSeeker_data.id.ToString());
                                        who = "JobSeekerUser";
                                        id = JobSeeker_data.id.ToString();
                                       


                                        SetAuthCookie("JobSeekerUser", JobSeeker_data.id);

                                        cookie.Expires = System.DateTime.Now.AddMinutes(60);
                                        Response.Cookies.Add(cookie);

                                            // Server.Transfer runs the default page on the server
                                            // and ends this one, so the browser address stays on
                                            // the login page while the cookies queued above are
                                            // still sent.
                                            Server.Transfer("~/Pages/default.aspx");
                                    }
                                }
                                else
                                {
                                    //لا يمكن تسجيل الدخول لأن المستخدم مسجل بالفعل 
                                    lblError.Visible = true;
                                    lblError.Text = "هذا الحساب تم تسجيل الدخول بالفعل";
                                    lblError.CssClass = "text-bold help-block";
                                }
                            }
                            else
                            {
                                // Same wrong-password handling as the company path: shared message
                                // and cleared boxes.
                                lblError.Text = "خطأ في البريد الإلكتروني او في كلمة المرور";
                                lblError.Visible = true;
                                txtEmail.Text = "";
                                lblError.CssClass = "text-bold help-block";
                                txtPassWord.Text = "";
                            }
                        }
                        else
                        {
                            // Unknown job-seeker email: same message, and the handler stops here.
                            lblError.Text = "خطأ في البريد الإلكتروني او في كلمة المرور";
                            lblError.Visible = true;
                            txtEmail.Text = "";
                            txtPassWord.Text = "";
                            lblError.CssClass = "text-bold help-block";
                            return;
                        }
                    }
                }
            }

        }
    }
}
