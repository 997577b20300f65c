/*
 * Builds currency data with an exchange rate for a currency name. The currency record is loaded,
 * the system's rate mode decides whether the rate is looked up by month or by exact date, and the
 * matching rate is appended to an ExchData held by the BO. When no usable rate is stored, a
 * default detail with rate 1 is used instead. Both lookup methods add to the same ExchData, so
 * repeated calls on one instance accumulate rate entries.
 */
using System;
using SelsaRo.U8.CRM.Persist.Exch;
using SelsaRo.U8.CRM.DO.Exch;
using SelsaRo.U8.CRM.Common;
using System.Globalization;


namespace SelsaRo.U8.CRM.BO.Exch
{
    /// <summary>
    /// ExchBO 的摘要说明。
    /// </summary>
    public class ExchBO : BOBase
    {
        /// <summary>
        /// Result container. It may be supplied by the constructor or created lazily by
        /// GetExchData.
        /// </summary>
        private ExchData _exchData;




        public ExchBO()
        {
        }

        public ExchBO(ExchData exchdata)
        {
            _exchData=exchdata;
        }


        #region 声明PersistBO
        /// <summary>
        /// Returns a new persist on every access, so each database call in GetRealTimeExch gets its
        /// own instance.
        /// </summary>
        private ExchPersist ExchPersist
        {
            get
            {
                return new ExchPersist(this.context.calledContext);
            }
        }
        #endregion

        /// <summary>
        /// 带有汇率的币种数据
        /// </summary>
        public ExchData GetExchData
        {
            get 
            {
                // Creates an empty ExchData on first read so callers can set Currency and add to
                // Exchs without a null check.
                if (_exchData == null)
                {
                    _exchData = new ExchData();
                }
                return _exchData; 
            }
            set { _exchData = value; }
        }
       
        /// <summary>
        /// 实时获取币种对应的汇率信息
        /// </summary>
        /// <param name="curname"></param>
        /// <param name="monthdate"></param>
        /// <returns></returns>
        public ExchData GetRealTimeExch(string curname,string monthdate)
        {
            try
            {
                // 取得币种
                CurrencyData currency = ExchPersist.LoadCurrency(curname);
                // An unknown currency skips the rate lookup, and the method returns the ExchData
                // without a currency or new rate.
                if (currency != null)
                {
                    GetExchData.Currency = currency;

                    string isExchByMonth = ExchPersist.GetExchMode();
                    // A missing mode setting aborts with a BizException rather than falling back
                    // to either mode.
                    if (isExchByMonth == null)
                    {
                        throw new BizException("ExchModeNotSet", "U8.CRM.BO.exchbo.00424"/*启动-机会管理-混合管理参数设置-取汇率方式参数设置没有设置。*/);
                    }
                    int type;
                    // 按月取值
                    if (isExchByMonth.ToLower().Equals("true"))
                    {
                        type = 2;
                        try
                        {
                            // Month mode needs only the month number, so a date in March becomes
                            // "3". If the text does not parse, monthdate is passed on as received.
                            string month = DateTime.Parse(monthdate).Month.ToString();
                            monthdate = month;
                        }
                        catch
                        { }
                    }
                    else
                    {
                        type = 1;
                        try
                        {
                            // Date mode formats the date as yyyy.MM.dd with invariant culture, so
                            // the lookup key does not depend on the server locale. Input that does
                            // not parse is again passed on unchanged.
                            string no = DateTime.Parse(monthdate).ToString("yyyy.MM.dd" ,DateTimeFormatInfo.InvariantInfo);
                            monthdate = no;
                        }
                        catch
                        { }
                    }
                    // 取得币种对应的汇率
                    ExchDetailData exchdetail = ExchPersist.LoadExch(curname, type, monthdate);
                    // A stored rate of zero is treated the same as no rate, so the detail added
                    // below always has a non-zero nflat.
                    if (exchdetail == null || exchdetail.nflat == 0)
                    {
                        exchdetail = GetDefaultExch(curname, type);
                    }
                    GetExchData.Exchs.Add(exchdetail);
                }
            }
            catch (BizException ex)
            {
                // Business errors pass through as they are; any other exception is wrapped in a
                // BizException so callers handle one exception type.
                throw ex;
            }
            catch (Exception e)
            {
                throw new BizException(e);
            }

            return GetExchData;

            
        }

        /// <summary>
        /// 获取默认汇率信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private ExchDetailData GetDefaultExch(string name,int type)
        {
            ExchDetailData data=new ExchDetailData();
            data.cexch_name=name;
            data.itype=type;
            data.nflat = 1;
            return data;
        }


        /// <summary>
        /// 获取默认汇率信息，本位币和按月获取汇率
        /// </summary>
        /// <returns></returns>
        public ExchData GetDefault()
        {
            _exchData = GetExchData;

            // 取得币种
            CurrencyData currency = ExchPersist.LoadCurrency("");
            // Uses month mode (type 2) with rate 1 for the currency loaded with an empty name. It
            // does not consult the rate mode setting or any stored rates.
            ExchDetailData exchdetail = GetDefaultExch(currency.cexch_name,2);
            _exchData.Currency = currency;
            _exchData.Exchs.Add(exchdetail);
            
            return GetExchData;

        }
        
    }
}
