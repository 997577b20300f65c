using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.ECN.DAC
{
    /// <summary>What the ECN DACs share: parameters by name, ids and counts from queries, and the caller's users for the commands that name them.</summary>
    public abstract class DACEcnBase : DACObject
    {
        protected const string Module = "ECN";

        protected static int _Id(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// The caller's users for the commands that list them in their text ("CreateUser in (...)"):
        /// none when the caller may act for every user, else the permitted users as quoted
        /// literals (an empty literal when none).
        /// </summary>
        protected Hashtable _UserList(EnumAuthControlType authType)
        {
            Hashtable auth = _AddDataAuthControlParams(null, authType);
            Hashtable controlParams = new Hashtable();
            string users = auth == null ? "<ALL>" : Convert.ToString(auth["User"]);
            if (users == "<ALL>" || users.Length == 0)
            {
                return controlParams;
            }
            ArrayList quoted = new ArrayList();
            if (users != "<NONE>")
            {
                foreach (string user in users.Split(','))
                {
                    if (user.Trim().Length > 0) quoted.Add("'" + user.Trim().Replace("'", "''") + "'");
                }
            }
            controlParams["User"] = quoted.Count == 0 ? "''" : string.Join(",", (string[])quoted.ToArray(typeof(string)));
            return controlParams;
        }
    }
}
