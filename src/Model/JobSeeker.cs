/*
 * Job seeker account and profile entity whose methods each open a new Db_Connection, load the row
 * by id with Single, which throws unless exactly one matches, copy chosen fields from the argument
 * and save.
 */
using System.Linq;

namespace Dorvivo.Model
{
    public class JobSeeker
    {
        public int id { get; set; }
        public string name { get; set; }
        public string familyName { get; set; }
        public string age { get; set; }
        public string Educational_Qualification { get; set; }
        public string Specialization { get; set; }
        public int? Experience_years { get; set; }
        public string Field_experience { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
        public string Phone { get; set; }
        public string Favorite_Jobs { get; set; }
        public string about_me { get; set; }
        public string languages { get; set; }
        public long? IdNumber { get; set; }
        public bool? special_reqire { get; set; }
        public string Email { get; set; }
        public string PassWord { get; set; }
        public bool? Active { get; set; }
        public bool? logged_in { get; set; }
        public int? EmployeeID { get; set; }

        public IQueryable<JobSeeker> GetJobSeekers
        {
            // Each read creates a new context; the query runs when enumerated.
            get { return new Db_Connection().JobSeekers; }
        }

        public void UpdateLogged(JobSeeker jobSeeker)
        {
            Db_Connection db = new Db_Connection();
            // Only logged_in is copied, so ConnectionDb.LogOut can pass an object holding just id
            // and the flag.
            db.JobSeekers.Single(js => js.id == jobSeeker.id).logged_in = jobSeeker.logged_in;
            db.SaveChanges();
        }

        public void updateJobseeker(JobSeeker jobSeeker)
        {
            Db_Connection db = new Db_Connection();
            // Copies profile fields, nulls included; Favorite_Jobs, about_me, IdNumber, Email,
            // PassWord, Active, logged_in and EmployeeID are not touched.
            JobSeeker js = db.JobSeekers.Single(s => s.id == jobSeeker.id);
            js.name = jobSeeker.name;
            js.familyName = jobSeeker.familyName;
            js.age = jobSeeker.age;
            js.Educational_Qualification = jobSeeker.Educational_Qualification;
            js.Specialization = jobSeeker.Specialization;
            js.Experience_years = jobSeeker.Experience_years;
            js.Field_experience = jobSeeker.Field_experience;
            js.City = jobSeeker.City;
            js.Area = jobSeeker.Area;
            js.Phone = jobSeeker.Phone;
            js.special_reqire = jobSeeker.special_reqire;
            js.languages = jobSeeker.languages;
            db.SaveChanges();
        }

        public void UpdateActive_Jobs(JobSeeker jobSeeker)
        {
            Db_Connection db = new Db_Connection();
            // Active and EmployeeID are set together from the argument, so a caller changing one
            // must supply the other as well or it is overwritten.
            JobSeeker js = db.JobSeekers.Single(s => s.id == jobSeeker.id);
            js.Active = jobSeeker.Active;
            js.EmployeeID = jobSeeker.EmployeeID;
            db.SaveChanges();
        }
    }
}
