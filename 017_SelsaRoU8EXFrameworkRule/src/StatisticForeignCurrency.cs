/*
 * Fills the statistical-currency total fstatsummoney on the first row of a header table from its
 * local-currency total fnatsummoney. StatisticForeignCurrency is built with the header, the login
 * context and a currency service. SetStatisticMoney reads the document currency, the statistical
 * currency and the document date. When the two currencies match, it copies the document amount.
 * Otherwise it converts through CurrencyExchange, using a rate fetched from the service. A static
 * ForeignCurrencyItem caches the last statistical currency and its rate, and every instance reuses
 * it while the name and date stay the same.
 */
using System;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.EX.Framework.DataModel;
using System.Data;
using SelsaRo.U8.EX.Framework.SystemInfo;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 统计币原币金额的计算方法类
    /// </summary>
    public class StatisticForeignCurrency
    {
        CalledContext _context;
        /// <summary>
        /// This service is queried for the statistical currency's record and for its default rate
        /// on a given date.
        /// </summary>
        IForeignCurrencyBF _ibf;

        /// <summary>
        /// 表头
        /// </summary>
        private UFDataTable _header;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="context">登录上下文</param>
        /// <param name="ibf">币种加工IBF</param>
        /// <param name="header">记录数据</param>
        public StatisticForeignCurrency(UFDataTable header,CalledContext context,IForeignCurrencyBF ibf)
        {
            _context = context;
            _ibf = ibf;
            _header = header;
        }

        /// <summary>
        /// 统计币种对象
        /// </summary>
        private static ForeignCurrencyItem staticForeign;

        /// <summary>
        /// 处理统计币金额
        /// </summary>
        public void SetStatisticMoney()
        {
            // Only row 0 is read or written. These three early exits leave fstatsummoney as it
            // was, unlike the null and zero cases below, which clear it.
            if (_header.Rows[0]["cstatexch_name"].ToString() == string.Empty)//没有配置统计币种退出
            {
                return;
            }
            if (_header.Rows[0]["cexch_name"] == DBNull.Value)//币种数据为空退出
            {
                return;
            }
            if (_header.Rows[0]["ddate"] == DBNull.Value)//日期数据为空退出
            {
                return; 
            }
            string staticName = _header.Rows[0]["cstatexch_name"].ToString();
            string headerCurname = _header.Rows[0]["cexch_name"].ToString();
            DateTime ddate = DateTime.Parse(_header.Rows[0]["ddate"].ToString());
            // Names are compared ignoring letter case, so names that differ only in case take the
            // copy branch below.
            if (staticName.ToLower() != headerCurname.ToLower())//计算统计币与原币不相同的情况
            {
                // A missing or zero local total clears the statistical total instead of converting
                // it.
                if (_header.Rows[0]["fnatsummoney"] == DBNull.Value)
                {
                    _header.Rows[0]["fstatsummoney"] = DBNull.Value;
                    return;
                }
                decimal fnatmoney = decimal.Parse(_header.Rows[0]["fnatsummoney"].ToString());
                if (fnatmoney == 0)
                {
                    _header.Rows[0]["fstatsummoney"] = DBNull.Value;
                    return;
                }
                // The cached currency is static, so it is shared by every instance in the process
                // and is looked up again when a header names another statistical currency.
                if (staticForeign == null || staticForeign.Name.ToLower() != staticName.ToLower())
                {
                    // On a cache miss the code, name, decimal places and bcal of the statistical
                    // currency are loaded. If the service returns no row, the method returns with
                    // both the cache and fstatsummoney unchanged.
                    UFDataSet ds = _ibf.GetForeignCurrency("foreigncurrency", staticName);
                    if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count<=0)
                    {
                        return;
                    }
                    // The rate starts at 1 and stays 1 when no default rate is found for the date.
                    staticForeign = new ForeignCurrencyItem(
                        ds.Tables[0].Rows[0]["cexch_code"].ToString(),
                        ds.Tables[0].Rows[0]["cexch_name"].ToString(),
                        1,
                        int.Parse(ds.Tables[0].Rows[0]["idec"].ToString()),
                        bool.Parse(ds.Tables[0].Rows[0]["bcal"].ToString()),ddate);

                    ds = _ibf.GetExchDefault(staticName, ddate);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // The rate is rounded to the idec of the rate row, half away from zero:
                        // nflat 6.83245 with idec 4 gives 6.8325.
                        staticForeign.Rate = decimal.Round(
                            decimal.Parse(ds.Tables[0].Rows[0]["nflat"].ToString()), int.Parse(ds.Tables[0].Rows[0]["idec"].ToString()), MidpointRounding.AwayFromZero);
                    }
                }
                else if (staticForeign.ddate != ddate)
                {
                    // This is the same currency with a new date, so only the rate is refreshed.
                    // When no rate is found, the previous rate is kept.
                    UFDataSet ds = _ibf.GetExchDefault(staticName, ddate);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        staticForeign.Rate = decimal.Round(
                            decimal.Parse(ds.Tables[0].Rows[0]["nflat"].ToString()), int.Parse(ds.Tables[0].Rows[0]["idec"].ToString()), MidpointRounding.AwayFromZero);
                    }
                    // The date is stored even when no rate was found, so the next call with this
                    // date makes no further lookup.
                    staticForeign.ddate = ddate;
                }

                // CurrencyExchange receives the local total, bcal and the cached rate. The value
                // written to fstatsummoney is read from ce.Arg.fMoney after ExchangeCurrency(true)
                // has run.
                CurrencyExchange ce = new CurrencyExchange(new CurrencyExchangeArg(0, fnatmoney, staticForeign.bcal, staticForeign.Rate),_context );
                ce.ExchangeCurrency(true);
                _header.Rows[0]["fstatsummoney"] = ce.Arg.fMoney;
            }
            else
            {
                // When the statistical and document currencies match, only fnatsummoney is tested
                // for null, and the document total fsummoney is then copied as it is.
                if (_header.Rows[0]["fnatsummoney"] == DBNull.Value)
                {
                    _header.Rows[0]["fstatsummoney"] = DBNull.Value;
                    return;
                }

                decimal fmoney = decimal.Parse(_header.Rows[0]["fsummoney"].ToString());
                _header.Rows[0]["fstatsummoney"] = fmoney;
            }
        }

        /// <summary>
        /// 系统选项
        /// </summary>
        private SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.SysOption option
        {
            // Resolves the system options for _context through OptionRepManager each time it is
            // read.
            get { return SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(_context); }
        }
    }

    /// <summary>
    /// Holds one currency's code, name, rate, decimal places, bcal flag and rate date.
    /// SetStatisticMoney keeps one of these in a static field and edits Rate and ddate in place.
    /// </summary>
    class ForeignCurrencyItem
    {
        public ForeignCurrencyItem(string code, string name, decimal rate, int idec, bool bcal, DateTime ddate)
        {
            _code = code;
            _name = name;
            _rate = rate;
            _idec = idec;
            _bcal = bcal;
            _ddate = ddate;
        }
        /// <summary>
        /// This constructor leaves ddate at its default value.
        /// </summary>
        public ForeignCurrencyItem(string code, string name, decimal rate, int idec, bool bcal)
        {
            _code = code;
            _name = name;
            _rate = rate;
            _idec = idec;
            _bcal = bcal;
        }
        /// <summary>
        /// This constructor leaves code null, rate zero and ddate at its default value.
        /// </summary>
        public ForeignCurrencyItem(string name, int idec, bool bcal)
        {
            _name = name;
            _idec = idec;
            _bcal = bcal;
        }

        private decimal _rate;

        private int _idec;

        private bool _bcal;

        private String _code;

        private String _name;

        private DateTime _ddate;

        public String Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        public int idec
        {
            get { return _idec; }
            set { _idec = value; }
        }
        public bool bcal
        {
            get { return _bcal; }
            set { _bcal = value; }
        }
        public DateTime ddate
        {
            get { return _ddate; }
            set { _ddate = value; }
        }

    }
}
