/*
 * Lets a logged-in company post a job. On the first request it calls the master page's
 * disenable_Button and sends employee or job-seeker cookies to the error page. On save it reads
 * the company id from the same "User" cookie and stores a new Jobs2 row that is inactive until
 * approved. It then shows an alert and redirects to the jobs list.
 */
using Dorvivo.Model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorvivo.author
{
    public partial class AddJob : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first GET. A request without the cookie, or with any other Who
            // value, may view the form.
            if (!IsPostBack)
            {
                Master.disenable_Button();

                HttpCookie loginCookie = Request.Cookies["User"];
                if (loginCookie != null)
                {

                    string userType;
                    userType = loginCookie.Values["Who"];

                    if (userType == "Employee")
                    {
                        Response.Redirect("~/Pages/errorPage.aspx");
                    }
                    else if (userType == "JobSeekerUser")
                    {
                        Response.Redirect("~/Pages/errorPage.aspx");
                    }
                }

            }

        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            Db_Connection db = new Db_Connection();
            int companyId= 0;
            if (this.Page.IsValid == true)
            {
                HttpCookie loginCookie = Request.Cookies["User"];
                if (loginCookie != null && loginCookie.Values["Who"] == "CompanyUser")
                {
                    // If id is missing or not numeric, TryParse leaves companyId at 0 and the job
                    // is still saved with that id.
                    int.TryParse(loginCookie.Values["id"], out companyId);

                    //إضافة وظيفة
                    Jobs2 jo = new Jobs2();
                    jo.CompanyID = companyId;
                    jo.Name = txtName.Text;
                    jo.Describe = txtDescribe.Text;
                    jo.salary = txtSalary.Text;
                    jo.tasks = txtTasks.Text;
                    jo.city = ddlCity.SelectedItem.Text;
                    jo.date = System.DateTime.Now.Date;
                    jo.Active = false;     //غير مقبولة من الادارة,,Active=1 لو مقبولة
                                                              //Active=0 غير مفعلة لانها في مرحلة الموافقة }
                    jo.rejectManage = false;     //غير مرفوضه
                    jo.activeStr = "غير مفٌعلة";
                    db.Jobs2.Add(jo);
                    db.SaveChanges();

                    // The alert fires after a 3000 ms delay, then replaces the current history
                    // entry with the jobs page, so Back does not return to the filled form.
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "redirectJS", "setTimeout(function() { alert('إدارة الموقع تراجع الطلب ويتم نٌشره خلال 24 ساعة'); window.location.replace('../Pages/Jobs.aspx') }, 3000);", true);

                }
      


            }
        }

        /// <summary>
        /// Gives typed access to the master page. The cast throws InvalidCastException if the page
        /// is attached to a different master.
        /// </summary>
        public new MasterPages.MasterPageSub Master
        {
            get { return (MasterPages.MasterPageSub)base.Master; }
        }
    }


}
