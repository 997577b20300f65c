/*
 * Keeps one lazily created User whose UserData is replaced by LoginAdapter's ProductContext
 * setter; LanguageID reads straight from that data.
 */
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.CRM.PlatformAdapter
{
    public class User
    {
        private static User _instance;
        /// <summary>
        /// Starts as a fresh UserData, so LanguageID has an object to read before any context is
        /// assigned.
        /// </summary>
        private UserData usrData = new UserData();
        private User() { }
        //静态方法
        public static User Instance()
        {
            if (_instance == null)
            {
                _instance = new User();
            }
            return _instance;
        }

        public UserData UserData
        {
            get { return usrData; }
            set { usrData = value; }
        }

        public string LanguageID
        {
            get
            {
                return usrData.LanguageID;
            }
        }
    }
}
