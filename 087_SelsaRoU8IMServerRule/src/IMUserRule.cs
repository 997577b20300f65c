/*
 * Looks up a user by code through UserBO, using the login kept from the constructor. Only the code
 * and name of the found archive item are returned, as an IMUser.
 */
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.Rule
{
    public class IMUserRule : IGetArchive
    {
        #region IGetArchive 成员
        LoginService login;

        public IMUserRule(LoginService login)
        {
            this.login = login;
        }

        public object GetArchive(string ccode)
        {
            // A new UserBO is made on every call, so nothing is cached between lookups.
            UserBO deptBo = new UserBO(login);
            ArchiveItem item = deptBo.GetArchive(ccode) as ArchiveItem;
            return new IMUser(item.Code, item.Name);
        }
        #endregion
    }
    /// <summary>
    /// Immutable code and name pair: the readonly fields can be set only in the constructor.
    /// </summary>
    public class IMUser
    {
        public readonly string code;
        public readonly string name;
        /// <summary>
        /// 构建本IMUser
        /// </summary>
        /// <param name="code">用户编码</param>
        /// <param name="name">用户名称</param>
        public IMUser(string code, string name)
        {
            this.code = code;
            this.name = name;
        }
    }
}
