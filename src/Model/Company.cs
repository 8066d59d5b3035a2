/*
 * Company account and profile entity with its own data access: each method opens a new
 * Db_Connection, loads the row by CompanyID, changes only the fields it names and saves at once.
 * Updates read just the key and the named fields from the argument, so a Company holding only
 * CompanyID and one flag is enough, as ConnectionDb.LogOut does.
 */
using System.Linq;

namespace Dorvivo.Model
{
    public class Company
    {
        public int CompanyID { get; set; }
        public string ContactPreson { get; set; }
        public string Email { get; set; }
        public string PassWord { get; set; }
        public bool? Active { get; set; }
        public bool? logged_in { get; set; }
        public int? activation_Code { get; set; }
        public string CompanyName { get; set; }
        public string CompanyKind { get; set; }
        public string TheBusiness { get; set; }
        public string Describe { get; set; }
        public string Phone { get; set; }
        public string City { get; set; }
        public string Nationality { get; set; }
        public int? NumberBranches { get; set; }
        public int? NumberSaudis { get; set; }
        public string CommercialRecordNum { get; set; }
        public int? NumberWorkHour { get; set; }
        public string CompanyLogo { get; set; }

        public IQueryable<Company> GetCompanies
        {
            // Each read makes a new context, and the query runs only when the result is
            // enumerated.
            get { return new Db_Connection().Companies; }
        }

        public void UpdateLogged(Company company)
        {
            Db_Connection db = new Db_Connection();
            // Single throws when no company has this CompanyID.
            db.Companies.Single(com => com.CompanyID == company.CompanyID).logged_in = company.logged_in;
            db.SaveChanges();
        }

        // -1 when the e-mail is taken
        public int CheckCompanyEmail(string email)
        {
            // Returns 0 when no company uses this e-mail.
            return new Db_Connection().Companies.Any(com => com.Email == email) ? -1 : 0;
        }

        public object insertCompany(string contactPreson, string email, string passWord, bool active, bool loggedIn, int activationCode)
        {
            Db_Connection db = new Db_Connection();
            Company company = new Company { ContactPreson = contactPreson, Email = email, PassWord = passWord, Active = active, logged_in = loggedIn, activation_Code = activationCode };
            db.Companies.Add(company);
            db.SaveChanges();
            // SaveChanges fills CompanyID with the key generated on insert, which is returned
            // boxed as object.
            return company.CompanyID;
        }

        public void UpdateActive(Company company)
        {
            Db_Connection db = new Db_Connection();
            db.Companies.Single(com => com.CompanyID == company.CompanyID).Active = company.Active;
            db.SaveChanges();
        }

        public void UpdateCompanyData(Company company)
        {
            Db_Connection db = new Db_Connection();
            // Copies the profile fields, nulls included, so an unset field in the argument clears
            // the stored value; Email, PassWord, Active, logged_in and activation_Code are left as
            // stored.
            Company com = db.Companies.Single(c => c.CompanyID == company.CompanyID);
            com.CompanyName = company.CompanyName;
            com.CompanyKind = company.CompanyKind;
            com.TheBusiness = company.TheBusiness;
            com.Describe = company.Describe;
            com.ContactPreson = company.ContactPreson;
            com.Phone = company.Phone;
            com.City = company.City;
            com.Nationality = company.Nationality;
            com.NumberBranches = company.NumberBranches;
            com.NumberSaudis = company.NumberSaudis;
            com.CommercialRecordNum = company.CommercialRecordNum;
            com.NumberWorkHour = company.NumberWorkHour;
            com.CompanyLogo = company.CompanyLogo;
            db.SaveChanges();
        }
    }
}
