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





        #endregion






    }
}
