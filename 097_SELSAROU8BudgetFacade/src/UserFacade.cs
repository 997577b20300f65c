/*
 * Thin read-only wrappers that list users and user groups, either for the current account set or
 * for the one given by AccID. Each call builds a new access object from this facade's login data.
 */
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Access;


namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 组、用户群类
    /// </summary>
    public class UserFacade : FacadeBase
    {
        public UserFacade(LoginData objLogin) : base(objLogin)
        {
        }
        /// <summary>
        /// 显示所有用户列表
        /// </summary>
        /// <returns></returns>
        public UserCollection GetUsers()
        {
            // A new access object is created on every call, so no state is kept between calls.
            return new UserAccess(GetLoginData()).GetUsers();
        }
        public UserCollection GetUsersForShow()
        {
            return new UserAccess(GetLoginData()).GetUsersForShow();
        }

        /// <summary>
        /// 显示当前账套所有的用户群列表
        /// </summary>
        /// <returns></returns>
        public GroupCollection GetGroups()
        {
            return new GroupAccess(GetLoginData()).GetGroups();
        }

        /// <summary>
        /// 切换账套
        /// 显示所有基础数据库建立预算数据的账套列表用户
        /// </summary>
        /// <returns></returns>
        public UserCollection GetUsers(string AccID)
        {
            // Queries the account set named by AccID instead of the current one.
            return new UserAccess(GetLoginData()).GetUsers(AccID);
        }

        /// <summary>
        /// 切换账套
        /// 显示所有基础数据库建立预算数据的账套的用户群列表
        /// </summary>
        /// <returns></returns>
        public GroupCollection GetGroups(string AccID)
        {
            return new GroupAccess(GetLoginData()).GetGroups(AccID);
        }


    }
}
