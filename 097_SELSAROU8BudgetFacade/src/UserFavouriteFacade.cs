/*
 * Stores, reads and deletes user preferences. Each preference is keyed by a user ID and a
 * favourite URI. Almost every method takes the user ID from the login data. UpdateControlRule
 * instead writes under a fixed user and URI pair that is shared by everyone. Writes catch every
 * exception and return "Err:" followed by the message. Lookups that find nothing return the string
 * "false" instead of null.
 */
using System;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 用户喜好功能
    /// </summary>
    public class UserFavouriteFacade : FacadeBase
    {
        /// <summary>
        /// Created lazily by GetRules and reused for the lifetime of this facade.
        /// </summary>
        private UserFavouriteRules mRules;

        public UserFavouriteFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        private UserFavouriteRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new UserFavouriteRules(GetLoginData());
            }
            return mRules;
        }

        /// <summary>
        /// 删除用户喜好
        /// </summary>
        /// <param name="favouriteURI">喜好插件接口标识</param>
        /// <returns>是否执行成功</returns>
        public string Delete(string favouriteURI)
        {
            try
            {
                UserFavourite obj = new UserFavourite();
                // The key is the current user plus the URI, so only that user's preference is
                // removed.
                obj.UserID = GetLoginData().UserID;
                obj.FavouriteURI = favouriteURI;
                GetRules().Delete(obj);
                // bool.ToString gives "True", while Update returns "true"; callers comparing
                // exactly must allow for the case.
                return true.ToString();
            }
            catch (AppException e)
            {
                return "Err:" + e.Message;
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }

        /// <summary>
        /// 按需要对用户喜好进行添加及修改
        /// </summary>
        /// <param name="favouriteXml">用户喜好（将用户喜好对象的各属性按特定格式组合成一个XML字符串）</param>
        /// <returns>是否执行成功</returns>
        public string Update(string favouriteXml)
        {
            try
            {
                UserFavouriteCollection objs = new UserFavouriteCollection();
                // Only the exact empty pair <UserId></UserId> is filled with the current user. A
                // self-closing tag or a non-empty ID passes through unchanged.
                favouriteXml = favouriteXml.Replace("<UserId></UserId>", "<UserId>" + GetLoginData().UserID + "</UserId>");
                objs.ReadXml(favouriteXml); 
                GetRules().Update(objs);
                return "true";
            }
            catch (AppException e)
            {
                return "Err:" + e.Message;
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }


        /// <summary>
        /// 保存《控制规则》插件的配置信息
        /// </summary>
        /// <param name="favouriteXml">要保存的配置信息</param>
        /// <returns>是否执行成功</returns>
        public string UpdateControlRule(string favouriteXml)
        {
            try
            {
                UserFavouriteCollection objs = new UserFavouriteCollection();
                UserFavourite userFavourit = new UserFavourite();
                // This fixed pair is not tied to the logged-in user, so every caller reads and
                // overwrites the same control-rule record.
                userFavourit.UserID = "BG_Controller";
                userFavourit.FavouriteURI = "BG_ControlDefault";
                userFavourit.FavouriteInfo = favouriteXml;

                objs.Add(userFavourit);
                
                GetRules().Update(objs);
                return "true";
            }
            catch (AppException e)
            {
                return "Err:" + e.Message;
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }

        /// <summary>
        /// 返回某条喜好
        /// </summary>
        /// <param name="favouriteURI">喜好插件接口标识</param>
        /// <returns>用户喜好对象实例</returns>
        public UserFavourite GetUserFavourite(string favouriteURI)
        {
            UserFavourite obj = new UserFavourite();
            obj.UserID = GetLoginData().UserID;
            obj.FavouriteURI = favouriteURI;
            return GetRules().GetUserFavourite(obj);
        }

        public string GetUserFavouriteWithoutUserId(string favouriteURI)
        {
            UserFavourite obj = new UserFavourite();
            obj.UserID = GetLoginData().UserID;
            obj.FavouriteURI = favouriteURI;

            //取emai默认地址的时候，因为email插件的登陆者ID与审批供应商的登陆者ID不相同
            if (GetRules().GetUserFavouriteWithoutUserId(obj) == null)
            {
                return "false";
            }
            else
            {
                return GetRules().GetUserFavouriteWithoutUserId(obj).FavouriteInfo;
            }
 
        }


        /// <summary>
        /// 返回所有用户的喜好列表
        /// </summary>
        /// <returns>用户喜好集合</returns>
        public UserFavouriteCollection GetUserFavourites()
        {
            return GetRules().GetUserFavourites();
        }

        /// <summary>
        /// 返回某条用户喜好的XML值
        /// </summary>
        /// <param name="favouriteURI">喜好插件接口标识</param>
        /// <returns>用户喜好对象的XML描述字符串</returns>
        public string GetUserFavouriteXml(string favouriteURI)
        {
            UserFavouriteCollection objs = new UserFavouriteCollection();
            UserFavourite obj = new UserFavourite();
            obj.UserID = GetLoginData().UserID;
            obj.FavouriteURI = favouriteURI;
            // The result replaces the query object, so a missing entry shows up as null and is
            // reported as "false".
            obj = GetRules().GetUserFavourite(obj);

            if (obj != null)
            {
                objs.Add(obj);
                return objs.GetXml();
            }
            return "false";
        }

        /// <summary>
        /// 系统中是否包含某条喜好
        /// </summary>
        /// <param name="favouriteURI">喜好插件接口标识</param>
        /// <returns>true存在，false不存在</returns>
        public bool Contains(string favouriteURI)
        {
            UserFavourite obj = new UserFavourite();
            obj.UserID = GetLoginData().UserID;
            obj.FavouriteURI = favouriteURI;
            return GetRules().Contains(obj);
        }
    }
}
