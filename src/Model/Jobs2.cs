/*
 * Job posting entity that reads approved jobs through Entity Framework and one company's jobs
 * through a stored procedure over ConnectionDb.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Dorvivo.Model
{
    public class Jobs2
    {
        public int id { get; set; }
        public int CompanyID { get; set; }
        public string Name { get; set; }
        public string Describe { get; set; }
        public string salary { get; set; }
        public string tasks { get; set; }
        public string city { get; set; }
        public DateTime? date { get; set; }
        public bool? Active { get; set; }
        public bool? rejectManage { get; set; }
        public string activeStr { get; set; }
        public int? EmployeeID { get; set; }

        // the jobs the management approved
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public List<Jobs2> Get_jobs
        {
            // NotMapped keeps Entity Framework from treating this list as a relationship; rows
            // with Active null or false are left out, and each read runs a new query and returns a
            // fresh list.
            get { return new Db_Connection().Jobs2.Where(j => j.Active == true).ToList(); }
        }

        public DataTable GetJobsByCompanyID(int companyID)
        {
            // Opens this thread's ConnectionDb connection, which CloseConnection after Fill
            // closes; the table's columns are whatever the GetJobsByCompanyID procedure returns.
            SqlCommand cmd = new SqlCommand("GetJobsByCompanyID", ConnectionDb.OpenConnection());
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@CompanyID", companyID);
            DataTable table = new DataTable();
            new SqlDataAdapter(cmd).Fill(table);
            ConnectionDb.CloseConnection();
            return table;
        }

        public void UpdateActive_Jobs(Jobs2 job)
        {
            Db_Connection db = new Db_Connection();
            // Single throws unless one job has this id; Active and EmployeeID are both
            // overwritten.
            Jobs2 j = db.Jobs2.Single(jb => jb.id == job.id);
            j.Active = job.Active;
            j.EmployeeID = job.EmployeeID;
            db.SaveChanges();
        }
    }
}
