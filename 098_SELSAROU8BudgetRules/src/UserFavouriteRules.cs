/*
 * Thin rules layer for a user's favourite functions: every public method passes its argument
 * unchanged to one UserFavouriteAccess and returns that object's result, adding no checks of its
 * own. The access object is built on first use from the login data and the transaction given to
 * the base constructor. All later calls on the same instance then reuse it.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules
{
    public class UserFavouriteRules : RulesBase
    {
        /// <summary>
        /// Stays null until the first public call, so constructing the rules object does no data
        /// access work.
        /// </summary>
        private UserFavouriteAccess mAccess;

        public UserFavouriteRules(SELSARO.U8.Budget.SystemFramework.LoginData objLogin, SELSARO.U8.Budget.SystemFramework.TransactionWrapper objTrans = null)
            : base(objLogin, objTrans)
        {
        }
        
        /// <summary>
        /// Creates the access object only once, so every call on this instance shares the same
        /// login data and transaction.
        /// </summary>
        private UserFavouriteAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new UserFavouriteAccess(GetLoginData(), this.Transaction);
            }
            return mAccess;
        }

        /// <summary>
        /// 删除指定用户常用功能
        /// </summary>
        public void Delete(UserFavourite objUserFavourite)
        {
            GetAccess().Delete(objUserFavourite);
        }

        /// <summary>
        /// 更新用户常用功能：执行当前用户删除，通过传入参数再新增
        /// </summary>
        public void Update(UserFavouriteCollection objs)
        {
            GetAccess().Update(objs);
        }

        /// <summary>
        /// 根据用户常用功能ID，返回对应的用户常用功能
        /// </summary>
        public UserFavourite GetUserFavourite(UserFavourite objUserFavourite)
        {
            return GetAccess().GetUserFavourite(objUserFavourite);
        }

        /// <summary>
        /// 根据用户常用功能ID，返回对应的用户常用功能(不验证用户权限)主要用于导出时进行调用。
        /// </summary>
        public UserFavourite GetUserFavouriteWithoutUserId(UserFavourite objUserFavourite)
        {
            return GetAccess().GetUserFavouriteWithoutUserId(objUserFavourite);
        }

        /// <summary>
        /// 判断当前用户常用功能是否存在
        /// </summary>
        public bool Contains(UserFavourite objUserFavourite)
        {
            return GetAccess().Contains(objUserFavourite);
        }

        /// <summary>
        /// 返回用户常用功能集合
        /// </summary>
        public UserFavouriteCollection GetUserFavourites()
        {
            return GetAccess().GetUserFavourites();
        }        
    }
}
