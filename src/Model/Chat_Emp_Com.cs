/*
 * Holds one chat message between an employee and a company, with the sender and the send time and
 * date as text.
 */
namespace Dorvivo.Model
{
    public class Chat_Emp_Com
    {
        public int EmpID { get; set; }
        public int CompanyID { get; set; }
        public int SenderID { get; set; }
        public string Sender { get; set; }
        public string message { get; set; }
        public string sentTime { get; set; }
        public string sentDate { get; set; }
    }
}
