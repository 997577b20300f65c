/*
 * Builds the filter for one document type from the caller's filter and the data-permission
 * condition only. The MakeFilterString(string) override leaves out the state-condition step, and
 * the base GetBizOperationString returns empty anyway.
 */
using System;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《FCL报价 过滤字符串 基类》
    /// </summary>
    public class PriceArchiveFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public PriceArchiveFilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // Returns a new instance on the same login, with OperationType back at its default.
            PriceArchiveFilterString filterString = new PriceArchiveFilterString(login);
            return filterString;

        }

        ///<summary>
        ///《FCL报价 》
        ///</summary>
        ///<returns></returns>
        public override string GetObjectID()
        {
            // ID used by the inherited GetAuthString for the permission lookup.
            return "EX20";
        }


        ///<summary>
        ///生成表头表体过滤条件字符串
        ///</summary>
        ///<param name="filterString"></param>
        ///<returns></returns>
        public override string MakeFilterString(string filterString)
        {
            // For example, "a=1" with permission "(x)" becomes "(a=1)", then "(a=1) and (x)", and
            // is returned as "((a=1) and (x))".
            if (filterString != string.Empty)
            {
                filterString = "(" + filterString + ")";
            }

            string strResult = filterString;

            //数据权限
            strResult = this.AddAuthString(strResult);

            // Unlike the base version, the result is never passed through AddBizOperationString.
            // When nothing applies, "" is returned.
            if (strResult.Trim() != "")
            {
                return "(" + strResult + ")";
            }
            else
            {
                return "";
            }
        }
        #endregion






    }
}
