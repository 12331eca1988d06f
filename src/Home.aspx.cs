/*
 * Lets a logged-in customer pick a department and then an employee in it, and passes the chosen
 * employee id to the review page through session state. The first GET checks the session values
 * set at login, keeps the customer id in view state and fills both drop-downs. Changing the
 * department refills the employee list. The employee id travels through the txtEmployeeID input
 * and is copied into Session["EmployeeID"] on the button click, which Review.aspx reads.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace taqeemi
{
    public partial class Home : System.Web.UI.Page
    {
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
                    // Departments must be bound first because BindEmployee reads the department
                    // list's selected value.
                    BindDepartment();
                    BindEmployee();
                }
                else
                {
                    Response.Redirect("Login.aspx");
                }
            }
        }

        private void BindDepartment()
        {
            Departmentlst = DepartmentObj.GetAll();
            if (Departmentlst.Count > 0)
            {
                DDLDepartment.DataSource = Departmentlst;
                DDLDepartment.DataTextField = "DepartmentName";
                DDLDepartment.DataValueField = "ID";
                DDLDepartment.DataBind();
            }
        }
        private void BindEmployee()
        {
            Employeelst = EmployeeObj.GetbyDepartmentID(int.Parse(DDLDepartment.SelectedValue));
            // Clearing first stops employees of the previous department from staying in the list
            // when the new department has none.
            DDLEmployee.Items.Clear();
            if (Employeelst.Count > 0)
            {
                DDLEmployee.DataSource = Employeelst;
                DDLEmployee.DataTextField = "EmployeeName";
                DDLEmployee.DataValueField = "ID";
                DDLEmployee.DataBind();
            }
        }
        protected void DDLDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindEmployee();
            // Refreshes the id so it follows the first employee of the new department, or becomes
            // empty when that department has none.
            txtEmployeeID.Value = DDLEmployee.SelectedValue;
        }

        protected void DDLEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtEmployeeID.Value = DDLEmployee.SelectedValue;
        }
        protected void btnAddComment_Click(object sender, EventArgs e)
        {
            // If the user never changed either list, the input is still empty, so the drop-down's
            // current value is used instead.
            if (txtEmployeeID.Value == "")
            {
                txtEmployeeID.Value = DDLEmployee.SelectedValue;
                Session.Add("EmployeeID", txtEmployeeID.Value);
            }
            else
            {
                Session.Add("EmployeeID", txtEmployeeID.Value);
            }
            if (txtEmployeeID.Value != "")
                Response.Redirect("Review.aspx");
        }
    }
}
