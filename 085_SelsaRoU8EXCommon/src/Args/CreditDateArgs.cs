/*
 * Holds one credit-period result for a voucher: its type, code, date, due date and days overdue,
 * plus a voucher code, a customer short name and a success flag. The five-argument constructor
 * fills the core values. OverDays is stored as given rather than computed from the dates.
 */
using System;

namespace SelsaRo.U8.EX.Common.Args
{
    /// <summary>
    /// 账期大类
    /// </summary>
    [Serializable]
    public class CreditDateArgs
    {
        #region
        private string _cvouchtype;
        private string _ccode;
        /// <summary>
        /// Under the parameterless constructor both DateTime fields stay at DateTime.MinValue until
        /// set.
        /// </summary>
        private DateTime _ddate;
        private DateTime _dgatheringdate;
        private int _overdays;
        private string _vouchercode;
        private string _cusabbname;
        private bool _bsuccess;
          #endregion
        public CreditDateArgs()
        { 
        
        }
        /// <summary>
        /// VoucherCode, CusAbbName and bSuccess are not among the parameters, so they stay null or
        /// false.
        /// </summary>
        public CreditDateArgs(string cvouchtype, string ccode, DateTime ddate, DateTime dgatheringdate, int overdays)
        {
            this._cvouchtype = cvouchtype;
            this._ccode = ccode;
            this._ddate = ddate;
            this._dgatheringdate = dgatheringdate;
            this._overdays = overdays;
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

        /// <summary>
        /// This is a plain flag that stays false until set.
        /// </summary>
        public bool bSuccess
        {
            get { return _bsuccess; }
            set { _bsuccess = value; }
        }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string cVouchType
        {
            get { return _cvouchtype; }
            set { _cvouchtype = value; }
        }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string cCode
        {
            get { return _ccode; }
            set { _ccode = value; }
        }

        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime dDate
        {
            get { return _ddate; }
            set { _ddate = value; }
        }

        /// <summary>
        /// 业务截至日期
        /// （index = 0 为最早到期日；index = 非0 ；为业务指定日期如：开票日期+指定天数）
        /// </summary>
        public DateTime dGatheringDate
        {
            get { return _dgatheringdate; }
            set { _dgatheringdate = value; }
        }

        /// <summary>
        /// 超期天数
        /// </summary>
        public int OverDays
        {
            // Nothing here ties OverDays to dDate or dGatheringDate; whoever sets the values must
            // keep them consistent.
            get { return _overdays; }
            set { _overdays = value; }
        }
    }
}
