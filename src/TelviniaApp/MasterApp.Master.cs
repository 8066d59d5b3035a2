/*
 * Master page that turns the "User" cookie of a signed-in visitor into session state on the first,
 * non-postback request. For a company user it loads the Company by id, fills the UserID, WhoUser,
 * UserName and user session keys, and lists that company's employees in ListView1. For an employee
 * it loads the Employee and fills the same keys plus employeeID. A signed-in visitor without the
 * cookie is sent to the default page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;

namespace Dorvivo.TelviniaApp
{
    public partial class MasterApp : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Holds the id parsed from the cookie. It stays 0 until a recognized role is loaded.
        /// </summary>
        public int id = 0;
        /// <summary>
        /// Starts as an empty Company and is replaced by the database row for company users.
        /// </summary>
        public Company company = new Company();
        /// <summary>
        /// Starts as an empty Employee and is replaced by the database row for employees.
        /// </summary>
        public Employee employee = new Employee();

        protected void Page_Load(object sender, EventArgs e)
        {
            {
                Db_Connection conn = new Db_Connection();

                // The session keys and employee list are filled only on first load, so postbacks
                // rely on the values already in session.
                if (!IsPostBack)
                {
                    if (HttpContext.Current.User.Identity.IsAuthenticated)
                    {
                        HttpCookie cookie = Request.Cookies["User"];
                        // A signed-in visitor without the cookie is redirected, but a visitor who
                        // is not signed in passes through untouched.
                        if (cookie != null)
                        {
                            // If "id" is empty, nothing is loaded and the session is left as it
                            // was.
                            if (!string.IsNullOrEmpty(cookie.Values["id"]))
                            {
                                if (cookie.Values["Who"].Equals("CompanyUser"))
                                {
                                    this.id = int.Parse(cookie.Values["id"]);
                                    // int.Parse throws if the id is not numeric. SingleOrDefault
                                    // gives null when no company matches, and the company fields
                                    // are then read from that result.
                                    this.company = conn.Companies.SingleOrDefault(com => com.CompanyID == this.id);
                                    Session["UserID"]   = company.CompanyID;
                                    Session["WhoUser"]  = "CompanyUser";
                                    Session["UserName"] = company.ContactPreson;
                                    Session["user"]     = company;

                                    // Only employees whose CompanyID equals the signed-in
                                    // company's id are listed.
                                    List<Employee> employees = conn.Employees.Where(ee => ee.CompanyID == this.id).ToList();
                                    ListView1.DataSource = employees;
                                    ListView1.DataBind();
                                }
                                else if (cookie.Values["Who"].Equals("Employee"))
                                {
                                    this.id           = int.Parse(cookie.Values["id"]);
                                    this.employee     = conn.Employees.SingleOrDefault(emp => emp.id == this.id);
                                    Session["UserID"] = employee.id;
                                    Session["WhoUser"] = "Employee";
                                    Session["UserName"] = employee.name;
                                    Session["user"] = employee;
                                    // The employee id is stored twice, under UserID and under
                                    // employeeID.
                                    Session["employeeID"] = employee.id;
                                }
                            }
                        }
                        else
                        {

                            // Sends the request to the default page when the cookie is missing.
                            Response.Redirect("~/Pages/default.aspx");
                        }
                    }  
                }
            }
        }

        protected void ListView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
