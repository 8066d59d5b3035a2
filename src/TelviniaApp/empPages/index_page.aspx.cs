/*
 * Records an employee's attendance when the page loads, using the id in the "User" cookie. The
 * first load of a day inserts an arrival row stamped with the current time of day. Each later load
 * that day builds a leave record from the first row found, with the minutes worked and any
 * overtime past the company's daily hours, and passes it to UpdateTimeLeaves.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using Dorvivo.Model;

namespace Dorvivo.TelviniaApp.empPages
{
    public partial class index_page : System.Web.UI.Page
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
            Db_Connection TelviniaDb_Context = new Db_Connection();
            HttpCookie user= Request.Cookies["User"];

            int empId = 0 ;
            DateTime today = DateTime.Today.Date;

            // If the cookie's id does not parse as an integer, nothing is recorded.
            if (int.TryParse(user.Values["id"], out empId))
            {
                // Single throws unless exactly one employee matches, and likewise for the company.
                Employee emp = TelviniaDb_Context.Employees.Single(ee => ee.id == empId);
                Company company = TelviniaDb_Context.Companies.Single(com => com.CompanyID == emp.CompanyID);
                var lstAtt = TelviniaDb_Context.Attandance2.Where(at => at.EmployeeID == empId && at.Date == today).ToList();
                if (lstAtt.Count >= 1)
                {
                    TimeSpan CurrentTime =new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    Attandance2 att = new Attandance2();
                    att.Date = today;
                    att.EmployeeID = empId;
                    att.TimeLeave = CurrentTime.ToString();
                    // Minutes worked are measured from the first row returned, e.g. 18:30:00 minus
                    // an arrival of 09:00:00 gives 570 minutes.
                    TimeSpan today_diff = CurrentTime.Subtract( TimeSpan.Parse( lstAtt[0].TimeAttandance));
                    att.Total_Mintues = (int)today_diff.TotalMinutes;
                    TimeSpan OverTime= new TimeSpan (0, 0, 0);
                    TimeSpan workHoure = new TimeSpan(Convert.ToInt32(company.NumberWorkHour),0,0);
                    // With NumberWorkHour 8 the limit is 480 minutes, so 570 minutes leaves
                    // overtime 01:30:00; at exactly 480 minutes the else branch still yields
                    // 00:00:00.
                    if (workHoure.TotalMinutes > today_diff.TotalMinutes)
                    {
                      att.Overtime = OverTime.ToString();
                    }
                    else
                    {
                        OverTime = today_diff.Subtract(workHoure);
                        att.Overtime = OverTime.ToString();
                    }
                    att.UpdateTimeLeaves(att);
                }
                else
                {
                    Attandance2 att = new Attandance2();
                    TimeSpan CurrentTime = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    att.TimeAttandance = CurrentTime.ToString();
                    att.EmployeeID = empId;
                    att.CompanyID =emp.CompanyID;
                    att.Date =today;
                    // countLogin starts at 1 on the day's first load.
                    att.countLogin =1;
                    att.active = true;
                    TelviniaDb_Context.Attandance2.Add(att);
                    TelviniaDb_Context.SaveChanges();
                }
            }
        }
    }
}
