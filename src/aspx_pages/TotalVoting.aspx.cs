/*
 * Shows one employee's review scores. Page_Load works out which employee to show from the query
 * string or the session. BindReviews then fetches that employee's aggregate Review, scales each
 * score into a figure truncated to two decimals, writes the figures into the page's text elements
 * and binds the employee's individual reviews to Repeater1. The employee ID is kept in Session so
 * postbacks without the query string still show the same employee. The repeater's Edit command
 * passes a review ID to Review.aspx through Session.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using taqeemi.BL;

namespace taqeemi
{
    public partial class TotalVoting : System.Web.UI.Page
    {
        /// <summary>
        /// Filled by Page_Load from the query string or the session before BindReviews reads it.
        /// </summary>
        private int EmployeeID;
        taqeemi.BL.Review ReviewObj = new taqeemi.BL.Review();
        List<BL.Review> ReviewLst = new List<BL.Review>();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The first query-string value is taken whatever its key, so ?id=7 and ?x=7 both
            // select employee 7. A non-numeric value makes int.Parse throw.
            if(Request.QueryString!=null && Request.QueryString.Count > 0)
            {
                EmployeeID =int.Parse(Request.QueryString[0].ToString());
                Session["EmployeeID"] = EmployeeID;
            }
            else if (Session["EmployeeID"] != null)
            {
                EmployeeID = int.Parse(Session["EmployeeID"].ToString());
            }
            else
            {
                // Response.Redirect with no second argument ends the response, so BindReviews
                // below is not reached when no employee ID is known.
                Response.Redirect("~/Login.aspx");
            }
            // Runs on every request, postbacks included, so the figures and the repeater are
            // rebuilt each time.
            BindReviews();
        }

        private void BindReviews()
        {
            // All scores start at 0, so the labels show 0 when no aggregate review exists.
            decimal Total = 0;
            decimal WorkingHours = 0;
            decimal UnderPressure = 0;
            decimal Responsibility = 0;
            decimal Cleanliness = 0;
            decimal Attendance = 0;
            decimal Attention = 0;
            decimal Performance = 0;
            decimal OutOfTheBox = 0;
            decimal CheckBugs = 0;
            decimal constructive = 0;
            decimal Policies = 0;
            decimal SolveProblems = 0;
            decimal Dealing = 0;
            decimal General = 0;
            ReviewObj = ReviewObj.GetbyEmpID(EmployeeID);
            // This guard keeps ReviewObj.ID from being a zero divisor; when it fails, every figure
            // stays 0.
            if (ReviewObj.ID > 0)
            {
                Total = decimal.Parse(ReviewObj.Total.ToString());
                // Each score is divided by ReviewObj.ID and then by 10. Math.Truncate on the value
                // times 100 then drops everything past two decimals without rounding. For example,
                // a Total of 100 with ReviewObj.ID 3 gives 100/3/10 = 3.3333; times 100 that is
                // 333.33, which truncates to 333 and divides back to 3.33. The same three steps
                // repeat for every score below.
                Total = (Total/ReviewObj.ID/10);
                Total = Math.Truncate(Total * 100) / 100;

                WorkingHours = decimal.Parse(ReviewObj.WorkingHours.ToString());
                WorkingHours = WorkingHours / ReviewObj.ID/ 10;
                WorkingHours = Math.Truncate(WorkingHours * 100) / 100;

                UnderPressure = decimal.Parse(ReviewObj.UnderPressure.ToString());
                UnderPressure = UnderPressure / ReviewObj.ID / 10;
                UnderPressure = Math.Truncate(UnderPressure * 100) / 100;

                Responsibility = decimal.Parse(ReviewObj.Responsibility.ToString());
                Responsibility = Responsibility / ReviewObj.ID / 10;
                Responsibility = Math.Truncate(Responsibility * 100) / 100;

                Cleanliness = decimal.Parse(ReviewObj.Cleanliness.ToString());
                Cleanliness = Cleanliness / ReviewObj.ID / 10;
                Cleanliness = Math.Truncate(Cleanliness * 100) / 100;

                Attendance = decimal.Parse(ReviewObj.Attendance.ToString());
                Attendance = Attendance / ReviewObj.ID/ 10;
                Attendance = Math.Truncate(Attendance * 100) / 100;

                Attention = decimal.Parse(ReviewObj.Attention.ToString());
                Attention = Attention / ReviewObj.ID / 10;
                Attention = Math.Truncate(Attention * 100) / 100;

                Performance = decimal.Parse(ReviewObj.Performance.ToString());
                Performance = Performance / ReviewObj.ID / 10 ;
                Performance = Math.Truncate(Performance * 100) / 100;

                OutOfTheBox = decimal.Parse(ReviewObj.OutOfTheBox.ToString());
                OutOfTheBox = OutOfTheBox /ReviewObj.ID / 10;
                OutOfTheBox = Math.Truncate(OutOfTheBox * 100) / 100;

                CheckBugs = decimal.Parse(ReviewObj.CheckBugs.ToString());
                CheckBugs = CheckBugs / ReviewObj.ID / 10 ;
                CheckBugs = Math.Truncate(CheckBugs * 100) / 100;

                constructive = decimal.Parse(ReviewObj.constructive.ToString());
                constructive = constructive / ReviewObj.ID / 10;
                constructive = Math.Truncate(constructive * 100) / 100;

                Policies = decimal.Parse(ReviewObj.Policies.ToString());
                Policies = Policies / ReviewObj.ID / 10;
                Policies = Math.Truncate(Policies * 100) / 100;

                SolveProblems = decimal.Parse(ReviewObj.SolveProblems.ToString());
                SolveProblems = SolveProblems / ReviewObj.ID / 10;
                SolveProblems = Math.Truncate(SolveProblems * 100) / 100;

               
                Dealing = decimal.Parse(ReviewObj.Dealing.ToString());
                Dealing = Dealing / ReviewObj.ID / 10 ;
                Dealing = Math.Truncate(Dealing * 100) / 100;

                General = decimal.Parse(ReviewObj.General.ToString());
                General = General / ReviewObj.ID / 10 ;
                General = Math.Truncate(General * 100) / 100;
            }
            DtotalReview.InnerText = Total.ToString();
            DGeneralReview.InnerText = General.ToString();
            DDealingReview.InnerText = Dealing.ToString();
            DSolveProblems.InnerText = SolveProblems.ToString();
            DPoliciesReview.InnerText = Policies.ToString();
            DconstructiveReview.InnerText = constructive.ToString();
            DCheckBugsReview.InnerText = CheckBugs.ToString();
            DOutOfTheBoxReview.InnerText = OutOfTheBox.ToString();
            DPerformanceReview.InnerText = Performance.ToString();
            DAttentionReview.InnerText = Attention.ToString();
            DAttendancetReview.InnerText = Attendance.ToString();
            DCleanlinessReview.InnerText = Cleanliness.ToString();
            DResponsibilityReview.InnerText = Responsibility.ToString();
            DUnderPressureReview.InnerText = UnderPressure.ToString();
            DWorkingHoursReview.InnerText = WorkingHours.ToString();
            // The individual reviews are fetched separately from the aggregate and shown one per
            // row in Repeater1.
            ReviewLst = ReviewObj.GetAllByEmployeeID(EmployeeID);
            Repeater1.DataSource = null;
            Repeater1.DataSource = ReviewLst;
            Repeater1.DataBind();
        }

        /// <summary>
        /// Only the Edit command acts: its CommandArgument is stored in Session under ID and the
        /// user is sent to Review.aspx. Other command names are ignored.
        /// </summary>
        protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Edit")
            {
                Session.Add("ID", e.CommandArgument);
                Response.Redirect("~/Review.aspx");
            }
        }
    }
}
