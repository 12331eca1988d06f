/*
 * Reads the Employee table, where each row holds an EmployeeName and a DepartmentID, into Employee
 * objects; this class has no write methods. Each lookup opens its own connection from
 * Gate.GetConnection, binds its argument as a parameter, closes the connection in finally and
 * rethrows any SqlException. Single-row lookups return a default object with ID 0 when nothing
 * matches and list lookups return an empty list, so callers test ID or Count instead of null.
 * BL.Employee makes GetbydepartmentID public.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace taqeemi.DAL
{
    public class Employee
    {
        public int ID { get; set; }
        public string EmployeeName { get; set; }
        public int DepartmentID { get; set; }
        /// <summary>
        /// Matches EmployeeName exactly. When two employees share a name only the first row read is
        /// returned, so a name does not identify one employee.
        /// </summary>
        protected Employee GetbyEmployeeName(string _EmployeeName)
        {
            SqlConnection con = Gate.GetConnection();
            string q = "Select * from Employee " +
                      " where " +
                      " EmployeeName = @EmployeeName " +
                      "";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.AddWithValue("@EmployeeName", _EmployeeName);
            Employee newObj = new Employee();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                if (rdr.Read())
                {
                    newObj.ID = int.Parse(rdr["ID"].ToString());
                    newObj.EmployeeName = rdr["EmployeeName"].ToString();
                    newObj.DepartmentID = int.Parse(rdr["DepartmentID"].ToString());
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
        /// <summary>
        /// The ID parameter hides the property, so the query uses the argument and this object's
        /// own ID plays no part.
        /// </summary>
        protected Employee GetbyID(int ID)
        {
            SqlConnection con = Gate.GetConnection();
            string q = "Select * from Employee " +
                      " where " +
                      " ID = @ID " +
                      "";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.AddWithValue("@ID", ID);
            Employee newObj = new Employee();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                if (rdr.Read())
                {
                    // int.Parse over ToString means a NULL ID or DepartmentID throws
                    // FormatException. That exception escapes the SqlException catch, while
                    // finally still closes the connection.
                    newObj.ID = int.Parse(rdr["ID"].ToString());
                    newObj.EmployeeName = rdr["EmployeeName"].ToString();
                    newObj.DepartmentID = int.Parse(rdr["DepartmentID"].ToString());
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
        /// <summary>
        /// Loads every employee across all departments; no rows gives an empty list.
        /// </summary>
        protected List<Employee> Getall()
        {
            SqlConnection con = Gate.GetConnection();
            string q = " select * from Employee " +
                "  ";
            SqlCommand comm = new SqlCommand(q, con);
            List<Employee> lst = new List<Employee>();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                while (rdr.Read())
                {
                    Employee p = new Employee();
                    p.ID = int.Parse(rdr["ID"].ToString());
                    p.EmployeeName = rdr["EmployeeName"].ToString();
                    p.DepartmentID = int.Parse(rdr["DepartmentID"].ToString());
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
        /// Returns the employees whose DepartmentID equals the argument, for example every employee
        /// of department 2 when called with 2. A department with no employees gives an empty list.
        /// </summary>
        protected List<Employee> GetbydepartmentID(int _DepartmentID)
        {
            SqlConnection con = Gate.GetConnection();
            string q = " select * from Employee " +
                      "  where " +
                      "  DepartmentID=@DepartmentID " +
                "  ";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.AddWithValue("@DepartmentID", _DepartmentID);
            List<Employee> lst = new List<Employee>();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                while (rdr.Read())
                {
                    Employee p = new Employee();
                    p.ID = int.Parse(rdr["ID"].ToString());
                    p.EmployeeName = rdr["EmployeeName"].ToString();
                    p.DepartmentID = int.Parse(rdr["DepartmentID"].ToString());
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
    }
}
