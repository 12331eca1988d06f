/*
 * Exposes the protected insert, returning the new key or 0.
 */
using taqeemi.DAL;

namespace taqeemi.BL
{
    public class EmployeeInfo:DAL.EmployeeInfo
    {
        public new int AddEmployeeInfo()
        {
            return base.Insert();
        } 
    }
}
