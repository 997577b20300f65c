using System;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.Login.BO
{
    /// <summary>
    /// The sign-in service of the application server, the public entry clients and server parts call (over
    /// LoginService): a session's key, signing in a user (with a password change), signing a sub-system in and
    /// out, signing out, and the session's settings for a user token. Errors come as CustomError.
    /// </summary>
    public class CreditIdentity : MarshalByRefObject
    {
        /// <summary>Makes the session's (userInfo.uuid) key, which the client encrypts user and passwords with.</summary>
        public void extractSymmetricKey(UserData userInfo, ref CommonParameters paras)
        {
            new LoginService().extractSymmetricKey(userInfo, ref paras);
        }

        /// <summary>The session's key and IV (Para1, Para3, Base64); Para2 false when the session has none.</summary>
        public void GetSymmProvider(UserData userInfo, ref CommonParameters paras)
        {
            new LoginService().GetSymmProvider(userInfo, ref paras);
        }

        /// <summary>
        /// Signs the user in (user and passwords encrypted with the session's key, Para3 a LoginedDataHead);
        /// gives back the user token in Para1 and the licence answer in Para2.
        /// </summary>
        public void Authenticate(UserData userInfo, ref CommonParameters paras)
        {
            new LoginService().Authenticate(userInfo, ref paras);
        }

        /// <summary>Signs the session in to the sub-system Para3 from the workstation Para1; gives back a SubSystemDataHead in Para3.</summary>
        public void SubAuthenticate(UserData userInfo, ref CommonParameters paras)
        {
            new LoginService().SubAuthenticate(userInfo, ref paras);
        }

        public void SubLogout(string taskId, string appServer, string workStationSerial, string subId, string uuid)
        {
            new LoginService().SubLogout(taskId, appServer, workStationSerial, subId, uuid);
        }

        /// <summary>Signs the session out: drops its key and data.</summary>
        public void DeleteSymmProvider(UserData userInfo, ref CommonParameters paras)
        {
            new LoginService().DeleteSymmProvider(userInfo, ref paras);
        }

        /// <summary>The settings of the session a user token belongs to.</summary>
        public UserData GetConfigFromMem(string userToken)
        {
            return new LoginService().GetConfigFromMem(userToken);
        }
    }
}
