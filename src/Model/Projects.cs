/*
 * Projects, their tasks and each employee's assignment to a project, with methods that load rows
 * in a new Db_Connection, overwrite chosen progress fields from the argument and save at once.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Dorvivo.Model
{
    public class Projects2
    {
        /// <summary>
        /// ProjectID does not fit the Id or Projects2Id convention, so the key is marked.
        /// </summary>
        [Key]
        public int ProjectID { get; set; }
        public string ProjectName { get; set; }
        public int? TasksNum { get; set; }
        public int? TasksDoneNum { get; set; }
        public string Completion_Rate { get; set; }
        public bool? Finish { get; set; }
        public bool? ForView { get; set; }

        public void Update_Columns_Projects(Projects2 project)
        {
            Db_Connection db = new Db_Connection();
            // Sets Finish as well as the done count and rate, while Update_Taskdone_Rate_Project
            // below leaves Finish as stored; TasksNum is never changed here, and Completion_Rate
            // is stored as the text the caller built.
            Projects2 p = db.Projects2.Single(pr => pr.ProjectID == project.ProjectID);
            p.Finish = project.Finish;
            p.TasksDoneNum = project.TasksDoneNum;
            p.Completion_Rate = project.Completion_Rate;
            db.SaveChanges();
        }

        public void Update_Taskdone_Rate_Project(Projects2 project)
        {
            Db_Connection db = new Db_Connection();
            Projects2 p = db.Projects2.Single(pr => pr.ProjectID == project.ProjectID);
            p.TasksDoneNum = project.TasksDoneNum;
            p.Completion_Rate = project.Completion_Rate;
            db.SaveChanges();
        }
    }

    public class Tasks2
    {
        /// <summary>
        /// Marked because TaskId does not match the Tasks2Id convention; ProjectId holds the owning
        /// project's key.
        /// </summary>
        [Key]
        public int TaskId { get; set; }
        public int ProjectId { get; set; }
        public string TaskName { get; set; }
        public bool? Finish { get; set; }
        public string FinshTime { get; set; }
        public string commentEmp { get; set; }
    }

    public class EmployeeTask
    {
        public int id { get; set; }
        public int EmployeeID { get; set; }
        public int ProjectID { get; set; }
        public string TotalTime { get; set; }
        public bool? Finish { get; set; }

        public void updateEmployeeTask(EmployeeTask employeeTask)
        {
            Db_Connection db = new Db_Connection();
            // Every row for this employee and project gets the same TotalTime and Finish.
            foreach (EmployeeTask et in db.EmployeeTasks.Where(t => t.EmployeeID == employeeTask.EmployeeID && t.ProjectID == employeeTask.ProjectID).ToList())
            {
                et.TotalTime = employeeTask.TotalTime;
                et.Finish = employeeTask.Finish;
            }
            db.SaveChanges();
        }
    }
}
