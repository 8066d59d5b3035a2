/*
 * Drives a multi-step wizard where a logged-in company fills in its profile, uploads
 * commercial-record files and a logo, reviews its entries and saves. Every handler takes the
 * company id from the "id" value of the "User" cookie. Page_Load fills the form from the stored
 * Company row, and uploads write files under ~/upload/company and add Company_File rows.
 * FillCompanyFiles rebinds the file grid from those rows, and the grid's row command streams a
 * stored file back. Moving past the upload step requires at least one Company_File row, and Finish
 * hands the collected fields to Company.UpdateCompanyData.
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

namespace Dorvivo.author
{
    public partial class Company_data : System.Web.UI.Page
    {


        protected void Page_PreRender(object sender, EventArgs e)
        {

            if (Wizard1.ActiveStepIndex == 0)
            {

            }
            else if (Wizard1.ActiveStepIndex == 1)
            {
                return;
            }
            else if (Wizard1.ActiveStepIndex == 2)
            {

            }




        }
        /// <summary>
        /// Unauthenticated users go to the login page. For authenticated users the Company row is
        /// loaded on every request, but the controls are filled only when IsPostBack is false, so
        /// posted-back values are not overwritten.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    Db_Connection db = new Db_Connection();
                    //get cookie
                    HttpCookie loginCookie = Request.Cookies["User"];
                    string strCompanyId = loginCookie.Values["id"];

                int companyId = 0;

                    if (int.TryParse(strCompanyId, out companyId))
                    {

                        // Single throws unless exactly one Company has this id.
                        Company company = db.Companies.Single(com => com.CompanyID == companyId);
                        if (!IsPostBack)
                        {
                        //بيانات المسؤول
                        txtcontactName.Text = company.ContactPreson;
                        txtEmail.Text = company.Email;
                        //بيانات الشركة
                        if (company.CompanyName != null)
                        {
                            // These fields are copied only when CompanyName is set. A company that
                            // has not yet saved its profile sees empty boxes except for contact
                            // name and email.
                            ddlCity.Text = company.City;
                            txtCompanyName.Text = company.CompanyName;
                            txtDescribe.Text = company.Describe;
                            txt_رقم_السجل.Text = company.CommercialRecordNum;
                            txtNationality.Text = company.Nationality;
                            txtNumberBranches.Text = company.NumberBranches.ToString();
                            txtNumberHourWork.Text = company.NumberWorkHour.ToString();
                            txtPhone.Text = company.Phone;
                            txtTheBusiness.Text = company.TheBusiness;
                            txtNumberSaudis.Text = company.NumberSaudis.ToString();
                        }
                        // Files are listed here only on the first load; after an upload,
                        // btnSaveCvs_Click calls FillCompanyFiles again.
                        FillCompanyFiles(db, companyId);
                        }

                    }

                }
                else//المستخدم غير مسجل الدخول
                {
                    Response.Redirect("~/Login/Log_In.aspx");

                }

            }

        

        // ملفات السجل التجاري للشركة في الجدول
        private void FillCompanyFiles(Db_Connection db, int companyId)
        {
                        //get ملفات السجل التجاري
                        DataTable table = new DataTable();
                        // Builds the grid source with one row per stored Company_File whose file
                        // still exists on disk: the name, the byte length and a readable type from
                        // GetFileTypeByExtension.
                        table.Columns.Add("CommercialRecord", typeof(string));
                        table.Columns.Add("Size", typeof(string));
                        table.Columns.Add("Type", typeof(string));
                        //جلب ملفات السجل التجاري للشركة
                        List<Company_File> companyFile = db.Company_File.Where(cfile => cfile.CompanyID == companyId).ToList();
                        // When there are no rows at all, the panel shows the no-file message. When
                        // rows exist, the panel is hidden only once an existing file is found.
                        if (companyFile.Count > 0)
                        {
                            foreach (Company_File cfile in companyFile)
                            {

                                // CommercialRecord holds only the stored file name, resolved here
                                // against ~/upload/company on the server.
                                FileInfo fileInfo = new FileInfo(Server.MapPath("~/upload/company/" + cfile.CommercialRecord));
                                if (fileInfo.Exists == true)//الملف موجود
                                {
                                    PanelMessageCV.Visible = false;
                                    try
                                    {
                                        // The catch blocks below log a failed row add and let the
                                        // loop continue with the next file.
                                        table.Rows.Add(fileInfo.Name, fileInfo.Length, GetFileTypeByExtension(fileInfo.Extension));
                                    }
                                    catch (ArgumentException ae)
                                    {
                                        Logger.Log(ae);
                                    }
                                    catch (InvalidCastException ice)
                                    {
                                        Logger.Log(ice);
                                    }

                                    catch (ConstraintException ce)
                                    {
                                        Logger.Log(ce);
                                    }

                                    catch (NoNullAllowedException nnae)
                                    {
                                        Logger.Log(nnae);
                                    }


                                    // The grid is rebound after each existing file. With files A
                                    // and B it binds once with A and again with A and B, so the
                                    // last bind holds the full list.
                                    GridView_Cvs.DataSource = table;
                                    GridView_Cvs.DataBind();

                                }
                                else//الملف غير موجود
                                {
                                    // A missing file only changes the label text; the panel
                                    // visibility stays as it was.
                                    lblMessageCV.Text = "لا يوجد سيرة ذاتية للباحث عن العمل";
                                }

                            }
                        }//يوجد ملف
                        else
                        {
                            PanelMessageCV.Visible = true;
                            lblMessageCV.Text = "لا يوجد سيرة ذاتية للباحث عن العمل";
                        }
        }

        /// <summary>
        /// Sends a stored file as a download. The command argument is reduced to its file name, so
        /// any directory part is dropped before it is joined to ~/upload/company/.
        /// </summary>
        protected void GridView_Cvs_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            Response.Clear();
            Response.ContentType = "application/octet-stream";
            string fileName = Path.GetFileName(Convert.ToString(e.CommandArgument));
            Response.AppendHeader("Content-Disposition", "filename=" + fileName);
            Response.TransmitFile(Server.MapPath("~/upload/company/") + fileName);
            // Response.End stops page processing, so no page markup follows the file bytes.
            Response.End();

        
    }


        /// <summary>
        /// Maps an extension to a label for the grid's Type column, ignoring case. ".PDF" becomes
        /// "Adobe Reader", and any extension not listed gives an empty string.
        /// </summary>
        private string GetFileTypeByExtension(string extension)
        {
            string fileType = "";
            switch (extension.ToLower())
            {
                case ".doc":
                    {
                        fileType = "Office Word Document 2003";
                        return fileType;
                    }

                case ".docx":
                    {
                        fileType = "Office Word Document 2007 or higher";
                        return fileType;
                    }

                case ".pdf":
                    {
                        fileType = "Adobe Reader";
                        return fileType;
                    }

                case ".jpeg":
                case ".jpg":
                    {
                        fileType = "Image jpeg or jpg";
                        return fileType;
                    }

                case ".png":
                    {
                        fileType = "Image png";
                        return fileType;
                    }

            }
            return fileType;
        }

        /// <summary>
        /// Uploads one commercial-record file for the company in the cookie. The file must be under
        /// 4,000,000 bytes and have an extension that GetExtension accepts. It is saved under a
        /// name that starts with the company id and the current tick count, a Company_File row is
        /// added, and the grid is refreshed.
        /// </summary>
        protected void btnSaveCvs_Click(object sender, EventArgs e)
        {
            Db_Connection db = new Db_Connection();

            
            if (FileUpload_Cr.HasFile)//فزت بالملف
            {
                lblUploadFiles.Visible = false;
                //get Id from Cookies
                HttpCookie loginCookie = Request.Cookies["User"];
                string strCompanyId = loginCookie.Values["id"];
                int companyId = 0;
                if (int.TryParse(strCompanyId, out companyId))
                {
                  

                    // limit the file size to 4MB
                    if (FileUpload_Cr.FileBytes.Length < 4000000)
                    {
                        // GetExtension returns an empty string for anything outside doc, docx,
                        // pdf, jpeg, jpg and png, so those uploads are refused with a message.
                        if (GetExtension(FileUpload_Cr.FileName) == "")
                        {
                            lblUploadFiles.Text = "الملف pdf أو doc أو docx أو صورة";
                            lblUploadFiles.Visible = true;
                        }
                        else if (FileUpload_Cr.FileName.Length >= 50)



                        {
                            // Names of 50 or more characters are replaced outright. For company 7,
                            // "a...long.PDF" becomes "7_638000000000000000" and then
                            // "7_638000000000000000.pdf", because GetExtension returns the
                            // lowercase form.
                            string crFileName = FileUpload_Cr.FileName.Replace(System.IO.Path.GetFileName(FileUpload_Cr.FileName), companyId + "_" + DateTime.Now.Ticks);
                            crFileName = Path.GetFileName(crFileName + GetExtension(FileUpload_Cr.FileName));
                            FileUpload_Cr.SaveAs(Server.MapPath("~/upload/company/" + crFileName));
                            Company_File cf = new Company_File();
                            cf.CommercialRecord = crFileName;
                            cf.CompanyID = companyId;
                            db.Company_File.Add(cf);
                            db.SaveChanges();


                        }
                        else
                        {
                            // Shorter names keep the original name after the prefix. Company 7
                            // uploading "cr.pdf" stores "7_638000000000000000_cr.pdf", and the
                            // tick count makes names saved at different moments differ.
                            string crFileName = companyId + "_" + DateTime.Now.Ticks + "_" + Path.GetFileName(FileUpload_Cr.FileName);
                            FileUpload_Cr.SaveAs(Server.MapPath("~/upload/company/" + crFileName));
                            Company_File cf = new Company_File();
                            cf.CommercialRecord = crFileName;
                            cf.CompanyID = companyId;
                            db.Company_File.Add(cf);
                            db.SaveChanges();

                        }
                    }//file size
                    else
                    {
                        // Reached when the upload is 4,000,000 bytes or more (3,999,999 passes).
                        // No file is written and no row is added.
                        lblUploadFiles.Text = "لا يجوز رفع ملف مساحته اكبر من 4 ميجا";
                        lblUploadFiles.Visible = true;
                        
                    }
                    // Runs after every attempt with a parsed id, whether the file was saved or
                    // refused, so the grid shows the current rows.
                    FillCompanyFiles(db, companyId);


                }


            }
            else
            {
                // Shown when the save button is pressed with no file selected.
                lblUploadFiles.Text = "لابد من اختيار الملف اولاً وبعد ذلك الضغط على حفظ الملف";
                lblUploadFiles.Visible = true;

            }

        }

      

        /// <summary>
        /// Saves the profile on the wizard's Finish. A new Company object carries the cookie id and
        /// every form field and is passed to UpdateCompanyData. Nothing is written when the id does
        /// not parse or page validation fails.
        /// </summary>
        protected void Wizard1_FinishButtonClick(object sender, WizardNavigationEventArgs e)
        {

            Db_Connection db = new Db_Connection();
            HttpCookie loginCookie = Request.Cookies["User"];

            string id = loginCookie.Values["id"];
            int companyId = 0;
            Company company = new Company();
            if (int.TryParse(id, out companyId))
            {
                if (this.Page.IsValid == true)
                {

                    company.CompanyID = companyId;
                    company.CompanyName = txtCompanyName.Text;
                    company.CompanyKind = ddlCompanyKind.SelectedItem.Text;
                    company.TheBusiness = txtTheBusiness.Text;
                    company.Describe = txtDescribe.Text;
                    company.ContactPreson = txtcontactName.Text;
                    company.Phone = txtPhone.Text;
                    company.City = ddlCity.SelectedItem.Text;
                    company.Nationality = txtNationality.Text;
                    // int.Parse and Convert.ToInt32 throw FormatException on non-numeric text, so
                    // these lines depend on validation having passed.
                    company.NumberBranches = int.Parse(txtNumberBranches.Text);
                    company.NumberSaudis = int.Parse(txtNumberSaudis.Text);
                    company.CommercialRecordNum = txt_رقم_السجل.Text;
                    company.NumberWorkHour = Convert.ToInt32(txtNumberHourWork.Text);

                    // The logo follows the same 4,000,000-byte limit and naming rule as
                    // commercial-record files but is saved under ~/upload/company/images. Its
                    // extension is not checked before saving.
                    if (FileUpload_Logo.HasFile)
                    {
                        // limit the logo size to 4MB
                        if (FileUpload_Logo.FileBytes.Length < 4000000)
                        {
                            if (FileUpload_Logo.FileName.Length >= 50)
                            {
                                string logoFileName = FileUpload_Logo.FileName.Replace(System.IO.Path.GetFileName(FileUpload_Logo.FileName), companyId + "_" + DateTime.Now.Ticks);
                                logoFileName = Path.GetFileName(logoFileName + GetExtension(FileUpload_Logo.FileName));
                                FileUpload_Logo.SaveAs(Server.MapPath("~/upload/company/images/" + logoFileName));
                                company.CompanyLogo = logoFileName;


                            }

                            else
                            {
                                string logoFileName = companyId + "_" + DateTime.Now.Ticks + "_" + Path.GetFileName(FileUpload_Logo.FileName);
                                FileUpload_Logo.SaveAs(Server.MapPath("~/upload/company/images/" + logoFileName));
                                company.CompanyLogo = logoFileName;

                            }
                        }
                        else
                        {
                            // An oversized logo only sets a message and leaves CompanyLogo
                            // unassigned on the new object.
                            lblMessageCV.Text = "لا يجوز رفع ملف مساحته اكبر من 4 ميجا";

                        }
                    }//logo
                    else
                    {
                        // Without an upload, a fixed Arabic text is stored in CompanyLogo instead
                        // of a file name.
                        company.CompanyLogo = "المستخدم لم يرفع صورة";

                    }





                    company.UpdateCompanyData(company);
                    db.SaveChanges();








                }//page valid

            }//company Id



        }

        /// <summary>
        /// Guards and prepares wizard steps. Leaving step index 2, the upload step, is cancelled
        /// unless the company has at least one Company_File row. Arriving at index 3 copies every
        /// entered value into the review text boxes.
        /// </summary>
        protected void Wizard1_NextButtonClick(object sender, WizardNavigationEventArgs e)
        {
            if (e.CurrentStepIndex == 2)
            {
                //بتعدي للصفحة الرابعة تتحقق من رفع صورة السجل التجاري قبل ذلك
                Db_Connection db = new Db_Connection();

                HttpCookie loginCookie = Request.Cookies["User"];

                string strUserId = loginCookie.Values["id"];
                int companyId = 0;
                if (int.TryParse(strUserId, out companyId))
                {
                    List<Company_File> cfile = db.Company_File.Where(ee => ee.CompanyID == companyId).ToList();
                    if (cfile.Count <= 0)
                    {
                        // Setting Cancel keeps the wizard on the upload step.
                        e.Cancel = true;
                        lblUploadFiles.Visible = true;
                        lblUploadFiles.Text = "لابد من رفع ملف واحد على الاقل من صورة السجل التجاري للشركة";

                    }
                    else
                        lblUploadFiles.Visible = false;

                }
            }
            // This is checked separately from the step-2 guard, so the review boxes are refilled
            // from current control values whenever index 3 is the target.
            if (e.NextStepIndex == 3)
            {
                //الصفحة الاخيرة يعرض البيانات

                txtContactName2.Text = txtcontactName.Text;
                txtCompanyName2.Text = txtCompanyName.Text;
                txtKind2.Text = ddlCompanyKind.SelectedItem.Text;
                txtActivty2.Text = txtTheBusiness.Text;
                txtDescribe2.Text = txtDescribe.Text;
                txtPhon2.Text = txtPhone.Text;
                txtCity.Text = ddlCity.SelectedItem.Text;
                txtNationality2.Text = txtNationality.Text;
                txtNumberBranches2.Text = txtNumberBranches.Text;
                txtNumberHourWork2.Text = txtNumberHourWork.Text;
                txtNumberSaudis2.Text = txtNumberSaudis.Text;
                txtرقم_السجل_2.Text = txt_رقم_السجل.Text;
                txtEmail2.Text = txtEmail.Text;

            }
        }
        /// <summary>
        /// Returns the lowercase extension when it is doc, docx, pdf, jpeg, jpg or png, and an
        /// empty string otherwise. "Scan.JPG" gives ".jpg", while "notes.txt" or a name without an
        /// extension gives "".
        /// </summary>
        public string GetExtension(string fileName)
        {
            string ext = System.IO.Path.GetExtension(fileName);
            string extName = "";

            switch (ext.ToLower())
            {
                case ".doc":
                    {
                        extName = ".doc";
                        return extName;
                    }

                case ".docx":
                    {
                        extName = ".docx";
                        return extName;
                    }

                case ".pdf":
                    {
                        extName = ".pdf";
                        return extName;
                    }
                case ".jpeg":
                    {
                        extName = ".jpeg";
                        return extName;
                    }
                case ".jpg":
                    {
                        extName = ".jpg";
                        return extName;
                    }
                case ".png":
                    {
                        extName = ".png";
                        return extName;
                    }



            }
            return extName;
        }

    }


}
