/*
 * Supplies the permission-joining step and the document-state conditions for one document type.
 * Close and Open ignore the header flag and always test clinecloser. UnAudit excludes any document
 * whose code is referenced in the CQUOTATIONCODE column of ex_orderDETAIL, and Query also requires
 * borderflag to be 0.
 */
using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《FCL报价单 过滤字符串 基类》
    /// </summary>
    public class QuotationFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public QuotationFilterString(LoginService login) : base(login) { }

        #region 重载基类方法
        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // Returns a new instance on the same login, so OperationType has to be set again.
            QuotationFilterString filterString = new QuotationFilterString(login);
            return filterString;
        }

        ///<summary>
        ///《FCL报价单 》
        ///</summary>
        ///<returns></returns>
        public override string GetObjectID()
        {
            // ID passed by the inherited GetAuthString to DataAuthManager.
            return "EX22";
        }

        ///<summary>
        ///生成带数据权限过滤条件字符串
        ///</summary>
        ///<param name="filterString"></param>
        ///<returns></returns>
        public override string AddAuthString(string filterString)
        {
            //重载数据权限过滤条件
            string strResult = null;
            // The inherited GetAuthString has already turned whitespace-only results into empty
            // and wrapped the rest in parentheses.
            string sAuthString = this.GetAuthString();

            // A permission condition is appended with " and " after a non-empty filter, or used
            // alone when the filter is empty. With no permission condition, the filter is returned
            // unchanged.
            if (string.Empty != sAuthString)
            {
                if (authTypeHt.Contains(this.OperationType))
                {
                    if (filterString != string.Empty)
                    {
                        strResult = filterString + " and " + sAuthString;
                    }
                    else
                    {
                        strResult = sAuthString;
                    }
                }
                else if (filterString != string.Empty)
                {
                    strResult = filterString + " and " + sAuthString;
                }
                else
                {
                    strResult = sAuthString;
                }
            }
            else
            {
                strResult = filterString;
            }

            return strResult;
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

                case SelsaRo.U8.EX.Common.UFBizOperationTypeEnum.Close:                                            //行关闭
                    // Close keeps rows with no line closer and Open keeps rows that have one. The
                    // header flag is not checked, so header filters get the same condition.
                    strBizOptionString = " isnull(clinecloser,'')=''";
                    break;
                case SelsaRo.U8.EX.Common.UFBizOperationTypeEnum.Open://行关闭取消
                    strBizOptionString = " isnull(clinecloser,'')<>''";
                    break;
                case SelsaRo.U8.EX.Common.UFBizOperationTypeEnum.Audit:                                               //审核
                    // Audit needs a non-workflow row whose verify state is not 2 and which has
                    // neither a header closer nor a line closer.
                    strBizOptionString = " (isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 2)" +
                        "  and isnull(ccloser,'') = ''  and isnull(clinecloser,'')=''" +
                        " ";
                    break;
                case SelsaRo.U8.EX.Common.UFBizOperationTypeEnum.UnAudit:                                          //弃审
                    // A quotation cannot be un-audited while its code appears in the order detail
                    // table. The subquery maps null codes to '' before comparing.
                    strBizOptionString = " (isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 0) and isnull(ccloser,'') = ''  and isnull(clinecloser,'')=''" +
                        " and  ccode not in (SELECT ISNULL(CQUOTATIONCODE,'') FROM ex_orderDETAIL) ";
                        break;
                case SelsaRo.U8.EX.Common.UFBizOperationTypeEnum.ubot_Operation_Approve:                                          //审批
                    strBizOptionString = "isnull(iswfcontrolled , 0) = 1 and (isnull(iflowstate,0) = 0 or isnull(ireturncount,0) > 0) and isnull(ccloser,'') = ''" ;

                    break;
                case SelsaRo.U8.EX.Common.UFBizOperationTypeEnum.ubot_Operation_Watching:                                         //审批中
                    strBizOptionString = "isnull(iswfcontrolled , 0) = 1 and isnull(iflowstate,0) <> 0 and isnull(ccloser,'') = ''";

                    break;
                case SelsaRo.U8.EX.Common.UFBizOperationTypeEnum.Query:
                    // Query keeps audited rows that have no line closer and whose borderflag is 0.
                    strBizOptionString = " isnull(iverifystate , 0) = 2 and isnull(clinecloser,'')='' and isnull(borderflag,0)=0 ";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_Conspire:                                       //合谋
                    strBizOptionString = " isnull(ccloser,'') = '' ";
                    break;
                // Any other operation adds no state condition.
                default:
                    break;

            }

            // Only a non-empty condition is wrapped, so the empty cases leave the base assembly's
            // filter unchanged.
            if (string.Empty != strBizOptionString)
            {
                strBizOptionString = "(" + strBizOptionString + ")";
            }
            return strBizOptionString;
        }
        #endregion







    }
}
