/*
 * Business wrapper for employee profile records whose one operation, AddEmployeeInfo, inserts the
 * current object's fields through the inherited Insert and passes back the new EmployeeID.
 */
namespace taqeemi.BL
{
   public class EmployeeInfo : DAL.EmployeeInfo
    {
        public EmployeeInfo()
        {
        }
        public EmployeeInfo(DAL.EmployeeInfo _DalObj)
        {

            this.EmployeeID = _DalObj.EmployeeID;
            this.EmployeeFirstName = _DalObj.EmployeeFirstName;
            this.EmployeeLastName = _DalObj.EmployeeLastName;
            this.EmployeeMobile = _DalObj.EmployeeMobile;
            this.EmployeeGender = _DalObj.EmployeeGender;
            this.EmployeeBirthDate = _DalObj.EmployeeBirthDate;
            this.EmployeeEmail = _DalObj.EmployeeEmail;
            this.EmployeeJop = _DalObj.EmployeeJop;
            this.UserID = _DalObj.UserID;
          

        }
        /// <summary>
        /// A result of 0 means the insert produced no positive ID, which includes the case where a
        /// SqlException was raised.
        /// </summary>
        public int AddEmployeeInfo()
        {
            int ID = Insert();
            return ID;
        }
    }
}
