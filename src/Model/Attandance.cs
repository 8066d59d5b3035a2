/*
 * Entity classes for daily attendance records and per-company work times; two of them update their
 * own stored row through a fresh Db_Connection context that is saved at once.
 */
using System;
using System.Linq;

namespace Dorvivo.Model
{
    public class Attandance
    {
        public int id { get; set; }
        public int EmployeeID { get; set; }
        public int CompanyID { get; set; }
        public DateTime? Date { get; set; }
        public string TimeAttandance { get; set; }
        public string Late { get; set; }
        public string TimeLeave { get; set; }
        public string OverTime { get; set; }
        public int? WorkHours { get; set; }
        public string EarlyLeave { get; set; }
        public bool? active { get; set; }

        // closes the employee's open day with the leave time
        public void leaveEmp(int empID, DateTime date, string timeLeave, string overTime, int workHours, TimeSpan earlyLeave)
        {
            Db_Connection db = new Db_Connection();
            // Single throws unless exactly one active row exists for this employee on this date,
            // so closing the same day twice fails, because the first call sets active to false.
            Attandance att = db.Attandances.Single(a => a.EmployeeID == empID && a.Date == date && a.active == true);
            att.TimeLeave = timeLeave;
            att.OverTime = overTime;
            att.WorkHours = workHours;
            // TimeSpan.ToString gives the hh:mm:ss form, so an early leave of 1 hour 5 minutes is
            // stored as "01:05:00".
            att.EarlyLeave = earlyLeave.ToString();
            att.active = false;
            db.SaveChanges();
        }
    }

    public class Attandance2
    {
        public int id { get; set; }
        public int EmployeeID { get; set; }
        public int CompanyID { get; set; }
        public DateTime? Date { get; set; }
        public string TimeAttandance { get; set; }
        public string TimeLeave { get; set; }
        public int? Total_Mintues { get; set; }
        public string Overtime { get; set; }
        public int? countLogin { get; set; }
        public bool? active { get; set; }

        public void UpdateTimeLeaves(Attandance2 attandance)
        {
            Db_Connection db = new Db_Connection();
            // First takes the earliest match by employee and date, whatever its active flag, and
            // throws when none exists; only the leave time, minutes and overtime are copied, while
            // countLogin and active stay as stored.
            Attandance2 att = db.Attandance2.First(a => a.EmployeeID == attandance.EmployeeID && a.Date == attandance.Date);
            att.TimeLeave = attandance.TimeLeave;
            att.Total_Mintues = attandance.Total_Mintues;
            att.Overtime = attandance.Overtime;
            db.SaveChanges();
        }
    }

    public class CompanyOption
    {
        public int id { get; set; }
        public int CompanyID { get; set; }
        public TimeSpan? AttandanceTime { get; set; }
        public TimeSpan? LeaveTime { get; set; }
    }
}
