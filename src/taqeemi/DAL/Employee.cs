/*
 * Read-only ADO.NET access to the Employee table, mapping ID, EmployeeName and DepartmentID from
 * each row. Every query gets its connection from Gate.GetConnection, binds any filter as a
 * parameter, rethrows SqlException and closes the connection in finally. List methods return an
 * empty list when nothing matches; single-row methods return a new Employee with default values
 * instead of null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using LinqExtensions;
using System.Data.Linq;

namespace taqeemi.DAL
{
   public class Employee
    {
        public int ID { get; set; }
        public string EmployeeName { get; set; }
        public int DepartmentID { get; set; }

        #region adding data with ADO
        /// <summary>
        /// Returns one Employee per row of the unfiltered table, in server order. The local
        /// variable shares the class name, so inside the loop Employee.ID and the lines below it
        /// refer to the new instance.
        /// </summary>
        protected List<Employee> Getall()
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from Employee";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            List<Employee> LstAfter = new List<Employee>();
            try

            {
                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                while (_DR.Read())

                {
                    Employee Employee = new Employee();
                    // A NULL ID or DepartmentID reaches int.Parse as an empty string and throws
                    // FormatException. That exception escapes the SqlException handler, and
                    // finally still closes the connection.
                    Employee.ID = int.Parse(_DR["ID"].ToString());
                    Employee.EmployeeName = _DR["EmployeeName"].ToString();
                    Employee.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                    LstAfter.Add(Employee);
                }
            }

            catch (SqlException ex)
            {
                throw;
            }

            finally
            {
                CN.Close();
            }

            return LstAfter;

        }



        /// <summary>
        /// Returns the first row with this ID, or an Employee with ID 0, DepartmentID 0 and a null
        /// EmployeeName when none matches.
        /// </summary>
        protected Employee GetbyID(int _ID)
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from Employee where ID=@ID";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("ID", _ID);
            Employee After = new Employee();
            try
            {

                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                if (_DR.Read())

                {
                    After.ID = int.Parse(_DR["ID"].ToString());
                    After.EmployeeName = _DR["EmployeeName"].ToString();
                    After.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                }
            }
            catch (SqlException ex)
            {
                throw;
            }

            finally
            {
                CN.Close();
            }
            return After;


        }


        /// <summary>
        /// Exact match on EmployeeName. With duplicates only the first returned row is mapped, and
        /// the caller cannot tell that others exist.
        /// </summary>
        protected Employee GetbyEmployeeName(string _EmployeeName)
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from Employee where EmployeeName=@EmployeeName";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("EmployeeName", _EmployeeName);
            Employee After = new Employee();
            try
            {

                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                if (_DR.Read())

                {
                    After.ID = int.Parse(_DR["ID"].ToString());
                    After.EmployeeName = _DR["EmployeeName"].ToString();
                    After.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                }
            }
            catch (SqlException ex)
            {
                throw;
            }

            finally
            {
                CN.Close();
            }
            return After;


        }

        /// <summary>
        /// Returns the employees of one department in server order. An empty list covers both a
        /// department with no staff and an unknown DepartmentID.
        /// </summary>
        protected List<Employee> GetbydepartmentID(int _DepartmentID)
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from Employee where DepartmentID=@DepartmentID";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("DepartmentID", _DepartmentID);
            List<Employee> LstBefore = new List<Employee>();
            try
            {

                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                while (_DR.Read())

                {
                    Employee After = new Employee();
                    After.ID = int.Parse(_DR["ID"].ToString());
                    After.EmployeeName = _DR["EmployeeName"].ToString();
                    After.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                    LstBefore.Add(After);
                }
            }
            catch (SqlException ex)
            {
                throw;
            }

            finally
            {
                CN.Close();
            }
            return LstBefore;
        }
        #endregion
    }
}
