/*
 * Web user control that sends visitors with no "UserID" in session to the login page and otherwise
 * works out when the current session will expire. On each load it stamps the current time into
 * LoginDate and adds Session.Timeout minutes to get ExpressDate, both as invariant "u" strings.
 * UpdateDbLogOut reads "WhoUser" and "UserID" from session and clears the logged-in flag on the
 * matching job seeker or company record.
 */
using Dorvivo.Model;
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CSASPNETAutoRedirectLoginPage.UserControl
{
    public partial class AutoRedirect : System.Web.UI.UserControl
    {

        /// <summary>
        /// Public so code outside the class can read it; set on every load in the form "yyyy-MM-dd
        /// HH:mm:ss".
        /// </summary>
        public string LoginDate;
        public string ExpressDate;

        protected void Page_Load(object sender, EventArgs e)
        {
                if (Session["UserID"] == null)
            {
                Response.Redirect("~/Login/Log_In.aspx");
            }
            // Get Current DateTime Session
            DateTime loginDateTime = DateTime.Now;
            // The "u" pattern appends a literal Z without converting local time to UTC, so the Z
            // is stripped to avoid labelling local time as UTC.
            LoginDate = loginDateTime.ToString("u", DateTimeFormatInfo.InvariantInfo).Replace("Z", "");

            // Get Current Timeout Session
            int timeOutSession = Session.Timeout;

            // Calculate DateTime for Current DateTime + TimeOut
            DateTime expressDateTime = loginDateTime.AddMinutes(timeOutSession);
            // With a 20-minute timeout, a load at 10:00:00 gives 10:20:00 here.
            ExpressDate = expressDateTime.ToString("u", DateTimeFormatInfo.InvariantInfo).Replace("Z", "");
        }

        /// <summary>
        /// When "WhoUser" is missing nothing is updated, and an unrecognised value also falls
        /// through every branch.
        /// </summary>
        public void UpdateDbLogOut()
        { 
       
       Db_Connection db = new Db_Connection();
            if (Session["WhoUser"] == null)
            {
                
            }
            else
            {
            string UserID = Convert.ToString(Session["UserID"]);
            string WhoUser = Convert.ToString(Session["WhoUser"]);


            if (WhoUser == "JobSeekerUser")
            {

                JobSeeker jobSeeker = new JobSeeker();
                jobSeeker.id = int.Parse(UserID);
                jobSeeker.logged_in = false;
                jobSeeker.UpdateLogged(jobSeeker);
            }
            else if (WhoUser == "Employee")
            {

                // An employee has no flag of its own here; the linked job seeker record is the one
                // marked logged out.
                int empID = int.Parse(UserID);
                Employee emp = db.Employees.SingleOrDefault(empl => empl.id == empID);

                JobSeeker jobSeeker = new JobSeeker();
                jobSeeker.id = emp.JobSeekerID.Value;
                jobSeeker.logged_in = false;
                jobSeeker.UpdateLogged(jobSeeker);
            }
            else if (WhoUser == "CompanyUser")
            {
                Company company = new Company();
                company.CompanyID = int.Parse(UserID);
                company.logged_in = false;
                company.UpdateLogged(company);
            }
        }
        }
           
    }
}
