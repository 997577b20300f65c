/*
 * Builds SQL WHERE fragments for the object id "EX23". GetBizOperationString picks the rows a
 * given OperationType may act on. AddAuthString then joins such a filter with a data-permission
 * string from GetAuthString, and for some operations also adds a clause that excludes certain
 * inventory rows. Every non-empty fragment is wrapped in parentheses, so joining fragments with "
 * and " keeps each one's inner grouping. OperationType, login and authTypeHt come from
 * FilterStringBase.
 */
using System;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 订单过滤字符串
    /// </summary>
    public class OrderFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public OrderFilterString(LoginService login)
            : base(login)
        {
        }
        /// <summary>
        /// 创建一个数据副本

        /// </summary>
        /// <returns></returns>
        public override object CreateFS()
        {
            // Only the login is passed to the new instance.
            OrderFilterString orderfs = new OrderFilterString(login);
            return orderfs;
        }
        /// <summary>
        /// 获取对象的OID
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            // This id is the key handed to DataAuthManager in GetAuthString.
            return "EX23";
        }
        /// <summary>
        /// 得到各种操作类型对应的规则过滤条件字符串
        /// </summary>
        /// <returns></returns>
        public override string GetBizOperationString(bool bHeader)
        {  
            // Operation types with no case below leave this empty, and the method then returns
            // string.Empty rather than "()".
            string filter = string.Empty;
            switch (this.OperationType)
            {
                case UFBizOperationTypeEnum.Audit:
                    // A version-1 row qualifies only when iverifystate is 2; a row with iversion
                    // above 1 qualifies whatever its state. Closed or draft rows never qualify.
                    filter = " ((iversion =1 and  isnull(iverifystate , 0) = 2 ) or iversion >1 ) and isnull(ccloser,'') = '' and isnull(bdraft,0) =0 "; 
                    break;

                case UFBizOperationTypeEnum.UnAudit:
                    // UnAudit and ChangeAudit both apply only when iversion is above 1. They
                    // differ in that UnAudit needs iverifystate other than 2 and ChangeAudit needs
                    // it to be exactly 2.
                    filter = "isnull(iverifystate , 0) <> 2 and isnull(ccloser,'') = '' and isnull(bdraft,0) =0  and iversion > 1"; 
                    break;

                case UFBizOperationTypeEnum.ChangeAudit:
                    filter = "isnull(iverifystate , 0) = 2 and isnull(ccloser,'') = '' and isnull(bdraft,0) =0  and iversion > 1";
                    break;                

                case UFBizOperationTypeEnum.Close:
                    // bHeader matters only for Close and Open. The line-level filter tests
                    // clinecloser and the header-level filter tests ccloser.
                    if (!bHeader)
                    {
                        filter = " isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 "; //检查行关闭

                    }
                    else
                    {
                        filter = " isnull(ccloser,'') = '' and isnull(bdraft,0) =0 "; //检查头关闭
                    }
                    break;

                case UFBizOperationTypeEnum.Open:
                    if (!bHeader)  //单行取消关闭
                    {
                        filter = " isnull(clinecloser,'') <> '' and isnull(bdraft,0) =0 ";//检查行关闭
                    }
                    else //订单头取消关闭
                    {
                        filter = " isnull(ccloser,'') <> '' and isnull(bdraft,0) =0 ";
                    }
                    break;

                case UFBizOperationTypeEnum.Modify:
                    // Modify and Delete share one condition: iversion is 1, the row is not a draft
                    // and not closed at line or header, is not under workflow control, and
                    // iverifystate is not 2.
                    filter = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 2) and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1";//还没有执行，尚没有审批的单
                    break;

                case UFBizOperationTypeEnum.Delete:
                    filter = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 2) and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1";

                    break;

                case UFBizOperationTypeEnum.工作流送审:
                    // Submission needs workflow control plus either flow state 0 or at least one
                    // return. Termination, below, needs a non-zero flow state instead.
                    filter = "isnull(iswfcontrolled , 0) = 1 and (isnull(iflowstate,0) = 0 or isnull(ireturncount,0) > 0) and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1";

                    break;
                case UFBizOperationTypeEnum.工作流终止:
                    filter = "isnull(iswfcontrolled , 0) = 1 and isnull(iflowstate,0) <> 0 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 and iversion = 1";
                    break;

                case UFBizOperationTypeEnum.CopyVoucher:
                    // CopyVoucher needs an empty clocker while 弃单 needs a non-empty one; both need
                    // iverifystate 0.
                    filter = " isnull(iverifystate ,0) = 0 and isnull(ccloser,'') = '' and isnull(clocker , '') = '' and isnull(bdraft,0) =0 ";

                    break;

                case UFBizOperationTypeEnum.弃单:
                    filter = " isnull(iverifystate ,0) = 0 and isnull(ccloser,'') = '' and isnull(clocker , '') <> ''  and isnull(bdraft,0) =0 ";

                    break;

                case UFBizOperationTypeEnum.Change:
                    // Rows are excluded when their cinvcode appears in inventory with bservice or
                    // binvtype set to 1.
                    filter = " isnull(iverifystate ,0) <> 0 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and cinvcode not in (select cinvcode from inventory where isnull(bservice,0)=1 or isnull(binvtype,0)=1)";

                    break;

                case UFBizOperationTypeEnum.取消关闭:
                    filter = " isnull(ccloser,'') = ''";

                    break;

                case UFBizOperationTypeEnum.如果经销商订单那么订单还没用作过期充而且没有关闭:
                    // fquantity minus the absolute value of funsaleqty, rounded to 6 places, must
                    // be non-negative. For example, 10 and -4 give 6 and pass, while 3 and 5 give
                    // -2 and fail.
                    filter = "isnull(finvoiceqty,0)>0 and  isnull(iverifystate , 0) =2 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' and round(isnull(fquantity,0)- abs(isnull(funsaleqty,0)),6) >= 0";

                    break;

                case UFBizOperationTypeEnum.打开为执行:
                    filter = " isnull(iverifystate , 0) =2 and isnull(ccloser,'') = '' and isnull(clinecloser,'') = '' ";

                    break;
            }

            if (string.Empty != filter)
            {
                // For example, Close with bHeader true returns "( isnull(ccloser,'') = '' and
                // isnull(bdraft,0) =0 )".
                filter = "(" + filter + ")";
            }
            return filter;
        }
        /// <summary>
        /// 为过滤条件增加权限条件字符串
        /// </summary>
        /// <param name="filterString"></param>
        /// <returns></returns>
        public override string AddAuthString(string filterString)
        {
            // This clause removes detail ids whose inventory has binvmodel 1 and whose
            // iconfigstatusid is 0 or null. It is built only for UnAudit, Modify and CopyVoucher.
            string strWhereInventory = string.Empty;
            string authString = this.GetAuthString();
            if ((this.OperationType == UFBizOperationTypeEnum.UnAudit)
                || (this.OperationType == UFBizOperationTypeEnum.Modify)
                || (this.OperationType == UFBizOperationTypeEnum.CopyVoucher)
                )
            {
                // CopyVoucher always gets the clause. UnAudit and Modify get it only when the
                // permission string is exactly empty.
                if (this.OperationType == UFBizOperationTypeEnum.CopyVoucher || authString == "")
                {
                    strWhereInventory = " id not in(select ex_orderdetail.id from ex_orderdetail inner join inventory on inventory.cinvcode = ex_orderdetail.cinvcode where inventory.binvmodel=1 and isnull(ex_orderdetail.iconfigstatusid,0)=0)";
                }              
            }
            string colmeth = string.Empty;
            // Null or blank permission text becomes string.Empty, so the branches below only need
            // to test for string.Empty.
            if (authString == null || authString.Trim().Length == 0)
            {
                authString = string.Empty;
            }
            // With a filter present, the result is the filter, then the permission string, then
            // the inventory clause, each joined by " and " and each added only when non-empty. For
            // example, Modify with filter "(F)" and no permission gives "(F) and " followed by the
            // id-exclusion clause.
            if (filterString != string.Empty)
            {
                if (string.Empty != authString)
                {
                    if (this.authTypeHt.Contains(this.OperationType))
                    {
                        colmeth = filterString + " and " + authString;
                    }
                    else
                    {
                        colmeth = filterString + " and " + authString;
                    }
                    colmeth = colmeth + (strWhereInventory != string.Empty ? " and " + strWhereInventory : string.Empty);
                }
                else
                {
                    colmeth = filterString + (strWhereInventory != string.Empty ? " and " + strWhereInventory : string.Empty);
                }
            }
            else if (string.Empty != authString)
            {
                // With no filter, the inventory clause is appended only when authTypeHt contains
                // the operation type; otherwise the permission string is returned alone.
                if (this.authTypeHt.Contains(this.OperationType))
                {
                    colmeth = authString + (strWhereInventory != string.Empty ? " and " + strWhereInventory : string.Empty);
                }
                else
                {
                    colmeth = authString;
                }
            }
            else
            {
                // With neither a filter nor a permission string, the result is the inventory
                // clause when one was built, else string.Empty.
                colmeth = strWhereInventory;
            }
            return colmeth;
        }
        /// <summary>
        /// 获取权限字符串
        /// </summary>
        /// <returns></returns>
        public override string GetAuthString()
        {
            string authString;
            // Change asks for the Audit permission in 读afterQuery form, and 批量关闭 uses the 批量修改
            // write permission. Every other type uses itself and the kind returned by getAuthType.
            if (this.OperationType == UFBizOperationTypeEnum.Change)
            {
                authString = DataAuthManager.GetAuthString(this.login, this.GetObjectID()
                        , UFBizOperationTypeEnum.Audit, AuthStringType.读afterQuery);
            }
            else if (this.OperationType == UFBizOperationTypeEnum.批量关闭)
            {
                authString = DataAuthManager.GetAuthString(this.login, this.GetObjectID()
                , UFBizOperationTypeEnum.批量修改, AuthStringType.写);
            }
            else
            {
                authString = DataAuthManager.GetAuthString(this.login, this.GetObjectID(), this.OperationType
                , getAuthType(this.OperationType));
            }
            // Whitespace-only permission text counts as none. Non-empty text is parenthesised so
            // an OR inside it stays grouped when AddAuthString joins it with " and ".
            if (authString.Trim().Length == 0)
            {
                authString = string.Empty;
            }
            if (authString != string.Empty)
            {
                authString = "(" + authString + ")";
            }
            return authString;
        }
    }
}
