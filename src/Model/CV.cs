/*
 * Maps a stored CV file name to its job seeker and employee; Update_CVs copies the given
 * EmployeeID onto every CV of that job seeker.
 */
using System.Linq;

namespace Dorvivo.Model
{
    public class CV
    {
        public int id { get; set; }
        public string FileName { get; set; }
        public int? JobSeekerID { get; set; }
        public int? EmployeeID { get; set; }

        public void Update_CVs(CV cv)
        {
            Db_Connection db = new Db_Connection();
            foreach (CV c in db.CVs.Where(c => c.JobSeekerID == cv.JobSeekerID).ToList())
                c.EmployeeID = cv.EmployeeID;
            db.SaveChanges();
        }
    }
}
