/*
 * Per-employee evaluation rows for a period, counting logins, tasks and work time; each method
 * opens its own context and saves immediately.
 */
using System;
using System.Linq;

namespace Dorvivo.Model
{
    public class Evaluation
    {
        public int id { get; set; }
        public int EmpID { get; set; }
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        public int EstLaborOfficeId { get; set; }
        public int EstSequenceNumber { get; set; }
        public long IdNumber { get; set; }
        public decimal ActivityLevel { get; set; }
        public int LoginCount { get; set; }
        public int LogoutCount { get; set; }
        public int AssignedTasks { get; set; }
        public int CompletedTasks { get; set; }
        public int TotalWorkTime { get; set; }

        // the employee's first login
        public void insertdate(Evaluation evaluation)
        {
            Db_Connection db = new Db_Connection();
            // Whatever LoginCount the caller set is replaced by 1 before the insert.
            evaluation.LoginCount = 1;
            db.Evaluations.Add(evaluation);
            db.SaveChanges();
        }

        public void update_LoggedCount(int empID)
        {
            Db_Connection db = new Db_Connection();
            // Increments every evaluation row of the employee, so with rows for two periods both
            // counts rise by one.
            foreach (Evaluation ev in db.Evaluations.Where(e => e.EmpID == empID).ToList())
                ev.LoginCount++;
            db.SaveChanges();
        }

        public void UpdateTotalTimeCompleteTasks(Evaluation evaluation)
        {
            Db_Connection db = new Db_Connection();
            // Overwrites CompletedTasks and TotalWorkTime with the given totals on every row of
            // the employee rather than adding to them.
            foreach (Evaluation ev in db.Evaluations.Where(e => e.EmpID == evaluation.EmpID).ToList())
            {
                ev.CompletedTasks = evaluation.CompletedTasks;
                ev.TotalWorkTime = evaluation.TotalWorkTime;
            }
            db.SaveChanges();
        }
    }
}
