/*
 * Static checks for order vouchers. They compare date columns on the header and detail tables, or
 * compare a voucher date with a start date read from the system options. A broken rule is reported
 * by throwing UFBizException with a message key; nothing is returned. The methods hold no state
 * and do not depend on each other, so callers may run them in any order.
 */
using System;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.Framework.LoginContext;


namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 业务通用规则 走单通用的规则
    /// </summary>
    public class OrderCommonRule
    {
        public OrderCommonRule()
        { }
        /// <summary>
        /// 月结开帐日期检查

        /// </summary>
        /// <param name="header"></param>
        public static void AccDateCheck(UFDataTable header)
        {
            // An ArgumentException raised while reading or parsing the two dates ends the check
            // with no error. Other exceptions propagate.
            try
            {
                // The check runs only when both dates are non-null, and only the first header row
                // is read. It fails when dgatheringdate is strictly earlier than dcreditstart, so
                // equal dates pass.
                if (header.Rows[0]["dcreditstart"] != DBNull.Value && header.Rows[0]["dgatheringdate"] != DBNull.Value && DateTime.Compare(DateTime.Parse(header.Rows[0]["dgatheringdate"].ToString()), DateTime.Parse(header.Rows[0]["dcreditstart"].ToString())) < 0)
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Order.AccDataLessGathering");
            }
            catch (ArgumentException)
            {
                return;
            }
        }
        /// <summary>
        /// 发货日期检查

        /// </summary>
        /// <param name="header"></param>
        /// <param name="detail"></param>
        /// <param name="row"></param>
        public static void ComplateDateCheck(UFDataTable header, UFDataTable detail, int row)
        {
            // Each comparison has its own try block, so an ArgumentException in the first one
            // still lets the second one run.
            try
            {
                // Fails when this row's dshippingdate is strictly earlier than its dcompletedate.
                // A null in either column skips the test.
                if (detail.PrimaryView[row]["dshippingdate"] != DBNull.Value && detail.PrimaryView[row]["dcompletedate"] != DBNull.Value && DateTime.Compare(DateTime.Parse(detail.PrimaryView[row]["dshippingdate"].ToString()), DateTime.Parse(detail.PrimaryView[row]["dcompletedate"].ToString())) < 0)
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Order.ComplateLessShipping");
            }
            catch (ArgumentException)
            {
            }
            try
            {
                // Compares the same row's shipping date with ddate in the first entry of the
                // header's PrimaryView. A strictly earlier shipping date fails; an equal one
                // passes.
                if (detail.PrimaryView[row]["dshippingdate"] != DBNull.Value && header.PrimaryView[0]["ddate"] != DBNull.Value && DateTime.Compare(DateTime.Parse(detail.PrimaryView[row]["dshippingdate"].ToString()), DateTime.Parse(header.PrimaryView[0]["ddate"].ToString())) < 0)
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Order.ShippingGreaterDate");
            }
            catch (ArgumentException)
            {
                return;
            }
        }
        /// <summary>
        /// 日期控制
        /// </summary>
        public static void DateCheckStart(string strVoucherDate, CalledContext calledcontext)
        {
            string dEXNatureDate = "";
            DateTime sysStartDate;
            DateTime DateVoucher;
            try
            {
                // Any parse failure of the voucher text, including a null string, is reported as
                // VoucherDateError.
                DateVoucher = DateTime.Parse(strVoucherDate);
            }
            catch
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.VoucherDateError");
            }
            try
            {
                // Options are looked up on every call. Failing to load them, read dEXNatureDate or
                // parse it all map to the same SysStartDateError, so the caller cannot tell which
                // step failed.
                SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.SysOption Option = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(calledcontext);
                dEXNatureDate = Option.GetAccValue("dEXNatureDate");
                sysStartDate = DateTime.Parse(dEXNatureDate);
            }
            catch
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.SysStartDateError");
            }
            // A voucher dated exactly on the start date passes; only strictly earlier dates fail.
            if (DateVoucher < sysStartDate)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.VouchDateEarlySysStart");
            }
        }
        /// <summary>
        /// 日期检查

        /// </summary>
        /// <param name="header"></param>
        /// <param name="detail"></param>
        /// <param name="columnname"></param>
        public static void DateCheck(UFDataTable header, UFDataTable detail, string columnname)
        {
            // With no header date there is nothing to compare against, so every detail row passes.
            if (header.PrimaryView[0]["ddate"] == DBNull.Value)
                return;
            // Rows are checked in view order. The first offending row throws, so later offending
            // rows are never reported.
            for (int i = 0; i < detail.PrimaryView.Count; i++)
            {
                // There is no catch here, so a non-date value in either column makes
                // DateTime.Parse throw out of the method.
                if (detail.PrimaryView[i]["dshippingdate"] != DBNull.Value && DateTime.Compare(DateTime.Parse(detail.PrimaryView[i]["dshippingdate"].ToString()), DateTime.Parse(header.PrimaryView[0]["ddate"].ToString())) < 0)
                {
                    //主题名
                    string TopicName = "";
                    //章节名
                    string ChapterName = "";
                    //错误号
                    string ErrorNumber = "SelsaRo.U8.EX.Order.ShippingGreaterDate";
                    //自定义参数值
                    string[] Val = new string[2];
                    Val[0] = "n1";
                    // The zero-based row index is passed as text next to the literal "n1"; the
                    // third detail row, for example, gives "2". The header's table name and the
                    // columnname argument go with it into the exception.
                    Val[1] = i.ToString();
                    throw new UFBizException(TopicName, ChapterName, ErrorNumber, Val, header.TableName, columnname);
                }
            }
        }
    }
}
