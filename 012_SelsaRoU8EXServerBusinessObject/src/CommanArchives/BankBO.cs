/*
 * Holds the bank archive record and the business object that reads the default bank record.
 * ArchiveBankItem adds account, account name, address, province, county, currency, balance and
 * opening date to the code and name of ArchiveItem. BankBO names its archive "bank" for the
 * inherited cached lookups. It overrides GetDefault to read the first row from persist.GetDefault
 * straight into an ArchiveBankItem, bypassing the base class's default cache and DefaultObject.
 */
using System;

using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Server.Persist;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    /// <summary>
    /// 银行档案对象类
    /// </summary>
    public class ArchiveBankItem : ArchiveItem
    {
        /// <summary>
        /// 银行账号 C(50)
        /// </summary>
        private string _account;
        /// <summary>
        /// 银行账户名称 C(50)
        /// </summary>
        private string _accname = null;
        /// <summary>
        /// 开户地址 C(30)
        /// </summary>
        private string _openaccaddr = null;
        /// <summary>
        /// 省市 C(30)
        /// </summary>
        private string _provincename = null;
        /// <summary>
        /// 县 C(30)
        /// </summary>				
        private string _countyname = null;
        /// <summary>
        ///  币种 C(10)
        /// </summary>
        private string _currencyname = null;
        /// <summary>
        /// 当前余额
        /// </summary>
        private Single _curbalance = 0;
        /// <summary>
        /// 开户日期
        /// </summary>
        private DateTime _openaccdate;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ArchiveBankItem(string code, string name)
            :
            base(code, name)
        { }
        /// <summary>
        /// 银行账号 C(50)
        /// </summary>
        public string Account
        {
            get{ return _account; }
            set{ _account = value; }
        }
        /// <summary>
        /// 银行账户名称 C(50)
        /// </summary>
        public string Accname
        {
            get{ return _accname; }
            set{ _accname = value; }
        }
        /// <summary>
        /// 开户地址 C(30)
        /// </summary>
        public string OpenAccAddr
        {
            get{ return _openaccaddr; }
            set{ _openaccaddr = value; }
        }
        /// <summary>
        /// 省市 C(30)
        /// </summary>
        public string ProvinceName
        {
            get{ return _provincename; }
            set{ _provincename = value; }
        }
        /// <summary>
        /// 县 C(30)
        /// </summary>
        public string CountyName
        {
            get{ return _countyname; }
            set{ _countyname = value; }
        }
        /// <summary>
        /// 币种 C(10)
        /// </summary>
        public string CurrencyName
        {
            get{ return _currencyname; }
            set{ _currencyname = value; }
        }
        /// <summary>
        /// 当前余额
        /// </summary>
        public Single CurBalance
        {
            get{ return _curbalance; }
            set{ _curbalance = value; }
        }
        /// <summary>
        /// 开户日期
        /// </summary>
        public DateTime OpenAccDate
        {
            get{ return _openaccdate; }
            set{ _openaccdate = value; }
        }
    }

	/// <summary>
    /// 银行档案业务对象类
	/// </summary>
	public class BankBO : CommonArchiveBOBase
	{

		/// <summary>
		/// 构造函数
		/// </summary>
		public BankBO(LoginService login): base(login)
		{
		}

        /// <summary>
        /// 获取默认的Bank相关属性
        /// </summary>
        /// <returns>Bank对象</returns>
        public override object GetDefault()
        {
            // Stays null until the item is constructed, which decides what the catch block hands
            // back.
            ArchiveBankItem thisItem = null;
            try
            {
                UFDataSet thisDataSet = null;
                // Queries the persistence service on every call; unlike the base GetDefault,
                // neither _tempHashtableDefaultCache nor _tempDataSetCache is touched.
                thisDataSet = persist.GetDefault(GetArchiveName());
                // 银行档案对象
                thisItem = new ArchiveBankItem(thisDataSet.Tables[0].Rows[0][ "cBCode"].ToString(), thisDataSet.Tables[0].Rows[0][ "cBName"].ToString());
                thisItem.Account = thisDataSet.Tables[0].Rows[0]["cBCode"].ToString();
                thisItem.Account = thisDataSet.Tables[0].Rows[0]["cBAccount"].ToString();
                thisItem.Accname = thisDataSet.Tables[0].Rows[0]["cAccName"].ToString();
                thisItem.OpenAccAddr = thisDataSet.Tables[0].Rows[0]["cOpenAccAddr"].ToString();
                thisItem.ProvinceName = thisDataSet.Tables[0].Rows[0]["cProvinceName"].ToString();
                thisItem.CountyName = thisDataSet.Tables[0].Rows[0]["cCountyName"].ToString();
                thisItem.CurrencyName = thisDataSet.Tables[0].Rows[0]["cCurrencyName"].ToString();
                // An unboxing cast: it succeeds only when the column value is boxed as a float, so
                // DBNull or another numeric type throws InvalidCastException.
                thisItem.CurBalance = (Single)thisDataSet.Tables[0].Rows[0]["fCurBalance"];
                thisItem.OpenAccDate = Convert.ToDateTime(thisDataSet.Tables[0].Rows[0]["dOpenAccDate"]);
                return thisItem;
            }
            catch (Exception)
            {
                // Every exception ends here. If it came before the item was built, such as a
                // missing table or row, the result is null. Otherwise it is the item with the
                // fields set up to the failing line.
                return thisItem;
            }
        }

        /// <summary>
        /// 获取公共档案对象的名称
        /// </summary>
        /// <returns></returns>
        protected override string GetArchiveName()
        {
            // Used as the key for persistence calls and for each per-archive cache in the base
            // class.
            return "bank";
        }

    }
}
