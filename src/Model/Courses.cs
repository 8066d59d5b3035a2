/*
 * Entities for courses, their attachments and each employee's enrollment in a course, where the
 * employee's attendance, benefits and comment are recorded.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Dorvivo.Model
{
    public class Cours
    {
        /// <summary>
        /// The key needs [Key] because CourseID does not follow the Id or CoursId naming
        /// convention.
        /// </summary>
        [Key]
        public int CourseID { get; set; }
        public string name { get; set; }
        public string subjects { get; set; }
    }

    public class AttachmentsCourse2
    {
        public int id { get; set; }
        public int CourseID { get; set; }
        public string FileName { get; set; }
    }

    public class Attandance_Courses
    {
        public int id { get; set; }
        public int EmpID { get; set; }
        public int CourseID { get; set; }
        public bool? Attandance_Course { get; set; }
        public string Benefits { get; set; }
        public string EmpComment { get; set; }
        public bool? forView { get; set; }

        // the courses the employee is enrolled in and has not closed
        public List<Attandance_Courses> GetCourses(int empID)
        {
            // forView != false keeps rows whose forView is true or null.
            return new Db_Connection().Attandance_Courses.Where(ac => ac.EmpID == empID && ac.forView != false).ToList();
        }

        public void updateAttandanceCourses(Attandance_Courses course)
        {
            Db_Connection db = new Db_Connection();
            // Single needs exactly one row per employee and course; setting forView to false here
            // removes the course from GetCourses.
            Attandance_Courses ac = db.Attandance_Courses.Single(a => a.EmpID == course.EmpID && a.CourseID == course.CourseID);
            ac.Attandance_Course = course.Attandance_Course;
            ac.Benefits = course.Benefits;
            ac.EmpComment = course.EmpComment;
            ac.forView = course.forView;
            db.SaveChanges();
        }
    }
}
