/*
 * Read-only business wrapper over the data-layer Employee. Each method runs an inherited query (by
 * ID, by name, by department or unfiltered) and turns each row into a BL.Employee through the copy
 * constructor, which carries ID, EmployeeName and DepartmentID.
 */
using System.Collections.Generic;

namespace taqeemi.BL
{
   public partial class Employee : DAL.Employee
    {
        public Employee()
        {

        }

        public Employee(DAL.Employee _DalObj)
        {
            this.ID = _DalObj.ID;
            this.EmployeeName = _DalObj.EmployeeName;
            this.DepartmentID = _DalObj.DepartmentID;
        }

        

        public List<Employee> GetAll()
        {
            var ObjDAL = Getall();
            var ListBL = new List<Employee>();
            foreach (var item in ObjDAL)
            {
                ListBL.Add(new Employee(item));
            }
            return ListBL;
        }



        public Employee GetByID(int _ID)
        {
            var objDal = GetbyID(_ID);
            return new Employee(objDal);
        }

        /// <summary>
        /// Looks up by EmployeeName. No match yields ID 0, DepartmentID 0 and a null name. With
        /// duplicate names only the first row the server returns is used.
        /// </summary>
        public Employee GetByName(string _Name)
        {
            var objDal = GetbyEmployeeName(_Name);
            return new Employee(objDal);
        }

        public List<Employee> GetbyDepartmentID(int _DepartmentID)
        {
            var List = GetbydepartmentID(_DepartmentID);
            var ListBL = new List<Employee>();
            foreach (var item in List)
            {
                ListBL.Add(new Employee(item));
            }
            return ListBL;
        }

    }
}
