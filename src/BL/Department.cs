using taqeemi.DAL;

namespace taqeemi.BL
{
    public class Department:DAL.Department
    {
        public new bool Save()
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
