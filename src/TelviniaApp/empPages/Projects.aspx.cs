/*
 * Lets a signed-in employee, identified by the id in the User cookie, browse the open projects
 * they are assigned to, pick one to list its unfinished tasks, and record progress. Page_Load
 * fills the project grid. Choosing a project stores its id in lblProjectID, which btnSave_Click
 * later reads, and choosing a task stores its id in session state and hf_taskID.
 * ExecuteTasks_Projects is a page web method that writes one task's finish data through a stored
 * procedure. btnSave_Click counts one more task done, recomputes the project's completion rate and
 * worked time, rebinds the grids, and refreshes the employee's evaluation totals.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;
using System.Data.Entity;
using System.IO;
namespace Dorvivo.TelviniaApp.empPages
{
    public partial class Projects : System.Web.UI.Page
    {

        /// <summary>
        /// Runs on every request, postbacks included, so the project grid is rebound before any
        /// click handler below runs. Nothing is shown when the cookie's id does not parse as an
        /// integer.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {


            int id = 0;

            Db_Connection dbcon = new Db_Connection();
            HttpCookie myCookie = Request.Cookies["User"];
            List<Projects2> projects = new List<Projects2>();

            if (int.TryParse(myCookie.Values["id"], out id))
            {
                List<EmployeeTask> empTaskList = dbcon.EmployeeTasks.Where(empTk => empTk.EmployeeID == id).ToList();
                if (empTaskList.Count > 0)
                {
                    // Each assignment is looked up separately and only projects not finished and
                    // marked for view are kept. The grid can therefore be bound to an empty list
                    // when every assigned project is filtered out, and SingleOrDefault throws if
                    // two projects share one id.
                    foreach (var item in empTaskList)
                    {
                        Projects2 project = dbcon.Projects2.Where(proj => proj.ProjectID == item.ProjectID && proj.Finish == false
                                                     && proj.ForView == true).SingleOrDefault();
                        if (project != null)
                        {
                            projects.Add(project);
                        }
                    }
                    GridViewProjects.DataSource = projects;
                    GridViewProjects.DataBind();
                    GridViewProjects.Visible = true;
                    Panel_projects.Visible = false;
                }
                else
                {
                    GridViewProjects.Visible = false;
                    Panel_projects.Visible = true;
                    lblErr.Text = "هذا الموظف غير مؤكل بمشروع حتى الأن";
                }
            }


        }
        /// <summary>
        /// Parses the project id from the selected row's hidden field and puts it in lblProjectID,
        /// which is where btnSave_Click later reads it from.
        /// </summary>
        protected void GridViewProjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            var row = GridViewProjects.SelectedRow;/*----object from projects----*/
            // DataItemIndex is the row's position in the bound data, used here as the index into
            // Rows.
            HiddenField hf = (HiddenField)GridViewProjects.Rows[row.DataItemIndex].FindControl("HiddenField1");

            /*---------convert the id of the project from string to int----*/
            int projectID = int.Parse(hf.Value);

            lblProjectID.Text = projectID.ToString();

            Db_Connection dbConetion = new Db_Connection();

            /*--------this id from login page -------------*/
            HttpCookie myCookie = Request.Cookies["User"];
            int id = int.Parse(myCookie.Values["id"]);

            // Tasks are listed only when the employee has an assignment row for this project;
            // otherwise the task panel is hidden and a message is set.
            List<EmployeeTask> emplTask = dbConetion.EmployeeTasks.Where(empTask => empTask.EmployeeID == id
              && empTask.ProjectID == projectID).ToList();

            if (emplTask.Count > 0)
            {
                List<Tasks2> tasksList = dbConetion.Tasks2.Where(tas => tas.ProjectId == projectID && tas.Finish == false).ToList();
                if (tasksList.Count > 0)
                {
                    GridViewTasks.DataSource = tasksList;
                    GridViewTasks.DataBind();
                    PanelTasks.Visible = true;
                    Panel_projects.Visible = false;

                }
                else
                {
                    Panel_projects.Visible = true;
                    lblErr.Text = "لا يوجد مهام وظيفية";
                    PanelTasks.Visible = false;
                }

            }
            else
            {
                PanelTasks.Visible = false;

                lblerror.Visible = true;
                lblErr.Text = "لا يوجد مهام وظيفية للمشروع المختار";

            }
        }

        /// <summary>
        /// Shows Panel3 and remembers the chosen task id. If the label text is not an integer, the
        /// panel still shows but neither the session nor hf_taskID is updated.
        /// </summary>
        protected void GridViewTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            Panel3.Visible = true;

            var row = GridViewTasks.SelectedRow;
            Label taskID = (Label)GridViewTasks.Rows[row.DataItemIndex].FindControl("lbl_TaskID");

            int TaskID = 0;
            if (int.TryParse(taskID.Text, out TaskID))
            {
                Session["taskID"] = TaskID;
                hf_taskID.Value = TaskID.ToString();
            }
        }
        /// <summary>
        /// Static page method callable from client script. It has no access to page controls, so it
        /// reads the cookie through HttpContext.Current and takes the task fields from the posted
        /// object.
        /// </summary>
        [WebMethod]
        public static void ExecuteTasks_Projects(Tasks2 tk)
        {
            // only the signed-in employee who works on the task's project finishes it
            HttpCookie myCookie = HttpContext.Current.Request.Cookies["User"];
            int id = 0;
            Db_Connection dbcon = new Db_Connection();
            // Returns silently, without writing, when the cookie is absent, its role is not
            // Employee, its id is not an integer, or no task with tk.TaskId belongs to a project
            // among the employee's assignments. The ownership test runs as one query.
            if (myCookie == null || myCookie.Values["Who"] != "Employee" || !int.TryParse(myCookie.Values["id"], out id)
                || !dbcon.Tasks2.Any(tas => tas.TaskId == tk.TaskId && dbcon.EmployeeTasks.Any(empTask => empTask.EmployeeID == id && empTask.ProjectID == tas.ProjectId)))
                return;
            // The updateTask procedure receives the posted Finish, FinshTime and commentEmp values
            // as they arrive. btnSave_Click later splits FinshTime on colons, so it must be
            // hours:minutes:seconds text.
            SqlCommand command = new SqlCommand("updateTask", ConnectionDb.OpenConnection());
            command.CommandType = System.Data.CommandType.StoredProcedure;


            command.Parameters.AddWithValue("@TaskId", tk.TaskId);
            command.Parameters.AddWithValue("@Finish", tk.Finish);
            command.Parameters.AddWithValue("@FinshTime", tk.FinshTime);
            command.Parameters.AddWithValue("@commentEmp", tk.commentEmp);

            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                // In finally so a failing procedure call still closes the connection.
                ConnectionDb.CloseConnection();
            }
        }
        /// <summary>
        /// Returns the lowercase extension when it is one of six document or image types, else an
        /// empty string; for example Report.PDF gives .pdf and notes.txt gives an empty string.
        /// </summary>
        private string GetExtension(string fileName)
        {
            string ext = Path.GetExtension(fileName);
            switch (ext.ToLower())
            {
                case ".doc":
                    return ".doc";
                case ".docx":
                    return ".docx";
                case ".pdf":
                    return ".pdf";
                case ".jpeg":
                    return ".jpeg";
                case ".jpg":
                    return ".jpg";
                case ".png":
                    return ".png";
            }
            return "";
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            /*------------for counting the number of projects Done---------*/
            double tasks_num = 0;
            double tasks_donenum = 0;

             Db_Connection dbcon = new Db_Connection();
            int empid = 0;

            HttpCookie myCookie = Request.Cookies["User"];

            int.TryParse(myCookie.Values["id"], out empid);

                
                int proID = 0;

                if (int.TryParse(lblProjectID.Text, out proID))
                {
                    // When no project matches, prj is null and reading TasksNum below throws.
                    Projects2 prj = dbcon.Projects2.Where(pp => pp.ProjectID == proID).SingleOrDefault();

                    

                    tasks_num = (double)prj.TasksNum;
                    tasks_donenum = (double)prj.TasksDoneNum;
                    // Counts the task being saved now before the rate is computed.
                    ++tasks_donenum;

                    // Double division avoids integer truncation: with TasksNum 4 and TasksDoneNum
                    // 2 this gives 3 / 4 * 100 = 75, stored as "75 % ". The int cast truncates, so
                    // 2 of 3 gives 66.
                    double numed = tasks_donenum / tasks_num * 100;
                    int divNum = (int)numed;

                    string completion_Rate = divNum.ToString() + " % ";

                    char[] delimiterChars = { ':' };
                    string[] time;
                    TimeSpan TotalTime;
                    TimeSpan TotalTimeProject = new TimeSpan();


                int hours = 0;
                int min = 0;
                int sec = 0;

                // Only an exact 100 finishes the project, for example 3 of 3 giving 100.0. A value
                // above 100, reached when the stored done count already equals the total, matches
                // neither branch, so nothing is updated.
                if (numed == 100)
                {
                    prj.Finish = true;//set projectFinish
                    prj.ProjectID = proID;
                    prj.TasksDoneNum = (int)tasks_donenum;
                    prj.Completion_Rate = completion_Rate;
                    prj.Update_Columns_Projects(prj);
                    /*check num of tasks*/
                        List<Tasks2> tskListAfter = dbcon.Tasks2.Where(tt => tt.ProjectId == proID && tt.Finish == true).ToList();

                        if (tskListAfter.Count > 0)
                        {
                            foreach (Tasks2 item in tskListAfter)
                            {
                                // FinshTime must hold at least three colon-separated integers for
                                // hours, minutes and seconds; fewer parts throw
                                // IndexOutOfRangeException and non-numeric parts throw
                                // FormatException.
                                time = item.FinshTime.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                                TotalTime = new TimeSpan(Convert.ToInt32(time[0]), Convert.ToInt32(time[1]), Convert.ToInt32(time[2]));
                                // TotalTimeProject is still zero inside the loop, so each pass
                                // just adds this task's components, which may exceed 59.
                                hours +=  TotalTimeProject.Hours + TotalTime.Hours;
                                min +=  TotalTimeProject.Minutes + TotalTime.Minutes;
                                sec +=  TotalTimeProject.Seconds + TotalTime.Seconds;

                            }
                            // The TimeSpan constructor carries overflow: 01:40:30 plus 00:30:45
                            // gives hours 1, minutes 70, seconds 75, which becomes 02:11:15.
                            TotalTimeProject = new TimeSpan(hours, min, sec);


                        }
                        // Stores the summed time as TimeSpan text on the employee's assignment to
                        // this project and marks it finished.
                        EmployeeTask finishedTask = new EmployeeTask();
                        finishedTask.ProjectID = proID;
                        finishedTask.EmployeeID = empid;
                        finishedTask.TotalTime = TotalTimeProject.ToString();
                        finishedTask.Finish = true;
                        finishedTask.updateEmployeeTask(finishedTask);


                        // Rebuilds the project list so the finished project drops out. If no open
                        // project remains, the grid keeps the binding made by Page_Load earlier in
                        // this request.
                        List<Projects2> projectListr = new List<Projects2>();
                        List<EmployeeTask> employeeTaskFinish = dbcon.EmployeeTasks.Where(empTk => empTk.EmployeeID == empid).ToList();
                        if (employeeTaskFinish.Count > 0)
                        {
                            foreach (var item in employeeTaskFinish)
                            {
                                Projects2 project = dbcon.Projects2.Where(proj => proj.ProjectID == item.ProjectID && proj.Finish == false
                                                             && proj.ForView == true).SingleOrDefault();
                                if (project !=null)
                                {
                                    projectListr.Add(project);
                                }
                            }
                            if (projectListr.Count > 0)
                            {
                                GridViewProjects.DataSource = projectListr;
                                GridViewProjects.DataBind();
                                GridViewProjects.Visible = true;
                                Panel_projects.Visible = false;
                            }

                        }


                }
                else if (numed < 100)
                {
                    // Below 100 the project stays open: only the done count and rate are written,
                    // then the same time sum is stored with Finish false.
                    prj.ProjectID = proID;
                    prj.TasksDoneNum = (int)tasks_donenum;
                    prj.Completion_Rate = completion_Rate;
                    prj.Update_Taskdone_Rate_Project(prj);

                        List<Tasks2> tasksAfterTaskFinish = dbcon.Tasks2.Where(tt => tt.ProjectId == proID && tt.Finish == true).ToList();

                        if (tasksAfterTaskFinish.Count > 0)
                        {
                            foreach (Tasks2 item in tasksAfterTaskFinish)
                            {
                                time = item.FinshTime.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                                TotalTime = new TimeSpan(Convert.ToInt32(time[0]), Convert.ToInt32(time[1]), Convert.ToInt32(time[2]));
                                hours += TotalTimeProject.Hours + TotalTime.Hours;
                                min +=  TotalTimeProject.Minutes + TotalTime.Minutes;
                                sec +=  TotalTimeProject.Seconds + TotalTime.Seconds;

                            }
                            TotalTimeProject = new TimeSpan(hours, min, sec);

                        }
                        EmployeeTask perTaskTotalTime = new EmployeeTask();
                        perTaskTotalTime.ProjectID = proID;
                        perTaskTotalTime.EmployeeID = empid;
                        perTaskTotalTime.TotalTime = TotalTimeProject.ToString();
                        perTaskTotalTime.Finish = false;
                        perTaskTotalTime.updateEmployeeTask(perTaskTotalTime);


                        List<EmployeeTask> employeeTask = dbcon.EmployeeTasks.Where(empTask => empTask.EmployeeID == empid && empTask.ProjectID == proID).ToList();
                        
                        List<Tasks2> projectTaskList = new List<Tasks2>();
                        if (employeeTask.Count > 0)
                        {
                            foreach (EmployeeTask item in employeeTask)
                            {
                                // Every assignment row here has the same ProjectID, so each pass
                                // loads the same list and the last one is kept.
                                projectTaskList = dbcon.Tasks2.Where(tas => tas.ProjectId == item.ProjectID && tas.Finish == false).ToList();
                            }
                        }
                        // The task grid is rebound only when unfinished tasks remain; otherwise it
                        // keeps its previous rows.
                        if (projectTaskList.Count > 0)
                        {
                            GridViewTasks.DataSource = projectTaskList;
                            GridViewTasks.DataBind();
                            PanelTasks.Visible = true;
                            Panel_projects.Visible = false;
                        }

                }



            /*--------------------completed Tasks-------------------------*/
            var completedTasksList = (from task in dbcon.Tasks2.ToList()
                                      join empTk in dbcon.EmployeeTasks.ToList() on task.ProjectId equals empTk.ProjectID
                                      select new { task, empTk }).Where(tk => tk.task.Finish == true && tk.empTk.EmployeeID == empid).ToList();
            // Both tables are loaded in full and joined in memory on project id, so each finished
            // task is counted once per assignment row the employee has on its project.
            int completedTasks = completedTasksList.Count;
            /*--------------------TotalWorkTime-------------------------*/


            TimeSpan TotalWorkTime = new TimeSpan();
            TimeSpan timeSpan = new TimeSpan();

            List<EmployeeTask> employeeTotalTime = dbcon.EmployeeTasks.Where(tm => tm.EmployeeID == empid).ToList();

                foreach (var item in employeeTotalTime)
                {
                    // TotalTime values were written as TimeSpan.ToString text, which TryParse
                    // reads back; an unparsable value leaves timeSpan at zero and adds nothing.
                    TimeSpan.TryParse(item.TotalTime, out timeSpan);
                    TotalWorkTime += timeSpan;

                }
            Evaluation eval = new Evaluation();
            
                eval.EmpID = empid;
                eval.CompletedTasks = completedTasks;
                // Stored as whole minutes, truncated, so 02:11:15 gives 131.
                eval.TotalWorkTime = (int)TotalWorkTime.TotalMinutes;
                eval.UpdateTotalTimeCompleteTasks(eval);
            }


        }
    }
}
