using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;
using System.IO;

namespace Dorvivo.TelviniaApp.empPages
{
    public partial class Send_Message : System.Web.UI.Page
    {
        public int empID = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            HttpCookie c = Request.Cookies["User"];
            if (c != null)
            {
                Int32.TryParse(c.Values["id"], out empID);
            }
            else
            {
                Response.Redirect("../../Login/Log_In.aspx");
            }

        }
        protected void btnSaveMessage_Click(object sender, EventArgs e)
        {

            MessagesCompanyEmploye m = new MessagesCompanyEmploye();
            MessagesEmployeeManagement mm = new MessagesEmployeeManagement();
            Db_Connection db = new Db_Connection();
            int comId = db.Employees.Single(emps => emps.id == empID).CompanyID;

            if (Page.IsValid)
            {
                if (ddl_WhoToSend.SelectedIndex == 1)
                {
                    if (FileUpload.HasFile)
                    {
                        if (FileUpload.FileBytes.Length < 4 * (1000 * 1000))
                        {
                            HttpPostedFile uploadfile = FileUpload.PostedFile;

                            Stream stream = uploadfile.InputStream;
                            stream.Position = 0;

                            BinaryReader binaryreader = new BinaryReader(stream);
                            byte[] FileDetails = binaryreader.ReadBytes((Int32)stream.Length);

                            mm.active = false;
                            mm.EmpID = empID;
                            mm.dateSent = DateTime.Now.Date;
                            mm.fileName = uploadfile.FileName;
                            mm.message = txtMessage.Text;
                            mm.sender = "employee";
                            mm.timeSent = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;
                            mm.uploadFile = FileDetails;

                            db.MessagesEmployeeManagements.Add(mm);
                            db.SaveChanges();
                            lblSuccess.Text = "تم الأرسال بنجاح";
                            lblSuccess.Visible = true;
                            lblError.Visible = false;
                        }
                        else
                        {
                            lblError.Text = "لا يجوز رفع ملف مساحته 4 ميجا بايت او اكثر";
                            lblError.Visible = true;
                        }
                    }
                    else
                    {
                        mm.active = false;
                        mm.EmpID = empID;
                        mm.dateSent = DateTime.Now.Date;
                        mm.message = txtMessage.Text;
                        mm.sender = "employee";
                        mm.timeSent = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;

                        db.MessagesEmployeeManagements.Add(mm);
                        db.SaveChanges();
                        lblSuccess.Text = "تم الأرسال بنجاح";
                        lblSuccess.Visible = true;
                        lblError.Visible = false;
                    }

                }
                else if (ddl_WhoToSend.SelectedIndex == 2)
                {
                    if (FileUpload.HasFile)
                    {
                        if (FileUpload.FileBytes.Length < 4 * (1000 * 1000))
                        {
                            HttpPostedFile uploadfile = FileUpload.PostedFile;

                            Stream stream = uploadfile.InputStream;
                            stream.Position = 0;

                            BinaryReader binaryreader = new BinaryReader(stream);
                            byte[] FileDetails = binaryreader.ReadBytes((Int32)stream.Length);

                            m.active = false;
                            m.ComID = comId;
                            m.EmpID = empID;
                            m.dateSent = DateTime.Now.Date;
                            m.fileName = uploadfile.FileName;
                            m.message = txtMessage.Text;
                            m.sender = "employee";
                            m.timeSent = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;
                            m.uploadFile = FileDetails;

                            db.MessagesCompanyEmployes.Add(m);
                            db.SaveChanges();
                            lblSuccess.Text = "تم الأرسال بنجاح";
                            lblSuccess.Visible = true;
                            lblError.Visible = false;
                        }
                        else
                        {
                            lblError.Text = "لا يجوز رفع ملف مساحته 4 ميجا بايت او اكثر";
                            lblError.Visible = true;
                        }
                    }
                    else
                    {
                        m.active = false;
                        m.EmpID = empID;
                        m.ComID = comId;
                        m.dateSent = DateTime.Now.Date;
                        m.message = txtMessage.Text;
                        m.sender = "employee";
                        m.timeSent = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;

                        db.MessagesCompanyEmployes.Add(m);
                        db.SaveChanges();
                        lblSuccess.Text = "تم الأرسال بنجاح";
                        lblSuccess.Visible = true;
                        lblError.Visible = false;
                    }

                }
            }
        }
        protected void ddl_WhoToSend_SelectedIndexChanged(object sender, EventArgs e)
        {
            PanelControlsMessage.Visible = true;
        }
    }


}
