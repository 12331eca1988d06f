/*
 * Maps rows of the Review table to and from this class: a Review object carries one review's
 * scores, comments and keys, and its protected methods either insert the current object's values
 * or build new Review objects from query results. Every method gets a connection from
 * Gate.GetConnection, opens it just before executing, and closes it in a finally block, so no
 * connection state is shared between calls. Read methods copy columns by name and convert each
 * value through ToString and then Parse. The aggregate methods reuse the same score properties to
 * hold sums and put the row count into ID.
 */
using System;
using System.Data.SqlClient;
 
using System.Collections.Generic;

namespace taqeemi.DAL
{
    /// <summary>
    /// Each instance is either one review row or one result row of a query below. Which properties
    /// are filled depends on the method that built it, and the rest keep their defaults (0, null or
    /// DateTime.MinValue).
    /// </summary>
    public class Review
    {
        /// <summary>
        /// Row key for single rows. GetbyEmID and GetbyCustomerID store the number of matched
        /// reviews here instead, and Insert never writes it.
        /// </summary>
        public int ID { get; set; }
        public int EmployeeID { get; set; }
        public int DepartmentID { get; set; }
        /// <summary>
        /// Stored on the review itself by Insert and read back per row; nothing here looks it up
        /// from another table.
        /// </summary>
        public string DepartmentName { get; set; }
        /// <summary>
        /// WorkingHours through General are the fourteen score columns. Each is inserted and read
        /// under the same name, and the aggregate queries sum each one per employee or per
        /// customer.
        /// </summary>
        public double WorkingHours { get; set; }
        public double Dealing { get; set; }
        public double Attention { get; set; }
        public double Cleanliness { get; set; }
        public double UnderPressure { get; set; }
        public double Policies { get; set; }
        public double Performance { get; set; }
        public double Responsibility { get; set; }
        public double Attendance { get; set; }
        public double CheckBugs { get; set; }
        public double constructive { get; set; }
        public double SolveProblems { get; set; }
        public double OutOfTheBox { get; set; }
        public double General { get; set; }
        /// <summary>
        /// Insert writes null as SQL NULL, and the readers turn NULL back into an empty string, so
        /// a round trip does not return null.
        /// </summary>
        public string PositiveComment { get; set; }
        public string NegativeComment { get; set; }
        /// <summary>
        /// Filled only by GetLstbyCustomerID from the joined DepartmentStatement row; never
        /// inserted.
        /// </summary>
        public string Statement { get; set; } 
        /// <summary>
        /// Filled only by queries that join Employee; Insert does not write it.
        /// </summary>
        public string EmployeeName { get; set; }
        /// <summary>
        /// Insert stores whatever value the caller set; nothing in this class derives it from the
        /// scores.
        /// </summary>
        public double  Total { get; set; }
        public DateTime Date { get; set; }
        public int CustomerID { get; set; }
        /// <summary>
        /// Set only by getall: the number of reviews counted for one employee.
        /// </summary>
        public int SumRev { get; set; }
        /// <summary>
        /// Set only by getall: the sum of Total over one employee's reviews, kept as decimal so
        /// that rounding to one place works on exact digits.
        /// </summary>
        public  decimal TotalRev{ get; set; }
 
        




        /// <summary>
        /// Writes the current object's values as a new Review row in one parameterized statement.
        /// ID, EmployeeName, Statement, SumRev and TotalRev are not written. A SqlException is
        /// passed on to the caller, and the connection is closed either way.
        /// </summary>
        protected void Insert()
        {
            // A new connection object for this call only; it is opened later inside try.
            SqlConnection con = Gate.GetConnection();
            // The column list and the VALUES list must keep the same order and length, because SQL
            // pairs them by position and not by parameter name. A new column needs an entry in
            // both lists and a matching parameter below.
            string strsql = "insert into Review ";
            strsql += " ( EmployeeID ";
            strsql += " , CustomerID  "; 
            strsql += " , DepartmentID  ";
            strsql += " , DepartmentName  ";
            strsql += " , WorkingHours  ";
            strsql += " , Dealing  ";
            strsql += " , Attention  ";
            strsql += " , Cleanliness  ";
            strsql += " , UnderPressure  ";
            strsql += " , Policies  ";
            strsql += " , Performance  ";
            strsql += " , Responsibility  ";
            strsql += " , Attendance  ";
            strsql += " , CheckBugs  ";
            strsql += " , constructive  ";
            strsql += " , SolveProblems  ";
            strsql += " , OutOfTheBox  ";
            strsql += " , General  ";
            strsql += " , PositiveComment  ";
            strsql += " , NegativeComment  ";
            strsql += " , Total  ";
            strsql += " , Date      )";
            strsql += " Values (@EmployeeID ";
            strsql += " , @CustomerID  ";

            strsql += " , @DepartmentID  ";
            strsql += " , @DepartmentName  ";
            strsql += " , @WorkingHours  ";
            strsql += " , @Dealing  ";
            strsql += " , @Attention  ";
            strsql += " , @Cleanliness  ";
            strsql += " , @UnderPressure  ";
            strsql += " , @Policies  ";
            strsql += " , @Performance  ";
            strsql += " , @Responsibility  ";
            strsql += " , @Attendance  ";
            strsql += " , @CheckBugs  ";
            strsql += " , @constructive  ";
            strsql += " , @SolveProblems  ";
            strsql += " , @OutOfTheBox  ";
            strsql += " , @General  ";
            strsql += " , @PositiveComment  ";
            strsql += " , @NegativeComment  ";
            strsql += " , @Total  ";

            strsql += " , @Date     )";

          
            


            SqlCommand cmd = new SqlCommand(strsql, con);
            cmd.Parameters.Clear();
            // AddWithValue infers each SQL type from the .NET type, so the scores are sent as
            // float, the IDs as int and Date as datetime.
            cmd.Parameters.AddWithValue("@EmployeeID", EmployeeID);
            cmd.Parameters.AddWithValue("@CustomerID", CustomerID);

            cmd.Parameters.AddWithValue("@DepartmentID", DepartmentID);
            cmd.Parameters.AddWithValue("@DepartmentName", DepartmentName);
            cmd.Parameters.AddWithValue("@WorkingHours", WorkingHours);
            cmd.Parameters.AddWithValue("@Dealing", Dealing);
            cmd.Parameters.AddWithValue("@Attention", Attention);
            cmd.Parameters.AddWithValue("@Cleanliness", Cleanliness);
            cmd.Parameters.AddWithValue("@UnderPressure", UnderPressure);
            cmd.Parameters.AddWithValue("@Policies", Policies);
            cmd.Parameters.AddWithValue("@Performance", Performance);
            cmd.Parameters.AddWithValue("@Responsibility", Responsibility);
            cmd.Parameters.AddWithValue("@Attendance", Attendance);
            cmd.Parameters.AddWithValue("@CheckBugs", CheckBugs);
            cmd.Parameters.AddWithValue("@constructive", constructive);
            cmd.Parameters.AddWithValue("@SolveProblems", SolveProblems);
            cmd.Parameters.AddWithValue("@OutOfTheBox", OutOfTheBox);
            cmd.Parameters.AddWithValue("@General", General);
            // A parameter added with a null value counts as not supplied, and the command then
            // fails. Null comments are therefore replaced with DBNull.Value so that SQL NULL is
            // stored.
            cmd.Parameters.AddWithValue("@PositiveComment", (object)PositiveComment ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NegativeComment", (object)NegativeComment ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Total", Total);
            // The date is stored as the caller set it; Insert does not default it to the current
            // time.
            cmd.Parameters.AddWithValue("@Date", Date);




            // The connection stays open only for this one statement, and finally closes it even
            // when the insert throws.
            try
            {
                con.Open();
                // The affected-row count is not checked, so success means only that no exception
                // was thrown.
                cmd.ExecuteNonQuery();
            }
            catch (SqlException exc)
            {
                throw exc;

            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads one review for the employee. With several matching rows only the first row the
        /// server returns is read, and without ORDER BY that row is not fixed. With no match, an
        /// empty Review with ID 0 is returned rather than null, so callers can test ID == 0.
        /// </summary>
        protected Review GetByEmployeeID(int _EmployeeID)
        {
            SqlConnection con = Gate.GetConnection();
            // Columns are read by name below, so their order in Select * does not matter. A
            // renamed or dropped column makes the reader throw IndexOutOfRangeException.
            string strsql = "Select * from Review where  EmployeeID=@EmployeeID  ";
            SqlCommand cmd = new SqlCommand(strsql, con);
            cmd.Parameters.AddWithValue("@EmployeeID", _EmployeeID);

            try
            {
                con.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                Review k = new Review();
                // Read is called only once, so at most one row is consumed.
                if (dr.Read())
                {
                    // Each value goes through ToString and then Parse in the current culture. A
                    // NULL in a numeric column becomes an empty string, and Parse then throws
                    // FormatException, which is not a SqlException and so passes the catch
                    // unchanged.
                    k.ID = int.Parse(dr["ID"].ToString());
                    k.EmployeeID = int.Parse(dr["EmployeeID"].ToString());
                    k.DepartmentID = int.Parse(dr["DepartmentID"].ToString());
                    k.DepartmentName = dr["DepartmentName"].ToString();
                    k.WorkingHours = double.Parse(dr["WorkingHours"].ToString());
                    k.Dealing = double.Parse(dr["Dealing"].ToString());
                    k.Attention = double.Parse(dr["Attention"].ToString());
                    k.Cleanliness = double.Parse(dr["Cleanliness"].ToString());
                    k.UnderPressure = double.Parse(dr["UnderPressure"].ToString());
                    k.Policies = double.Parse(dr["Policies"].ToString());
                    k.Performance = double.Parse(dr["Performance"].ToString());
                    k.Responsibility = double.Parse(dr["Responsibility"].ToString());
                    k.Attendance = double.Parse(dr["Attendance"].ToString());
                    k.CheckBugs = double.Parse(dr["CheckBugs"].ToString());
                    k.constructive = double.Parse(dr["constructive"].ToString());
                    k.SolveProblems = double.Parse(dr["SolveProblems"].ToString());
                    k.OutOfTheBox = double.Parse(dr["OutOfTheBox"].ToString());
                    k.General = double.Parse(dr["General"].ToString());
                    // Text columns use ToString directly, so NULL becomes an empty string here.
                    k.PositiveComment = dr["PositiveComment"].ToString();
                    k.NegativeComment = dr["NegativeComment"].ToString();
                    k.Total = double.Parse(dr["Total"].ToString());
                    // The date is parsed back from its text form, so the date and time to the
                    // second are kept but any fraction of a second is lost.
                    k.Date = DateTime.Parse(dr["Date"].ToString());
                    k.CustomerID=int.Parse(dr["CustomerID"].ToString());
                }
                // Returning inside try still runs finally, so the connection is closed after the
                // object is built.
                return k;
            }
            catch (SqlException exc)
            {
                throw exc;

            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Uses the same mapping as GetByEmployeeID, but the row must match both the employee and
        /// the customer. When that pair has no review, an empty Review with ID 0 is returned.
        /// </summary>
        protected Review GetByCustomerandEmployeeID(int _EmployeeID,int _CustomerID)
        {
            SqlConnection con = Gate.GetConnection();
            string strsql = "Select * from Review where     EmployeeID=@EmployeeID and CustomerID=@CustomerID";
            SqlCommand cmd = new SqlCommand(strsql, con);
            cmd.Parameters.AddWithValue("@EmployeeID", _EmployeeID);
            cmd.Parameters.AddWithValue("@CustomerID", _CustomerID);

            try
            {
                con.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                Review k = new Review();
                // Only the first matching row is read, and further reviews for the same pair are
                // ignored.
                if (dr.Read())
                {
                    k.ID = int.Parse(dr["ID"].ToString());
                    k.EmployeeID = int.Parse(dr["EmployeeID"].ToString());
                    k.DepartmentID = int.Parse(dr["DepartmentID"].ToString());
                    k.DepartmentName = dr["DepartmentName"].ToString();
                    k.WorkingHours = double.Parse(dr["WorkingHours"].ToString());
                    k.Dealing = double.Parse(dr["Dealing"].ToString());
                    k.Attention = double.Parse(dr["Attention"].ToString());
                    k.Cleanliness = double.Parse(dr["Cleanliness"].ToString());
                    k.UnderPressure = double.Parse(dr["UnderPressure"].ToString());
                    k.Policies = double.Parse(dr["Policies"].ToString());
                    k.Performance = double.Parse(dr["Performance"].ToString());
                    k.Responsibility = double.Parse(dr["Responsibility"].ToString());
                    k.Attendance = double.Parse(dr["Attendance"].ToString());
                    k.CheckBugs = double.Parse(dr["CheckBugs"].ToString());
                    k.constructive = double.Parse(dr["constructive"].ToString());
                    k.SolveProblems = double.Parse(dr["SolveProblems"].ToString());
                    k.OutOfTheBox = double.Parse(dr["OutOfTheBox"].ToString());
                    k.General = double.Parse(dr["General"].ToString());
                    k.PositiveComment = dr["PositiveComment"].ToString();
                    k.NegativeComment = dr["NegativeComment"].ToString();
                    k.Total = double.Parse(dr["Total"].ToString());
                    k.Date = DateTime.Parse(dr["Date"].ToString());
                    k.CustomerID = int.Parse(dr["CustomerID"].ToString());
                }
                return k;
            }
            catch (SqlException exc)
            {
                throw exc;

            }
            finally
            {
                con.Close();
            }
        }


        /// <summary>
        /// Totals every score over all reviews of one employee in a single aggregate row. For two
        /// reviews with Dealing 4 and 5, Dealing comes back as 9 and ID as 2, so Dealing / ID gives
        /// the average 4.5. EmployeeID, DepartmentID, the comments and Date keep their defaults.
        /// </summary>
        protected Review GetbyEmID(int _EmpID)
        {
            SqlConnection con = Gate.GetConnection();
            // SUM over no rows, or over only NULLs, yields NULL. ISNULL turns that into 0, so the
            // double.Parse calls below get a number even for an employee with no reviews.
            string strsql = "  Select isnull(SUM(WorkingHours),0) as totalWorkingHours  ";
            strsql  += "  ,isnull(SUM(Dealing),0)  as totalDealing ";
            strsql  += "  ,isnull(SUM(Attention),0) as totalAttention  ";
            strsql  += "  ,isnull(SUM(Cleanliness),0) as totalCleanliness ";
            strsql  += " ,isnull(SUM(UnderPressure),0) as totalUnderPressure ";
            strsql  += "  ,isnull(SUM(Policies),0) as totalPolicies ";
            strsql  += "   ,isnull(SUM(Performance),0)  as totalPerformance";
            strsql  += "   ,isnull(SUM(Responsibility),0) as totalResponsibility  ";
            strsql  += "   ,isnull(SUM(Attendance),0) as totalAttendance ";
            strsql  += " ,isnull(SUM(CheckBugs),0) as totalCheckBugs ";
            strsql  += "   ,isnull(SUM(constructive),0) as totalconstructive ";
            strsql  += "   ,isnull(SUM(SolveProblems),0)  as totalSolveProblems ";
            strsql  += "   ,isnull(SUM(OutOfTheBox),0) as totalOutOfTheBox   ";
            strsql  += "  ,isnull(SUM(General),0) as totalGeneral ";
            strsql  += " ,isnull(SUM(total),0) as Total ";
            // COUNT does not return NULL, so this ISNULL changes nothing; an employee with no
            // reviews gets 0.
            strsql  += " ,isnull(count(ID),0) as TotalCount ";
            strsql += " from Review where  EmployeeID=@EmployeeID ";
            SqlCommand cmd = new SqlCommand(strsql, con);
            cmd.Parameters.AddWithValue("@EmployeeID", _EmpID);

            try
            {
                con.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                Review k = new Review();
                // An aggregate without GROUP BY returns exactly one row even when no review
                // matches, so this branch runs for any employee ID.
                if (dr.Read())
                {
                    // The review count lands in ID, so here ID is not a row key.
                    k.ID = int.Parse(dr["TotalCount"].ToString());
                    k.WorkingHours = double.Parse(dr["totalWorkingHours"].ToString());
                    k.Dealing = double.Parse(dr["totalDealing"].ToString());
                    k.Attention = double.Parse(dr["totalAttention"].ToString());
                    k.Cleanliness = double.Parse(dr["totalCleanliness"].ToString());
                    k.UnderPressure = double.Parse(dr["totalUnderPressure"].ToString());
                    k.Policies = double.Parse(dr["totalPolicies"].ToString());
                    k.Performance = double.Parse(dr["totalPerformance"].ToString());
                    k.Responsibility = double.Parse(dr["totalResponsibility"].ToString());
                    k.Attendance = double.Parse(dr["totalAttendance"].ToString());
                    k.CheckBugs = double.Parse(dr["totalCheckBugs"].ToString());
                    k.constructive = double.Parse(dr["totalconstructive"].ToString());
                    k.SolveProblems = double.Parse(dr["totalSolveProblems"].ToString());
                    k.OutOfTheBox = double.Parse(dr["totalOutOfTheBox"].ToString());
                    k.General = double.Parse(dr["totalGeneral"].ToString());
                    k.Total = double.Parse(dr["Total"].ToString());
               }
                return k;

            }
            catch(  SqlException exc)
            {
                throw exc;
            }
            finally
            { con.Close(); }

        }


        /// <summary>
        /// Returns every review of the employee, each with the employee's name. The inner join
        /// drops reviews whose EmployeeID has no Employee row, and an unknown employee yields an
        /// empty list, not null.
        /// </summary>
        protected List<Review> GetLstbyEmployeeID(int _EmployeeID)
        {
            SqlConnection con = Gate.GetConnection();
            string strsql = "Select Review.*     ";
                strsql += "  , Employee.EmployeeName ";
                strsql += "  from Review  ";
                strsql += " join Employee on Employee.ID=Review.EmployeeID  ";
                strsql += " where  Review.EmployeeID=@EmployeeID  ";
               
            SqlCommand cmd = new SqlCommand(strsql, con);
            cmd.Parameters.AddWithValue("@EmployeeID", _EmployeeID);
            List<Review> lst = new List<Review>();
            try
            {
                con.Open();

                SqlDataReader dr = cmd.ExecuteReader();

                // Rows come in the order the server returns them, since no ORDER BY is given.
                while (dr.Read())
                {
                    Review k = new Review();
                    k.ID = int.Parse(dr["ID"].ToString());
                    k.EmployeeID = int.Parse(dr["EmployeeID"].ToString());
                    k.DepartmentID = int.Parse(dr["DepartmentID"].ToString());
                    k.DepartmentName = dr["DepartmentName"].ToString();
                    k.WorkingHours = double.Parse(dr["WorkingHours"].ToString());
                    k.Dealing = double.Parse(dr["Dealing"].ToString());
                    k.Attention = double.Parse(dr["Attention"].ToString());
                    k.Cleanliness = double.Parse(dr["Cleanliness"].ToString());
                    k.UnderPressure = double.Parse(dr["UnderPressure"].ToString());
                    k.Policies = double.Parse(dr["Policies"].ToString());
                    k.Performance = double.Parse(dr["Performance"].ToString());
                    k.Responsibility = double.Parse(dr["Responsibility"].ToString());
                    k.Attendance = double.Parse(dr["Attendance"].ToString());
                    k.CheckBugs = double.Parse(dr["CheckBugs"].ToString());
                    k.constructive = double.Parse(dr["constructive"].ToString());
                    k.SolveProblems = double.Parse(dr["SolveProblems"].ToString());
                    k.OutOfTheBox = double.Parse(dr["OutOfTheBox"].ToString());
                    k.General = double.Parse(dr["General"].ToString());
                    k.PositiveComment = dr["PositiveComment"].ToString();
                    k.NegativeComment = dr["NegativeComment"].ToString();
                    k.Total = double.Parse(dr["Total"].ToString());
                    k.Date = DateTime.Parse(dr["Date"].ToString());
                    k.EmployeeName = dr["EmployeeName"].ToString();
                    k.CustomerID = int.Parse(dr["CustomerID"].ToString());

                    // If a later row fails to parse, the exception escapes and the rows collected
                    // so far are lost with the list.
                    lst.Add(k);
                }

            }
            catch(  SqlException exc)
            {
                throw exc;
            }
            finally
            { con.Close(); }
            // Returned after finally, so the connection is already closed at this point.
            return lst;

        }



        /// <summary>
        /// Ranks employees by the sum of Total over their reviews, highest first. Each entry holds
        /// EmployeeID, EmployeeName, SumRev as the review count and TotalRev. Employees with no
        /// reviews do not appear, because the join starts from Review.
        /// </summary>
        protected List<Review> getall()
        {
            SqlConnection con = Gate.GetConnection();
            string strsql = " select Review.EmployeeID  , Employee.EmployeeName ";
            strsql += "  ,isnull(SUM(total),0)   as TotalRev  ";
            strsql += "  ,isnull(count(Review.ID),0) as SumRev ";
           
            strsql += "  from Review  ";
            strsql += "  join Employee on Employee.ID=Review.EmployeeID  ";
            // Grouping by both ID and name gives one row per employee while still allowing
            // EmployeeName in the select list, and two employees with the same name stay apart by
            // ID.
            strsql += "   group by Review.EmployeeID , Employee.EmployeeName  ";
            // ORDER BY may use the select alias TotalRev; rows with equal totals have no fixed
            // order.
            strsql += "  order by TotalRev DESC ";

                        SqlCommand cmd = new SqlCommand(strsql, con);

            List<Review> lst = new List<Review>();

            try
            {
                con.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Review k = new Review();
                    k.EmployeeID = int.Parse(dr["EmployeeID"].ToString());
                    k.SumRev = int.Parse(dr["SumRev"].ToString());

                    // Parsed as decimal so that the rounding below works on exact decimal digits
                    // rather than binary floating point.
                    k.TotalRev = decimal.Parse(dr["TotalRev"].ToString());
                        // Rounding applies only when reviews were counted; with a count of 0,
                        // TotalRev would stay exactly as summed.
                        if (k.SumRev > 0)
                        {
                            // Math.Round with no mode rounds halves to even: 37.46 becomes 37.5,
                            // 12.25 becomes 12.2 and 12.35 becomes 12.4.
                            k.TotalRev = Math.Round(k.TotalRev, 1);
                        }
                    k.EmployeeName = dr["EmployeeName"].ToString();

                    lst.Add(k);
                }

            }
            catch (SqlException exc)
            {
                throw exc;
            }
            finally
            { con.Close(); }
            return lst;

        }
        /// <summary>
        /// Runs the same aggregate as GetbyEmID, but over all reviews with the given CustomerID. ID
        /// receives the count and the sums fill the score properties, and one row comes back even
        /// when the customer has no reviews.
        /// </summary>
        protected Review GetbyCustomerID(int _CustomerID)
        {
            SqlConnection con = Gate.GetConnection();
            string strsql = "Select isnull(SUM(WorkingHours),0) as totalWorkingHours  ";
            strsql += " , isnull(SUM(Dealing),0) as totalDealing ";
            strsql += " , isnull(SUM(Attention),0) as totalAttention ";
            strsql += " ,isnull(SUM(Cleanliness),0) as totalCleanliness ";
            strsql += " ,isnull(SUM(UnderPressure),0) as totalUnderPressure ";
            strsql += " ,isnull(SUM(Policies),0) as totalPolicies ";
            strsql += " ,isnull(SUM(Performance),0) as totalPerformance ";
            strsql += " ,isnull(SUM(Responsibility),0) as totalResponsibility ";
            strsql += " ,isnull(SUM(Attendance),0) as totalAttendance ";
            strsql += " ,isnull(SUM(CheckBugs),0) as totalCheckBugs ";
            strsql += " ,isnull(SUM(constructive),0) as totalconstructive ";
            strsql += " ,isnull(SUM(SolveProblems),0) as totalSolveProblems ";
            strsql += " ,isnull(SUM(OutOfTheBox),0) as totalOutOfTheBox ";
            strsql += " ,isnull(SUM(General),0) as totalGeneral ";
            // COUNT(ID) needs no ISNULL, because it returns 0 rather than NULL when no rows match.
            strsql += " ,isnull(SUM(total),0) as Total , count(ID) as TotalCount ";
            strsql += " from Review where  CustomerID=@CustomerID ";
            SqlCommand cmd = new SqlCommand(strsql, con);
            cmd.Parameters.AddWithValue("@CustomerID", _CustomerID);

            try
            {
                con.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                Review k = new Review();
                if (dr.Read())
                {
                    k.ID = int.Parse(dr["TotalCount"].ToString());
                    k.WorkingHours = double.Parse(dr["totalWorkingHours"].ToString());
                    k.Dealing = double.Parse(dr["totalDealing"].ToString());
                    k.Attention = double.Parse(dr["totalAttention"].ToString());
                    k.Cleanliness = double.Parse(dr["totalCleanliness"].ToString());
                    k.UnderPressure = double.Parse(dr["totalUnderPressure"].ToString());
                    k.Policies = double.Parse(dr["totalPolicies"].ToString());
                    k.Performance = double.Parse(dr["totalPerformance"].ToString());
                    k.Responsibility = double.Parse(dr["totalResponsibility"].ToString());
                    k.Attendance = double.Parse(dr["totalAttendance"].ToString());
                    k.CheckBugs = double.Parse(dr["totalCheckBugs"].ToString());
                    k.constructive = double.Parse(dr["totalconstructive"].ToString());
                    k.SolveProblems = double.Parse(dr["totalSolveProblems"].ToString());
                    k.OutOfTheBox = double.Parse(dr["totalOutOfTheBox"].ToString());
                    k.General = double.Parse(dr["totalGeneral"].ToString());
                    k.Total = double.Parse(dr["Total"].ToString());
                }
                return k;

            }
            catch (SqlException exc)
            {
                throw exc;
            }
            finally
            { con.Close(); }

        }



        /// <summary>
        /// Takes no customer and applies no filter: it returns every review joined to its
        /// department's statement text. A review appears once for each DepartmentStatement row with
        /// the same DepartmentID, and reviews whose department has no statement are left out.
        /// </summary>
        protected List<Review> GetLstbyCustomerID()
        {
            SqlConnection con = Gate.GetConnection();
            string strsql = "Select Review.*    ";
            strsql += " , DepartmentStatement.Statement ";
            strsql += " from Review ";
            strsql += " join DepartmentStatement on DepartmentStatement.DepartmentID=Review.DepartmentID ";


            SqlCommand cmd = new SqlCommand(strsql, con);
          
            List<Review> lst = new List<Review>();
            try
            {
                con.Open();

                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Review k = new Review();
                    k.ID = int.Parse(dr["ID"].ToString());
                    k.EmployeeID = int.Parse(dr["EmployeeID"].ToString());
                    k.DepartmentID = int.Parse(dr["DepartmentID"].ToString());
                    k.DepartmentName = dr["DepartmentName"].ToString();
                    k.WorkingHours = double.Parse(dr["WorkingHours"].ToString());
                    k.Dealing = double.Parse(dr["Dealing"].ToString());
                    k.Attention = double.Parse(dr["Attention"].ToString());
                    k.Cleanliness = double.Parse(dr["Cleanliness"].ToString());
                    k.UnderPressure = double.Parse(dr["UnderPressure"].ToString());
                    k.Policies = double.Parse(dr["Policies"].ToString());
                    k.Performance = double.Parse(dr["Performance"].ToString());
                    k.Responsibility = double.Parse(dr["Responsibility"].ToString());
                    k.Attendance = double.Parse(dr["Attendance"].ToString());
                    k.CheckBugs = double.Parse(dr["CheckBugs"].ToString());
                    k.constructive = double.Parse(dr["constructive"].ToString());
                    k.SolveProblems = double.Parse(dr["SolveProblems"].ToString());
                    k.OutOfTheBox = double.Parse(dr["OutOfTheBox"].ToString());
                    k.General = double.Parse(dr["General"].ToString());
                    k.PositiveComment = dr["PositiveComment"].ToString();
                    k.NegativeComment = dr["NegativeComment"].ToString();
                    k.Total = double.Parse(dr["Total"].ToString());
                    k.Date = DateTime.Parse(dr["Date"].ToString());
                    // Statement comes from the joined table. EmployeeName is not selected here and
                    // stays null.
                    k.Statement = dr["Statement"].ToString();
                    k.CustomerID = int.Parse(dr["CustomerID"].ToString());


                    lst.Add(k);
                }

            }
            catch  (SqlException exc)
            {
                throw exc;
            }
            finally
            { con.Close(); }
            return lst;

        }


        /// <summary>
        /// Returns the distinct names of employees who have at least one review, with no customer
        /// filter. Only EmployeeName is set and every other property keeps its default.
        /// </summary>
        protected List<Review> GetdisbyCustomerID()
        {
            SqlConnection con = Gate.GetConnection();
            // DISTINCT applies to the name alone, so many reviews of one employee give one row,
            // and two employees who share a name also give one row.
            string strsql = "Select DISTINCT Employee.EmployeeName    ";
            strsql += " from Review ";
            strsql += "  join Employee on Employee.ID=Review.EmployeeID ";


            SqlCommand cmd = new SqlCommand(strsql, con);

            List<Review> lst = new List<Review>();
            try
            {
                con.Open();

                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Review k = new Review();
                    k.EmployeeName = dr["EmployeeName"].ToString();

                    lst.Add(k);
                }

            }
            catch (SqlException exc)
            {
                throw exc;
            }
            finally
            { con.Close(); }
            return lst;

        }




    }
}
