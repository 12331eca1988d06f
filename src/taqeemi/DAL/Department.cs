/*
 * Reads the Department table with ADO.NET. Each method gets a connection from Gate.GetConnection,
 * runs a select and maps ID and DepartmentName from the SqlDataReader into new Department objects.
 * Any SqlException is rethrown, and finally closes the connection whether or not the read
 * succeeded. Single-row lookups return an unfilled Department when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using LinqExtensions;
using System.Data.Linq;

namespace taqeemi.DAL
{
    public partial class Department
    {
        public int ID { get; set; }
        public string DepartmentName { get; set; }
        #region adding data with ADO
        /// <summary>
        /// Builds one Department per row in reader order, so an empty table gives an empty list. A
        /// NULL ID reads as an empty string and int.Parse throws FormatException. The SqlException
        /// handler does not catch that, but finally still closes the connection.
        /// </summary>
        protected List<Department> Getall()
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from Department";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            List<Department> LstAfter = new List<Department>();
            try

            {
                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                while (_DR.Read())

                {
                    Department Deparment = new Department();
                    Deparment.ID = int.Parse(_DR["ID"].ToString());
                    Deparment.DepartmentName = _DR["DepartmentName"].ToString();
                    LstAfter.Add(Deparment);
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
        /// Returns the first matching row, or a new Department with ID 0 and a null DepartmentName
        /// when none matches. Callers therefore test for ID 0 rather than for null.
        /// </summary>
        protected Department GetbyID(int _ID)
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from Department where ID=@ID";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("ID", _ID);
            Department Deparment = new Department();
            try
            {

                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                if (_DR.Read())

                {
                    Deparment.ID = int.Parse(_DR["ID"].ToString());
                    Deparment.DepartmentName = _DR["DepartmentName"].ToString();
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
            return Deparment;


        }
        /// <summary>
        /// Matches DepartmentName as the database compares text. If several departments share the
        /// name, only the first row the server returns is mapped.
        /// </summary>
        protected Department GetbyName(string _Name)
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from Department where DepartmentName=@DepartmentName";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("DepartmentName", _Name);
            Department Deparment = new Department();
            try
            {

                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                if (_DR.Read())

                {
                    Deparment.ID = int.Parse(_DR["ID"].ToString());
                    Deparment.DepartmentName = _DR["DepartmentName"].ToString();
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
            return Deparment;


        }
        #endregion
    }
}
