/*
 * ASMX web service that returns teleworker evaluation rows for a period. It runs the
 * "GetTelworkEvaluatio" stored procedure with the two period bounds, turns each result row into an
 * Evaluation, then closes the reader and the ConnectionDb connection. ScriptService lets client
 * script call it and get the list back as JSON.
 */
using Dorvivo.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.Services;



namespace Dorvivo
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class WebServiceTelvinia : System.Web.Services.WebService
    {

        [WebMethod]
        public List<Evaluation> GetTeleworkersEvaluations(DateTime PeriodStart, DateTime PeriodEnd)
        {


            List<Evaluation> evaluations = new List<Evaluation>();
            // The connection comes from ConnectionDb.OpenConnection and is given back through
            // ConnectionDb.CloseConnection once reading ends.
            SqlCommand sqlcomm = new SqlCommand("GetTelworkEvaluatio", ConnectionDb.OpenConnection());
            sqlcomm.CommandType = System.Data.CommandType.StoredProcedure;
            sqlcomm.Parameters.AddWithValue("@PeriodStart", PeriodStart);
            sqlcomm.Parameters.AddWithValue("@PeriodEnd", PeriodEnd);


            SqlDataReader reader = sqlcomm.ExecuteReader();

            while (reader.Read())
            {
                Evaluation jobEvaluation = new Evaluation();
                // Each column is turned into a string and then parsed. A database NULL becomes an
                // empty string, which these Convert calls reject with a FormatException, so the
                // call fails.
                jobEvaluation.PeriodStart = Convert.ToDateTime(reader["PeriodStart"].ToString());
                jobEvaluation.EstLaborOfficeId = Convert.ToInt32(reader["EstLaborOfficeId"].ToString());
                jobEvaluation.EstSequenceNumber = Convert.ToInt32(reader["EstSequenceNumber"].ToString());
                jobEvaluation.IdNumber = Convert.ToInt64(reader["IdNumber"].ToString());
                jobEvaluation.ActivityLevel = Convert.ToDecimal(reader["ActivityLevel"].ToString());
                jobEvaluation.LoginCount = Convert.ToInt32(reader["LoginCount"].ToString());
                jobEvaluation.LogoutCount = Convert.ToInt32(reader["LogoutCount"].ToString());
                jobEvaluation.AssignedTasks = Convert.ToInt32(reader["AssignedTasks"].ToString());
                jobEvaluation.CompletedTasks = Convert.ToInt32(reader["CompletedTasks"].ToString());
                jobEvaluation.TotalWorkTime = Convert.ToInt32(reader["TotalWorkTime"].ToString());

                evaluations.Add(jobEvaluation);
            }
            // The reader is closed before the connection so that the connection is released with
            // no open reader on it.
            reader.Close();
            ConnectionDb.CloseConnection();
            return evaluations;
        }
    }
}
