/*
 * Shows the course named by the id query value together with its attachments. A row command serves
 * a download by fetching the file from the address in the LessonsHost app setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;

namespace Dorvivo.author
{
    public partial class view_course : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string url_course_id = Request.QueryString["id"];
            Db_Connection db = new Db_Connection();
            int course_id = 0;
            // A missing or non-numeric id leaves the page unfilled.
            if (int.TryParse(url_course_id, out course_id))
            {
                Cours specific_course = db.Courses.SingleOrDefault(cur => cur.CourseID == course_id);
                // Redirect ends the response, so the lines below run only for an existing course.
                if (specific_course == null)
                    Response.Redirect("~/author/Courses.aspx");
                txtCourseName.Text = specific_course.name;
                txtDescribe.Text = specific_course.subjects;
                // The same attachment list feeds both the grid and the list view.
                List<AttachmentsCourse2> attach_course = db.AttachmentsCourse2.Where(attach => attach.CourseID == course_id).ToList();
                GridView_Cvs.DataSource = attach_course;
                GridView_Cvs.DataBind();

                ListView1.DataSource = attach_course;
                ListView1.DataBind();
            }


        }

        protected void GridView_Cvs_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            Response.Clear();
            Response.ContentType = "application/octet-stream";
            // CommandArgument is used both as the download's file name and as the path appended to
            // LessonsHost.
            Response.AppendHeader("Content-Disposition", "attachment; filename=" + e.CommandArgument);
            Response.BinaryWrite(new System.Net.WebClient().DownloadData(System.Configuration.ConfigurationManager.AppSettings["LessonsHost"] + e.CommandArgument));

            // Response.End keeps the page from writing its own markup after the file bytes.
            Response.End();
        }







    }
}
