/*
 * Takes contact-form messages from anonymous visitors and saves them as MessagesToManagement rows.
 * After the validators pass, a signed-in user gets an error label and nothing is stored. Otherwise
 * the message is saved with active set to false, sender set to a fixed visitor label, and the
 * current date and time. The success label is then shown and clearControls empties the inputs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;


namespace Dorvivo.Pages
{
    public partial class contact : System.Web.UI.Page
    {


        protected void Page_Load(object sender, EventArgs e)
        { 
        }

        protected void btnSaveMessage_Click(object sender, EventArgs e)
        {
            Db_Connection db = new Db_Connection();
            if (Page.IsValid)
            {
                MessagesToManagement m = new MessagesToManagement();
                // Signed-in users are turned away here, so only visitors who are not signed in can
                // store a message.
                if (System.Web.HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    lblSuccess.Visible        = false;
                    lblError.Text ="انتا تمتلك حساب لدينا ... ولا يجوز أرسال رسالة من هنا";
                    lblError.Visible = true; 
                }
                else
                {
                    lblError.Visible    = false;

                    // New messages start as inactive, with active set to false.
                    m.active            = false;
                    m.dateSent          = DateTime.Now.Date;
                    m.Email             = txtEmail.Text;
                    m.message           = txtMessage.Text;
                    m.name              = txtName.Text;
                    m.phone             = txtPhone.Text;
                    m.sender            = "زائر";
                    // Hours and minutes are joined without zero padding, so 9:05 is stored as
                    // "9:5".
                    m.timeSent          = DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;
  
                    db.MessagesToManagements.Add(m);
                    db.SaveChanges();

                    lblSuccess.Visible = true;
                    lblSuccess.Text = "تم الأرسال بنجاح";
                    // The inputs are cleared only after SaveChanges returns, so if saving throws,
                    // the typed text stays in place.
                    clearControls();
                }
            }
        }

        public void clearControls()
        {
            txtEmail.Text   = string.Empty;
            txtMessage.Text = string.Empty;
            txtName.Text    = string.Empty;
            txtPhone.Text   = string.Empty;   
        }
    }
}
