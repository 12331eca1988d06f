/*
 * ADO.NET access for the Users table, whose rows carry Name, Password, Type, a boolean Status and
 * a CustomerInfoID. Write methods send this object's own properties, all keyed on ID: Update
 * changes Name, Password, Type and Status, while updateStatus and update_CustomerID each change
 * one column. Readers map all six columns into new Users objects, and single-row readers return a
 * default object with ID 0 and null strings when nothing matches. Each method closes its
 * connection in finally; Insert turns a SqlException into a 0 result, and the others rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace taqeemi.DAL
{
    public class Users
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string Type { get; set; }
        public bool Status { get; set; }
        public int CustomerInfoID { get; set; }


        /// <summary>
        /// Inserts every property except ID and returns the ID reported by the OUTPUT clause. It
        /// returns 0 when that value is not positive or a SqlException occurs. Nothing here checks
        /// for an existing Name; BL.Users.AddUsers does that before calling this.
        /// </summary>
        protected int Insert()
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " insert into Users "
                + " (Name , Password , Type , Status , CustomerInfoID ) "
               + "  output INSERTED.ID "
                + "  Values (@Name , @Password ,@Type ,@Status , @CustomerInfoID ) ";

            SqlCommand Cmd = new SqlCommand(Query, Con);
            Cmd.Parameters.Clear();

            Cmd.Parameters.AddWithValue("@Name ", Name);
            Cmd.Parameters.AddWithValue("@Password ", Password);
            Cmd.Parameters.AddWithValue("@Type ", Type);
            Cmd.Parameters.AddWithValue("@Status ", Status);

            Cmd.Parameters.AddWithValue("@CustomerInfoID ", CustomerInfoID);
            try
            {
                Con.Open();
                int _ID = (int)Cmd.ExecuteScalar();
                if (_ID > 0)
                    return _ID;
                else
                    return 0;
            }
            catch (SqlException exception)
            {
                return 0;
            }
            finally
            {
                Con.Close();
            }
        }


        /// <summary>
        /// Rewrites Name, Password, Type and Status of the row whose ID matches this object's ID.
        /// CustomerInfoID is left as it is and changes only through update_CustomerID. Returns
        /// false when no row has that ID.
        /// </summary>
        protected bool Update()
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " Update Users Set "
            +"  Name = @Name "
            + ",Password=@Password "
            + ",Type=@Type "
            + ",Status=@Status";
            Query += " where ID=@ID";
            SqlCommand Cmd = new SqlCommand(Query, Con);
            Cmd.Parameters.AddWithValue("@ID", ID);
            Cmd.Parameters.AddWithValue("@Name", Name);
            Cmd.Parameters.AddWithValue("@Password", Password);
            Cmd.Parameters.AddWithValue("@Type ", Type);
            Cmd.Parameters.AddWithValue("@Status ", Status);

            try
            {
                Con.Open();

                int _Val = Cmd.ExecuteNonQuery();
                if (_Val > 0)
                    return true;
                else
                    return false;
            }
            catch (SqlException exception)
            {
                throw;
            }
            finally
            {
                Con.Close();
            }
        }


        /// <summary>
        /// Changes only the Status column for this ID, so the other properties on this object need
        /// not be loaded first. BL.Users.Login sets Status to true and reaches this through
        /// UpdateStatus. Returns true when a row was updated.
        /// </summary>
        protected bool updateStatus()
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " Update Users Set "
            + "  Status=@Status";
            Query += " where ID=@ID";
            SqlCommand Cmd = new SqlCommand(Query, Con);
            Cmd.Parameters.AddWithValue("@ID", ID);
            Cmd.Parameters.AddWithValue("@Status", Status);
            try
            {
                Con.Open();

                int _Val = Cmd.ExecuteNonQuery();
                if (_Val > 0)
                    return true;
                else
                    return false;
            }
            catch (SqlException exception)
            {
                throw;
            }
            finally
            {
                Con.Close();
            }
        }



        /// <summary>
        /// Writes CustomerInfoID alone for this object's ID and returns true when a row changed.
        /// Every other column keeps its stored value.
        /// </summary>
        protected bool update_CustomerID()
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " Update Users Set "
            + "  CustomerInfoID=@CustomerInfoID";
            Query += " where ID=@ID";
            SqlCommand Cmd = new SqlCommand(Query, Con);
            Cmd.Parameters.AddWithValue("@ID", ID);
            Cmd.Parameters.AddWithValue("@CustomerInfoID", CustomerInfoID);
            try
            {
                Con.Open();

                int _Val = Cmd.ExecuteNonQuery();
                if (_Val > 0)
                    return true;
                else
                    return false;
            }
            catch (SqlException exception)
            {
                throw;
            }
            finally
            {
                Con.Close();
            }
        }


        /// <summary>
        /// Deletes the row with this object's ID and returns whether one was removed. A second call
        /// for the same ID returns false.
        /// </summary>
        protected bool Delete()
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " Delete from Users "
                        + " where ID = @ID";
            SqlCommand Cmd = new SqlCommand(Query, Con);
            Cmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                Con.Open();

                int _Val = Cmd.ExecuteNonQuery();
                if (_Val > 0)
                    return true;
                else
                    return false;
            }
            catch (SqlException exception)
            {
                throw;
            }
            finally
            {
                Con.Close();
            }
        }


        /// <summary>
        /// The parameter hides the ID property, so the filter uses the argument, not this object's
        /// ID. The result is a new Users, filled from the first match or left at its defaults.
        /// </summary>
        protected Users SelectByID(int ID)
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " select * from Users"
                        + " where ID=@ID ";
            SqlCommand Cmd = new SqlCommand(Query, Con);
            Cmd.Parameters.AddWithValue("@ID", ID);
            Users After = new Users();
            try
            {
                Con.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                if (_DR.Read())
                {
                    After.ID = int.Parse(_DR["ID"].ToString());
                    After.Name = _DR["Name"].ToString();
                    After.Password = _DR["Password"].ToString();
                    After.Type = _DR["Type"].ToString();
                    // bool.Parse accepts the "True" or "False" text that a bit column's value
                    // gives. A NULL Status gives an empty string and throws FormatException.
                    After.Status = bool.Parse(_DR["Status"].ToString());
                    After.CustomerInfoID = int.Parse(_DR["CustomerInfoID"].ToString());
                }

            }
            catch (SqlException exception)
            {
                throw;
            }
            finally
            {
                Con.Close();
            }
            return After;
        }


        /// <summary>
        /// Loads the full table into a DataTable. When there are no rows the table is returned
        /// without ever being loaded, so it then has no columns as well as no rows.
        /// </summary>
        protected DataTable SelectAll()
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " select * from Users ";
            SqlCommand Cmd = new SqlCommand(Query, Con);
            DataTable dt = new DataTable();
            try
            {
                Con.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                if (_DR.HasRows)
                {
                    // Load consumes the reader. The return inside try still passes through
                    // finally, which closes the connection.
                    dt.Load(_DR);
                    return dt;
                }
            }
            catch (SqlException exception)
            {
                throw;
            }
            finally
            {
                Con.Close();
            }
            return dt;

        }


        /// <summary>
        /// Typed counterpart of SelectAll: one Users per row in server order, and an empty list for
        /// an empty table.
        /// </summary>
        protected List<Users> GetAll()
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " select * from Users ";
            SqlCommand Cmd = new SqlCommand(Query, Con);
            List<Users> LstBefore = new List<Users>();
            try
            {
                Con.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                while (_DR.Read())
                {
                    Users After = new Users();
                    After.ID = int.Parse(_DR["ID"].ToString());
                    After.Name = _DR["Name"].ToString();
                    After.Password = _DR["Password"].ToString();
                    After.Type = _DR["Type"].ToString();
                    After.Status = bool.Parse(_DR["Status"].ToString());
                    After.CustomerInfoID = int.Parse(_DR["CustomerInfoID"].ToString());
                    LstBefore.Add(After);
                }
                                     
            }
            catch (SqlException exception)
            {
                throw;
            }
            finally
            {
                Con.Close();
            }
            return LstBefore;
        }


        /// <summary>
        /// The parameter hides the Name property. Callers tell a miss from a hit by a null Name on
        /// the result, and both BL.Users.AddUsers and Login rely on that.
        /// </summary>
        protected Users getbyName(string Name)
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " select * from Users"
                       + " where Name=@Name ";
            SqlCommand Cmd = new SqlCommand(Query, Con);
            // A null argument leaves the parameter with a null value, which SqlClient treats as
            // not supplied. The command then fails with a SqlException that is rethrown.
            Cmd.Parameters.AddWithValue("@Name", Name);
            Users After = new Users();
            try
            {
                Con.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                if (_DR.Read())
                {
                    After.ID = int.Parse(_DR["ID"].ToString());
                    After.Name = _DR["Name"].ToString();
                    After.Password = _DR["Password"].ToString();
                    After.Type = _DR["Type"].ToString();
                    After.Status = bool.Parse(_DR["Status"].ToString());
                    After.CustomerInfoID = int.Parse(_DR["CustomerInfoID"].ToString());
                }
            }
            catch (SqlException exception)
            {
                throw;
            }
            finally
            {
                Con.Close();
            }
            return After;
        }


        /// <summary>
        /// Same mapping keyed on CustomerInfoID. If several users share one CustomerInfoID only the
        /// first returned row is used, and no match gives ID 0.
        /// </summary>
        protected Users SelectByCustomerInfoID(int CustomerInfoID)
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " select * from Users"
                        + " where CustomerInfoID=@CustomerInfoID ";
            SqlCommand Cmd = new SqlCommand(Query, Con);
            Cmd.Parameters.AddWithValue("@CustomerInfoID", CustomerInfoID);
            Users After = new Users();
            try
            {
                Con.Open();
                SqlDataReader _DR = Cmd.ExecuteReader();
                if (_DR.Read())
                {
                    After.ID = int.Parse(_DR["ID"].ToString());
                    After.Name = _DR["Name"].ToString();
                    After.Password = _DR["Password"].ToString();
                    After.Type = _DR["Type"].ToString();
                    After.Status = bool.Parse(_DR["Status"].ToString());
                    After.CustomerInfoID = int.Parse(_DR["CustomerInfoID"].ToString());
                }

            }
            catch (SqlException exception)
            {
                throw;
            }
            finally
            {
                Con.Close();
            }
            return After;
        }
    }
}
