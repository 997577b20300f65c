/*
 * Holds a user's ID, name and authority ID, and derives admin status from the authority ID.
 */
using System;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// User 的摘要说明。
    /// </summary>
    public class User
    {
        private string mUserID;

        public string UserID
        {
            get { return mUserID; }
            set { mUserID = value; }
        }
        private string mUserName;

        public string UserName
        {
            get { return mUserName; }
            set { mUserName = value; }
        }

        private string mAuthID;

        public string AuthID
        {
            get { return mAuthID; }
            set { mAuthID = value; }
        }

        public bool IsAdmin
        {
            get
            {
                // Compared upper-cased, so "admin", "Admin" and "ADMIN" all count as admin. A null
                // AuthID throws, and any other value returns false.
                if (AuthID.ToUpper() == "ADMIN")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
