/*
 * Saves a message from the logged-in job seeker, with an optional attached file, as an inactive
 * MessagesJobseekersManagement row. Page_Load sets jobseekerID from the User cookie, or redirects
 * to the login page when there is no cookie. It runs before the click handler, which reads that
 * field.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;

namespace Dorvivo.author
{
    public partial class send_message : System.Web.UI.Page
    {
        /// <summary>
        /// Stays 0 when the cookie id is not a number, since TryParse writes 0 on failure.
        /// </summary>
        public int jobseekerID = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            HttpCookie myCookie = Request.Cookies["User"];
            if (myCookie != null)
            {
                int.TryParse(myCookie.Values["id"], out jobseekerID);
            }
            //Check if don't have any cookie then redirect to the login page.
            else {
                Response.Redirect("../Login/Log_In.aspx");
            }
        }

        protected void btnSaveMessage_Click(object sender, EventArgs e)
        {

            MessagesJobseekersManagement newMessage = new MessagesJobseekersManagement();
            Db_Connection db = new Db_Connection();
            if (this.Page.IsValid)
            {
                if (FileUpload.HasFile)
                {
                    // Files of 4,000,000 bytes or more are refused with an error, and nothing is
                    // saved.
                    if (FileUpload.FileBytes.Length < 4000000)
                    {

                        HttpPostedFile file = FileUpload.PostedFile;
                        Stream fs = file.InputStream;
                        // Rewinding makes the read start at the first byte, whatever position
                        // earlier reads such as FileBytes left.
                        fs.Position = 0;
                        BinaryReader br = new BinaryReader(fs);
                        byte[] fileBytes = br.ReadBytes((Int32)fs.Length);
                        newMessage.active = false;
                        newMessage.JobSeekerID = jobseekerID;
                        newMessage.dateSent = DateTime.Now.Date;
                        newMessage.fileName = file.FileName;
                        newMessage.message = txtMessage.Text;
                        newMessage.sender = "jobseeker";
                        // Hours and minutes are not padded, so 09:05 is stored as "9:5".
                        newMessage.timeSent = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;
                        newMessage.uploadFile = fileBytes;
                        db.MessagesJobseekersManagements.Add(newMessage);
                        db.SaveChanges();
                        lblSuccess.Text = "تم الأرسال بنجاح";
                        lblSuccess.Visible = true;
                    }
                    else
                    {
                        lblError.Text = "لا يجوز رفع ملف مساحته 4 ميجا بايت او اكثر";
                        lblError.Visible = true;
                    }
                }
                else
                {
                    // Without a file, the same fields are set except fileName and uploadFile,
                    // which keep their defaults.
                    newMessage.active = false;
                    newMessage.JobSeekerID = jobseekerID;
                    newMessage.dateSent = DateTime.Now.Date;
                    newMessage.message = txtMessage.Text;
                    newMessage.sender = "jobseeker";
                    newMessage.timeSent = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;
                    db.MessagesJobseekersManagements.Add(newMessage);
                    db.SaveChanges();
                    lblSuccess.Text = "تم الأرسال بنجاح";
                    lblSuccess.Visible = true;
                }

            }
        }

    }
}
