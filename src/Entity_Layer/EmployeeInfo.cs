/*
 * Writes one EmployeeInfo row and hands back the key the database generated for it.
 */
using System;
using System.Data.SqlClient;

namespace taqeemi.DAL
{
    public class EmployeeInfo
    {
        public int EmployeeID { get; set; }
        public string EmployeeFirstName { get; set; }
        public string EmployeeLastName { get; set; }
        public string EmployeeMobile { get; set; }
        public bool EmployeeGender { get; set; }
        public DateTime EmployeeBirthDate { get; set; }
        public string EmployeeEmail { get; set; }
        public string EmployeeJop { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// OUTPUT INSERTED.ID makes the INSERT return the new row's ID as a single cell that
        /// ExecuteScalar reads, so one round trip both inserts the row and yields its key. The
        /// method returns the new ID when it is above 0 and returns 0 otherwise. A SqlException
        /// also gives 0, which SignUp treats as a failed insert.
        /// </summary>
        protected int Insert()
        {
            SqlConnection con = Gate.GetConnection();
            string q = " insert into EmployeeInfo  (EmployeeFirstName  " +
                       " , EmployeeLastName ,EmployeeMobile , EmployeeGender , EmployeeBirthDate , EmployeeEmail " +
                "  , EmployeeJop " +
                "  ,  UserID ) ";
            q = q +"  output INSERTED.ID "+
                " Values (@EmployeeFirstName  ,@EmployeeLastName " +
                " , @EmployeeMobile , @EmployeeGender , @EmployeeBirthDate , @EmployeeEmail  " +
                " , @EmployeeJop " +
                " , @UserID" +
                " ) ";
            SqlCommand comm = new SqlCommand(q, con);
            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("@EmployeeFirstName ", EmployeeFirstName);
            comm.Parameters.AddWithValue("@EmployeeLastName ", EmployeeLastName);
            comm.Parameters.AddWithValue("@EmployeeMobile ", EmployeeMobile);
            // AddWithValue infers the SQL type from the CLR value, so the bool gender is sent as
            // bit and the birth date as datetime.
            comm.Parameters.AddWithValue("@EmployeeGender ", EmployeeGender);
            comm.Parameters.AddWithValue("@EmployeeBirthDate ", EmployeeBirthDate);
            comm.Parameters.AddWithValue("@EmployeeEmail ", EmployeeEmail);
            comm.Parameters.AddWithValue("@EmployeeJop ", EmployeeJop);
            comm.Parameters.AddWithValue("@UserID ", UserID);
            try
            {
                con.Open();
                // The cast unboxes the scalar and needs the ID column to come back as int. Another
                // numeric type would throw InvalidCastException, which the catch does not handle.
                int id = (int)comm.ExecuteScalar();
                int result = 0;
                if (id > 0)
                {
                    result = id;
                }
                return result;
            }
            catch (SqlException)
            {
                return 0;
            }
            finally
            {
                con.Close();
            }
        }
    }
}
