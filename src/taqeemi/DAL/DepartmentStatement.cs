/*
 * ADO.NET data access for the DepartmentStatement table, whose rows tie a Statement text to a
 * DepartmentID. Insert, Update and Delete send this object's own properties as parameters, while
 * the lookups take their filter as an argument and build new objects from the reader. Every method
 * builds its own command on a connection from Gate.GetConnection and closes that connection in
 * finally. Insert turns a SqlException into a 0 result; the other methods rethrow it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using LinqExtensions;
using System.Data.Linq;
namespace taqeemi.DAL
{
    public class DepartmentStatement
    {
        public int ID { get; set; }
        public string Statement { get; set; }
        public int DepartmentID { get; set; }


        #region adding data with ADO

        /// <summary>
        /// Returns the ID generated for the new row, read back by ExecuteScalar through the OUTPUT
        /// Inserted.ID clause. It returns 0 when that value is not positive or a SqlException
        /// occurs. This object's ID is neither sent nor updated with the new value.
        /// </summary>
        protected int Insert()
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "insert into DepartmentStatement (Statement,DepartmentID)"
                                 + "output Inserted.ID "
                                 + "values (@Statement,@DepartmentID)";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("Statement", Statement);
            Cmd.Parameters.AddWithValue("DepartmentID", DepartmentID);

            try
            {
                CN.Open();
                // The unboxing cast needs the OUTPUT value to be an int. Exceptions other than
                // SqlException pass straight through the handler below.
                int ID = (int)Cmd.ExecuteScalar();
                if (ID > 0)
                    return ID;
                else
                    return 0;
            }
            catch (SqlException ex)
            {
                return 0;
            }
            finally
            {
                CN.Close();
            }

        }

        /// <summary>
        /// Rewrites Statement and DepartmentID of the row whose ID equals this object's ID. It
        /// returns true when at least one row changed, and false rather than throwing when no row
        /// has that ID.
        /// </summary>
        protected bool Update()
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "update DepartmentStatement set Statement=@Statement,DepartmentID=@DepartmentID"
                            + " where ID=@ID";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("ID", ID);
            Cmd.Parameters.AddWithValue("Statement", Statement);
            Cmd.Parameters.AddWithValue("DepartmentID", DepartmentID);
            try
            {
                CN.Open();
                int _Result = Cmd.ExecuteNonQuery();
                if (_Result > 0)
                    return true;
                else
                    return false;
            }

            catch (SqlException ex)
            {
                throw;
            }
            finally
            {
                CN.Close();
            }

        }

        /// <summary>
        /// Removes the row with this object's ID and returns true when a row was deleted. Deleting
        /// the same ID twice returns false the second time.
        /// </summary>
        protected bool Delete()
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "delete from DepartmentStatement "
                            + " where ID=@ID";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("ID", ID);
            try
            {
                CN.Open();
                int _Result = Cmd.ExecuteNonQuery();
                if (_Result > 0)
                    return true;
                else
                    return false;
            }
            catch (SqlException ex)
            {
                throw;
            }
            finally
            {
                CN.Close();
            }
        }


        /// <summary>
        /// Looks up by exact Statement text and maps the first row returned. No match gives a new
        /// object with ID 0, DepartmentID 0 and a null Statement.
        /// </summary>
        protected DepartmentStatement GetbyStatement(string _Statement)
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from DepartmentStatement where Statement=@Statement";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("Statement", _Statement);
            DepartmentStatement After = new DepartmentStatement();
            try
            {

                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                if (_DR.Read())

                {
                    After.ID = int.Parse(_DR["ID"].ToString());
                    After.Statement = _DR["Statement"].ToString();
                    // Both integer columns go through ToString and int.Parse, so a NULL
                    // DepartmentID in the row throws FormatException.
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
        /// Same mapping as GetbyStatement but filtered on the ID argument. An ID of 0 in the result
        /// signals that no row matched.
        /// </summary>
        protected DepartmentStatement GetbyID(int _ID)
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from DepartmentStatement where ID=@ID";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("ID", _ID);
            DepartmentStatement After = new DepartmentStatement();
            try
            {

                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                if (_DR.Read())

                {
                    After.ID = int.Parse(_DR["ID"].ToString());
                    After.Statement = _DR["Statement"].ToString();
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
        /// Collects every statement for the department in reader order. A department with none, or
        /// an unknown DepartmentID, gives an empty list.
        /// </summary>
        protected List<DepartmentStatement> GetbydepartmentID(int _DepartmentID)
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from DepartmentStatement where DepartmentID=@DepartmentID";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            Cmd.Parameters.AddWithValue("DepartmentID", _DepartmentID);
            List<DepartmentStatement> LstBefore = new List<DepartmentStatement>();
            try
            {

                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                while (_DR.Read())

                {
                    DepartmentStatement After = new DepartmentStatement();
                    After.ID = int.Parse(_DR["ID"].ToString());
                    After.Statement = _DR["Statement"].ToString();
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
        /// <summary>
        /// Reads the whole table with no filter or ORDER BY, so list order is whatever the server
        /// returns.
        /// </summary>
        protected List<DepartmentStatement> Getall()
        {
            SqlConnection CN = Gate.GetConnection();
            string Query = "select * from DepartmentStatement";
            SqlCommand Cmd = new SqlCommand(Query, CN);
            List<DepartmentStatement> LstAfter = new List<DepartmentStatement>();
            try

            {
                CN.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                while (_DR.Read())

                {
                    DepartmentStatement Deparment = new DepartmentStatement();
                    Deparment.ID = int.Parse(_DR["ID"].ToString());
                    Deparment.Statement = _DR["Statement"].ToString();
                    Deparment.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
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
        #endregion
    }
}
