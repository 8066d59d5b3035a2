/*
 * Lists every course: all Cours rows are loaded and bound to the list view on each request,
 * including postbacks.
 */
using Dorvivo.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorvivo.author
{
    public partial class Courses : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Db_Connection db = new Model.Db_Connection();
            List<Cours> courses = db.Courses.ToList();
            ListView1.DataSource = courses;
            ListView1.DataBind();
        }
    }
}
