/*
 * Lets an employee send a message, with an optional file of under four million bytes, either to
 * management or to their own company. Page_Load takes the employee id from the "User" cookie into
 * empID. The click handler looks up that employee's CompanyID. Then ddl_WhoToSend picks the
 * target: index 1 stores a MessagesEmployeeManagement row, index 2 a MessagesCompanyEmploye row,
 * and any other index stores nothing. Choosing in the drop-down reveals the message panel.
 */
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
        /// <summary>
        /// Filled on every request by Page_Load. It stays 0 when the cookie's id does not parse.
        /// </summary>
        public int empID = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies["User"];
            if (cookie != null)
            {
                // The TryParse result is not checked, so an id that fails to parse leaves empID at
                // 0.
                Int32.TryParse(cookie.Values["id"], out empID);
            }
            else
            {
                // Without the cookie, the user is sent to the login page two folders up.
                Response.Redirect("../../Login/Log_In.aspx");
            }

        }
        protected void btnSaveMessage_Click(object sender, EventArgs e)
        {

            MessagesCompanyEmploye companyMessage = new MessagesCompanyEmploye();
            MessagesEmployeeManagement managementMessage = new MessagesEmployeeManagement();
            Db_Connection db = new Db_Connection();
            // Single throws unless exactly one employee has this id. The lookup runs before
            // validation, so it happens even when the form is invalid.
            int comId = db.Employees.Single(emps => emps.id == empID).CompanyID;

            if (Page.IsValid)
            {
                // Index 1 sends to management. Index 2, in the else branch below, sends to the
                // employee's company.
                if (ddl_WhoToSend.SelectedIndex == 1)
                {
                    if (FileUpload.HasFile)
                    {
                        // The limit is in decimal megabytes. A file of 3,999,999 bytes is stored,
                        // while one of 4,000,000 bytes or more gets the error label.
                        if (FileUpload.FileBytes.Length < 4 * (1000 * 1000))
                        {
                            HttpPostedFile uploadfile = FileUpload.PostedFile;

                            Stream stream = uploadfile.InputStream;
                            // Reading FileBytes for the size check moves the stream's position, so
                            // it is set back to 0 to read the file from its start.
                            stream.Position = 0;

                            BinaryReader binaryreader = new BinaryReader(stream);
                            // The whole stream is read into memory and stored in the row's
                            // uploadFile column, together with the client-supplied file name.
                            byte[] fileBytes = binaryreader.ReadBytes((Int32)stream.Length);

                            managementMessage.active = false;
                            managementMessage.EmpID = empID;
                            managementMessage.dateSent = DateTime.Now.Date;
                            managementMessage.fileName = uploadfile.FileName;
                            managementMessage.message = txtMessage.Text;
                            managementMessage.sender = "employee";
                            // Hours and minutes are joined without zero padding, for example 14:07
                            // becomes "14:7".
                            managementMessage.timeSent = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;
                            managementMessage.uploadFile = fileBytes;

                            db.MessagesEmployeeManagements.Add(managementMessage);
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
                        // When no file is attached, the row is saved without fileName or
                        // uploadFile.
                        managementMessage.active = false;
                        managementMessage.EmpID = empID;
                        managementMessage.dateSent = DateTime.Now.Date;
                        managementMessage.message = txtMessage.Text;
                        managementMessage.sender = "employee";
                        managementMessage.timeSent = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;

                        db.MessagesEmployeeManagements.Add(managementMessage);
                        db.SaveChanges();
                        lblSuccess.Text = "تم الأرسال بنجاح";
                        lblSuccess.Visible = true;
                        lblError.Visible = false;
                    }

                }
                else if (ddl_WhoToSend.SelectedIndex == 2)
                {
                    // Same upload rules as the management branch, but the row also carries ComID,
                    // the CompanyID looked up earlier.
                    if (FileUpload.HasFile)
                    {
                        if (FileUpload.FileBytes.Length < 4 * (1000 * 1000))
                        {
                            HttpPostedFile uploadfile = FileUpload.PostedFile;

                            Stream stream = uploadfile.InputStream;
                            stream.Position = 0;

                            BinaryReader binaryreader = new BinaryReader(stream);
                            byte[] fileBytes = binaryreader.ReadBytes((Int32)stream.Length);

                            companyMessage.active = false;
                            // ComID ties the message to the company that employs the sender.
                            companyMessage.ComID = comId;
                            companyMessage.EmpID = empID;
                            companyMessage.dateSent = DateTime.Now.Date;
                            companyMessage.fileName = uploadfile.FileName;
                            companyMessage.message = txtMessage.Text;
                            companyMessage.sender = "employee";
                            companyMessage.timeSent = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;
                            companyMessage.uploadFile = fileBytes;

                            db.MessagesCompanyEmployes.Add(companyMessage);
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
                        // The company message without a file still records both the employee and
                        // company ids.
                        companyMessage.active = false;
                        companyMessage.EmpID = empID;
                        companyMessage.ComID = comId;
                        companyMessage.dateSent = DateTime.Now.Date;
                        companyMessage.message = txtMessage.Text;
                        companyMessage.sender = "employee";
                        companyMessage.timeSent = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;

                        db.MessagesCompanyEmployes.Add(companyMessage);
                        db.SaveChanges();
                        lblSuccess.Text = "تم الأرسال بنجاح";
                        lblSuccess.Visible = true;
                        lblError.Visible = false;
                    }

                }
            }
        }
        /// <summary>
        /// Reveals the message controls once a recipient has been chosen; the message itself is not
        /// changed.
        /// </summary>
        protected void ddl_WhoToSend_SelectedIndexChanged(object sender, EventArgs e)
        {
            PanelControlsMessage.Visible = true;
        }
    }


}
