/*
 * Saves a department by inserting it when ID is 0 and updating it otherwise.
 */
using taqeemi.DAL;

namespace taqeemi.BL
{
    public partial class Department:DAL.Department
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
    }
}
