/*
 * Holds the credit amounts gathered for one customer and voucher, and derives two totals from them
 * on each read. Nine business amounts add up to fSumBizCredit. fOverdurCredit then subtracts
 * fCustomerCredit from that sum and adds the current voucher's amount. Nothing is cached, so
 * setting any amount changes both derived values at once. bSuccess, VoucherCode and CusAbbName
 * only travel alongside the amounts and take no part in the arithmetic.
 */
using System;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.EX.Common.Args
{
    /// <summary>
    /// 信用大类
    /// </summary>
    [Serializable]
    public class CreditArgs
    {
        #region
        /// <summary>
        /// Every amount defaults to 0m, so a category that is never set simply drops out of the
        /// sums.
        /// </summary>
        private decimal _fcurrentvouchercredit;
        private decimal _fexordercredit;
        private decimal _fexconsignmentcredit;
        private decimal _fexinvoicecredit;
        private decimal _fsaordercredit;
        private decimal _fsaconsignmentcredit;
        private decimal _fsainvoicecredit;
        private decimal _fsafarecredit;
        private decimal _fcmcredit;
        private decimal _farcredit;
        private string _vouchercode;
        private string _cusabbname;
        /// <summary>
        /// This value is not part of fSumBizCredit; it is only subtracted in fOverdurCredit.
        /// </summary>
        private decimal _fcustomercredit;
        private bool _bsuccess;
        #endregion
        public CreditArgs()
        { 

        }
        /// <summary>
        /// 是否成功取得信用
        /// </summary>
        public bool bSuccess
        {
            get { return _bsuccess; }
            set { _bsuccess = value; }
        }

        /// <summary>
        /// 发运总金额,所有业务信用之和
        /// </summary>
        public decimal fSumBizCredit
        {
            get
            {
                // This adds the nine business amounts and leaves out _fcurrentvouchercredit and
                // _fcustomercredit. For example, an order of 200, a dispatch of 300 and an invoice
                // of 500, with the rest at 0, give 1000.
                return _fexordercredit + _fexconsignmentcredit + _fexinvoicecredit + _fsaordercredit + _fsaconsignmentcredit + _fsainvoicecredit + _fsafarecredit + _fcmcredit + _farcredit;
            }
        }

        /// <summary>
        /// 逾期金额
        /// </summary>
        public decimal fOverdurCredit
        {
            get
            {
                    // The result is the sum minus fCustomerCredit plus fCurrentVoucherCredit. With
                    // a sum of 1000, a customer figure of 1200 and a current amount of 300 it
                    // gives 100; with a current amount of 100 it gives -100, so the result can be
                    // negative.
                    return fSumBizCredit - _fcustomercredit + _fcurrentvouchercredit;
            }
        }

        /// <summary>
        /// 当前零售单据中信用值
        /// </summary>
        public decimal fCurrentVoucherCredit
        {
            // This value feeds only fOverdurCredit, where it is added.
            get { return _fcurrentvouchercredit; }
            set { _fcurrentvouchercredit = value; }
        }

        /// <summary>
        /// 应收承兑单未收金额（发票）
        /// </summary>
        public decimal fARCredit
        {
            get { return _farcredit; }
            set { _farcredit = value; }
        }

        /// <summary>
        /// 发出商品委托代销订单总额
        /// </summary>
        public decimal fEXOrderCredit
        {
            get { return _fexordercredit; }
            set { _fexordercredit = value; }
        }

        /// <summary>
        /// 发出商品委托代销发出单总额
        /// </summary>
        public decimal fEXConsignmentCredit
        {
            get { return _fexconsignmentcredit; }
            set { _fexconsignmentcredit = value; }
        }

        /// <summary>
        /// 发出商品委托代销发票总额
        /// </summary>
        public decimal fEXInvoiceCredit
        {
            get { return _fexinvoicecredit; }
            set { _fexinvoicecredit = value; }
        }

        /// <summary>
        /// 普通销售订单单据总额
        /// </summary>
        public decimal fSAOrderCredit
        {
            get { return _fsaordercredit; }
            set { _fsaordercredit = value; }
        }

        /// <summary>
        ///普通销售发货单总额
        /// </summary>
        public decimal fSAConsignmentCredit
        {
            get { return _fsaconsignmentcredit; }
            set { _fsaconsignmentcredit = value; }
        }

        /// <summary>
        /// 普通销售发票总额
        /// </summary>
        public decimal fSAInvoiceCredit
        {
            get { return _fsainvoicecredit; }
            set { _fsainvoicecredit = value; }
        }

        /// <summary>
        /// 普通销售运费发票总额
        /// </summary>
        public decimal fSAFareCredit
        {
            get { return _fsafarecredit; }
            set { _fsafarecredit = value; }
        }
        /// <summary>
        /// 委托代销成本结算
        /// </summary>
        public decimal fCMCredit
        {
            get { return _fcmcredit; }
            set { _fcmcredit = value; }
        }

        /// <summary>
        /// 客户已用信用额度
        /// </summary>
        public decimal fCustomerCredit
        {
            get { return _fcustomercredit; }
            set { _fcustomercredit = value; }
        }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string VoucherCode
        {
            get { return _vouchercode; }
            set { _vouchercode = value; }
        }
        /// <summary>
        /// 客户简称
        /// </summary>
        public string CusAbbName
        {
            get { return _cusabbname; }
            set { _cusabbname = value; }
        }
    }
}
