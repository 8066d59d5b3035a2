/*
 * Lets a company identified by the "User" cookie review its job postings, see who applied to one,
 * read applicants' details and CV files, and hire an applicant. Page_Load binds the company's
 * jobs. Selecting a job stores its id in Session["jobID"] and lists applicants with no employee
 * record. Selecting an applicant fills the detail labels, stores the JobSeeker in
 * Session["Job_Seeker"] and lists CV files found on disk. Accepting needs both session values, so
 * it only works in that order, and it builds the new Employee from the label texts.
 */
using Dorvivo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorvivo.TelviniaApp.c_pages
{
    public partial class View_Jobs : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request, postbacks included, so the job grid is rebound each time. A
        /// missing "User" cookie sends the visitor to the login page. A cookie whose id isn't an
        /// integer leaves the page with neither jobs nor a message.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                int id = 0;

                HttpCookie myCookie = Request.Cookies["User"];

                if (myCookie != null)
                {
                    string sId = myCookie.Values["id"];
                    if (int.TryParse(sId, out id))
                    {
                        Jobs2 job = new Jobs2();
                        DataTable dt = job.GetJobsByCompanyID(id);

                        // When there are no rows, Panel2 shows the message that the company has no
                        // listed jobs instead of the grid.
                        if (dt.Rows.Count > 0)
                        {
                            GridViewJobs.DataSource = dt;
                            GridViewJobs.DataBind();

                            Panel2.Visible = false;
                        }
                        else
                        {
                            lblError.Text = "لا يوجد وظائف معروضة من قبل الشركة";
                            Panel2.Visible = true;
                        }
                    }
                }
                else
                {
                    Response.Redirect("~/Login/Log_In.aspx");
                }
            }
            catch (System.Web.HttpCompileException ex)
            {
                Logger.Log(ex);
            }
        }



        protected void Page_Error(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hides the CV message and the seeker detail panel left from an earlier selection, then
        /// lists applicants for the chosen job. The job id comes from the row's hf_jobID hidden
        /// field and is kept in Session["jobID"] for btnAccespt_Click.
        /// </summary>
        protected void GridViewJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            PanelMessageCV.Visible = false;
            Panel1.Visible = false;

            // container select card
            GridViewRow row = GridViewJobs.SelectedRow;

            //selct jobID to companies table
            HiddenField hf = (HiddenField)GridViewJobs.Rows[row.DataItemIndex].FindControl("hf_jobID");
            int jobID = int.Parse(hf.Value);
            Session["jobID"] = jobID;

            Db_Connection db = new Db_Connection();

            // Only applications whose EmployeeID is still null count. Each seeker is then loaded
            // by id, where Single throws unless exactly one row matches, and is kept only if the
            // seeker has no EmployeeID either. For example, three open applications where one
            // seeker already has an employee id give a list of two.
            var employments = db.Employments.Where(ee => ee.JobID == jobID).
                                      Where(xx => xx.EmployeeID == null).ToList();

            List<JobSeeker> seekers = new List<JobSeeker>();
            foreach (Employment item in employments)
            {
                JobSeeker seeker = db.JobSeekers.Single(see => see.id == item.JobSeekerID);
                // to check jobSeeker not hire if it is return null
                if (seeker.EmployeeID == null)
                {
                    // add jobseeker to list
                    seekers.Add(seeker);
                }
            }

            //to check if their is jobseekers for this job
            if (seekers.Count > 0)
            {
                // The grid is shown and bound only when at least one applicant passes both checks;
                // otherwise lblErr says nobody has applied for this job.
                GridView_Jobseekers.Visible = true;
                GridView_Jobseekers.DataSource = seekers;
                GridView_Jobseekers.DataBind();

                lblErr.Visible = false;
            }
            else
            {
                GridView_Jobseekers.Visible = false;
                lblErr.Text = "لا يوجد باحث عن العمل تقدم لهذه الوظيفة";
                lblErr.Visible = true;
            }
        }

        /// <summary>
        /// Shows the chosen applicant's details and CV files. The seeker id is read from the row's
        /// lbl_seekID label; if it isn't an integer, nothing is loaded but Panel1 is still shown.
        /// The loaded JobSeeker is kept in Session["Job_Seeker"] for btnAccespt_Click, which also
        /// builds the new employee from these label texts.
        /// </summary>
        protected void GridView_Jobseekers_SelectedIndexChanged(object sender, EventArgs e)
        {
            Panel1.Visible = true;

            //all Cv's DataTable for select job seeker
            DataTable dt = new DataTable();
            // These columns match the values added for each file below: the file name, its length
            // in bytes and the label from GetFileTypeByExtension.
            dt.Columns.Add("FileName", typeof(string));
            dt.Columns.Add("Size", typeof(string));
            dt.Columns.Add("Type", typeof(string));

            // container select card
            GridViewRow row = GridView_Jobseekers.SelectedRow;

            //select seekerID
            Label label = (Label)GridView_Jobseekers.Rows[row.DataItemIndex].FindControl("lbl_seekID");
            int seekerID = 0;

            if (int.TryParse(label.Text, out seekerID))
            {
                Db_Connection db = new Db_Connection();
                JobSeeker jobSeeker = db.JobSeekers.Single(see => see.id == seekerID);

                Session["Job_Seeker"] = jobSeeker;

                lblFirstName.Text = jobSeeker.name;
                lblFamilyName.Text = jobSeeker.familyName;
                lblAge.Text = jobSeeker.age;
                lblEdu.Text = jobSeeker.Educational_Qualification;
                lblDepartment.Text = jobSeeker.Specialization;
                lblNumYears.Text = jobSeeker.Experience_years.ToString();
                lblField.Text = jobSeeker.Field_experience;
                lblCity.Text = jobSeeker.City;
                lblArea.Text = jobSeeker.Area;
                lblPhone.Text = jobSeeker.Phone;
                lblNationalId.Text = jobSeeker.IdNumber.ToString();

                // Any value other than true shows the text saying no special needs are required.
                if (jobSeeker.special_reqire == true)
                {
                    lblSpecial_reqire.Text = "نعم يحتاج لإحتياجات خاصة";
                }
                else
                    lblSpecial_reqire.Text = "لا يحتاج لإحتياجات خاصة";

                //container CVs files
                List<CV> CVs = db.CVs.Where(cv => cv.JobSeekerID == jobSeeker.id).ToList();

                //check if their is CVs
                if (CVs.Count > 0)
                {
                    //loop for CVs files
                    foreach (var item in CVs)
                    {
                        // create file info to set information to FileName,extension
                        FileInfo info = new FileInfo(Server.MapPath("~/upload/jobseeker/" + item.FileName));

                        // to check if file is exist
                        if (info.Exists)
                        {
                            // Each CV record whose file exists under ~/upload/jobseeker/ hides the
                            // CV message and adds a table row. A row that throws one of the caught
                            // exceptions is logged and skipped. The grid is rebound after every
                            // existing file, so it ends up showing all rows collected.
                            PanelMessageCV.Visible = false;
                            //add row to dataTable
                            try
                            {
                                dt.Rows.Add(info.Name, info.Length, GetFileTypeByExtension(info.Extension));
                            }
                            catch (ArgumentException ae)
                            {
                                Logger.Log(ae);
                            }
                            catch (InvalidCastException ie)
                            {
                                Logger.Log(ie);
                            }
                            catch (ConstraintException ce)
                            {
                                Logger.Log(ce);
                            }
                            catch (NoNullAllowedException nn)
                            {
                                Logger.Log(nn);
                            }

                            GridView_Cvs.DataSource = dt;
                            GridView_Cvs.DataBind();
                        }
                        else
                        {
                            // A listed file that is missing from disk only sets the message text;
                            // PanelMessageCV keeps its visibility and the grid is not rebound for
                            // that file, so when no file exists the grid isn't bound in this
                            // handler.
                            lblMessageCV.Text = "لا يوجد سيرة ذاتية للباحث عن العمل";
                        }
                    }
                }
                else
                {
                    // With no CV records, the message panel is shown and the grid is bound to the
                    // empty table, which clears CV rows left from a previous applicant.
                    PanelMessageCV.Visible = true;
                    lblMessageCV.Text = "لا يوجد سيرة ذاتية للباحث عن العمل";
                    GridView_Cvs.DataSource = dt;
                    GridView_Cvs.DataBind();
                }
            }
        }

        /// <summary>
        /// Maps a file extension to a display label. The comparison is done in lower case, so
        /// ".PDF" and ".pdf" both give "Adobe Reader". ".jpeg" and ".jpg" share one label, and any
        /// other extension gives an empty string.
        /// </summary>
        private string GetFileTypeByExtension(string extension)
        {

            // Convert to lower case
            extension = extension.ToLower();

            switch (extension)
            {
                case ".doc":
                    return "Office Word Document 2003";
                case ".docx":
                    return "Office Word Document 2007 or higher";
                case ".pdf":
                    return "Adobe Reader";
                case ".jpeg":
                    return "Image jpeg or jpg";
                case ".jpg":
                    return "Image jpeg or jpg";
                case ".png":
                    return "Image png";
            }
            return "";
        }

        /// <summary>
        /// Hires the seeker chosen earlier for the job chosen earlier. It needs the cookie id to
        /// parse and both Session["jobID"] and Session["Job_Seeker"] to be set; if any check fails,
        /// nothing is written. In every case the page then redirects to its own URL and ends the
        /// current response, so the page is requested again rather than posted back.
        /// </summary>
        protected void btnAccespt_Click(object sender, EventArgs e)
        {
            Db_Connection db = new Db_Connection();

            JobSeeker seeker = (JobSeeker)Session["Job_Seeker"];

            // empl only serves as the instance that calls CreateNewEmployee; emp carries the new
            // employee's data.
            var empl = new Employee();
            var emp = new Employee();

            // get companyID from cookies
            HttpCookie myCookie = Request.Cookies["User"];

            string sID = myCookie.Values["id"];

            int cid = 0;

            if (int.TryParse(sID, out cid) && Session["jobID"] != null && seeker != null)
            {
                // The job lookup also matches the cookie's company id, and Single throws unless
                // exactly one job has that id for that company.
                int jID = (int)Session["jobID"];

                // get job from jobs table by jobID
                Jobs2 job = db.Jobs2.Single(jjb => jjb.id == jID && jjb.CompanyID == cid);

                // set data to Employee object to send to SP to add it
                emp.name = lblFirstName.Text;
                // Personal fields come from the detail labels filled by
                // GridView_Jobseekers_SelectedIndexChanged, not from the session JobSeeker.
                // int.Parse and Convert.ToInt64 throw if those texts aren't numbers.
                emp.familyName = lblFamilyName.Text;
                emp.age = lblAge.Text;
                emp.Educational_Qualification = lblEdu.Text;
                emp.Specialization = lblDepartment.Text;
                emp.Field_experience = lblField.Text;
                emp.Experience_years = int.Parse(lblNumYears.Text);
                emp.City = lblCity.Text;
                emp.Area = lblArea.Text;
                emp.Phone = lblPhone.Text;
                emp.CompanyID = cid;
                emp.IdNumber = Convert.ToInt64(lblNationalId.Text);
                emp.JobID = job.id;
                // The salary comes from the job, not from the seeker.
                emp.Salary = job.salary;
                // transfer from null to false or true
                if (seeker.special_reqire != true)
                    emp.special_reqire = false;
                else
                    emp.special_reqire = true;
                emp.JobSeekerID = seeker.id;


                // this empID is get from CreateNewEmployee to set in next progress
                int empID = empl.CreateNewEmployee(emp);

                // to check if returned value is -1 insert failed don't to next progress
                if (empID != -1)
                {
                    // to update JobSeeker from cvs table
                    CV cv = new CV();
                    // These steps run only when CreateNewEmployee doesn't return -1. The new id is
                    // passed to Update_CVs with the seeker id, set on the job (which is also made
                    // inactive), passed to EmploymentUpdate with the job id, and set on the seeker
                    // (which is also made inactive).
                    cv.EmployeeID = empID;
                    cv.JobSeekerID = seeker.id;
                    cv.Update_CVs(cv);

                    // to update job from jobs2 table
                    job.Active = false;
                    job.EmployeeID = empID;

                    job.UpdateActive_Jobs(job);

                    /* to update active of empoyment table to false 
                     to reject the request and remove it job seeker*/
                    Employment employ = new Employment();
                    employ.EmployeeID = empID;
                    employ.JobID = job.id;
                    employ.EmploymentUpdate(employ);
                    // to update job seeker from active to false
                    seeker.Active = false;
                    seeker.EmployeeID = empID;
                    seeker.UpdateActive_Jobs(seeker);
                }
            }

            Response.Redirect(Request.Url.ToString(), true);


        }

        protected void btnRefuse_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Blanks the seeker detail labels; lblNationalId is not among them.
        /// </summary>
        private void clearControls()
        {
            lblCity.Text = "";
            lblArea.Text = "";
            lblAge.Text = "";
            lblDepartment.Text = "";
            lblEdu.Text = "";
            lblFamilyName.Text = "";
            lblField.Text = "";
            lblFirstName.Text = "";
            lblNumYears.Text = "";
            lblPhone.Text = "";
            lblSpecial_reqire.Text = "";


        }

        /// <summary>
        /// Streams a CV file named by the row's command argument. The argument is resolved against
        /// the full upload folder path, which first gets a trailing separator so "upload\jobseeker"
        /// can't prefix-match a sibling such as "upload\jobseeker2". The handler returns without
        /// writing anything when the result lies outside that folder, as with "..\x.pdf", or is the
        /// folder itself, as with an empty argument.
        /// </summary>
        protected void GridView_Cvs_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string baseDir = Path.GetFullPath(Server.MapPath("~/upload/jobseeker/"));
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;

            string fullPath = Path.GetFullPath(Path.Combine(baseDir, Convert.ToString(e.CommandArgument)));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || fullPath.Length == baseDir.Length)
                return;

            Response.Clear();
            Response.ContentType = "application/octet-stream";
            // The header uses the raw command argument as the download name. TransmitFile writes
            // the file to the response without loading it into memory, and End stops any further
            // page output.
            Response.AppendHeader("Content-Disposition", "filename=" + e.CommandArgument);
            Response.TransmitFile(fullPath);
            Response.End();
        }
    }
}
