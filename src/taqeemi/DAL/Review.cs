/*
 * Maps rows of the Review table to Review objects. Each row is an employee and customer pair with
 * fourteen integer ratings, two comments and summary fields. Insert writes one row from this
 * object's properties. The readers select by employee, by customer, by both or with no filter, and
 * each fills a different subset of properties; fields a reader skips keep their defaults of 0 or
 * null. Every method takes its connection from Gate.GetConnection, rethrows SqlException and
 * closes the connection in finally. A NULL in any integer column it maps makes int.Parse throw
 * FormatException.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace taqeemi.DAL
{
        public class Review
        {
                /// <summary>
                /// Every reader maps ID, but Insert never sends it. It is 0 on an object returned
                /// for a lookup that found no row.
                /// </summary>
                public int ID { get; set; }
                /// <summary>
                /// Used as the filter by GetByEmployeeID, GetbyEmID, GetLstbyEmployeeID and
                /// GetByCustomerandEmployeeID, and mapped by every reader.
                /// </summary>
                public int EmployeeID { get; set; }
                public int DepartmentID { get; set; }
                /// <summary>
                /// Not in Insert's column list. Only GetbyEmID, GetbyCustomerID and getall fill it,
                /// from a DepartmentName column in their results.
                /// </summary>
                public string DepartmentName { get; set; }
                /// <summary>
                /// Used as the filter by GetByCustomerandEmployeeID and GetbyCustomerID.
                /// GetLstbyCustomerID and GetdisbyCustomerID read it but do not filter on it.
                /// </summary>
                public int CustomerID { get; set; }
                /// <summary>
                /// WorkingHours through General are the fourteen integer ratings Insert writes.
                /// Which of them a Review carries depends on the reader that built it.
                /// </summary>
                public int WorkingHours { get; set; }
                public int Dealing { get; set; }
                public int Attention { get; set; }
                public int Cleanliness { get; set; }
                public int UnderPressure { get; set; }
                public int Policies { get; set; }
                public int Performance { get; set; }
                public int Responsibility { get; set; }
                public int Attendance { get; set; }
                public int CheckBugs { get; set; }
                public int constructive { get; set; }
                public int SolveProblems { get; set; }
                public int OutOfTheBox { get; set; }
                public int General { get; set; }
                public string PositiveComment { get; set; }
                public string NegativeComment { get; set; }
                /// <summary>
                /// Held as text. Insert writes it as given and GetLstbyEmployeeID reads it back
                /// through ToString, so no numeric check applies.
                /// </summary>
                public string Total { get; set; }
                /// <summary>
                /// Statement and EmployeeName are stored on the review row itself by Insert, so
                /// they hold whatever text the caller set at insert time.
                /// </summary>
                public string Statement { get; set; }
                public string EmployeeName { get; set; }
                /// <summary>
                /// Never written by Insert. Only the three readers that select Date fill it, as the
                /// ToString text of the column value.
                /// </summary>
                public string Date { get; set; }
                /// <summary>
                /// SumRev and TotalRev are written by Insert and read back only by
                /// GetLstbyEmployeeID; every other reader leaves them at 0.
                /// </summary>
                public int SumRev { get; set; }
                public int TotalRev { get; set; }



                /// <summary>
                /// Writes one row from all properties except ID, DepartmentName and Date. Those
                /// three are absent from the column list, so the row gets whatever the table
                /// supplies for them. Nothing is returned, so the caller does not learn the new
                /// row's ID. A SqlException is rethrown after finally closes the connection.
                /// </summary>
                protected void Insert()
                {
                        #region ADO

                        SqlConnection CN = Gate.GetConnection();
                        string Query = "insert into Review (EmployeeID , DepartmentID , CustomerID , WorkingHours , Dealing , Attention , Cleanliness , UnderPressure ,Policies ,Performance ,Responsibility ,Attendance ,CheckBugs ,constructive ,SolveProblems ,OutOfTheBox , General , PositiveComment ," +
                                "NegativeComment,Total,Statement,EmployeeName,SumRev,TotalRev)";
           // The VALUES list must keep the same order and count as the 24 columns above, because
           // SQL pairs them by position.
           Query += "Values ( @EmployeeID , @DepartmentID , @CustomerID , @WorkingHours , @Dealing , @Attention , @Cleanliness , @UnderPressure , @Policies , @Performance , @Responsibility , @Attendance , @CheckBugs , @constructive , @SolveProblems , @OutOfTheBox , @General , @PositiveComment , @NegativeComment , @Total, @Statement,@EmployeeName,@SumRev,@TotalRev)";

                        SqlCommand Cmd = new SqlCommand(Query, CN);
                        Cmd.Parameters.AddWithValue("@EmployeeID", EmployeeID);
                        Cmd.Parameters.AddWithValue("@DepartmentID", DepartmentID);
                        Cmd.Parameters.AddWithValue("@CustomerID", CustomerID);
                        Cmd.Parameters.AddWithValue("@WorkingHours", WorkingHours);
                        Cmd.Parameters.AddWithValue("@Dealing", Dealing);
                        Cmd.Parameters.AddWithValue("@Attention", Attention);
                        Cmd.Parameters.AddWithValue("@Cleanliness", Cleanliness);
                        Cmd.Parameters.AddWithValue("@UnderPressure", UnderPressure);
                        Cmd.Parameters.AddWithValue("@Policies", Policies);
                        Cmd.Parameters.AddWithValue("@Performance", Performance);
                        Cmd.Parameters.AddWithValue("@Responsibility", Responsibility);
                        Cmd.Parameters.AddWithValue("@Attendance", Attendance);
                        Cmd.Parameters.AddWithValue("@CheckBugs", CheckBugs);
                        Cmd.Parameters.AddWithValue("@constructive", constructive);
                        Cmd.Parameters.AddWithValue("@SolveProblems", SolveProblems);
                        Cmd.Parameters.AddWithValue("@OutOfTheBox", OutOfTheBox);
                        Cmd.Parameters.AddWithValue("@General", General);
                        // Only the two comments are converted to DBNull when null, so they can be
                        // left unset. Reading such a comment back yields an empty string, not
                        // null.
                        Cmd.Parameters.AddWithValue("@PositiveComment", (object)PositiveComment ?? System.DBNull.Value);
                        Cmd.Parameters.AddWithValue("@NegativeComment", (object)NegativeComment ?? System.DBNull.Value);
                        Cmd.Parameters.AddWithValue("@Total", Total);
                        Cmd.Parameters.AddWithValue("@Statement", Statement);
                        Cmd.Parameters.AddWithValue("@EmployeeName", EmployeeName);
                        Cmd.Parameters.AddWithValue("@SumRev", SumRev);
                        Cmd.Parameters.AddWithValue("@TotalRev", TotalRev);


                        try
                        {
                                CN.Open();
                                // The affected-row count from ExecuteNonQuery is not used, so
                                // success is signalled only by the absence of an exception.
                                Cmd.ExecuteNonQuery();
                        }
                        catch (SqlException ex)
                        {
                                throw;
                        }

                        finally
                        {
                                CN.Close();
                        }

                        #endregion
                }



                /// <summary>
                /// Returns only ID, EmployeeID and DepartmentID of the first review for the
                /// employee; every other property stays at its default. No match gives a Review
                /// with ID 0.
                /// </summary>
                protected Review GetByEmployeeID(int _EmployeeID)
                {
                        #region ADO
                        SqlConnection Cn = Gate.GetConnection();
                        string Query = "select * From Review "
                                + " where EmployeeID=@_EmployeeID ";
                        SqlCommand Cmd = new SqlCommand(Query, Cn);
                        Cmd.Parameters.AddWithValue("@_EmployeeID", _EmployeeID);
                        // Starts as a default Review, which is what comes back when the reader has
                        // no row.
                        Review After = new Review();
                        try
                        {
                                Cn.Open();
                                SqlDataReader _DR = Cmd.ExecuteReader();
                                // Uses if rather than while, so only the first match is mapped
                                // even when the employee has several reviews.
                                if (_DR.Read())
                                {
                                        After.ID = int.Parse(_DR["ID"].ToString());
                                        After.EmployeeID = int.Parse(_DR["EmployeeID"].ToString());
                                        After.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                               

                                }
                        }
                        catch (SqlException ex)
                        {
                                throw;
                        }

                        finally
                        {
                                Cn.Close();
                        }

                        return After;
                        #endregion
                }

                /// <summary>
                /// Fills the same three fields as GetByEmployeeID but requires both EmployeeID and
                /// CustomerID to match. A result with ID 0 means no row has that employee and
                /// customer pair.
                /// </summary>
                protected Review GetByCustomerandEmployeeID(int _EmpID, int _CustID)
                {


                        #region ADO
                        SqlConnection Cn = Gate.GetConnection();
                        string Query = "select * From Review "
                                + " where EmployeeID=@_EmpID and CustomerID=@_CustID ";
                        SqlCommand Cmd = new SqlCommand(Query, Cn);
                        Cmd.Parameters.AddWithValue("@_EmpID", _EmpID);
                        Cmd.Parameters.AddWithValue("@_CustID", _CustID);
                        Review After = new Review();
                        try
                        {
                                Cn.Open();
                                SqlDataReader _DR = Cmd.ExecuteReader();
                                if (_DR.Read())
                                {
                                        After.ID = int.Parse(_DR["ID"].ToString());
                                        After.EmployeeID = int.Parse(_DR["EmployeeID"].ToString());
                                        After.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());


                                }
                        }
                        catch (SqlException ex)
                        {
                                throw;
                        }

                        finally
                        {
                                Cn.Close();
                        }

                        return After;
                        #endregion
                }


                /// <summary>
                /// Public, unlike the other readers, so any holder of a Review instance can call
                /// it. It runs the same employee filter as GetByEmployeeID and also fills
                /// DepartmentName and EmployeeName.
                /// </summary>
                public Review GetbyEmID(int _EmpID)
                {
                        #region ADO
                        SqlConnection Cn = Gate.GetConnection();
                        string Query = "select * From Review "
                                + " where EmployeeID=@_EmpID ";
                        SqlCommand Cmd = new SqlCommand(Query, Cn);
                        Cmd.Parameters.AddWithValue("@_EmpID", _EmpID);
                        Review After = new Review();
                        try
                        {
                                Cn.Open();
                                SqlDataReader _DR = Cmd.ExecuteReader();
                                if (_DR.Read())
                                {
                                        After.ID = int.Parse(_DR["ID"].ToString());
                                        After.EmployeeID = int.Parse(_DR["EmployeeID"].ToString());
                                        After.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                                        // The indexer needs a column named DepartmentName in the
                                        // result. SqlDataReader throws IndexOutOfRangeException
                                        // for an unknown column name, and the SqlException handler
                                        // does not catch that.
                                        After.DepartmentName = _DR["DepartmentName"].ToString();
                                        After.EmployeeName = _DR["EmployeeName"].ToString();



                                }
                        }
                        catch (SqlException ex)
                        {
                                throw;
                        }

                        finally
                        {
                                Cn.Close();
                        }

                        return After;
                        #endregion
                }

                /// <summary>
                /// Returns all reviews of the employee in server order, or an empty list. This is
                /// the reader that maps the most properties: everything except DepartmentName,
                /// including Date, Total, SumRev and TotalRev.
                /// </summary>
                protected List<Review> GetLstbyEmployeeID(int _EmployeeID)
                {
                        #region ADO
                        SqlConnection Cn = Gate.GetConnection();
                        string Query = "select * From Review "
                                + " where EmployeeID=@_EmployeeID ";
                        SqlCommand Cmd = new SqlCommand(Query, Cn);
                        Cmd.Parameters.AddWithValue("@_EmployeeID", _EmployeeID);
                        List<Review> LstReview = new List<Review>();
                        try
                        {
                                Cn.Open();
                                SqlDataReader _DR = Cmd.ExecuteReader();
                                while (_DR.Read())
                                {
                                        Review Review = new Review();
                                        Review.ID = int.Parse(_DR["ID"].ToString());
                                        Review.EmployeeID = int.Parse(_DR["EmployeeID"].ToString());
                                        Review.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                                        Review.CustomerID = int.Parse(_DR["CustomerID"].ToString());
                                        Review.WorkingHours = int.Parse(_DR["WorkingHours"].ToString());
                                        Review.Dealing = int.Parse(_DR["Dealing"].ToString());
                                        Review.Attention = int.Parse(_DR["Attention"].ToString());
                                        Review.Cleanliness = int.Parse(_DR["Cleanliness"].ToString());
                                        Review.UnderPressure = int.Parse(_DR["UnderPressure"].ToString());
                                        Review.Policies = int.Parse(_DR["Policies"].ToString());
                                        Review.Performance = int.Parse(_DR["Performance"].ToString());
                                        Review.Responsibility = int.Parse(_DR["Responsibility"].ToString());
                                        Review.Attendance = int.Parse(_DR["Attendance"].ToString());
                                        Review.CheckBugs = int.Parse(_DR["CheckBugs"].ToString());
                                        Review.constructive = int.Parse(_DR["constructive"].ToString());
                                        Review.SolveProblems = int.Parse(_DR["SolveProblems"].ToString());
                                        Review.OutOfTheBox = int.Parse(_DR["OutOfTheBox"].ToString());
                                        Review.General = int.Parse(_DR["General"].ToString());
                                        Review.PositiveComment = _DR["PositiveComment"].ToString();
                                        Review.NegativeComment = _DR["NegativeComment"].ToString();
                                        Review.Total = _DR["Total"].ToString();
                                        Review.Statement = _DR["Statement"].ToString();
                                        Review.EmployeeName = _DR["EmployeeName"].ToString();
                                        // Date keeps the text ToString gives for the column value,
                                        // so its format follows the value's type and, for a date
                                        // type, the current culture.
                                        Review.Date = _DR["Date"].ToString();
                                        // SumRev and TotalRev are parsed as int, so a NULL in
                                        // either throws FormatException and fails the whole call.
                                        Review.SumRev = int.Parse(_DR["SumRev"].ToString());
                                        Review.TotalRev = int.Parse(_DR["TotalRev"].ToString());
                                        LstReview.Add(Review);
                                }
                        }
                        catch (SqlException ex)
                        {
                                throw;
                        }

                        finally
                        {
                                Cn.Close();
                        }

                        return LstReview;
                        #endregion
                }

                /// <summary>
                /// Maps the first review with the CustomerID: its IDs, EmployeeName,
                /// DepartmentName, Statement and both comments. Ratings, totals and Date stay at
                /// their defaults, and no match returns a Review with ID 0.
                /// </summary>
                protected Review GetbyCustomerID(int _CustomerID)
                {
                        #region ADO
                        SqlConnection Cn = Gate.GetConnection();
                        string Query = "select * From Review "
                                + " where CustomerID=@_CustomerID ";
                        SqlCommand Cmd = new SqlCommand(Query, Cn);
                        Cmd.Parameters.AddWithValue("@_CustomerID", _CustomerID);
                        Review After = new Review();
                        try
                        {
                                Cn.Open();
                                SqlDataReader _DR = Cmd.ExecuteReader();
                                if (_DR.Read())
                                {
                                        After.ID = int.Parse(_DR["ID"].ToString());
                                        After.EmployeeID = int.Parse(_DR["EmployeeID"].ToString());
                                        After.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                                        After.DepartmentName = _DR["DepartmentName"].ToString();
                                        After.EmployeeName = _DR["EmployeeName"].ToString();
                                        After.Statement = _DR["Statement"].ToString();
                                        After.PositiveComment = _DR["PositiveComment"].ToString();
                                        After.NegativeComment = _DR["NegativeComment"].ToString();



                                }
                        }
                        catch (SqlException ex)
                        {
                                throw;
                        }

                        finally
                        {
                                Cn.Close();
                        }

                        return After;
                        #endregion
                }



                /// <summary>
                /// Lists every review with six fields mapped: ID, EmployeeID, DepartmentID,
                /// DepartmentName, EmployeeName and Statement. Ratings, comments, totals and Date
                /// keep their defaults.
                /// </summary>
                protected List<Review> getall()
                {
                        #region ADO
                        SqlConnection Cn = Gate.GetConnection();
                        string Query = "select * From Review ";
                        SqlCommand Cmd = new SqlCommand(Query, Cn);
                        List<Review> LstReview = new List<Review>();
                        try
                        {
                                Cn.Open();
                                SqlDataReader _DR = Cmd.ExecuteReader();
                                while (_DR.Read())
                                {
                                        Review After = new Review();
                                        After.ID = int.Parse(_DR["ID"].ToString());
                                        After.EmployeeID = int.Parse(_DR["EmployeeID"].ToString());
                                        After.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                                        After.DepartmentName = _DR["DepartmentName"].ToString();
                                        After.EmployeeName = _DR["EmployeeName"].ToString();
                                        After.Statement = _DR["Statement"].ToString();
                                        LstReview.Add(After);
                                }
                        }
                        catch (SqlException ex)
                        {
                                throw;
                        }

                        finally
                        {
                                Cn.Close();
                        }

                        return LstReview;
                        #endregion
                }



                /// <summary>
                /// Takes no customer argument and reads every row of Review unfiltered. It maps
                /// Date, the four ID fields, all fourteen ratings and both comments, but not Total,
                /// Statement, the two names, SumRev or TotalRev.
                /// </summary>
                protected List<Review> GetLstbyCustomerID()
                {
                        #region ADO
                        SqlConnection CN = Gate.GetConnection();
                        string Query = "select * From Review ";
                        SqlCommand Cmd = new SqlCommand(Query, CN);
                        List<Review> ListReview = new List<Review>();
                        try
                        {
                                CN.Open();
                                SqlDataReader _DR = Cmd.ExecuteReader();
                                while (_DR.Read())
                                {
                                        Review Review = new Review();
                                        Review.Date = _DR["Date"].ToString();
                                        Review.ID = int.Parse(_DR["ID"].ToString());
                                        Review.EmployeeID = int.Parse(_DR["EmployeeID"].ToString());
                                        Review.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                                        Review.CustomerID = int.Parse(_DR["CustomerID"].ToString());
                                        Review.WorkingHours = int.Parse(_DR["WorkingHours"].ToString());
                                        Review.Dealing = int.Parse(_DR["Dealing"].ToString());
                                        Review.Attention = int.Parse(_DR["Attention"].ToString());
                                        Review.Cleanliness = int.Parse(_DR["Cleanliness"].ToString());
                                        Review.UnderPressure = int.Parse(_DR["UnderPressure"].ToString());
                                        Review.Policies = int.Parse(_DR["Policies"].ToString());
                                        Review.Performance = int.Parse(_DR["Performance"].ToString());
                                        Review.Responsibility = int.Parse(_DR["Responsibility"].ToString());
                                        Review.Attendance = int.Parse(_DR["Attendance"].ToString());
                                        Review.CheckBugs = int.Parse(_DR["CheckBugs"].ToString());
                                        Review.constructive = int.Parse(_DR["constructive"].ToString());
                                        Review.SolveProblems = int.Parse(_DR["SolveProblems"].ToString());
                                        Review.OutOfTheBox = int.Parse(_DR["OutOfTheBox"].ToString());
                                        Review.General = int.Parse(_DR["General"].ToString());
                                        Review.PositiveComment = _DR["PositiveComment"].ToString();
                                        Review.NegativeComment = _DR["NegativeComment"].ToString();
                                        ListReview.Add(Review);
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
                        return ListReview;
                        #endregion
                }


                /// <summary>
                /// Also reads every row unfiltered. It maps Date, the four ID fields, both comments
                /// and only five ratings: Policies, CheckBugs, constructive, SolveProblems and
                /// OutOfTheBox. The other nine ratings therefore read as 0 whatever the table
                /// holds.
                /// </summary>
                protected List<Review> GetdisbyCustomerID()
                {
                        #region ADO
                        SqlConnection CN = Gate.GetConnection();
                        string Query = "select * From Review ";
                        SqlCommand Cmd = new SqlCommand(Query, CN);
                        List<Review> ListReview = new List<Review>();
                        try
                        {
                                CN.Open();
                                SqlDataReader _DR = Cmd.ExecuteReader();
                                while (_DR.Read())
                                {
                                        Review Review = new Review();
                                        Review.Date = _DR["Date"].ToString();
                                        Review.ID = int.Parse(_DR["ID"].ToString());
                                        Review.EmployeeID = int.Parse(_DR["EmployeeID"].ToString());
                                        Review.DepartmentID = int.Parse(_DR["DepartmentID"].ToString());
                                        Review.CustomerID = int.Parse(_DR["CustomerID"].ToString());                                       
                                        Review.Policies = int.Parse(_DR["Policies"].ToString());                                      
                                        Review.CheckBugs = int.Parse(_DR["CheckBugs"].ToString());
                                        Review.constructive = int.Parse(_DR["constructive"].ToString());
                                        Review.SolveProblems = int.Parse(_DR["SolveProblems"].ToString());
                                        Review.OutOfTheBox = int.Parse(_DR["OutOfTheBox"].ToString());
                                        Review.PositiveComment = _DR["PositiveComment"].ToString();
                                        Review.NegativeComment = _DR["NegativeComment"].ToString();
                                        ListReview.Add(Review);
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
                        return ListReview;
                        #endregion
                }
        }


}
