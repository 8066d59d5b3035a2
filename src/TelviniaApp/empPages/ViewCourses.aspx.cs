/*
 * Shows a signed-in employee's training courses and records their feedback. On every request,
 * Page_Load uses the "User" cookie's id to bind GridViewCourses through
 * Attandance_Courses.GetCourses, or shows an error panel when the list is empty. Selecting a
 * course fills the detail fields and attachment lists and puts the course id in lblCourseId.
 * btnUpdate later reads it back from there. File rows stream their attachment from the host named
 * by the LessonsHost app setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;

namespace Dorvivo.TelviniaApp.empPages
{
    public partial class ViewCourses : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int id = 0;
            HttpCookie cookie = Request.Cookies["User"];
            // The cookie is read without a null check. If the id is not numeric, neither the grid
            // nor the error panel is touched.
            if (Int32.TryParse(cookie.Values["id"], out id))
            {
                    Attandance_Courses atCourse = new Attandance_Courses();
                    List<Attandance_Courses> userAttendCourses = atCourse.GetCourses(id);
                    // An empty course list shows PanelErr with the error text instead of binding
                    // the grid.
                    if (userAttendCourses.Count > 0)
                    {
                        GridViewCourses.DataSource = userAttendCourses;
                        GridViewCourses.DataBind();
                    }
                    else
                    {
                        lblError.Text = "لا يوجد دورات تدريبية لك";
                        PanelErr.Visible = true;
                    }
            }
        }

        /// <summary>
        /// Loads the selected course into the detail panel and records its id in both the session
        /// and lblCourseId.
        /// </summary>
        protected void GridViewCourses_SelectedIndexChanged(object sender, EventArgs e)
        {
                Db_Connection db = new Db_Connection();
                GridViewRow grd = GridViewCourses.SelectedRow;
                // The course id comes from HiddenField1 in the selected row. A value that is not
                // numeric skips everything below.
                HiddenField hf = (HiddenField)GridViewCourses.Rows[grd.DataItemIndex].FindControl("HiddenField1");
                int courseID = 0;
                if (Int32.TryParse(hf.Value, out courseID))
                {
                    // lblCourseId holds the id across the postback so that btnUpdate can read it.
                    Session["CourseID"] = courseID;
                    lblCourseId.Text = courseID.ToString();
                    // Single throws if no course, or more than one course, has this id.
                    Cours course = db.Courses.Single(cur => cur.CourseID == courseID);
                    txtCourseName.Text = course.name;
                    txtDescribe.Text = course.subjects;

                    // The same attachment list feeds both the file grid and ListView1.
                    List<AttachmentsCourse2> attachments = db.AttachmentsCourse2.Where(attach => attach.CourseID == courseID).ToList();
                    GridViewFilesCourse.DataSource = attachments;
                    GridViewFilesCourse.DataBind();

                    ListView1.DataSource = attachments;
                    ListView1.DataBind();

                    Panel_viewControls.Visible = true;
                }
        }

        /// <summary>
        /// The row's CommandArgument is used as the file name twice: in the download header, and
        /// appended to the LessonsHost setting to form the source address.
        /// </summary>
        protected void GridViewFilesCourse_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            Response.Clear();
            Response.ContentType = "application/octet-stream";
            Response.AppendHeader("Content-Disposition", "attachment; filename=" + e.CommandArgument);
            // The whole file is downloaded into memory with WebClient before it is written to the
            // response.
            Response.BinaryWrite(new System.Net.WebClient().DownloadData(System.Configuration.ConfigurationManager.AppSettings["LessonsHost"] + e.CommandArgument));
            // Response.End stops the page, so only the file bytes reach the browser.
            Response.End();
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            Attandance_Courses atCourse = new Attandance_Courses();
            int id = 0;
            HttpCookie cookie = Request.Cookies["User"];
            // The attendance record is updated only when the cookie id parses. The list is rebound
            // below either way.
            if (Int32.TryParse(cookie.Values["id"], out id))
            {
                atCourse.Attandance_Course = true;
                atCourse.Benefits = txtUsefull.Text;
                atCourse.EmpComment = txtEmpComment.Text;
                atCourse.EmpID = id;
                // Convert.ToInt32 throws if lblCourseId does not hold a number, so a course must
                // be selected first.
                atCourse.CourseID = Convert.ToInt32(lblCourseId.Text);
                atCourse.forView = false;

                atCourse.updateAttandanceCourses(atCourse);
            }

            // Rebinds after the update so the grid shows the saved values. If the id did not
            // parse, id is 0 here.
            List<Attandance_Courses> userAttCourses = atCourse.GetCourses(id);
            if (userAttCourses.Count > 0)
            {
                GridViewCourses.DataSource = userAttCourses;
                GridViewCourses.DataBind();
            }
            else
            {
                lblError.Text = "لا يوجد دورات تدريبية لك";
                PanelErr.Visible = true;
            }
        }
    }
}
