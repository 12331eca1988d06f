/*
 * Handles the sign-up form. On button click the form values are copied into an EmployeeInfo and a
 * Users object, and the employee row is inserted first. Only when that insert returns a new key is
 * the user record added, with that key as CustomerInfoID. Both objects are page fields, so they
 * live for one request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using taqeemi.BL;

namespace taqeemi
{
    public partial class SignUp : System.Web.UI.Page
    {
        taqeemi.BL.EmployeeInfo employeeinfo = new BL.EmployeeInfo();
        taqeemi.BL.Users UserObj = new Users();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads every form field. DateTime.Parse and int.Parse throw on a blank or malformed birth
        /// date or department value, which stops the save before anything is written.
        /// </summary>
        private void Collect()
        {
            employeeinfo.EmployeeFirstName = employeefirstname.Value;
            employeeinfo.EmployeeLastName = employeelastname.Value;
            employeeinfo.EmployeeMobile = employeemobile.Value;
            // The first gender option maps to true, and any other option maps to false.
            if(employeegender.SelectedIndex == 0)
            {
                employeeinfo.EmployeeGender = true;
            }
            else
            {
                employeeinfo.EmployeeGender = false;
            }
            employeeinfo.EmployeeBirthDate = DateTime.Parse(employeebirthDate.Value);
            employeeinfo.EmployeeEmail = employeeemail.Value;
            employeeinfo.EmployeeJop = employeejop.Value;
            employeeinfo.UserID = 0;
            UserObj.Name = employeeemail.Value;
            UserObj.Password = employeepassword.Value;
            // Department values 1 to 5 each pick a user Type string; any other number leaves Type
            // unset.
            if (int.Parse(Department.Value) == 1)
            {
                UserObj.Type = "Accounting";
            }
            if (int.Parse(Department.Value) == 2)
            {
                UserObj.Type = "It";
            }
            if (int.Parse(Department.Value) == 3)
            {
                UserObj.Type = "Reception";
            }
            if (int.Parse(Department.Value) == 4)
            {
                UserObj.Type = "House Keeping";
            }
            if (int.Parse(Department.Value) == 5)
            {
                UserObj.Type = "VelsaVik";
            }

        }

        private void Save()
        {
            Collect();
            // AddEmployeeInfo returns 0 on failure, so a failed employee insert skips creating the
            // user.
            employeeinfo.EmployeeID = employeeinfo.AddEmployeeInfo();
            if (employeeinfo.EmployeeID != 0)
            {
                UserObj.CustomerInfoID = employeeinfo.EmployeeID;
                UserObj.AddUsers();
            }
        }
        protected void btnSignup_Click(object sender, EventArgs e)
        {
            Save();
        }
    }
}
