using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using Dorvivo.Model;
using System.Web.Routing;

namespace Dorvivo
{
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            // Code that runs on application startup
        
        }
        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }
        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
            // the pages' User cookie holds the values of the sign-in ticket that Log_In wrote, never what the client sends
            Request.Cookies.Remove("User");
            FormsIdentity identity = Context.User == null ? null : Context.User.Identity as FormsIdentity;
            if (identity != null && identity.Ticket.UserData != "")
            {
                HttpCookie userCookie = new HttpCookie("User");
                userCookie.Values.Add(HttpUtility.ParseQueryString(identity.Ticket.UserData));
                Request.Cookies.Add(userCookie);
            }
        }

        protected void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            if (User.Identity.IsAuthenticated)
            {
                if (Request.Cookies["User"] == null)
                {
                    System.Web.Security.FormsAuthentication.SignOut();
                    Session.Abandon();
                    System.Web.HttpContext.Current.Response.Redirect("~/Login/Log_In.aspx");
                }
                else
                {
                    HttpCookie nameCookie = Request.Cookies["User"];
                    Session["UserID"] = nameCookie.Values["id"];
                    Session["WhoUser"] = nameCookie.Values["Who"];
                }
            }
           

            
        }

        protected void Session_End(object sender, EventArgs e)
        {
            // Code that runs when a session ends. 
            // Note: The Session_End event is raised only when the sessionstate mode
            // is set to InProc in the Web.config file. If session mode is set to StateServer 
            // or SQLServer, the event is not raised.
            Db_Connection db_con = new Db_Connection();

            if (Session["WhoUser"] == null)
            {
            }
            else
            {

                string userID = Convert.ToString(Session["UserID"]);
                string who = Convert.ToString(Session["WhoUser"]);
                if (who == "JobSeekerUser")
                {
                    JobSeeker js = new JobSeeker();
                    js.id = int.Parse(userID);
                    js.logged_in = false;
                    js.UpdateLogged(js);
                }
                else
                {
                    if (who == "Employee")
                    {
                        int empID = int.Parse(userID);
                        Employee emp = db_con.Employees.SingleOrDefault(empl => empl.id == empID);
                        JobSeeker js = new JobSeeker();
                        js.id = emp.JobSeekerID.Value;
                        js.logged_in = false;
                        js.UpdateLogged(js);

                    }
                    else if (who == "CompanyUser")
                    {
                        Company com = new Company();
                        com.CompanyID = int.Parse(userID);
                        com.logged_in = false;
                        com.UpdateLogged(com);

                    }
                }
            }
        }

        protected void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown

        }
    }
}
