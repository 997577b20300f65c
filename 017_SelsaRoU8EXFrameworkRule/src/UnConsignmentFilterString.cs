/*
 * Builds a SQL condition fragment for the current OperationType, testing closer, draft, verify
 * state, workflow, lock and invoice-quantity columns. For some operations bHeader picks the header
 * column ccloser or the line column clinecloser. Operations without a condition yield an empty
 * string, and any non-empty fragment is wrapped in parentheses before it is returned. CreateFS
 * hands out a separate instance built on the same login.
 */
using SelsaRo.U8.Framework.Login.UI;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.SystemInfo;


namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 过滤条件:未委托在途
    /// 包含所有未关闭,未完全委托的单据
    /// </summary>
    public class UnConsignmentFilterString : FilterStringBase
    {
        public UnConsignmentFilterString(SelsaRo.U8.EX.Common.LoginService login)
            : base(login)
        { 
        }

        /// <summary>
        /// Returns a new object rather than this, so the copy shares only the login with the
        /// current instance.
        /// </summary>
        public override object CreateFS()
        {
            UnConsignmentFilterString svrFilterString = new UnConsignmentFilterString(login);

            return svrFilterString;
        }

        public override string GetObjectID()
        {
            return "EX25";
        }

        /// <summary>
        /// 出库单状态条件字符串
        /// </summary>
        /// <returns></returns>
        public override string GetBizOperationString(bool bHeader)
        {
            string sqlString = string.Empty;

            switch (this.OperationType)
            {
                // bHeader picks the close column: clinecloser for line rows, ccloser for header
                // rows; isnull maps a NULL closer to '' and a NULL bdraft to 0, so NULL counts as
                // open and not draft.
                case UFBizOperationTypeEnum.缺省:
                    if (!bHeader)
                        sqlString = " isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 ";
                    else
                        sqlString = " isnull(ccloser,'') = '' and isnull(bdraft,0) =0 ";
                    break;
                // The reverse of the case above: only closed, non-draft rows pass.
                case UFBizOperationTypeEnum.取消:
                    if (!bHeader)
                        sqlString =" isnull(clinecloser,'') <> '' and isnull(bdraft,0) =0 ";
                    else
                        sqlString = " isnull(ccloser,'') <> '' and isnull(bdraft,0) =0 ";
                    break;

                // Applies only to rows not under workflow (iswfcontrolled 0 or NULL) whose verify
                // state is not 2; UnAudit below instead requires a state other than 0.
                case UFBizOperationTypeEnum.Audit:
                    sqlString = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 2) and isnull(ccloser,'') = '' and isnull(bdraft,0) =0";
                    break;
                case UFBizOperationTypeEnum.UnAudit:
                     sqlString = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 0) and isnull(ccloser,'') = '' and isnull(bdraft,0) =0";
                    break;
                // Workflow rows pass when the flow state is 0 or the row was returned at least
                // once.
                case UFBizOperationTypeEnum.重做:
                    sqlString =  "isnull(iswfcontrolled , 0) = 1 and (isnull(iflowstate,0) = 0 or isnull(ireturncount,0) > 0) and isnull(ccloser,'') = '' and isnull(bdraft,0) =0";
                    break;
                case UFBizOperationTypeEnum.在途:
                    sqlString =  "isnull(iswfcontrolled , 0) = 1 and isnull(iflowstate,0) <> 0 and isnull(ccloser,'') = '' and isnull(bdraft,0) =0";
                    break;
                // Both need verify state 0; 作废 requires no locker, while 反作废 requires one to be
                // set.
                case UFBizOperationTypeEnum.作废:
                     sqlString =  " isnull(iverifystate ,0) = 0 and isnull(ccloser,'') = '' and isnull(clocker , '') = '' and isnull(bdraft,0) =0 ";
                    break;
                case UFBizOperationTypeEnum.反作废:
                    sqlString = " isnull(iverifystate ,0) = 0 and isnull(ccloser,'') = '' and isnull(clocker , '') <> ''  and isnull(bdraft,0) =0 ";
                    break;
               // Only the header closer is tested, so draft rows are not excluded here.
               case UFBizOperationTypeEnum.Close:
                    sqlString = " isnull(ccloser,'') = ''";
                    break;
                // The option is read from login.Context on every call. With it on, a row with
                // fquantity 10 and funinvoiceqty 4 gives 6 > 0 and passes, while 10 and 10 does
                // not, unless funinvoiceqty is 0. With it off, both the invoiced quantity and the
                // invoiced money must be 0.
                case UFBizOperationTypeEnum.单据开票:
                    //从系统选项取，判断是否支持分批开票
                    if (SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(login.Context).bSupprotMultiInvoice)
                    {
                        //支持
                        sqlString = " isnull(iverifystate , 0) =2 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and (isnull(fquantity,0) - isnull(funinvoiceqty,0) > 0 or( isnull(funinvoiceqty,0) = 0 )) ";
                    }
                    else
                    {
                        //不支持 
                        sqlString = " isnull(iverifystate , 0) =2 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = ''and isnull(funinvoiceqty,0) = 0  and isnull(funinvoicemoney,0)=0";
                    }
                    break;
                case UFBizOperationTypeEnum.开票:
                    sqlString =   " isnull(iverifystate , 0) =2 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = ''";
                    break;
                // These operations, including 未委托在途, add no condition and leave sqlString empty.
                case UFBizOperationTypeEnum.上下文查询:
                    break;
                case UFBizOperationTypeEnum.Query:
                    break;
                case UFBizOperationTypeEnum.View:
                    break;
                case UFBizOperationTypeEnum.Edit:
                    break;
                case UFBizOperationTypeEnum.Add:

                    break;
                case UFBizOperationTypeEnum.Delete:
                    break;
                case UFBizOperationTypeEnum.设置操作员:
                    break;
                case UFBizOperationTypeEnum.未委托在途:
                    break;
            }

            // Parentheses keep the fragment's own and/or grouping when it is combined with other
            // conditions; an empty result is left as is instead of becoming "()".
            if (string.Empty != sqlString)
            {
                sqlString = "(" + sqlString + ")";
            }

            return sqlString;
        }

    }
}
