/*
 * Records an employee's arrival and departure for the current day, using the id in
 * Session["employeeID"] and the company's configured attendance and leave times. On first load, an
 * active record for today enables only the leave button; without one, only the arrival button is
 * enabled; an inactive record for today disables both. Arrival adds an active Attandance row with
 * its lateness. Leave finds today's active row and passes worked hours plus overtime or
 * early-leave time to leaveEmp.
 */
using Dorvivo.Model;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorvivo.TelviniaApp.empPages
{
    public partial class Index : System.Web.UI.Page
    {
        /// <summary>
        /// The date, day-of-month and time labels are set on every request. Button state is decided
        /// only on the first load; later postbacks keep whatever the click handlers set.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
           

            lblDate.Text = DateTime.Now.Date.ToShortDateString();

            lblDay.Text = DateTime.Today.Day.ToString();

            lblTime.Text = DateTime.Now.ToShortTimeString();

            if (!this.IsPostBack)
            {

                int empid = 0;

                // Session["employeeID"] must be present. If its text isn't an integer, empid stays
                // 0 and the queries below run with 0.
                var valid = int.TryParse(Session["employeeID"].ToString(), out empid);
               
                Db_Connection db = new Db_Connection();

                var empAtt = db.Attandances.Where(att => att.EmployeeID == empid && att.active == true).ToList();

                // Today's active row is looked for in memory, among all of the employee's active
                // rows loaded above.
                var attandanceToday = empAtt.Any(dat => dat.Date == DateTime.Today.Date  && dat.EmployeeID == empid && dat.active == true);

                if (attandanceToday == true)
                {
                    btnAttandance.Enabled = false;
                    btnLeave.Enabled = true;
                }
                else
                {
                    btnAttandance.Enabled = true;
                    btnLeave.Enabled = false;
                }

                // An inactive row dated today overrides the choice above: both buttons are
                // disabled, and the message says attendance and leave can't be recorded twice for
                // the same day.
                var todayList = db.Attandances.Where(dat => dat.Date == DateTime.Today.Date && dat.EmployeeID == empid && dat.active == false).ToList();


                if (todayList.Count > 0)
                {
                    btnAttandance.Enabled = false;
                    btnLeave.Enabled = false;
                    Panel1.Visible = true;
                    lblErr.Text = "لا يجوز تسجيل الحضور والانصراف لنفس اليوم مرتين";
                }

            }
        }

        protected void btnAttandance_Click(object sender, EventArgs e)
        {
            Db_Connection db = new Db_Connection();
            Attandance a = new Attandance();

            int empid = 0;

           var valid = int.TryParse(Session["employeeID"].ToString(), out empid);
           
          

            if (valid == true)
            {


                // Single throws unless exactly one employee and exactly one company options row
                // match.
                var employee = db.Employees.Single(emp => emp.id == empid);

                var comAtt = db.CompanyOptions.Single(com => com.CompanyID == employee.CompanyID);

                a.EmployeeID = employee.id;
                a.active = true;

                a.CompanyID = employee.CompanyID;

                // TimeAttandance is the current time cut to whole seconds, while Late uses the
                // full TimeOfDay and can carry fractions of a second. Arriving at 08:15:30 against
                // an AttandanceTime of 08:00 gives about "00:15:30", and arriving at 07:50 gives
                // "-00:10:00".
                var timeNow = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

                a.TimeAttandance = timeNow.ToString();
                a.Date = DateTime.Now.Date;
                var time = DateTime.Now.TimeOfDay - comAtt.AttandanceTime.Value;
                a.Late = time.ToString();

                db.Attandances.Add(a);
                db.SaveChanges();

                btnAttandance.Enabled = false;
                btnLeave.Enabled = true;
            }

        }

        protected void btnLeave_Click(object sender, EventArgs e)
        {
            Db_Connection db = new Db_Connection();

            int empid = 0;

            var valid = int.TryParse(Session["employeeID"].ToString(), out empid);
           

            var employee = db.Employees.Single(emp => emp.id == empid);

            var comAtt = db.CompanyOptions.Single(com => com.CompanyID == employee.CompanyID);

            Attandance attandanceEmp = new Attandance();

            TimeSpan dateLeaveEmp = comAtt.LeaveTime.Value;

            var timeNow = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            TimeSpan dateOver = new TimeSpan();
            TimeSpan dateEarly = new TimeSpan();
            TimeSpan dateAttandanceEmp = new TimeSpan();

            // Exactly one active row for this employee dated today must exist, or Single throws.
            // Its stored arrival text is parsed back to a TimeSpan; if parsing fails, nothing is
            // saved and the leave button stays enabled.
            var attandanceToday = db.Attandances.Single(empAtt => empAtt.EmployeeID == employee.id && empAtt.active == true && empAtt.Date == DateTime.Today.Date);

            var parse = TimeSpan.TryParse(attandanceToday.TimeAttandance, out dateAttandanceEmp);

            if (parse == true)
            {
                var workTime = timeNow - dateAttandanceEmp;


                // Worked hours round at 30 minutes. Arriving at 08:00:00 and leaving at 16:40:00
                // gives 8:40, so 9 hours; leaving at 16:20:00 gives 8.
                int hoursOver = workTime.Hours;
                if (workTime.Minutes >= 30)
                    hoursOver = workTime.Hours + 1;
                else
                    hoursOver = workTime.Hours;

                // Leaving at or after LeaveTime records the difference as overtime, with a zero
                // early time. Leaving before it records the shortfall as early time, with overtime
                // "00:00:00". With a LeaveTime of 17:00:00, leaving at 16:40:00 gives an early
                // time of 00:20:00.
                if (timeNow >= dateLeaveEmp)
                {
                    dateOver = timeNow.Subtract(dateLeaveEmp);
                    
                    attandanceEmp.leaveEmp(empid, DateTime.Now.Date, timeNow.ToString(), dateOver.ToString(), hoursOver, dateEarly);
                }
                else
                {

                    dateEarly = dateLeaveEmp.Subtract(timeNow);
                    
                    attandanceEmp.leaveEmp(empid, DateTime.Now.Date, timeNow.ToString(), dateOver.ToString(), hoursOver,dateEarly);

                }

                btnLeave.Enabled = false;
            }


        }
    }
}
