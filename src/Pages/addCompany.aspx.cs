/*
 * Registers a new company account. Once the page validators pass, the handler checks the email
 * through Company.CheckCompanyEmail and inserts the company with a hashed password and two false
 * flags. It also stores a random four-digit activation code. It then emails that code to the
 * address and redirects to login. A duplicate email shows lblErr and clears the email and password
 * boxes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;
using Dorvivo.Model;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Security.Cryptography;


namespace Dorvivo.Pages
{
    public partial class addCompany : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void Page_Error(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Draws four bytes from the cryptographic generator and maps them into the range 1000 to
        /// 9998.
        /// </summary>
        public int generate_activion_number()
        {
           int begin = 1000;
            int end    = 9999;
           using (RNGCryptoServiceProvider r = new RNGCryptoServiceProvider())
           {
               byte[] bytes = new byte[4];
               r.GetBytes(bytes);
               // The modulus is end - begin = 8999, so the offset is 0 to 8998. For example, a
               // draw of 9000 gives 9000 % 8999 = 1, which returns 1001.
               return begin + (int)(BitConverter.ToUInt32(bytes, 0) % (uint)(end - begin));
           }
        }

        protected void btnSaveCompanyData_Click(object sender, EventArgs e)
        {
            Company c = new Company();

            // The server-side IsValid check re-runs the required-field and regex validators, so
            // nothing is saved when a check fails.
            if (Page.IsValid)
            {
                int check = c.CheckCompanyEmail(txtEmail.Text);
                // A result of -1 from CheckCompanyEmail is treated as an email that is already
                // taken. Any other value goes on to insert the company.
                if (check == -1)
                {
                  lblErr. Visible = true;
                  txtEmail.Text    = "";
                  txtPassWord.Text = "";
                }
                else
                {
                    lblErr.Visible  = false;
                    int Id          = 0;
                    Int32 Rand_num  = generate_activion_number();
                    // The password passes through PasswordHash.Hash before insertCompany, and the
                    // same Rand_num is both stored and emailed.
                    object identity = c.insertCompany(txtcontactName.Text, txtEmail.Text, PasswordHash.Hash(txtPassWord.Text), false, false, Rand_num);
                    // If the returned identity is not an integer, no email is sent and the page
                    // stays as it is, with no message shown.
                    if (Int32.TryParse(identity.ToString(),out Id))
                    {
                        string subject = "تنشيط حسابك في موقع مسارات العالمية";
                        string body    = "لتنشيط حسابك في موقع مسارات من فضلك أدخل الكود التالي " + Rand_num.ToString();
                       
                        SendEmail.send_activion_mail(txtEmail.Text, subject, body);
                        hf_Email.Value = txtEmail.Text;
                        hf_id.Value    = Id.ToString() ;
                        // The redirect comes after the email is sent, so the activation code has
                        // already left when the user reaches login.
                        Response.Redirect("~/Login/Log_In.aspx");

                    }

                }
            }
        }

        protected void btnSaveCvs_Click(object sender, EventArgs e)
        {

        }

    }
}
