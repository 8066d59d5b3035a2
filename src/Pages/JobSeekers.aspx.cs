/*
 * Registration page for job seekers that stores a new JobSeeker from the form fields and then
 * sends the browser to the CV upload page. Before saving, it rejects a national ID or email
 * address that is already held by an existing seeker. The new record's id is written to hidden
 * fields and to Session["id"], which the upload page uses to decide whose CVs it stores.
 */
using Dorvivo.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorvivo.Pages
{
    public partial class JobSeekers : Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        protected void btnSaveData_Click(object sender, EventArgs e)
        {
            // Runs before Page.IsValid is checked, so the email lookup happens even when
            // validation later fails.
            bool answerEmail = CheckEmail(txtEmail.Text);
            JobSeeker seeker = new JobSeeker();
            Int64 idnNumber;
            // If the text is not a valid number, TryParse leaves idnNumber at 0 and the duplicate
            // check looks for ID 0.
            Int64.TryParse(txtNational_ID.Text, out idnNumber);
            if (Page.IsValid)
            {

                // The national ID is checked first, so when both values are taken only the ID
                // error is shown.
                if (CheckNational_id_Number(idnNumber))
                {
                    if (answerEmail)
                    {
                        Db_Connection db = new Db_Connection();
                        seeker.name = txtFirstName.Text;
                        seeker.familyName = txtFimalyName.Text;
                        seeker.Educational_Qualification = txtEducation.Text;
                        seeker.Specialization = txtDepartment.Text;
                        // Int32.Parse throws FormatException on empty or non-numeric text.
                        seeker.Experience_years = Int32.Parse(txtNumberofYearsExp.Text);
                        seeker.Field_experience = txtExprenice.Text;
                        seeker.City = ddlCity.SelectedItem.Text;
                        seeker.Area = txtArea.Text;
                        seeker.Phone = txtPhone.Text;
                        seeker.logged_in = false;
                        seeker.Favorite_Jobs = txtChooseJobs.Text;
                        seeker.about_me = txtabout_me.Text;
                        seeker.languages = txtLanguages.Text;
                        seeker.IdNumber = Convert.ToInt64(txtNational_ID.Text);
                        // If neither radio button is checked, special_reqire keeps the value a new
                        // JobSeeker starts with.
                        if (radioBtnYes.Checked)
                        {
                            seeker.special_reqire = true;
                        }

                        if (radioBtnNo.Checked)
                        {
                            seeker.special_reqire = false;
                        }

                        // Only the hash from PasswordHash.Hash is stored, never the typed
                        // password.
                        seeker.PassWord = PasswordHash.Hash(txtPassWord.Text);
                        seeker.Email = txtEmail.Text;

                        seeker.Active = true;


                        db.JobSeekers.Add(seeker);
                        // The database-generated id is available on seeker only after this save,
                        // and the lines below depend on it.
                        db.SaveChanges();

                        hf_id.Value = seeker.id.ToString();
                        hf_Email.Value = txtEmail.Text;
                        // UploadCvs reads this key in its save handler to find the seeker who gets
                        // the uploaded file.
                        Session["id"] = seeker.id.ToString();

                        lblErrorEmail.Visible = false;

                        // redirectTo uploadcvs
                        Response.Redirect("~/Registration/UploadCvs.aspx?id=" + seeker.id);




                    }
                    else
                    {
                        txtEmail.Text = "";
                        lblErrorEmail.Visible = true;
                    }
                }
                else
                {
                    // Fixed Arabic message saying the national ID is already registered and cannot
                    // be used again.
                    lblError.Text = "رقم بطاقة الهوية الوطنية مسجل من قبل ولا يمكنك التسجيل به مرة أخرى";
                    lblError.Visible = true;
                    txtNational_ID.Text = "";
                }


            }

        }
        /// <summary>
        /// Returns true when no seeker has exactly this email; the comparison is plain equality.
        /// </summary>
        bool CheckEmail(string email)
        {

            JobSeeker seeker = new JobSeeker();
            JobSeeker jobsekeer = seeker.GetJobSeekers.FirstOrDefault(job => job.Email == email); 

            if (jobsekeer != null)
            {

                return false;
            }

            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns true when no seeker row has this national ID number, so any match of one or more
        /// rows blocks registration.
        /// </summary>
        bool CheckNational_id_Number(Int64 idNumber)
        {
            Db_Connection db = new Db_Connection();
            List<JobSeeker> list = db.JobSeekers.Where(sekeer => sekeer.IdNumber == idNumber).ToList();

            if (list.Count >= 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        protected void txtPassWord_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
