using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《FCL期初单 过滤字符串 基类》
    /// </summary>
    public class PhaseFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public PhaseFilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // Builds a new builder for the same login.
            PhaseFilterString filterString = new PhaseFilterString(login);
            return filterString;

        }

        ///<summary>
        ///《FCL期初单 》
        ///</summary>
        ///<returns></returns>
        public override string GetObjectID()
        {
            return "EX50";
        }

        ///<summary>
        ///生成带数据权限过滤条件字符串
        ///</summary>
        ///<param name="filterString"></param>
        ///<returns></returns>
        public override string MakeFilterString(string filterString)
        {
            // Uses the base implementation, which keeps the caller's filter and adds the
            // data-permission conditions. MakeHeaderFilterString is not overridden and also
            // applies both.
            return base.MakeFilterString(filterString);
        }





        #endregion






    }
}
