using System.Data.SqlClient;

namespace taqeemi.DAL
{
    class Gate
    {
        public static string ConnectionString = "Data Source=db-server.example\\SQLEXPRESS; Initial Catalog = taqeemi ;  User Id=sa; Password=<password>;";
        public static SqlConnection GetConnection()
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            return conn;
        }
    }
}
