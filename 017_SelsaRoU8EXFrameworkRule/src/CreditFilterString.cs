/*
 * Supplies the document-state conditions for one document type through the FilterStringBase
 * assembly. The conditions are chosen by the current OperationType. Rows of this type have no
 * line-level closer, so Close and Open produce the same condition for header and body. UnAudit and
 * Watching also require the two date columns to be empty.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《FCL信用证 过滤字符串 基类》
    /// </summary>
    public class CreditFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public CreditFilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // Returns a fresh instance on the same login. OperationType is not copied and has to
            // be set again.
            CreditFilterString filterString = new CreditFilterString(login);
            return filterString;

        }

        ///<summary>
        ///《FCL信用证 》
        ///</summary>
        ///<returns></returns>
        public override string GetObjectID()
        {
            // The base GetAuthString uses this ID to fetch the data-permission condition.
            return "EX28";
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
                // Same version rules as the other order-like types: version 1 must have verify
                // state 2, while later versions pass. The rest of the version operations require
                // iversion above 1.
                case UFBizOperationTypeEnum.ChangeAudit:                                     //版本审批
                    strBizOptionString = " ((iversion =1 and  isnull(iverifystate , 0) = 2 ) or iversion >1 )  and isnull(ccloser,'') = '' and isnull(bdraft,0) =0 ";
                    break;
                case UFBizOperationTypeEnum.ChangeUnAudit:                                     //版本弃审
                    strBizOptionString = "isnull(iverifystate , 0) <> 2 and isnull(ccloser,'') = '' and isnull(bdraft,0) =0  and iversion > 1";
                    break;
                case UFBizOperationTypeEnum.ChangeDelete:                                        //版本作废
                    strBizOptionString = "isnull(iverifystate , 0) = 2  and isnull(ccloser,'') = '' and isnull(ccloser,'') = '' and isnull(bdraft,0) =0  and iversion > 1";
                    break;
                case UFBizOperationTypeEnum.Close:                                            //行关闭
                    // Both branches build the same condition, so the header flag has no effect for
                    // this type.
                    if (!bHeader)
                    {
                        strBizOptionString = " isnull(ccloser,'') = '' and isnull(bdraft,0) =0 ";
                    }
                    else
                    {
                        strBizOptionString = " isnull(ccloser,'') = '' and isnull(bdraft,0) =0 ";
                    }
                    break;
                case UFBizOperationTypeEnum.Open://行关闭取消
                    if (!bHeader)
                    {
                        strBizOptionString = " isnull(ccloser,'') <> '' and isnull(bdraft,0) =0  ";
                    }
                    else
                    {
                        strBizOptionString = " isnull(ccloser,'') <> '' and isnull(bdraft,0) =0 ";
                    }
                    break;
                case UFBizOperationTypeEnum.Audit:                                               //审核
                    strBizOptionString = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 2) and isnull(ccloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1";
                    break;
                case UFBizOperationTypeEnum.UnAudit:                                          //弃审
                    // Besides the usual non-workflow checks, un-auditing needs both
                    // dnegotiationdate and dexsettledate to be null. A row that already has either
                    // date is excluded.
                    strBizOptionString = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 0) and isnull(ccloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1 and dnegotiationdate is null and dexsettledate is null ";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_Approve:                                          //审批
                    strBizOptionString = "isnull(iswfcontrolled , 0) = 1 and (isnull(iflowstate,0) = 0 or isnull(ireturncount,0) > 0) and isnull(ccloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_Watching:                                         //审批中
                    // The same two date checks as UnAudit apply to rows that are still in
                    // workflow.
                    strBizOptionString = "isnull(iswfcontrolled , 0) = 1 and isnull(iflowstate,0) <> 0 and isnull(ccloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1 and dnegotiationdate is null and dexsettledate is null";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_Conspire:                                       //合谋
                    strBizOptionString = " isnull(ccloser,'') = '' ";
                    break;
                // Modify, UnLock and Delete leave the condition empty, so no state filter is
                // appended for them.
                case UFBizOperationTypeEnum.Modify:                                            //修改
                    break;
                case UFBizOperationTypeEnum.UnLock:                                       //单据解锁类型
                    break;
                case UFBizOperationTypeEnum.Delete:                                              //删除
                    break;
            }

            // Only a condition that is not empty is parenthesised. For the empty cases the base
            // class leaves the caller's filter unchanged.
            if (string.Empty != strBizOptionString)
            {
                strBizOptionString = "(" + strBizOptionString + ")";
            }
            return strBizOptionString;
        }


        #endregion







    }
}
