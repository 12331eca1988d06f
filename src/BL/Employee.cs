/*
 * Makes the protected lookup of employees by DepartmentID public by hiding it with new.
 */
using System.Collections.Generic;
using taqeemi.DAL;

namespace taqeemi.BL
{
    public partial class Employee:DAL.Employee
    {
        public new List<DAL.Employee> GetbydepartmentID(int _DepartmentID)
        {
            return base.GetbydepartmentID( _DepartmentID);
        }
    }
}
