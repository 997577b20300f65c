/*
 * Provides the business object for the "foreigncurrency" archive and the record it returns. After
 * a lookup or default load, DefaultObject turns the first row into a ForeignCurrencyItem with
 * code, name, decimal places and the bcal flag. The rate is always set to one.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Rule;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    class ForeignCurrencyBO : CommonArchiveBOBase
    {
        public ForeignCurrencyBO(LoginService login)
            : base(login)
        { 
        }

        /// <summary>
        /// 获取公共档案对象的名称
        /// </summary>
        /// <returns></returns>
        protected override string GetArchiveName()
        {
            return "foreigncurrency";
        }

        /// <summary>
        /// 默认对象
        /// </summary>
        protected override object DefaultObject
        {
            get
            {
                // A null dataset, no tables or no rows return null rather than throwing.
                if (_tempDataSetCache == null || _tempDataSetCache.Tables.Count == 0 || _tempDataSetCache.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                // idec goes through int.Parse and bcal through bool.Parse, which accepts only
                // "True" or "False" text in any case with surrounding spaces; other text such as
                // "1" throws FormatException.
                ForeignCurrencyItem result=new ForeignCurrencyItem(_tempDataSetCache.Tables[0].Rows[0]["cexch_code"].ToString(),
                                _tempDataSetCache.Tables[0].Rows[0]["cexch_name"].ToString(),
                                decimal.One,
                                int.Parse(_tempDataSetCache.Tables[0].Rows[0]["idec"].ToString()),
                                bool.Parse(_tempDataSetCache.Tables[0].Rows[0]["bcal"].ToString()));
                return result;
            }
        }
    }
    class ForeignCurrencyItem : ArchiveItem
    { 
        private decimal _rate;
        /// <summary>
        /// 折本汇率
        /// </summary>
        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        private int _idec;
        /// <summary>
        ///  小数位
        /// </summary>
        public int idec
        {
            get { return _idec; }
            set { _idec = value; }
        }

        private bool _bcal;
        /// <summary>
        /// 1:乘;2:除;
        /// </summary>
        public bool bcal
        {
            get { return _bcal; }
            set { _bcal = value; }
        }
        /// <summary>
        /// Stores all values as given; from DefaultObject the rate is always decimal.One.
        /// </summary>
        public ForeignCurrencyItem(string code, string name, decimal rate, int idec, bool bcal)
            : base(code, name)
        {
            _rate = rate;
            _idec = idec;
            _bcal = bcal;
        }
    }
}
