/*
 * Records a job seeker's application to a company's job; EmploymentUpdate writes the hired
 * EmployeeID onto every application for that job, whichever job seeker made it.
 */
using System;
using System.Linq;

namespace Dorvivo.Model
{
    public class Employment
    {
        public int id { get; set; }
        public int CompanyID { get; set; }
        public int JobSeekerID { get; set; }
        public int JobID { get; set; }
        public DateTime? Date { get; set; }
        public int? EmployeeID { get; set; }

        // the job is taken: its applications are closed with the new employee
        public void EmploymentUpdate(Employment employment)
        {
            Db_Connection db = new Db_Connection();
            // When no application has this JobID, nothing is saved.
            foreach (Employment em in db.Employments.Where(e => e.JobID == employment.JobID).ToList())
                em.EmployeeID = employment.EmployeeID;
            db.SaveChanges();
        }
    }
}
