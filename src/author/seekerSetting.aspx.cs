/*
 * Lets a logged-in job seeker view and edit their profile and see the jobs they applied for. On
 * the first request, Page_Load checks the cookie's Who value. It then loads the JobSeeker whose id
 * is in the cookie into the form and binds that seeker's applied Jobs2 rows to GridView1.
 * btnUpdate_Click builds a new JobSeeker from the form, carrying the cookie's id, and passes it to
 * updateJobseeker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;

namespace Dorvivo.author
{
    public partial class seeker_setting : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            HttpCookie myCookie = Request.Cookies["User"];
            string userType = myCookie == null ? null : myCookie.Values["Who"];

            if (!IsPostBack)
            {
                // This check also guards the myCookie read below: with no cookie, userType is null
                // and the block is skipped.
                if (userType == "JobSeekerUser")
                {
                    Db_Connection db = new Db_Connection();
                    List<Jobs2> job_apply_user = new List<Jobs2>();
                    //get the id for job seeker that logined in site.
                    string strSeekerId = myCookie.Values["id"];
                    int jobseekerID = 0;

                    if (int.TryParse(strSeekerId, out jobseekerID))
                    {
                        JobSeeker job_seeker_logIn = db.JobSeekers.SingleOrDefault(ee => ee.id == jobseekerID);
                        txtFirstName.Text = job_seeker_logIn.name;
                        txtFimalyName.Text = job_seeker_logIn.familyName;
                        txtEducation.Text = job_seeker_logIn.Educational_Qualification;
                        txtDepartment.Text = job_seeker_logIn.Specialization;
                        txtNumberofYearsExp.Text = job_seeker_logIn.Experience_years.ToString();
                        txtExprenice.Text = job_seeker_logIn.Field_experience;
                        // Load matches City against item values, but btnUpdate_Click saves
                        // SelectedItem.Text, so a saved city reselects here only if the item's
                        // value equals its text.
                        ddlCity.SelectedValue = job_seeker_logIn.City;
                        txtArea.Text = job_seeker_logIn.Area;
                        txtPhone.Text = job_seeker_logIn.Phone;
                        // Any value other than true selects the No button.
                        if (job_seeker_logIn.special_reqire == true)
                        {
                            radioBtnYes.Checked = true;
                            radioBtnNo.Checked = false;
                        }
                        else
                        {
                            radioBtnNo.Checked = true;
                            radioBtnYes.Checked = false;
                        }





                        // Applied jobs are found by walking this seeker's Employment rows and
                        // looking up each JobID in Jobs2, one query per application.
                        var Jobs_seeker_apply = db.Employments.Where(em => em.JobSeekerID == jobseekerID).ToList();
                        foreach (var item in Jobs_seeker_apply)
                        {
                            Jobs2 apply_job = db.Jobs2.SingleOrDefault(jj => jj.id == item.JobID);
                            job_apply_user.Add(apply_job);
                        }

                        if (job_apply_user.Count > 0)
                        {
                            GridView1.DataSource = job_apply_user;
                            GridView1.DataBind();

                        }
                        else
                        {   GridView1.Visible = false;
                            lblErr.Visible = true;
                        }
                    }

                }
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {

            JobSeeker updateSeeker = new JobSeeker();
            if (this.Page.IsValid)
            {
                Db_Connection db = new Db_Connection();
                // The id comes from the cookie, not the form; int.Parse throws if the cookie is
                // missing or its id is not a number.
                updateSeeker.id = int.Parse(Request.Cookies["User"].Values["id"]);
                updateSeeker.name = txtFirstName.Text;
                updateSeeker.familyName = txtFimalyName.Text;
                // Page_Load fills neither txtAge nor CheckBoxList1, so the age and languages sent
                // here are only what the user entered on this postback.
                updateSeeker.age = txtAge.Text;
                updateSeeker.Educational_Qualification = txtEducation.Text;
                updateSeeker.Specialization = txtDepartment.Text;
                // int.Parse throws if the text is not a whole number.
                updateSeeker.Experience_years = int.Parse(txtNumberofYearsExp.Text);
                updateSeeker.Field_experience = txtExprenice.Text;

                updateSeeker.City = ddlCity.SelectedItem.Text;
                updateSeeker.Area = txtArea.Text;
                updateSeeker.Phone = txtPhone.Text;
                // If neither radio button is checked, special_reqire keeps the new object's
                // default.
                if (radioBtnYes.Checked == true)
                {
                    updateSeeker.special_reqire = true;
                }
                if (radioBtnNo.Checked == true)
                {
                    updateSeeker.special_reqire = false;
                }
                // Each selected language is followed by an underscore, so selecting A and B gives
                // "A_B_"; selecting none gives an empty string.
                string list_of_langueges = "";
                foreach (ListItem listItem in CheckBoxList1.Items)
                {
                    if (listItem.Selected)
                    {
                        list_of_langueges = list_of_langueges + listItem.Text + "_";
                    }
                }
                updateSeeker.languages = list_of_langueges;
                JobSeeker js = new JobSeeker();
                js.updateJobseeker(updateSeeker);
            }
        }


    }
}
