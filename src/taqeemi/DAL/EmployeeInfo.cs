/*
 * Holds an employee profile linked to a user through UserID and writes it to the EmployeeInfo
 * table with a single insert that reports back the generated EmployeeID.
 */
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
        public string EmployeeBirthDate { get; set; }
        public string EmployeeEmail { get; set; }
        public string EmployeeJop { get; set; }
        public int UserID { get; set; }



        #region Add_Data_ADO





        /// <summary>
        /// Inserts every property except EmployeeID and returns the EmployeeID the OUTPUT clause
        /// yields. It returns 0 when that value is not positive or a SqlException is raised, and
        /// this object's EmployeeID is left unchanged. EmployeeBirthDate is sent as text, so
        /// converting it to the column's type is left to the database.
        /// </summary>
        protected int Insert()
        {
            SqlConnection Con = Gate.GetConnection();
            string Query = " insert into EmployeeInfo "
                + " (EmployeeFirstName , EmployeeLastName , EmployeeMobile , EmployeeGender , EmployeeBirthDate , EmployeeEmail ,EmployeeJop ,UserID  ) "
               + "  output INSERTED.EmployeeID "
                + "  Values (@EmployeeFirstName , @EmployeeLastName , @EmployeeMobile , @EmployeeGender , @EmployeeBirthDate , @EmployeeEmail ,@EmployeeJop ,@UserID ) ";

            SqlCommand Cmd = new SqlCommand(Query, Con);
            Cmd.Parameters.Clear();
            Cmd.Parameters.AddWithValue("@EmployeeFirstName", EmployeeFirstName);
            Cmd.Parameters.AddWithValue("@EmployeeLastName", EmployeeLastName);

            Cmd.Parameters.AddWithValue("@EmployeeMobile", EmployeeMobile);
            // EmployeeGender is a bool, which AddWithValue sends as a SQL bit.
            Cmd.Parameters.AddWithValue("@EmployeeGender", EmployeeGender);
            Cmd.Parameters.AddWithValue("@EmployeeBirthDate", EmployeeBirthDate);
            Cmd.Parameters.AddWithValue("@EmployeeEmail", EmployeeEmail);
            Cmd.Parameters.AddWithValue("@EmployeeJop", EmployeeJop);

            Cmd.Parameters.AddWithValue("@UserID", UserID);
            try
            {
                Con.Open();
                // A null result or a non-int column makes the unboxing cast throw an exception
                // other than SqlException, which the handler below does not catch.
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
     #endregion
    }
}
