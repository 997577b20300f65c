/*
 * Provides the currency archive business object ("exch"). It adds a GetDefault overload that loads
 * a currency's rate for a given date through persist.GetExchDefault and returns it as an ExchItem.
 * This overload bypasses the base caches: each call queries again and overwrites
 * _tempDataSetCache.
 */
using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
	/// <summary>
    /// 币种档案业务对象类
	/// </summary>
	internal class ExchBO : CommonArchiveBOBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ExchBO(LoginService login): base(login)
		{
		}

        /// <summary>
        /// 取得币种和当前分钟可用利率 UFDataSet 存储于私有变量_tempDataSetCache
        /// </summary>
        /// <returns></returns>
        public object GetDefault(string ccode,DateTime ddate)
        {
            LogInfo.Log("efficiency test-ExchBO.GetDefault  begin");
            this._tempDataSetCache = persist.GetExchDefault(ccode, ddate);
            LogInfo.Log("efficiency test-ExchBO.GetDefault  end");
            return this.DefaultObject;
        }

        /// <summary>
        /// 获取公共档案对象的名称
        /// </summary>
        /// <returns></returns>
        protected override string GetArchiveName()
        {
            return "exch";
        }

        /// <summary>
        /// 默认对象
        /// </summary>
        protected override object DefaultObject
        {
            get 
            {
                // Reads the first row with no empty check, so a dataset without rows throws. nflat
                // is rounded to idec places away from zero: nflat 6.82455 with idec 4 gives
                // 6.8246.
                ExchItem result = new ExchItem(_tempDataSetCache.Tables[0].Rows[0]["cexch_code"].ToString(),
                                _tempDataSetCache.Tables[0].Rows[0]["cexch_name"].ToString(),
                                decimal.Round(decimal.Parse(_tempDataSetCache.Tables[0].Rows[0]["nflat"].ToString()), int.Parse(_tempDataSetCache.Tables[0].Rows[0]["idec"].ToString()), MidpointRounding.AwayFromZero));
                return result;
            }
        }
    }

    class ExchItem : ArchiveItem
    {
        private decimal _rate;
        /// <summary>
        /// 汇率
        /// </summary>
        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        /// <summary>
        /// Stores the rate as given; rounding is done by the caller.
        /// </summary>
        public ExchItem(string code, string name, decimal rate)
            : base(code, name)
        {
            _rate = rate;
        }

 

    }
}
