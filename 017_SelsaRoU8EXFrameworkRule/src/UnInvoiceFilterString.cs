/*
 * Builds the SQL condition fragment for the filter with identifier EX27 from the current
 * OperationType, testing workflow, verify-state and carverifier columns. bHeader is accepted but
 * not used. Close, 缺省, 取消 and any operation without a case yield an empty string, and non-empty
 * fragments are wrapped in parentheses.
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
    /// 过滤条件:未开票在途
    /// 包含所有未开票,未完全开票的单据
    /// </summary>
    public class UnInvoiceFilterString : FilterStringBase
    {
        public UnInvoiceFilterString(SelsaRo.U8.EX.Common.LoginService login)
            : base(login)
        { 
        }

        /// <summary>
        /// Gives back a separate instance built on the same login.
        /// </summary>
        public override object CreateFS()
        {
            UnInvoiceFilterString svrFilterString = new UnInvoiceFilterString(login);

            return svrFilterString;
        }

        public override string GetObjectID()
        {
            return "EX27";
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
                // Only rows not under workflow with a verify state other than 2; no closer or
                // draft test is added here.
                case UFBizOperationTypeEnum.Audit:
                    sqlString = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 2) ";
                    break;
                case UFBizOperationTypeEnum.UnAudit:
                    // Besides a nonzero verify state outside workflow, the row must have no
                    // carverifier value.
                    sqlString = "(isnull(iswfcontrolled,0) = 0 ) and isnull(iverifystate ,0) <> 0 and isnull(carverifier, '') = '' ";
                    break;
                case UFBizOperationTypeEnum.重做:
                    sqlString =  "isnull(iswfcontrolled , 0) = 1 and (isnull(iflowstate,0) = 0 or isnull(ireturncount,0) > 0)";
                    break;
                case UFBizOperationTypeEnum.在途:
                    // Workflow rows with a nonzero flow state, again only when carverifier is
                    // empty.
                    sqlString = "isnull(iswfcontrolled , 0) = 1 and isnull(iflowstate,0) <> 0 and isnull(carverifier, '') = ''";
                    break;
                case UFBizOperationTypeEnum.开票:
                    sqlString =   " isnull(iverifystate , 0) =2  ";
                    break;
                // Assigning "" matches string.Empty, so no parentheses are added and no condition
                // is returned.
                case UFBizOperationTypeEnum.Close:
                    sqlString = "";
                    break;
                case UFBizOperationTypeEnum.缺省:
                    break;
                case UFBizOperationTypeEnum.取消:
                    break;
            }

            // Wrapping keeps the fragment's grouping when it is joined with other conditions; an
            // empty result stays empty.
            if (string.Empty != sqlString)
            {
                sqlString = "(" + sqlString + ")";
            }

            return sqlString;
        }

    }
}
