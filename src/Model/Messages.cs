/*
 * Message entities for four channels: messages to management, job seekers and employees with
 * management, and companies with employees. Each stores the send date as DateTime? and the time as
 * separate text, and all but the first can carry an attachment as a file name and its bytes.
 */
using System;

namespace Dorvivo.Model
{
    public class MessagesToManagement
    {
        /// <summary>
        /// Unlike the other three, the sender is identified by name, e-mail and phone rather than a
        /// stored id, and there is no attachment.
        /// </summary>
        public int id { get; set; }
        public string name { get; set; }
        public string Email { get; set; }
        public string phone { get; set; }
        public string message { get; set; }
        public string sender { get; set; }
        public DateTime? dateSent { get; set; }
        public string timeSent { get; set; }
        public bool? active { get; set; }
    }

    public class MessagesJobseekersManagement
    {
        public int id { get; set; }
        public int JobSeekerID { get; set; }
        public string message { get; set; }
        public string sender { get; set; }
        public DateTime? dateSent { get; set; }
        public string timeSent { get; set; }
        public string fileName { get; set; }
        public byte[] uploadFile { get; set; }
        public bool? active { get; set; }
    }

    public class MessagesEmployeeManagement
    {
        public int id { get; set; }
        public int EmpID { get; set; }
        public string message { get; set; }
        public string sender { get; set; }
        public DateTime? dateSent { get; set; }
        public string timeSent { get; set; }
        public string fileName { get; set; }
        public byte[] uploadFile { get; set; }
        public bool? active { get; set; }
    }

    public class MessagesCompanyEmploye
    {
        public int id { get; set; }
        public int EmpID { get; set; }
        /// <summary>
        /// Both EmpID and ComID are kept, so one row ties an employee and a company.
        /// </summary>
        public int ComID { get; set; }
        public string message { get; set; }
        public string sender { get; set; }
        public DateTime? dateSent { get; set; }
        public string timeSent { get; set; }
        public string fileName { get; set; }
        public byte[] uploadFile { get; set; }
        public bool? active { get; set; }
    }
}
