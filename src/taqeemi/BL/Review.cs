using System.Collections.Generic;

namespace taqeemi.BL
{
        public class Review : DAL.Review
        {
                public Review()
                {

                }

                /// <summary>
                /// Copies every field. Values the DAL query did not read stay 0 or null here as
                /// well.
                /// </summary>
                public Review(DAL.Review _DalObj)
                {
                        ID = _DalObj.ID;
                        EmployeeID = _DalObj.EmployeeID;
                        DepartmentID = _DalObj.DepartmentID;
                        DepartmentName = _DalObj.DepartmentName;
                        CustomerID = _DalObj.CustomerID;
                        WorkingHours = _DalObj.WorkingHours;
                        Dealing = _DalObj.Dealing;
                        Attention = _DalObj.Attention;
                        Cleanliness = _DalObj.Cleanliness;
                        UnderPressure = _DalObj.UnderPressure;
                        Policies = _DalObj.Policies;
                        Performance = _DalObj.Performance;
                        Responsibility = _DalObj.Responsibility;
                        Attendance = _DalObj.Attendance;
                        CheckBugs = _DalObj.CheckBugs;
                        constructive = _DalObj.constructive;
                        SolveProblems = _DalObj.SolveProblems;
                        OutOfTheBox = _DalObj.OutOfTheBox;
                        General = _DalObj.General;
                        PositiveComment = _DalObj.PositiveComment;
                        NegativeComment = _DalObj.NegativeComment;
                        Total = _DalObj.Total;
                        Statement = _DalObj.Statement;
                        EmployeeName = _DalObj.EmployeeName;
                        Date = _DalObj.Date;
                        SumRev = _DalObj.SumRev;
                        TotalRev = _DalObj.TotalRev;
                }





                /// <summary>
                /// Writes one Review row. ID, Date and DepartmentName are not part of the insert.
                /// </summary>
                public void AddGuestComment()
                {
                        Insert();
                }

                /// <summary>
                /// The argument is matched against EmployeeID, not the review's own ID. Only ID,
                /// EmployeeID and DepartmentID are filled.
                /// </summary>
                public Review GetByID(int _ID)
                {
                        var objDal = GetByEmployeeID(_ID);
                        return new Review(objDal);
                }
                /// <summary>
                /// Pass the employee first and the customer second. No match gives a Review with ID
                /// 0.
                /// </summary>
                public Review GetByCustomerIDandEmployeeID(int _EmpID, int _CustID)
                {
                        var objDal = GetByCustomerandEmployeeID(_EmpID, _CustID);
                        return new Review(objDal);
                }
                /// <summary>
                /// Also fills DepartmentName and EmployeeName, which GetByID leaves null.
                /// </summary>
                public Review GetbyEmpID(int _EmpID)
                {
                        var objDal = GetbyEmID(_EmpID);
                        return new Review(objDal);
                }

                public List<Review> GetAllByEmployeeID(int _EmployeeID)
                {
                        var objDAL = GetLstbyEmployeeID(_EmployeeID);
                        var ListBL = new List<Review>();
                        foreach (var item in objDAL)
                        {
                                ListBL.Add(new Review(item));
                        }
                        return ListBL;
                }
                /// <summary>
                /// Each item carries only ID, EmployeeID, DepartmentID, DepartmentName,
                /// EmployeeName and Statement.
                /// </summary>
                public List<Review> GetAll()
                {
                        var objDal = getall();
                     
                        var ListBL = new List<Review>();
                        foreach (var item in objDal)
                        {
                                ListBL.Add(new Review(item));
                        }
                        return ListBL;
                }
                public Review GetByCustomerID(int _CustomerID)
                {
                        var objDal = GetbyCustomerID(_CustomerID);
                        return new Review(objDal);
                }

                /// <summary>
                /// Takes no customer ID because the DAL query returns every Review row.
                /// </summary>
                public  List<Review> GetLstByCustomerID()
                {
                        var objDAL = GetLstbyCustomerID();
                        var ListBL = new List<Review>();
                        foreach (var item in objDAL)
                        {
                                ListBL.Add(new Review(item));
                        }
                        return ListBL;
                }

                /// <summary>
                /// Also unfiltered. Each row fills only some of the rating fields, and the others
                /// stay 0.
                /// </summary>
                public List<Review> GetDisByCustomerID()
                {
                        var objDAL = GetdisbyCustomerID();
                        var ListBL = new List<Review>();
                        foreach (var item in objDAL)
                        {
                                ListBL.Add(new Review(item));
                        }
                        return ListBL;
                }
        }
}
