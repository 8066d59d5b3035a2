/*
 * Opens and closes raw ADO.NET connections for stored-procedure calls and clears the logged-in
 * flag of an account on sign-out.
 */
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;

namespace Dorvivo.Model
{
    public static class ConnectionDb
    {
        /// <summary>
        /// ThreadStatic gives each thread its own connection, so OpenConnection and CloseConnection
        /// must run on the same thread to pair up.
        /// </summary>
        [System.ThreadStatic]
        private static SqlConnection connection;

        public static SqlConnection OpenConnection()
        {
            connection = new SqlConnection(ConfigurationManager.ConnectionStrings["Db_Connection"].ConnectionString);
            connection.Open();
            return connection;
        }

        public static void CloseConnection()
        {
            // Does nothing when this thread has not opened a connection.
            if (connection != null)
                connection.Close();
        }

        // clears the logged_in flag of the account that signs out
        public static void LogOut(string who, string id)
        {
            int userID;
            // A non-numeric id leaves every account unchanged, as does any who value other than
            // the three handled below.
            if (!int.TryParse(id, out userID))
                return;
            if (who == "CompanyUser")
            {
                Company com = new Company();
                com.CompanyID = userID;
                com.logged_in = false;
                com.UpdateLogged(com);
            }
            else if (who == "JobSeekerUser" || who == "Employee")
            {
                JobSeeker js = new JobSeeker();
                js.id = userID;
                if (who == "Employee")
                    js.id = new Db_Connection().Employees.Single(emp => emp.id == userID).JobSeekerID.Value;
                js.logged_in = false;
                js.UpdateLogged(js);
            }
        }
    }
}
