/*
 * Gives callers BL.DepartmentStatement objects on top of the data-layer class. The list and
 * single-row reads call the inherited queries and convert each row with the copy constructor. The
 * add, update and delete methods forward to the inherited Insert, Update and Delete and discard
 * the ID or success flag those return.
 */
using System.Collections.Generic;

namespace taqeemi.BL
{
   public partial class DepartmentStatement : DAL.DepartmentStatement
    {
        public DepartmentStatement()
        {

        }

        public DepartmentStatement(DAL.DepartmentStatement _DalObj)
        {
            this.ID = _DalObj.ID;
            this.Statement = _DalObj.Statement;
            this.DepartmentID = _DalObj.DepartmentID;
        }

        public List<DepartmentStatement> GetAll()
        {
            var ObjDAL = Getall();
            var ListBL = new List<DepartmentStatement>();
            foreach (var item in ObjDAL)
            {
                ListBL.Add(new DepartmentStatement(item));
            }
            return ListBL;
        }

        /// <summary>
        /// Returns an empty list when the department has no statements, so an unknown department ID
        /// is not an error here.
        /// </summary>
        public List<DepartmentStatement> GetbyDepartmentID(int _DepartmentID)
        {
            var ObjDAL = GetbydepartmentID(_DepartmentID);
            var ListBL = new List<DepartmentStatement>();
            foreach (var item in ObjDAL)
            {
                ListBL.Add(new DepartmentStatement(item));
            }
            return ListBL;
        }

        public void UpdateDepartmentStatement()
        {
            Update();
        }

        public void AddDepartmentStatement()
        {
            Insert();
        }

        public void DeleteDepartmentStatement()
        {
            Delete();
        }

        public DepartmentStatement GetByID(int _ID)
        {
            var objDal = GetbyID(_ID);
            return new DepartmentStatement(objDal);
        }

        /// <summary>
        /// Matches on the Statement text rather than a name. With no match the result has ID 0,
        /// DepartmentID 0 and a null Statement.
        /// </summary>
        public DepartmentStatement GetByName(string _Name)
        {
            var objDal = GetbyStatement(_Name);
            return new DepartmentStatement(objDal);
        }

    }
}
