/*
 * Supplies document-state conditions for one document type through the FilterStringBase assembly,
 * based on the current OperationType. These conditions have no version, closer or draft checks.
 * UnAudit and Watching also require carverifier to be empty, and Query accepts only rows whose
 * verify state is 2.
 */
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《FCL发票 过滤字符串 基类》
    /// </summary>
    public class InvoiceFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public InvoiceFilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // Returns a new instance on the same login. The caller must set OperationType on it
            // again.
            InvoiceFilterString filterString = new InvoiceFilterString(login);
            return filterString;

        }

        ///<summary>
        ///《FCL发票 》
        ///</summary>
        ///<returns></returns>
        public override string GetObjectID()
        {
            // ID the base GetAuthString passes to DataAuthManager for the permission condition.
            return "EX26";
        }

        ///<summary>
        ///获取业务控制类型〖状态控制〗
        ///</summary>
        ///<returns></returns>
        public override string GetBizOperationString(bool bHeader)
        {
            string strBizOptionString = string.Empty;
            switch (this.OperationType)
            {
                case UFBizOperationTypeEnum.Audit:                                               //审核
                    // This string already carries its own parentheses and gets another pair at the
                    // end of the method, which does not change its meaning.
                    strBizOptionString = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 2)";
                    break;
                case UFBizOperationTypeEnum.UnAudit:                                          //弃审
                    // A non-workflow row can be un-audited only when its verify state is not 0 and
                    // carverifier is empty.
                    strBizOptionString = "(isnull(iswfcontrolled,0) = 0 ) and isnull(iverifystate ,0) <> 0 and isnull(carverifier, '') = '' ";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_Approve:                                          //审批
                    strBizOptionString = "isnull(iswfcontrolled , 0) = 1 and (isnull(iflowstate,0) = 0 or isnull(ireturncount,0) > 0)";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_Watching:                                         //审批中
                    // Rows in workflow with a non-zero flow state are shown only while carverifier
                    // is empty.
                    strBizOptionString = "isnull(iswfcontrolled , 0) = 1 and isnull(iflowstate,0) <> 0 and isnull(carverifier, '') = '' ";
                    break;
                case UFBizOperationTypeEnum.Query:
                    strBizOptionString = " isnull(iverifystate , 0) =2  ";
                    break;

                // An empty value, like Close and Open below, leaves the caller's filter without a
                // state condition.
                case UFBizOperationTypeEnum.ubot_Operation_Conspire:                                       //合谋
                    strBizOptionString = "";
                    break;
                case UFBizOperationTypeEnum.Close:                                            //行关闭
                    break;
                case UFBizOperationTypeEnum.Open://行关闭取消
                    break;
            }

            // Only a non-empty condition gets parenthesised, so the base class can tell that there
            // is nothing to append.
            if (string.Empty != strBizOptionString)
            {
                strBizOptionString = "(" + strBizOptionString + ")";
            }
            return strBizOptionString;
        }


        #endregion





    }
}
