using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《FCL装箱单 过滤字符串 基类》
    /// </summary>
    public class PackingFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public PackingFilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // Builds a new builder for the same login.
            PackingFilterString filterString = new PackingFilterString(login);
            return filterString;

        }

        ///<summary>
        ///《FCL装箱单 》
        ///</summary>
        ///<returns></returns>
        public override string GetObjectID()
        {
            // Object ID for permission lookup; no state condition is overridden, so only
            // permissions apply.
            return "EX31";
        }


        #endregion




    }
}
