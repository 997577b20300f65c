using System;

namespace SelsaRo.U8.Framework.DataSourceConfig.BO
{
    /// <summary>
    /// Which data sources a user may sign in to: the user, the password as typed (OriPassword) and as kept
    /// (Password), whether to list the accounts; ErrDescript gets the resource id of why none is open to the user.
    /// </summary>
    [Serializable]
    public class DataSourceVerifyArgs
    {
        public bool IsGetAccInfos;
        public string UserId;
        public string OriPassword;
        public string Password;
        public string ErrDescript;
    }
}
