/*
 * Accepts a CV file for a job seeker and records it in the CVs table under a generated file name.
 * The page load may set Session["id"] from the query string when the "User" cookie confirms that
 * seeker. The save handler reads Session["id"], checks the file extension against a fixed list,
 * saves the file under ~/upload/jobseeker/ and then rebinds the grid with all of that seeker's
 * CVs.
 */
using Dorvivo.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorvivo.Registration
{
    public partial class UploadCvs : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string id = Request.QueryString["id"];
            // CVs go only to the seeker who signed up in this session (JobSeekers sets the id) or to the signed-in seeker
            HttpCookie user = Request.Cookies["User"];
            // When the check fails, Session["id"] keeps whatever the registration page stored, so
            // the query string alone never chooses the seeker.
            if (user != null && user.Values["Who"] == "JobSeekerUser" && user.Values["id"] == id)
                Session["id"] = id;

           
        }

        protected void btnSaveCvs_Click(object sender, EventArgs e)
        {
            Db_Connection db = new Db_Connection();

            string seekID = (string)Session["id"];
            int seekerID = 0;

            // A missing or non-numeric session value makes TryParse fail, and the click then does
            // nothing.
            if (Int32.TryParse(seekID, out seekerID))
            {
               JobSeeker jobseeker= db.JobSeekers.SingleOrDefault(jj => jj.id == seekerID);

                //email
                string[] emailParts = jobseeker.Email.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

                if (FileUpload.HasFile)
                {
                    //check type of file

                    string extention = System.IO.Path.GetExtension(FileUpload.FileName);

                    string extention_type = "";


                    // The match ignores case and stores the lowercase form, so "CV.PDF" is saved
                    // with ".pdf".
                    switch (extention.ToLower())
                    {
                        case ".doc":
                            {
                                extention_type = ".doc";
                                break;
                            }
                        case ".docx":
                            {
                                extention_type = ".docx";
                                break;
                            }
                        case ".pdf":
                            {
                                extention_type = ".pdf";
                                break;
                            }
                        case ".jpeg":
                            {
                                extention_type = ".jpeg";
                                break;
                            }
                        case ".jpg":
                            {
                                extention_type = ".jpg";
                                break;
                            }

                        case ".png":
                            {
                                extention_type = ".png";
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                    // Files with any other extension are ignored without a message, and nothing is
                    // saved.
                    if (extention_type == "")
                        return;

                    // DateTime.Now.Ticks makes names such as "ann_<ticks>.pdf", so repeated
                    // uploads by the same seeker get different names.
                    string fileName = emailParts[0] + "_" + DateTime.Now.Ticks;
                    fileName = fileName + extention_type;

                    FileUpload.SaveAs(Server.MapPath("~/upload/jobseeker/" + fileName));

                    CV cv = new CV();
                    cv.FileName = fileName;
                    cv.JobSeekerID = jobseeker.id;

                    db.CVs.Add(cv);
                    db.SaveChanges();

                    // Reloads every CV row for this seeker, so the grid shows earlier uploads and
                    // the new one.
                    List<CV> cvs = db.CVs.Where(ss => ss.JobSeekerID == jobseeker.id).ToList();
                    GridView_Cvs.DataSource = cvs;
                    GridView_Cvs.DataBind();
                }
            }
        }
    }
}
