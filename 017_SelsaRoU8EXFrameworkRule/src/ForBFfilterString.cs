using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《预算系统 过滤字符串 基类》
    /// </summary>
    public class ForBFfilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public ForBFfilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            ForBFfilterString filterString = new ForBFfilterString(login);
            return filterString;

        }

        /// <summary>
        /// 《预算系统》
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            // No object ID; this builder never asks for permissions because both filter methods
            // below return their input.
            return null;
        }

        /// <summary>
        /// Returns the caller's filter unchanged: no parentheses, no permissions and no state
        /// condition.
        /// </summary>
        public override string MakeFilterString(string filterString)
        {
            //表头过滤条件
            //暂时不加权限控制
            
            return filterString;

        }

        public override string MakeHeaderFilterString(string filterString)
        {
            //表头过滤条件
            //暂时不加权限控制

            return filterString;
        }

        #endregion


        ///<summary>
        ///生成带数据权限过滤条件字符串
        ///</summary>
        ///<param name="operationType">业务类型</param>
        ///<param name="filterString">过滤条件</param>
        ///<returns></returns>
        public override string MakeFilterString(UFBizOperationTypeEnum operationType, string filterString)
        {
            // These overrides only store the operation type before delegating, and the delegate
            // ignores it.
            this.OperationType = operationType;
            return this.MakeFilterString(filterString);
        }

        ///<summary>
        ///表头参照，带单据状态，业务权限，数据权限查询语句。
        ///</summary>
        ///<param name="operationType">业务类型</param>
        ///<param name="filterString">查询条件查询语句</param>
        ///<returns></returns>
        public override string MakeHeaderFilterString(UFBizOperationTypeEnum operationType, string filterString)
        {
            this.OperationType = operationType;
            return this.MakeHeaderFilterString(filterString);
        }
    }
}
