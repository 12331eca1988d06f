/*
 * Maps the Department table to objects with ADO.NET. Every call takes a new connection from
 * Gate.GetConnection and closes it in finally, so calls share no connection state. The write
 * methods send parameterized statements and turn the affected-row count into a bool, returning
 * false for a SqlException instead of throwing it. The read methods build new Department objects
 * from a SqlDataReader and rethrow SqlException. All members are protected and reached through
 * BL.Department, whose Save picks Insert or Update by whether ID is 0.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace taqeemi.DAL
{
    public class Department
    {
        public int ID { get; set; }
        public string DepartmentName { get; set; }
        /// <summary>
        /// Adds a row with DepartmentName and lets the database assign the key. The key is not read
        /// back, so ID on this object is left unchanged, which is 0 when reached through Save.
        /// Returns true when at least one row was inserted, and false on zero rows or a
        /// SqlException.
        /// </summary>
        protected bool Insert() {
            SqlConnection con = Gate.GetConnection();
            string q = "INSERT into " +
                     "     Department " +
                     "     ( " +
                     "       DepartmentName " +
                     "     ) VALUES " +
                     "     ( " +
                     "      @DepartmentName " +
                     "     ) " +
                     "";

            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("@DepartmentName", DepartmentName);
            try
            {
                con.Open();
                int count = comm.ExecuteNonQuery();
                bool result = false;
                if (count > 0)
                {
                    result = true;
                }
                return result;
            }
            catch (SqlException)
            {
                return false;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Rewrites DepartmentName on the row whose key equals ID. An ID that matches no row
        /// affects 0 rows and returns false, the same value a database error gives, so a caller
        /// cannot tell the two apart.
        /// </summary>
        protected bool Update()
        {
            SqlConnection con = Gate.GetConnection();
            string q = "update " +
                      " Department " +
                      "  Set " +
                      "     DepartmentName =@DepartmentName " +
                      "  where " +
                      "     ID =@ID " +
                      "";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("@ID", ID);
            comm.Parameters.AddWithValue("@DepartmentName", DepartmentName);
            try
            {
                con.Open();
                int count = comm.ExecuteNonQuery();
                bool result = false;
                if (count > 0)
                {
                    result = true;
                }
                return result;
            }
            catch (SqlException)
            {
                return false;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Removes the row whose key equals ID, returning true only when a row was actually
        /// deleted.
        /// </summary>
        protected bool Delete()
        {
            SqlConnection con = Gate.GetConnection();
            string q = "Delete from Department where ID=@ID " +
                      "";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("@ID", ID);
            try
            {
                con.Open();
                int count = comm.ExecuteNonQuery();
                bool result = false;
                if (count > 0)
                {
                    result = true;
                }
                return result;
            }
            catch (SqlException)
            {
                return false;
            }
            finally
            {
                con.Close();
            }
        }
        protected Department GetbyID(int ID)
        {
            SqlConnection con = Gate.GetConnection();
            string q = "Select * from Department " +
                      " where " +
                      " ID = @ID " +
                      "";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.AddWithValue("@ID", ID);
            Department newObj = new Department();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                if (rdr.Read())
                {
                    // Because the value goes through ToString and int.Parse, a NULL key would
                    // throw FormatException. The SqlException catch does not take that exception,
                    // though finally still closes the connection.
                    newObj.ID = int.Parse(rdr["ID"].ToString());
                    newObj.DepartmentName = rdr["DepartmentName"].ToString();
                }

               }
            catch (SqlException ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
            }
            return newObj;
        }
        protected List<Department> Getall()
        {
            SqlConnection con = Gate.GetConnection();
            string q = " select * from Department " +
                "  ";
            SqlCommand comm = new SqlCommand(q, con);
            // An empty table yields this empty list, never null.
            List<Department> lst = new List<Department>();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                while (rdr.Read())
                {
                    Department p = new Department();
                    p.ID = int.Parse(rdr["ID"].ToString());
                    p.DepartmentName = rdr["DepartmentName"].ToString();
                    lst.Add(p);
                }

            }
            catch (SqlException ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
            }
            return lst;
        }
        /// <summary>
        /// Matches DepartmentName exactly. If several rows share the name, only the first one read
        /// is returned, and no match gives a default object with ID 0.
        /// </summary>
        protected Department GetbyName(string _Name)
        {
            SqlConnection con = Gate.GetConnection();
            string q = "Select * from Department " +
                      " where " +
                      " DepartmentName = @Name " +
                      "";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.AddWithValue("@Name", _Name);
            Department newObj = new Department();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                if (rdr.Read())
                {
                    newObj.ID = int.Parse(rdr["ID"].ToString());
                    newObj.DepartmentName = rdr["DepartmentName"].ToString();
                }

            }
            catch (SqlException ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
            }
            return newObj;
        }
    }
}
