/*
 * Employee entity holding a worker's profile, company, job, salary and linked job seeker account,
 * plus a method that stores a new employee.
 */
namespace Dorvivo.Model
{
    public class Employee
    {
        public int id { get; set; }
        public string name { get; set; }
        public string familyName { get; set; }
        public string age { get; set; }
        public string Educational_Qualification { get; set; }
        public string Specialization { get; set; }
        public string Field_experience { get; set; }
        public int? Experience_years { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
        public string Phone { get; set; }
        public int CompanyID { get; set; }
        public long? IdNumber { get; set; }
        public int? JobID { get; set; }
        public string Salary { get; set; }
        public bool? special_reqire { get; set; }
        public int? JobSeekerID { get; set; }

        // the new employee's id, -1 when it could not be stored
        public int CreateNewEmployee(Employee employee)
        {
            try
            {
                Db_Connection db = new Db_Connection();
                // The passed object itself is added, so its id holds the generated key after
                // SaveChanges.
                db.Employees.Add(employee);
                db.SaveChanges();
                return employee.id;
            }
            catch (System.Data.DataException ex)
            {
                // Entity Framework save and validation errors derive from DataException and end
                // here; other exceptions still reach the caller.
                Logger.Log(ex);
                return -1;
            }
        }
    }
}
