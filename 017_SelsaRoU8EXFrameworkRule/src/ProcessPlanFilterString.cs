/*
 * Changes how the data-permission condition is fetched and joined for one document type and adds
 * no state condition. GetAuthString leaves out the base's InitialState special case. AddAuthString
 * puts the incoming filter in another pair of parentheses before appending the permission
 * condition.
 */
using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 物料需求计划 过滤字符串 基类》
    /// </summary>
    public class ProcessPlanFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public ProcessPlanFilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // Returns a new instance on the same login, with OperationType at its default.
            ProcessPlanFilterString filterString = new ProcessPlanFilterString(login);
            return filterString;

        }

        ///<summary>
        ///《FCL物料需求计划 》
        ///</summary>
        ///<returns></returns>
        public override string GetObjectID()
        {
            // Passed to DataAuthManager by GetAuthString below.
            return "EX52";
        }

        ///<summary>
        ///获取业务控制类型〖状态控制〗
        ///</summary>
        ///<returns></returns>
        public override string GetBizOperationString(bool bHeader)
        {
            // The state step adds nothing, so MakeFilterString yields the caller's filter and the
            // permission condition only.
            return string.Empty;

        }

        ///<summary>
        ///生成带数据权限过滤条件字符串
        ///</summary>
        ///<param name="filterString"></param>
        ///<returns></returns>
        public override string AddAuthString(string filterString)
        {
            //重载数据权限过滤条件
            string strResult;
            // The result is already trimmed to empty or wrapped by GetAuthString below.
            string sAuthString = this.GetAuthString();

            // Without a permission condition the filter comes back unchanged, including an empty
            // one.
            if (sAuthString == null || sAuthString.Trim().Length == 0)
            {
                return filterString;
            }

            if (filterString == string.Empty)
            {
                return sAuthString;
            }
            else
            {
                // The filter is wrapped again here. From MakeFilterString, "a=1" with permission
                // "(x)" gives "((a=1)) and (x)", which is returned as "(((a=1)) and (x))".
                strResult = "(" + filterString + ") and " + sAuthString;
            }

            return strResult;
        }

        ///<summary>
        ///获取数据权限字符串
        ///</summary>
        ///<returns></returns>
        public override string GetAuthString()
        {
            //重载数据权限过滤条件
            string strAuthString = DataAuthManager.GetAuthString(login, GetObjectID(), this.OperationType, this.getAuthType(this.OperationType));


            // Unlike the base, InitialState is looked up as itself. It is in authTypeHt, so it
            // gets the static type rather than ChangeAudit with dynamic.
            if (strAuthString.Trim().Length == 0)
            {
                strAuthString = string.Empty;
            }
            // A non-empty condition is wrapped so it can be joined with " and ".
            if (strAuthString != string.Empty)
            {
                strAuthString = "(" + strAuthString + ")";
            }
            return strAuthString;

        }


        #endregion






    }
}
