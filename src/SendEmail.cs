/*
 * Static helpers that send mail through the SMTP host named by the "SmtpHost" app setting, on port
 * 587 with SSL and fixed account credentials. Each call builds its own SmtpClient, and delivery
 * errors from Send pass to the caller.
 */
using System.Net;
using System.Net.Mail;

namespace Dorvivo
{
    public static class SendEmail
    {
        /// <summary>
        /// Sends the given body with a fixed subject from the fixed sender account to that same
        /// address.
        /// </summary>
        public static void Send_Email(string body)
        {
            MailMessage mail = new MailMessage("it.sender@mail.example", "it.sender@mail.example");
            mail.Subject = "Telvinia active E-mail";
            mail.Body = body;
            SmtpClient smtpServer = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["SmtpHost"], 587);
            smtpServer.Credentials = new NetworkCredential("it.sender@mail.example", "PASSWORD_PLACEHOLDER");
            smtpServer.EnableSsl = true;
            smtpServer.Send(mail);
        }


        /// <summary>
        /// Sends to the given recipient with the caller's subject and body, always from the fixed
        /// no-reply account.
        /// </summary>
        public static void send_activion_mail(string toMail, string subject ,string body)
        {
            SmtpClient smtpServer = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["SmtpHost"], 587);
            smtpServer.Credentials = new NetworkCredential("site.noreply@mail.example", "PASSWORD_PLACEHOLDER");
            smtpServer.EnableSsl = true;

            smtpServer.Send("site.noreply@mail.example", toMail, subject, body);


        }


        /// <summary>
        /// Sends fixed subject and body text between the fixed confirmation account and itself.
        /// </summary>
        public static void SendConfirmEmail(string body, string mail_to)
        {
            SmtpClient smtp = new SmtpClient()
            {
                Host = System.Configuration.ConfigurationManager.AppSettings["SmtpHost"],
                Port = 587,
                EnableSsl = true,
                DeliveryMethod = SmtpDeliveryMethod.Network,
                Credentials = new NetworkCredential("confirm.sender@mail.example", "PASSWORD_PLACEHOLDER")
            };


            smtp.Send("confirm.sender@mail.example", "confirm.sender@mail.example", "telvinia active mail", "hey Sami");
        }
    }
}
