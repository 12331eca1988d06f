/*
 * Maps the DepartmentStatement table to objects with ADO.NET; each row holds Statement text tied
 * to a department through DepartmentID. Every method opens its own connection from
 * Gate.GetConnection and closes it in finally, so nothing is shared between calls. Insert, Update
 * and Delete report success as a bool from the affected-row count and return false for a
 * SqlException, while the read methods rethrow it. BL.DepartmentStatement chooses between Insert
 * and Update by ID and publishes GetbydepartmentID, the lookup that lists one department's
 * statements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace taqeemi.DAL
{
    public class DepartmentStatement
    {
        public int ID { get; set; }
        public string Statement { get; set; }
        public int DepartmentID { get; set; }
        /// <summary>
        /// Inserts Statement and DepartmentID. The generated key is not read back, so ID on this
        /// object stays as it was. A SqlException raised by the database for these values is
        /// returned as false.
        /// </summary>
        protected bool Insert()
        {
            SqlConnection con = Gate.GetConnection();
            string q = "INSERT into " +
                     "     DepartmentStatement " +
                     "     ( " +
                     "       Statement " +
                     "      ,DepartmentID " +
                     "     ) VALUES " +
                     "     ( " +
                     "      @Statement " +
                     "      ,@DepartmentID " +
                     "     ) " +
                     "";

            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("@Statement", Statement);
            comm.Parameters.AddWithValue("@DepartmentID", DepartmentID);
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
        /// Overwrites both Statement and DepartmentID on the row whose key equals ID. A caller
        /// changing only the text must still carry the current DepartmentID, or the row takes
        /// whatever department the property holds, which is 0 on a fresh object. Returns false when
        /// no row matches or the statement fails.
        /// </summary>
        protected bool Update()
        {
            SqlConnection con = Gate.GetConnection();
            string q = "update " +
                      " DepartmentStatement " +
                      "  Set " +
                      "     Statement =@Statement " +
                      "    , DepartmentID =@DepartmentID " +
                      "  where " +
                      "     ID =@ID " +
                      "";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("@ID", ID);
            comm.Parameters.AddWithValue("@Statement", Statement);
            comm.Parameters.AddWithValue("@DepartmentID", DepartmentID);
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
        /// Deletes by ID only, returning true when at least one row was removed.
        /// </summary>
        protected bool Delete()
        {
            SqlConnection con = Gate.GetConnection();
            string q = "Delete from DepartmentStatement where ID=@ID " +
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
        /// <summary>
        /// As in the other lookups, the ID parameter hides the property. No match returns a default
        /// object with ID 0 and DepartmentID 0 rather than null.
        /// </summary>
        protected DepartmentStatement GetbyID(int ID)
        {
            SqlConnection con = Gate.GetConnection();
            string q = "Select * from DepartmentStatement " +
                      " where " +
                      " ID = @ID " +
                      "";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.AddWithValue("@ID", ID);
            DepartmentStatement newObj = new DepartmentStatement();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                if (rdr.Read())
                {
                    newObj.ID = int.Parse(rdr["ID"].ToString());
                    newObj.Statement = rdr["Statement"].ToString();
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
        /// Returns every statement of every department; an empty table gives an empty list.
        /// </summary>
        protected List<DepartmentStatement> Getall()
        {
            SqlConnection con = Gate.GetConnection();
            string q = " select * from DepartmentStatement " +
                "  ";
            SqlCommand comm = new SqlCommand(q, con);
            List<DepartmentStatement> lst = new List<DepartmentStatement>();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                while (rdr.Read())
                {
                    DepartmentStatement r = new DepartmentStatement();
                // ID and DepartmentID are parsed from their string forms, so a NULL in either
                // column throws FormatException. That exception is not caught here but still
                // passes through finally, which closes the connection.
                r.ID = int.Parse(rdr["ID"].ToString());
                    r.Statement = rdr["Statement"].ToString();
                    r.DepartmentID = int.Parse(rdr["DepartmentID"].ToString());
                    lst.Add(r);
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
        /// Collects every statement whose DepartmentID equals the argument, in the order the server
        /// returns them. An unknown department or 0 gives an empty list rather than an error.
        /// </summary>
        protected List<DepartmentStatement> GetbydepartmentID(int _DepartmentID)
        {
            SqlConnection con = Gate.GetConnection();
            string q = " select * from DepartmentStatement " +
                      "  where " +
                      "  DepartmentID=@DepartmentID " +
                "  ";
            SqlCommand comm = new SqlCommand(q, con);
            // The department number is sent as a parameter, so it is compared as an int and never
            // spliced into the SQL text.
            comm.Parameters.AddWithValue("@DepartmentID", _DepartmentID);
            List<DepartmentStatement> lst = new List<DepartmentStatement>();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                while (rdr.Read())
                {
                    DepartmentStatement r = new DepartmentStatement();
                    r.ID = int.Parse(rdr["ID"].ToString());
                    r.Statement = rdr["Statement"].ToString();
                    r.DepartmentID = int.Parse(rdr["DepartmentID"].ToString());
                    lst.Add(r);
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
        /// Matches Statement text exactly. Duplicate texts return only the first row read, and no
        /// match gives a default object with ID 0.
        /// </summary>
        protected DepartmentStatement GetbyStatement(string _Statement)
        {
            SqlConnection con = Gate.GetConnection();
            string q = "Select * from DepartmentStatement " +
                      " where " +
                      " Statement = @Statement " +
                      "";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.AddWithValue("@Statement", _Statement);
            DepartmentStatement newObj = new DepartmentStatement();
            try
            {
                con.Open();
                SqlDataReader rdr = comm.ExecuteReader();
                if (rdr.Read())
                {
                    newObj.ID = int.Parse(rdr["ID"].ToString());
                    newObj.Statement = rdr["Statement"].ToString();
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
    }
}
