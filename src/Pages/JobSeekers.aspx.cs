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
            bool answerEmail = CheckEmail(txtEmail.Text);
            JobSeeker job = new JobSeeker();
            Int64 idnNumber;
            Int64.TryParse(txtNational_ID.Text, out idnNumber);
            if (Page.IsValid)
            {

                if (CheckNational_id_Number(idnNumber))
                {
                    if (answerEmail)
                    {
                        Db_Connection db = new Db_Connection();
                        job.name = txtFirstName.Text;
                        job.familyName = txtFimalyName.Text;
                        job.Educational_Qualification = txtEducation.Text;
                        job.Specialization = txtDepartment.Text;
                        job.Experience_years = Int32.Parse(txtNumberofYearsExp.Text);
                        job.Field_experience = txtExprenice.Text;
                        job.City = ddlCity.SelectedItem.Text;
                        job.Area = txtArea.Text;
                        job.Phone = txtPhone.Text;
                        job.logged_in = false;
                        job.Favorite_Jobs = txtChooseJobs.Text;
                        job.about_me = txtabout_me.Text;
                        job.languages = txtLanguages.Text;
                        job.IdNumber = Convert.ToInt64(txtNational_ID.Text);
                        if (radioBtnYes.Checked)
                        {
                            job.special_reqire = true;
                        }

                        if (radioBtnNo.Checked)
                        {
                            job.special_reqire = false;
                        }

                        job.PassWord = PasswordHash.Hash(txtPassWord.Text);
                        job.Email = txtEmail.Text;

                        job.Active = true;


                        db.JobSeekers.Add(job);
                        db.SaveChanges();

                        hf_id.Value = job.id.ToString();
                        hf_Email.Value = txtEmail.Text;
                        Session["id"] = job.id.ToString();

                        lblErrorEmail.Visible = false;

                        // redirectTo uploadcvs
                        Response.Redirect("~/Registration/UploadCvs.aspx?id=" + job.id);




                    }
                    else
                    {
                        txtEmail.Text = "";
                        lblErrorEmail.Visible = true;
                    }
                }
                else
                {
                    lblError.Text = "رقم بطاقة الهوية الوطنية مسجل من قبل ولا يمكنك التسجيل به مرة أخرى";
                    lblError.Visible = true;
                    txtNational_ID.Text = "";
                }


            }

        }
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
