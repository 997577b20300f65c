/*
 * Answers yes/no module-permission questions from a ModuleAuth object: a few composite names
 * combine several flags, and any other name is read directly as a boolean property of that object.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 模块功能权限
    /// </summary>
    public class DataModuleAuthMask : IModuleAuth
    {
        private ModuleAuth auth;

        /// <summary>
        /// 获取模块功能权限信息
        /// </summary>
        /// <param name="actionauth"></param>
        public DataModuleAuthMask(ModuleAuth actionauth)
        {
            auth = actionauth;
        }

        /// <summary>
        /// 获取功能权限
        /// </summary>
        /// <param name="authName">权限名称</param>
        /// <returns></returns>
        public bool getModuleAuth(string authName)
        {
            // Query is true if either query flag is set and Do if either update flag is, while
            // HasItemAuth needs IsItemQuery, IsItemUpdate and IsRegulate all true.
            switch (authName)
            {
                case "Query":
                    return auth.IsItemQuery || auth.IsQuery;
                case "Do":
                    return auth.IsItemUpdate || auth.IsMakingUpdate;
                case "ControlQuery":
                    return auth.IsControlQuery;
                case "HasItemAuth":
                    return auth.IsItemQuery && auth.IsItemUpdate && auth.IsRegulate;
                default:
                    return getAuth(authName);
            }
        }

        /// <summary>
        /// 获取权限串
        /// </summary>
        /// <returns></returns>
        public string GetAuthString()
        {
            return auth.GetAuthString(auth);
        }

        private bool getAuth(string authname)
        {
            try
            {
                // The name must match a public bool property of the ModuleAuth's runtime type; an
                // unknown name leaves GetProperty returning null and a non-bool property fails the
                // cast, both ending in an exception.
                return (bool)auth.GetType().GetProperty(authname).GetValue(auth, null);
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }
    }
}
