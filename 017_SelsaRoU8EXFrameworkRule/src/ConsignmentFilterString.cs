/*
 * Builds the document-state part of a SQL filter for one document type and plugs it into the
 * filter assembly in FilterStringBase. GetBizOperationString picks a condition from the current
 * OperationType, so a caller must set OperationType before any Make*FilterString call, or use the
 * overloads that take it. The header flag only changes the Close and Open cases, which test the
 * line closer column for body rows and the header closer column for headers. Any non-empty
 * condition is returned in parentheses, so the base class can join it with " and " without
 * changing precedence.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《FCL销售订单 过滤字符串 基类》
    /// </summary>
    public class ConsignmentFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public ConsignmentFilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // Returns a new instance bound to the same login. OperationType is not copied, so the
            // new object starts at the enum's default value until a caller sets it.
            ConsignmentFilterString filterString = new ConsignmentFilterString(login);
            return filterString;
        }

        ///<summary>
        ///《FCL销售订单 》
        ///</summary>
        ///<returns></returns>
        public override string GetObjectID()
        {
            // The base GetAuthString sends this ID to DataAuthManager.GetAuthString to get the
            // data-permission condition for this document type.
            return "EX24";
        }

        ///<summary>
        ///获取业务控制类型〖状态控制〗
        ///</summary>
        ///<returns></returns>
        public override string GetBizOperationString(bool bHeader)
        {
            // Operations with no case below leave this empty, so AddBizOperationString appends no
            // state condition for them.
            string strBizOptionString = string.Empty;
            switch (this.OperationType)
            {
                // Version operations: ChangeAudit accepts a first version only when its verify
                // state is 2, and accepts any later version regardless. ChangeUnAudit and
                // ChangeDelete accept only versions above 1 and differ only in whether the verify
                // state equals 2.
                case UFBizOperationTypeEnum.ChangeAudit:                                     //版本审批
                    strBizOptionString = " ((iversion =1 and  isnull(iverifystate , 0) = 2 ) or iversion >1 ) and isnull(ccloser,'') = '' and isnull(bdraft,0) =0 ";
                    break;
                case UFBizOperationTypeEnum.ChangeUnAudit:                                     //版本弃审
                    strBizOptionString = "isnull(iverifystate , 0) <> 2 and isnull(ccloser,'') = '' and isnull(bdraft,0) =0  and iversion > 1";
                    break;
                case UFBizOperationTypeEnum.ChangeDelete:                                        //版本作废
                    strBizOptionString = "isnull(iverifystate , 0) = 2 and isnull(ccloser,'') = '' and isnull(bdraft,0) =0  and iversion > 1";
                    break;
                case UFBizOperationTypeEnum.Close:                                            //行关闭
                    // The header flag matters only here and in Open. Body filters test clinecloser
                    // and header filters test ccloser. For example, Close with bHeader false
                    // returns "( isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 )".
                    if (!bHeader)
                    {
                        strBizOptionString = " isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 ";
                    }
                    else
                    {
                        strBizOptionString = " isnull(ccloser,'') = '' and isnull(bdraft,0) =0 ";
                    }
                    break;
                case UFBizOperationTypeEnum.Open://行关闭取消
                    if (!bHeader)
                    {
                        strBizOptionString = " isnull(clinecloser,'') <> '' and isnull(bdraft,0) =0 ";
                    }
                    else
                    {
                        strBizOptionString = " isnull(ccloser,'') <> '' and isnull(bdraft,0) =0 ";
                    }
                    break;
                case UFBizOperationTypeEnum.Audit:                                               //审核
                    // Audit and UnAudit apply only to rows outside workflow (iswfcontrolled 0) on
                    // version 1. They differ only in the verify-state test: not 2 for Audit, not 0
                    // for UnAudit.
                    strBizOptionString = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 2) and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1";
                    break;
                case UFBizOperationTypeEnum.UnAudit:                                          //弃审
                    strBizOptionString = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 0) and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1";
                    break;
                // Workflow-controlled rows can be approved when the flow state is 0 or the row has
                // been returned at least once. Watching below takes the complementary non-zero
                // flow states.
                case UFBizOperationTypeEnum.ubot_Operation_Approve:                                          //审批
                    strBizOptionString = "isnull(iswfcontrolled , 0) = 1 and (isnull(iflowstate,0) = 0 or isnull(ireturncount,0) > 0) and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_Watching:                                         //审批中
                    strBizOptionString = "isnull(iswfcontrolled , 0) = 1 and isnull(iflowstate,0) <> 0 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1";
                    break;
                case UFBizOperationTypeEnum.Modify:                                            //修改
                    strBizOptionString = " isnull(iverifystate ,0) = 0 and isnull(ccloser,'') = '' and isnull(clocker , '') = '' and isnull(bdraft,0) =0 ";
                    break;
                case UFBizOperationTypeEnum.UnLock:                                       //单据解锁类型
                    strBizOptionString = " isnull(iverifystate ,0) = 0 and isnull(ccloser,'') = '' and isnull(clocker , '') <> ''  and isnull(bdraft,0) =0 ";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_InitialState:                                      //已审核未关闭单据过滤
                    //已审核单据未关闭行,且存货不为服务、现金折扣项目、TCS代扣、运输费
                    strBizOptionString = " isnull(iverifystate ,0) <> 0 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and cinvcode not in (select cinvcode from inventory where isnull(bservice,0)=1 or isnull(binvtype,0)=1)";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_Conspire:                                       //合谋
                    strBizOptionString = " isnull(ccloser,'') = ''";
                    break;
                // The option is read from the system options on every call. With multi-invoice
                // support on, a row passes if an ordinary item still has quantity not yet
                // invoiced, or if a service/type item has money not yet invoiced or no invoiced
                // money at all. Otherwise only rows with nothing invoiced pass.
                case UFBizOperationTypeEnum.ubot_Operation_DoTHStockUp:
                    //发票参照出库
                    if (SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(login.Context).bSupprotMultiInvoice)
                        strBizOptionString = " isnull(iverifystate , 0) =2 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and  ((binvtype= 0 and bservice = 0 and isnull(fquantity,0) - isnull(finvoiceqty,0) > 0 )or(( binvtype= 1 or bservice = 1)  and       (    isnull(fmoney,0) - isnull(finvoicemoney,0) > 0   or   isnull(finvoicemoney,0)=0 )   ))  ";
                    else
                        strBizOptionString = " isnull(iverifystate , 0) =2 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and isnull(finvoiceqty,0) = 0 and isnull(finvoicemoney,0)=0 ";
                    break;
                case UFBizOperationTypeEnum.Query:
                    strBizOptionString = " isnull(iverifystate , 0) =2 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' ";
                    break;

            }

            // A state condition that is not empty is wrapped, so an "or" inside it stays bound
            // when the base class appends it after other conditions.
            if (string.Empty != strBizOptionString)
            {
                strBizOptionString = "(" + strBizOptionString + ")";
            }
            return strBizOptionString;
        }


        #endregion







    }
}
