/*
 * Reads the taqeemi connection string once, on first use of the class, and hands out a new
 * unopened SqlConnection per call.
 */
using System.Configuration;
using System.Data.SqlClient;

namespace taqeemi.DAL
{
    class Gate
    {
        public static string ConnectionString = ConfigurationManager.ConnectionStrings["taqeemi"].ConnectionString;
        public static SqlConnection GetConnection()
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            return conn;
        }
    }
}
