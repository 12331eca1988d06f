/*
 * Wraps the data-layer Department so callers get BL.Department objects. Each read runs an
 * inherited query and copies the rows through the copy constructor. The write methods forward to
 * the inherited Update, Insert and Delete.
 */
using System.Collections.Generic;

namespace taqeemi.BL
{
   public partial class Department : DAL.Department
    {
        public Department()
        {

        }

        /// <summary>
        /// Copies only ID and DepartmentName. A lookup that found no row arrives here as ID 0 and a
        /// null name, and that is what GetByID and GetByName pass back.
        /// </summary>
        public Department(DAL.Department _DalObj)
        {
            this.ID = _DalObj.ID;
            this.DepartmentName = _DalObj.DepartmentName;
        }

        public List<Department> GetAll()
        {
            var ObjDAL = Getall();
            var ListBL = new List<Department>();
            foreach (var item in ObjDAL)
            {
                ListBL.Add(new Department(item));
            }
            return ListBL;
        }

        public void UpdateDepartment()
        {
            Update();
        }

        public void AddDepartment()
        {
            Insert();
        }

        public void DeleteDepartment()
        {
            Delete();
        }

        public Department GetByID(int _ID)
        {
            var objDal = GetbyID(_ID);
            return new Department(objDal);
        }

        public Department GetByName(string _Name)
        {
            var objDal = GetbyName(_Name);
            return new Department(objDal);
        }

    }
}
