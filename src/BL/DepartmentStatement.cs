/*
 * Saves a department statement, inserting when ID is 0 and updating otherwise, and makes the
 * protected lookup of statements by DepartmentID public.
 */
using System.Collections.Generic;
using taqeemi.DAL;

namespace taqeemi.BL
{
    public partial class DepartmentStatement:DAL.DepartmentStatement
    {
        public bool Save()
        {
            if (ID == 0)
            {
                return Insert();
            }
            else
            {
                return Update();
            }
        }
        public new List<DAL.DepartmentStatement> GetbydepartmentID(int _DepartmentID)
        {
            return base.GetbydepartmentID( _DepartmentID);
        }
    }
}
