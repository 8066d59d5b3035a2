/*
 * Lists jobs in GridView1 and routes a row selection according to the visitor's role. On every
 * request, including postbacks, Page_Load binds the grid from a new Jobs2's Get_jobs. When a row
 * is selected, the handler reads "Who" from the "User" cookie. A job seeker gets the chosen job
 * placed in Session["this_job"] and is sent to the details page. Company users and employees go to
 * their own notice pages, and anyone not signed in goes to the login page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;
using Dorvivo.MasterPages;

namespace Dorvivo.Pages
{
    public partial class _default : System.Web.UI.Page
    {
        /// <summary>
        /// Casts base.Master to MainPage, so the cast throws if this page is given a different
        /// master page.
        /// </summary>
        public new MainPage Master
        {
            get
            {
                return (MainPage)base.Master;
            }

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            HttpCookie cookie;
            // The three role branches do nothing; whatever the role, the grid is bound below.
            if (HttpContext.Current.User.Identity.IsAuthenticated)
            {
                cookie = Request.Cookies["User"];
                if (cookie.Values["Who"].Equals("CompanyUser"))
                {

                }
                else if (cookie.Values["Who"].Equals("Employee"))
                {

                }
                else if (cookie.Values["Who"].Equals("JobSeekerUser"))
                {
                      }
            }

          
          // This runs on postbacks as well, so the grid is rebound before the selection handler
          // runs.
          Jobs2 cJobs = new Jobs2();
          GridView1.DataSource = cJobs.Get_jobs;
          GridView1.DataBind();
        }

        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The role comes from the "Who" value of the "User" cookie. If Who matches none of the
            // three strings, the handler neither redirects nor stores anything.
            if (HttpContext.Current.User.Identity.IsAuthenticated)
            {
                HttpCookie cookie = Request.Cookies["User"];
                if (cookie.Values["Who"].Equals("CompanyUser"))
                {
                    Response.Redirect("~/author/cant_access.aspx");
                }
                else if (cookie.Values["Who"].Equals("Employee"))
                {
                    Response.Redirect("~/author/alreadyEmp.aspx");
                }
                else if (cookie.Values["Who"].Equals("JobSeekerUser"))
                {
                    GridViewRow grd    = GridView1.SelectedRow;
                    // The job id comes from the HiddenField1 control in the selected row's
                    // template, and int.Parse throws if its value is not an integer.
                    HiddenField f      = (HiddenField)GridView1.Rows[grd.DataItemIndex].FindControl("HiddenField1");
                    int jobID          = int.Parse(f.Value);
                    Db_Connection db   = new Db_Connection();
                    // SingleOrDefault gives null when no job has this id, and that null is still
                    // stored in the session.
                    Jobs2 job          = db.Jobs2.SingleOrDefault(j => j.id == jobID);
                    // The detail page gets the job through the session entry. The tj query value
                    // is only the string form of that object.
                    Session["this_job"] = job;
                    Response.Redirect("~/author/detailsJob.aspx?tj=" + Session["this_job"]);
                    
                }
            }
            else
            {
                // A visitor who is not signed in goes to the login page, whatever row they picked.
                Response.Redirect("~/Login/Log_In.aspx");
            }
        }
    }
}
