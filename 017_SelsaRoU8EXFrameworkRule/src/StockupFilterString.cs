/*
 * Supplies the permission lookup for one document type. It adds no state condition, because
 * GetBizOperationString is inherited and returns empty. GetAuthString uses a literal ID that
 * matches GetObjectID and leaves out the base's InitialState special case.
 */
using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《FCL出库单 过滤字符串 基类》
    /// </summary>
    public class StockupFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public StockupFilterString(LoginService login) : base(login) { }




        #region 重载基类方法

        /// <returns></returns>
        public override string GetObjectID()
        {
            // The same value is written directly in GetAuthString below, so changing it here alone
            // does not change the permission lookup.
            return "EX30";
        }


        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // Returns a new instance on the same login, and OperationType must be set on it again.
            StockupFilterString filterString = new StockupFilterString(login);
            return filterString;

        }

        /// <returns></returns>
        public override string GetAuthString()
        {
            //重载数据权限过滤条件
            string strAuthString = string.Empty;
            // Unlike the base, InitialState is passed through as itself with the auth type chosen
            // from authTypeHt.
            strAuthString = DataAuthManager.GetAuthString(login, "EX30", this.OperationType, this.getAuthType(this.OperationType));

            // Whitespace-only results become empty, and other results are wrapped so AddAuthString
            // can join them with " and ".
            if (strAuthString.Trim().Length == 0)
            {
                strAuthString = string.Empty;
            }
            if (strAuthString != string.Empty)
            {
                strAuthString = "(" + strAuthString + ")";
            }
            return strAuthString;

        }



        #endregion








    }
}
