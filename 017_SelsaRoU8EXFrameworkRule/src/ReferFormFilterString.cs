/*
 * Builds a filter that combines the caller's condition with a permission condition fetched for a
 * fixed object ID. It leaves out the state step and the outer parentheses of the base assembly.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《公共参照过滤器对外调用统一接口》
    /// </summary>
    public class ReferFormFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public ReferFormFilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // Returns a new instance on the same login, with OperationType at its default.
            ReferFormFilterString filterString = new ReferFormFilterString(login);
            return filterString;

        }

        /// <summary>
        /// GetAuthString below passes its own ID, so this null is never used by the shown
        /// permission lookup.
        /// </summary>
        public override string GetObjectID()
        {
            return null;
        }

        /// <param name="filterString"></param>
        /// <returns></returns>
        public override string MakeFilterString(string filterString)
        {
            // For example, "a=1" with a permission result "p" becomes "(a=1) and p". The result is
            // not wrapped again at the end.
            if (filterString != string.Empty)
            {
                filterString = "(" + filterString + ")";
            }
            string strResult = null;
            if (filterString != string.Empty)
            {
                // GetAuthString is called once for this test and again to build the result, so
                // DataAuthManager is asked twice.
                if (string.Empty != this.GetAuthString())
                {
                    strResult = filterString + " and " + this.GetAuthString();
                }
                else
                {
                    strResult = filterString;
                }
            }
            else
            {
                // With an empty filter, the permission string is returned exactly as
                // DataAuthManager gave it.
                strResult = this.GetAuthString();
            }
            return strResult;

        }

        /// <summary>
        /// 获取数据权限字符串
        /// </summary>
        /// <returns></returns>
        public override string GetAuthString()
        {
            // Uses the three-argument lookup with a fixed ID and no auth type. The result is
            // neither trimmed nor parenthesised here.
            return DataAuthManager.GetAuthString(login, "EX29", this.OperationType);

        }

        #endregion







    }
}
