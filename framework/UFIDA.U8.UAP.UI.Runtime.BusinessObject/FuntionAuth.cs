using System;

namespace UFIDA.U8.UAP.UI.Runtime.BusinessObject
{
    /// <summary>
    /// The function permissions of the signed-in user, as the login's task control grants them.
    /// </summary>
    public class FuntionAuth
    {
        /// <summary>
        /// Whether the user may run a function in the login's year; with releaseTask the task taken for the check is
        /// given back at once.
        /// </summary>
        public bool IsHavePriviliage(bool releaseTask, string authID, U8Login.clsLogin login)
        {
            if (login == null)
                throw new ArgumentNullException("login");
            short year = Convert.ToInt16(login.cIYear);
            bool granted = login.TaskExec(authID, 1, year);
            if (releaseTask)
                login.TaskExec(authID, 0, year);
            return granted;
        }
    }
}
