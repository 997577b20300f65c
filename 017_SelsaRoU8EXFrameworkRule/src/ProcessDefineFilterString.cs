/*
 * Turns off both the permission part and the state part of the base assembly, so the built filter
 * holds only the caller's condition. For example, MakeFilterString("a=1") returns "((a=1))" and an
 * empty filter returns "".
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《物料清单 过滤字符串 基类》
    /// </summary>
    public class ProcessDefineFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public ProcessDefineFilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // The new instance shares the login. It has no other state that matters, because every
            // condition it could add is empty.
            ProcessDefineFilterString filterString = new ProcessDefineFilterString(login);
            return filterString;

        }

        ///<summary>
        ///《FCL物料清单 》
        ///</summary>
        ///<returns></returns>
        public override string GetObjectID()
        {
             // The ID is kept, but no shown path here uses it, because GetAuthString is overridden
             // to return empty.
             return "EX51";
        }

        ///<summary>
        ///获取业务控制类型〖状态控制〗
        ///</summary>
        ///<returns></returns>
        public override string GetBizOperationString(bool bHeader)
        {
            
            // No state condition is added for any operation or header flag.
            return string.Empty;

        }

        public override string AddAuthString(string filterString)
        {
            // The filter passes through unchanged, so DataAuthManager is never consulted through
            // this step.
            return filterString;
        }

        /// <summary>
        /// Returns empty for callers that ask for the permission part on its own.
        /// </summary>
        public override string GetAuthString()
        {
            return string.Empty;
        }



        #endregion




    }
}
