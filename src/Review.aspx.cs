/*
 * Shows a rating form for the employee chosen on Home.aspx: 14 criteria, each a row of five face
 * controls worth 20, 40, 60, 80 or 100, plus positive and negative comment boxes. On first load it
 * copies the customer id and employee id from session into view state and calls Push, which ticks
 * faces and fills the comments from any review already stored for that pair. Saving looks the pair
 * up again and, only when no review exists, has AddReview build a new one with the average of the
 * 14 scores and store it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace taqeemi
{
    public partial class Review : System.Web.UI.Page
    {
        /// <summary>
        /// Shared by Push, AddReview and btnSave_Click: each lookup replaces it with the loaded
        /// review, and AddReview then fills and stores that same object.
        /// </summary>
        BL.Review ReviewObj = new BL.Review();
        BL.Department DepartmentObj = new BL.Department();
        List<BL.Department> Departmentlst = new List<BL.Department>();
        BL.Employee EmployeeObj = new BL.Employee();
        List<BL.Employee> Employeelst = new List<BL.Employee>();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["User"] != null && Session["CustomerInfoID"] != null)
                {
                    ViewState["CustomerID"] = int.Parse(Session["CustomerInfoID"].ToString());
                    // Session["EmployeeID"] is set by Home.aspx's add-comment button before it
                    // redirects here.
                    ViewState["EmployeeID"] = int.Parse(Session["EmployeeID"].ToString());

                }
                else
                {
                    // Response.Redirect with a single argument ends the request, so the lines
                    // after this block run only for a logged-in user.
                    Response.Redirect("Login.aspx");
                }
                // Emptied before Push so the comment boxes show blank when no stored review is
                // found.
                txtNComent.Value = "";
                txtPcoment.Value = "";

                Push();
            }
        }

        /// <summary>
        /// Copies the form into ReviewObj and stores it as a new review; depid and empid come from
        /// the employee record looked up in btnSave_Click.
        /// </summary>
        private void AddReview(int depid, int empid)
        {
            ReviewObj.DepartmentID = depid;
            ReviewObj.EmployeeID = empid;
            // A fixed literal, not derived from depid.
            ReviewObj.DepartmentName = "JalveFen";
            ReviewObj.CustomerID = int.Parse(ViewState["CustomerID"].ToString());
            // Performance row, suffix 1. In each row the five ifs run in ascending order and do
            // not exclude each other, so the last checked face wins: sad1 and happy1 both checked
            // leaves 80. With no face checked, the property keeps whatever value ReviewObj already
            // had.
            if (sad1.Checked)
            {
                ReviewObj.Performance = 20;
            }
            if (confused1.Checked)
            {
                ReviewObj.Performance = 40;
            }
            if (smiling1.Checked)
            {
                ReviewObj.Performance = 60;
            }
            if (happy1.Checked)
            {
                ReviewObj.Performance = 80;
            }
            if (inlove1.Checked)
            {
                ReviewObj.Performance = 100;
            }
            // Attendance row, suffix 2, with the same mapping: sad 20, confused 40, smiling 60,
            // happy 80, inlove 100.
            if (sad2.Checked)
            {
                ReviewObj.Attendance = 20;
            }
            if (confused2.Checked)
            {
                ReviewObj.Attendance = 40;
            }
            if (smiling2.Checked)
            {
                ReviewObj.Attendance = 60;
            }
            if (happy2.Checked)
            {
                ReviewObj.Attendance = 80;
            }
            if (inlove2.Checked)
            {
                ReviewObj.Attendance = 100;
            }
            // CheckBugs row, suffix 3. The number at the end of each control name is what ties a
            // face to its criterion, here and in Push.
            if (sad3.Checked)
            {
                ReviewObj.CheckBugs = 20;
            }
            if (confused3.Checked)
            {
                ReviewObj.CheckBugs = 40;
            }
            if (smiling3.Checked)
            {
                ReviewObj.CheckBugs = 60;
            }
            if (happy3.Checked)
            {
                ReviewObj.CheckBugs = 80;
            }
            if (inlove3.Checked)
            {
                ReviewObj.CheckBugs = 100;
            }
            // WorkingHours row, suffix 4. Checking inlove4 alone gives 100, the highest value any
            // face sets.
            if (sad4.Checked)
            {
                ReviewObj.WorkingHours = 20;
            }
            if (confused4.Checked)
            {
                ReviewObj.WorkingHours = 40;
            }
            if (smiling4.Checked)
            {
                ReviewObj.WorkingHours = 60;
            }
            if (happy4.Checked)
            {
                ReviewObj.WorkingHours = 80;
            }
            if (inlove4.Checked)
            {
                ReviewObj.WorkingHours = 100;
            }
            // Cleanliness row, suffix 5. Checking sad5 alone gives 20, the lowest value any face
            // sets.
            if (sad5.Checked)
            {
                ReviewObj.Cleanliness = 20;
            }
            if (confused5.Checked)
            {
                ReviewObj.Cleanliness = 40;
            }
            if (smiling5.Checked)
            {
                ReviewObj.Cleanliness = 60;
            }
            if (happy5.Checked)
            {
                ReviewObj.Cleanliness = 80;
            }
            if (inlove5.Checked)
            {
                ReviewObj.Cleanliness = 100;
            }
            // Dealing row, suffix 6. Each row writes a different property, so one row never
            // overwrites another.
            if (sad6.Checked)
            {
                ReviewObj.Dealing = 20;
            }
            if (confused6.Checked)
            {
                ReviewObj.Dealing = 40;
            }
            if (smiling6.Checked)
            {
                ReviewObj.Dealing = 60;
            }
            if (happy6.Checked)
            {
                ReviewObj.Dealing = 80;
            }
            if (inlove6.Checked)
            {
                ReviewObj.Dealing = 100;
            }
            // Attention row, suffix 7. Checking confused7 alone gives 40.
            if (sad7.Checked)
            {
                ReviewObj.Attention = 20;
            }
            if (confused7.Checked)
            {
                ReviewObj.Attention = 40;
            }
            if (smiling7.Checked)
            {
                ReviewObj.Attention = 60;
            }
            if (happy7.Checked)
            {
                ReviewObj.Attention = 80;
            }
            if (inlove7.Checked)
            {
                ReviewObj.Attention = 100;
            }
            // UnderPressure row, suffix 8. Checking smiling8 alone gives 60.
            if (sad8.Checked)
            {
                ReviewObj.UnderPressure = 20;
            }
            if (confused8.Checked)
            {
                ReviewObj.UnderPressure = 40;
            }
            if (smiling8.Checked)
            {
                ReviewObj.UnderPressure = 60;
            }
            if (happy8.Checked)
            {
                ReviewObj.UnderPressure = 80;
            }
            if (inlove8.Checked)
            {
                ReviewObj.UnderPressure = 100;
            }
            // Policies row, suffix 9. With happy9 and confused9 both checked the result is 80,
            // because the happy test runs later.
            if (sad9.Checked)
            {
                ReviewObj.Policies = 20;
            }
            if (confused9.Checked)
            {
                ReviewObj.Policies = 40;
            }
            if (smiling9.Checked)
            {
                ReviewObj.Policies = 60;
            }
            if (happy9.Checked)
            {
                ReviewObj.Policies = 80;
            }
            if (inlove9.Checked)
            {
                ReviewObj.Policies = 100;
            }
            // Responsibility row, suffix 10, mapping sad10 to 20 through inlove10 to 100.
            if (sad10.Checked)
            {
                ReviewObj.Responsibility = 20;
            }
            if (confused10.Checked)
            {
                ReviewObj.Responsibility = 40;
            }
            if (smiling10.Checked)
            {
                ReviewObj.Responsibility = 60;
            }
            if (happy10.Checked)
            {
                ReviewObj.Responsibility = 80;
            }
            if (inlove10.Checked)
            {
                ReviewObj.Responsibility = 100;
            }
            // The property for this criterion is spelled constructive, in lower case, both here
            // and in Push.
            if (sad11.Checked)
            {
                ReviewObj.constructive = 20;
            }
            if (confused11.Checked)
            {
                ReviewObj.constructive = 40;
            }
            if (smiling11.Checked)
            {
                ReviewObj.constructive = 60;
            }
            if (happy11.Checked)
            {
                ReviewObj.constructive = 80;
            }
            if (inlove11.Checked)
            {
                ReviewObj.constructive = 100;
            }
            // SolveProblems row, suffix 12, on the same 20 to 100 scale.
            if (sad12.Checked)
            {
                ReviewObj.SolveProblems = 20;
            }
            if (confused12.Checked)
            {
                ReviewObj.SolveProblems = 40;
            }
            if (smiling12.Checked)
            {
                ReviewObj.SolveProblems = 60;
            }
            if (happy12.Checked)
            {
                ReviewObj.SolveProblems = 80;
            }
            if (inlove12.Checked)
            {
                ReviewObj.SolveProblems = 100;
            }
            // OutOfTheBox row, suffix 13, on the same 20 to 100 scale.
            if (sad13.Checked)
            {
                ReviewObj.OutOfTheBox = 20;
            }
            if (confused13.Checked)
            {
                ReviewObj.OutOfTheBox = 40;
            }
            if (smiling13.Checked)
            {
                ReviewObj.OutOfTheBox = 60;
            }
            if (happy13.Checked)
            {
                ReviewObj.OutOfTheBox = 80;
            }
            if (inlove13.Checked)
            {
                ReviewObj.OutOfTheBox = 100;
            }
            // General row, suffix 14, the last of the fourteen criteria that feed Total.
            if (sad14.Checked)
            {
                ReviewObj.General = 20;
            }
            if (confused14.Checked)
            {
                ReviewObj.General = 40;
            }
            if (smiling14.Checked)
            {
                ReviewObj.General = 60;
            }
            if (happy14.Checked)
            {
                ReviewObj.General = 80;
            }
            if (inlove14.Checked)
            {
                ReviewObj.General = 100;
            }

            // Plain average of the 14 criteria. For example, seven scores of 100 and seven of 60
            // sum to 1120, and 1120 / 14 gives 80. A new criterion must be added both to this sum
            // and to the divisor.
            ReviewObj.Total =
                (
                ReviewObj.Performance +
                ReviewObj.Attendance +
                ReviewObj.CheckBugs +
                ReviewObj.WorkingHours +
                ReviewObj.Cleanliness +
                ReviewObj.Dealing +
                ReviewObj.Attention +
                ReviewObj.UnderPressure +
                ReviewObj.Policies +
                ReviewObj.Responsibility +
                ReviewObj.constructive +
                ReviewObj.SolveProblems +
                ReviewObj.OutOfTheBox +
                ReviewObj.General

                ) / 14;

            // Comment text is stored as typed, without trimming.
            ReviewObj.PositiveComment = txtPcoment.Value;
            ReviewObj.NegativeComment = txtNComent.Value;
            // The timestamp comes from the server's local clock.
            ReviewObj.Date = DateTime.Now;
            // Stores the filled object; this is the only write made in this file.
            ReviewObj.AddGuestComment();
        }

        /// <summary>
        /// Reverse of AddReview: turns each stored 20 to 100 score back into a checked face so the
        /// customer sees their earlier review.
        /// </summary>
        private void Push()
        {

            // An employee id of 0 skips the lookup and leaves the form blank.
            if (int.Parse(ViewState["EmployeeID"].ToString()) != 0)
            {
                // Arguments go employee id first and customer id second, the same order used in
                // btnSave_Click.
                ReviewObj = ReviewObj.GetByCustomerIDandEmployeeID(int.Parse(ViewState["EmployeeID"].ToString()), int.Parse(ViewState["CustomerID"].ToString()));
                // An ID above 0 means a stored review was found; otherwise nothing on the form
                // changes.
                if (ReviewObj.ID > 0)
                {
                    // A face is checked only on an exact match, so a stored score such as 50
                    // leaves the whole row unchecked.
                    if (ReviewObj.Performance == 20)
                    {
                        sad1.Checked = true;
                    }
                    if (ReviewObj.Performance == 40)
                    {
                        confused1.Checked = true;
                    }
                    if (ReviewObj.Performance == 60)
                    {
                        smiling1.Checked = true;
                    }
                    if (ReviewObj.Performance == 80)
                    {
                        happy1.Checked = true;
                    }
                    if (ReviewObj.Performance == 100)
                    {
                        inlove1.Checked = true;
                    }
                    // Attendance: a stored 80 checks happy2. The five values are distinct, so at
                    // most one face per row is set here.
                    if (ReviewObj.Attendance == 20)
                    {
                        sad2.Checked = true;
                    }
                    if (ReviewObj.Attendance == 40)
                    {
                        confused2.Checked = true;
                    }
                    if (ReviewObj.Attendance == 60)
                    {
                        smiling2.Checked = true;
                    }
                    if (ReviewObj.Attendance == 80)
                    {
                        happy2.Checked = true;
                    }
                    if (ReviewObj.Attendance == 100)
                    {
                        inlove2.Checked = true;
                    }
                    // CheckBugs, suffix 3, mirrors the CheckBugs row in AddReview.
                    if (ReviewObj.CheckBugs == 20)
                    {
                        sad3.Checked = true;
                    }
                    if (ReviewObj.CheckBugs == 40)
                    {
                        confused3.Checked = true;
                    }
                    if (ReviewObj.CheckBugs == 60)
                    {
                        smiling3.Checked = true;
                    }
                    if (ReviewObj.CheckBugs == 80)
                    {
                        happy3.Checked = true;
                    }
                    if (ReviewObj.CheckBugs == 100)
                    {
                        inlove3.Checked = true;
                    }
                    // WorkingHours, suffix 4: a stored 100 checks inlove4.
                    if (ReviewObj.WorkingHours == 20)
                    {
                        sad4.Checked = true;
                    }
                    if (ReviewObj.WorkingHours == 40)
                    {
                        confused4.Checked = true;
                    }
                    if (ReviewObj.WorkingHours == 60)
                    {
                        smiling4.Checked = true;
                    }
                    if (ReviewObj.WorkingHours == 80)
                    {
                        happy4.Checked = true;
                    }
                    if (ReviewObj.WorkingHours == 100)
                    {
                        inlove4.Checked = true;
                    }
                    // Cleanliness, suffix 5: a stored 40 checks confused5.
                    if (ReviewObj.Cleanliness == 20)
                    {
                        sad5.Checked = true;
                    }
                    if (ReviewObj.Cleanliness == 40)
                    {
                        confused5.Checked = true;
                    }
                    if (ReviewObj.Cleanliness == 60)
                    {
                        smiling5.Checked = true;
                    }
                    if (ReviewObj.Cleanliness == 80)
                    {
                        happy5.Checked = true;
                    }
                    if (ReviewObj.Cleanliness == 100)
                    {
                        inlove5.Checked = true;
                    }
                    // Dealing, suffix 6: a stored 20 checks sad6.
                    if (ReviewObj.Dealing == 20)
                    {
                        sad6.Checked = true;
                    }
                    if (ReviewObj.Dealing == 40)
                    {
                        confused6.Checked = true;
                    }
                    if (ReviewObj.Dealing == 60)
                    {
                        smiling6.Checked = true;
                    }
                    if (ReviewObj.Dealing == 80)
                    {
                        happy6.Checked = true;
                    }
                    if (ReviewObj.Dealing == 100)
                    {
                        inlove6.Checked = true;
                    }
                    // Attention, suffix 7, follows the same value-to-face mapping as every other
                    // row.
                    if (ReviewObj.Attention == 20)
                    {
                        sad7.Checked = true;
                    }
                    if (ReviewObj.Attention == 40)
                    {
                        confused7.Checked = true;
                    }
                    if (ReviewObj.Attention == 60)
                    {
                        smiling7.Checked = true;
                    }
                    if (ReviewObj.Attention == 80)
                    {
                        happy7.Checked = true;
                    }
                    if (ReviewObj.Attention == 100)
                    {
                        inlove7.Checked = true;
                    }
                    // UnderPressure, suffix 8: a stored 60 checks smiling8.
                    if (ReviewObj.UnderPressure == 20)
                    {
                        sad8.Checked = true;
                    }
                    if (ReviewObj.UnderPressure == 40)
                    {
                        confused8.Checked = true;
                    }
                    if (ReviewObj.UnderPressure == 60)
                    {
                        smiling8.Checked = true;
                    }
                    if (ReviewObj.UnderPressure == 80)
                    {
                        happy8.Checked = true;
                    }
                    if (ReviewObj.UnderPressure == 100)
                    {
                        inlove8.Checked = true;
                    }
                    // Policies, suffix 9: a stored 80 checks happy9.
                    if (ReviewObj.Policies == 20)
                    {
                        sad9.Checked = true;
                    }
                    if (ReviewObj.Policies == 40)
                    {
                        confused9.Checked = true;
                    }
                    if (ReviewObj.Policies == 60)
                    {
                        smiling9.Checked = true;
                    }
                    if (ReviewObj.Policies == 80)
                    {
                        happy9.Checked = true;
                    }
                    if (ReviewObj.Policies == 100)
                    {
                        inlove9.Checked = true;
                    }
                    // Responsibility, suffix 10: 20 maps to sad10 and 100 to inlove10.
                    if (ReviewObj.Responsibility == 20)
                    {
                        sad10.Checked = true;
                    }
                    if (ReviewObj.Responsibility == 40)
                    {
                        confused10.Checked = true;
                    }
                    if (ReviewObj.Responsibility == 60)
                    {
                        smiling10.Checked = true;
                    }
                    if (ReviewObj.Responsibility == 80)
                    {
                        happy10.Checked = true;
                    }
                    if (ReviewObj.Responsibility == 100)
                    {
                        inlove10.Checked = true;
                    }
                    // constructive, suffix 11, read under the same lower-case property name that
                    // AddReview writes.
                    if (ReviewObj.constructive == 20)
                    {
                        sad11.Checked = true;
                    }
                    if (ReviewObj.constructive == 40)
                    {
                        confused11.Checked = true;
                    }
                    if (ReviewObj.constructive == 60)
                    {
                        smiling11.Checked = true;
                    }
                    if (ReviewObj.constructive == 80)
                    {
                        happy11.Checked = true;
                    }
                    if (ReviewObj.constructive == 100)
                    {
                        inlove11.Checked = true;
                    }
                    // SolveProblems, suffix 12, follows the same mapping.
                    if (ReviewObj.SolveProblems == 20)
                    {
                        sad12.Checked = true;
                    }
                    if (ReviewObj.SolveProblems == 40)
                    {
                        confused12.Checked = true;
                    }
                    if (ReviewObj.SolveProblems == 60)
                    {
                        smiling12.Checked = true;
                    }
                    if (ReviewObj.SolveProblems == 80)
                    {
                        happy12.Checked = true;
                    }
                    if (ReviewObj.SolveProblems == 100)
                    {
                        inlove12.Checked = true;
                    }
                    // OutOfTheBox, suffix 13, follows the same mapping.
                    if (ReviewObj.OutOfTheBox == 20)
                    {
                        sad13.Checked = true;
                    }
                    if (ReviewObj.OutOfTheBox == 40)
                    {
                        confused13.Checked = true;
                    }
                    if (ReviewObj.OutOfTheBox == 60)
                    {
                        smiling13.Checked = true;
                    }
                    if (ReviewObj.OutOfTheBox == 80)
                    {
                        happy13.Checked = true;
                    }
                    if (ReviewObj.OutOfTheBox == 100)
                    {
                        inlove13.Checked = true;
                    }
                    // General, suffix 14. Total is not shown on the form; AddReview recomputes it
                    // from the rows.
                    if (ReviewObj.General == 20)
                    {
                        sad14.Checked = true;
                    }
                    if (ReviewObj.General == 40)
                    {
                        confused14.Checked = true;
                    }
                    if (ReviewObj.General == 60)
                    {
                        smiling14.Checked = true;
                    }
                    if (ReviewObj.General == 80)
                    {
                        happy14.Checked = true;
                    }
                    if (ReviewObj.General == 100)
                    {
                        inlove14.Checked = true;
                    }
                    // Replaces the blanks set in Page_Load with the stored comments.
                    txtPcoment.Value = ReviewObj.PositiveComment;
                    txtNComent.Value = ReviewObj.NegativeComment;

                }
            }

        }

        /// <summary>
        /// Saves only the first review per customer and employee; if one already exists, nothing is
        /// written and no message is shown.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // A customer id of 0 is treated like a missing login and sent back to Login.aspx.
            if (int.Parse(this.ViewState["CustomerID"].ToString()) != 0)
            {

                ReviewObj = ReviewObj.GetByCustomerIDandEmployeeID(int.Parse(ViewState["EmployeeID"].ToString()), int.Parse(ViewState["CustomerID"].ToString()));
                if (ReviewObj.ID == 0)
                {
                    // The employee record supplies both the department id and the employee id
                    // passed to AddReview.
                    EmployeeObj = EmployeeObj.GetByID(int.Parse(ViewState["EmployeeID"].ToString()));
                    AddReview(EmployeeObj.DepartmentID, EmployeeObj.ID);
                    // The script runs in the browser after this postback renders: it shows the
                    // alert, then navigates to Login.aspx, whose load clears the session.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Saved Sucessfully');window.location ='Login.aspx';", true);

                }
            }
            else
            {
                Response.Redirect("Login.aspx");
            }
        }

        protected void DDLDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void DDLEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
