/*
 * Business layer for user accounts built on the data-layer Users queries. Reads copy each row into
 * a BL.Users through the copy constructor. AddUsers checks that the name is not already taken
 * before inserting. Login looks the user up by name, compares the password, marks the account
 * active in the database and reports the outcome through two out parameters.
 */
using System;
using System.Collections.Generic;

namespace taqeemi.BL
{
    public class Users : DAL.Users
    {
        public Users()
        {
        }
        public Users(DAL.Users _DalObj)
        {
            ID = _DalObj.ID;
            Name = _DalObj.Name;
            Password = _DalObj.Password;
            Type = _DalObj.Type;
            Status = _DalObj.Status;
            CustomerInfoID = _DalObj.CustomerInfoID;
        }

        public List<Users> GetAllUsers()
        {
            var ObjDAL = GetAll();
            var ListBL = new List<Users>();
            foreach (var item in ObjDAL)
            {
                ListBL.Add(new Users(item));
            }
            return ListBL;
        }

        public void UpdateUsers()
        {
            Update();
        }

        public void UpdateStatus()
        {
            updateStatus();
        }
        /// <summary>
        /// UpdateStatus discards the bool from updateStatus, while this method returns it: true
        /// when a row with this ID was changed.
        /// </summary>
        public bool ActiveUser()
        {
            return updateStatus();
        }

        /// <summary>
        /// Returns 0 when getbyName finds a row whose Name equals this one. For example, adding
        /// "sam" while "sam" exists returns 0 without touching the table. Otherwise it returns the
        /// new ID from Insert, which is also 0 if the insert fails.
        /// </summary>
        public int AddUsers()
        {
            var objDalUsers = new DAL.Users();
            objDalUsers = getbyName(Name);
            if (Name == objDalUsers.Name)
                return 0; 
            int ID = Insert();
            return ID;
        }

        public void DeleteUsers()
        {
            Delete();
        }

        public Users GetByID(int _ID)
        {
            var objDal = SelectByID(_ID);
            return new Users(objDal);
        }

        public Users GetByName(string _Name)
        {
            var objDal = new DAL.Users();
            objDal = getbyName(_Name);
            Users objBL = new Users(objDal);
            return objBL;
        }
        public Users GetByCustomerInfoID(int _ID)
        {
            var objDal = SelectByCustomerInfoID(_ID);
            return new Users(objDal);
        }

        /// <summary>
        /// Uses the email text as the Name to look up and compares passwords by plain string
        /// equality. A found user with a nonzero ID gets Status set to true and saved through
        /// UpdateStatus before Status is read. IsOk is true only when the name exists, the password
        /// matches and Status is true. The looked-up object, with ID 0 when nothing matched, is
        /// returned in every outcome.
        /// </summary>
        public Users Login(string _Email, string _Password, out bool IsOk, out string Msg)
        {
            IsOk = false;
            Msg = string.Empty;
            Users objUser = new Users().GetByName(_Email);
            if (objUser.Name == null)
                Msg = "username is incorrect";
            if (_Password != objUser.Password)
                Msg = "password is incorrect";

            if (objUser.Name != null && _Password == objUser.Password)
            {
                if (objUser.ID != 0)
                {
                    objUser.Status = true;
                    objUser.UpdateStatus();
                }
                if (objUser.Status == true)
                {
                    IsOk = true;
                    Msg = "login Successful";
                }
                else
                {
                    Msg = "Accounts is disabled or not activated yet";
                }
            }
            else
            {
                Msg = "username or password is incorrect";
            }
           
            return objUser;
           
                
        }
    }
}
