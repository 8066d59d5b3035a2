/*
 * Shows the job held in Session["this_job"] and lets the logged-in job seeker apply to it once.
 * Page_Load fills the controls only on the first request. On postback, btnApply_Click reads the
 * job from the session again and the seeker id from the User cookie. An application is stored as
 * an Employment row, but only when none exists yet for that seeker and job. Page_Error logs
 * unhandled exceptions and transfers to the error page, which signs the user out.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;

namespace Dorvivo.author
{
    public partial class detailsJob : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Jobs2 job = (Jobs2)Session["this_job"];
            if (!IsPostBack)
            {
                if(job!=null)
                {
                lblJobName.Text = job.Name.ToString();
                txtDescribe.Text = job.Describe;
                txtTasks.Text = job.tasks;
                lblViewDate.Text = job.date.ToString();
                lblSalary.Text = job.salary;
                Company com = new Company();
                // Single throws unless exactly one company has the job's CompanyID, and that
                // exception goes on to Page_Error.
                lblCompanyName.Text = com.GetCompanies.Single(comp => (comp.CompanyID == job.CompanyID)).CompanyName;
                lblerror.Visible = false;
                lblSuccess.Visible = false;
                }
                else
                {
                    // With no job in the session, the user is sent back to the job list.
                    Response.Redirect("~/Pages/Jobs.aspx");
                }
            }
        }

        protected void Page_Error(object sender, EventArgs e)
        {
            Exception ex = Server.GetLastError();
            if (ex != null)
            {
                //log
                Logger.Log(ex);
                // Clearing the error keeps ASP.NET from showing its own error page; Transfer then
                // runs ErrorPage on the server without a new browser request.
                Server.ClearError();
                Server.Transfer("~/Errors/ErrorPage.aspx");
            }

        }
      

        protected void btnApply_Click(object sender, EventArgs e)
        {
            lblerror.Visible = false; 
            JobSeeker seeker = new JobSeeker();
            Db_Connection db = new Db_Connection();
            // Only NullReferenceException is caught and logged, for example when the session no
            // longer holds the job; other exceptions go to Page_Error.
            try
            {
                Jobs2 job = (Jobs2)Session["this_job"];
                //get the current user intering.
                HttpCookie userCookie = Request.Cookies["User"];
                // Without the User cookie the click does nothing and shows no message.
                if (userCookie != null)
                {
                    string strSeekerId = userCookie.Values["id"];
                    int jobseekerID = 0;
                    if (int.TryParse(strSeekerId, out jobseekerID))
                    {
                        seeker = db.JobSeekers.SingleOrDefault(se => se.id == jobseekerID);

                    }
                    lblerror.Visible = false;
                    Employment employment = new Employment();
                    employment.CompanyID = job.CompanyID;
                    employment.Date = DateTime.Now.Date;
                    employment.JobID = job.id;
                    employment.JobSeekerID = seeker.id;
                    //check make sure that the jobs2 are't was apply[cannot apply 2 times for jobs2]
                    var isApply = db.Employments.Where(emp => emp.JobSeekerID == employment.JobSeekerID
                               && emp.JobID == job.id).ToList();
                    // A seeker may hold at most one Employment per job; a second apply for the
                    // same job finds one row and takes the else branch.
                    if (isApply.Count == 0)
                    {
                        db.Employments.Add(employment);
                        db.SaveChanges();
                        lblSuccess.Text = "تم بنجاح التقدم للوظيفة";
                        lblSuccess.Visible = true;
                        lblerror.Visible = false;
                        // The script waits 3000 ms, shows an alert with the message and replaces
                        // the current page with the job list.
                        ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "redirectJS", "setTimeout(function() { alert('تم بنجاح التقدم للوظيفة'); window.location.replace('../Pages/Jobs.aspx') }, 3000);", true);
                    }
                    else
                    {
                        lblerror.Text = "خطأ لا يجوز التقدم للوظيفة مرتين";
                        lblerror.Visible = true;
                        lblSuccess.Visible = false;
                        ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "redirectJS", "setTimeout(function() { alert('خطأ لا يجوز التقدم للوظيفة مرتين'); window.location.replace('../Pages/Jobs.aspx') }, 3000);", true);
                    }
                }
            }
            catch (NullReferenceException nr) { Logger.Log(nr); }

        }

       
    }
}
