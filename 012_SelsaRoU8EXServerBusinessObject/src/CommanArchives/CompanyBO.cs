/*
 * Provides the business object for the "company" archive and the record it returns. After
 * GetDefault or GetArchive loads a dataset, DefaultObject maps the first row into a CompanyItem.
 * Each DBNull becomes an empty string, or UFNull.IntValue for the port id. CompanyItem carries the
 * company's English name, addresses, telephone and shipping port on top of the inherited code and
 * name.
 */
using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    /// <summary>
    /// 企业档案业务对象类
	/// </summary>
	public class CompanyBO:CommonArchiveBOBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public CompanyBO(LoginService login)
            : base(login)
        { }

        protected override string GetArchiveName()
        {
            return "company";
        }

        protected override object DefaultObject
        {
            get
            {
                // A missing dataset, no tables or no rows all give null instead of an exception,
                // so callers of GetDefault and GetArchive receive null when no company row exists.
                if (this._tempDataSetCache == null||this._tempDataSetCache.Tables.Count<=0||this._tempDataSetCache.Tables[0].Rows.Count<=0)
                    return null;
                else
                {
                    // cunitname fills both Code and Name, and the rest follow the constructor's
                    // parameter order. iportid is parsed from its text with int.Parse, so a
                    // non-numeric value throws FormatException.
                    CompanyItem item = new CompanyItem(
                       this._tempDataSetCache.Tables[0].Rows[0]["cunitname"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cunitname"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["cunitname"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cunitname"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["cunitnameen"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cunitnameen"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["cunitaddr"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cunitaddr"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["cunitaddress1en"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cunitaddress1en"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["cunitaddress2en"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cunitaddress2en"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["cunitaddress3en"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cunitaddress3en"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["cunitaddress4en"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cunitaddress4en"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["cunittel"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cunittel"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["iportid"] == System.DBNull.Value ? UFNull.IntValue  : int.Parse(_tempDataSetCache.Tables[0].Rows[0]["iportid"].ToString()),
                       this._tempDataSetCache.Tables[0].Rows[0]["cportcode"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cportcode"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["cportname"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cportname"].ToString(),
                       this._tempDataSetCache.Tables[0].Rows[0]["cportenglish"] == System.DBNull.Value ? String.Empty : _tempDataSetCache.Tables[0].Rows[0]["cportenglish"].ToString());
                    return item;
                }
            }
        }
    }

    /// <summary>
    /// Company record built by CompanyBO.DefaultObject; the inherited Code and Name both hold the
    /// company name.
    /// </summary>
    class CompanyItem : ArchiveItem
    {
        
        /// <summary>
        /// Filled from cunitnameen; an empty string when that column is DBNull.
        /// </summary>
        private string _enname;
        /// <summary>
        ///  企业名称(英文) C(60)
        /// </summary>
        public string enname
        {
            get { return _enname; }
            set { _enname = value; }
        }

        /// <summary>
        /// Filled from cunitaddr.
        /// </summary>
        private string _addr;
        /// <summary>
        ///  客户地址 C
        /// </summary>
        public string addr
        {
            get { return _addr; }
            set { _addr = value; }
        }

        /// <summary>
        /// Filled from cunitaddress1en; the next three English address fields take cunitaddress2en,
        /// cunitaddress3en and cunitaddress4en in turn.
        /// </summary>
        private string _enaddr1;
        /// <summary>
        /// 企业地址1(英文) C(60)
        /// </summary>
        public string enaddr1
        {
            get { return _enaddr1; }
            set { _enaddr1 = value; }
        }

        private string _enaddr2;
        /// <summary>
        /// 企业地址2(英文) C(60)
        /// </summary>
        public string enaddr2
        {
            get { return _enaddr2; }
            set { _enaddr2 = value; }
        }
    
        private string _enaddr3;
        /// <summary>
        /// 企业地址3(英文) C(60)
        /// </summary>
        public string enaddr3
        {
            get { return _enaddr3; }
            set { _enaddr3 = value; }
        }

        private string _enaddr4;
        /// <summary>
        /// 企业地址4(英文) C(40)
        /// </summary>
        public string enaddr4
        {
            get { return _enaddr4; }
            set { _enaddr4 = value; }
        }

        /// <summary>
        /// Filled from cunittel.
        /// </summary>
        private string _unittel;
        /// <summary>
        /// 企业固话 C
        /// </summary>
        public string unittel
        {
            get { return _unittel; }
            set { _unittel = value; }
        }

        /// <summary>
        /// Filled from iportid; holds UFNull.IntValue when the column is DBNull.
        /// </summary>
        private int _shipid;
        /// <summary>
        /// 发运港口ID
        /// </summary>
        public int shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }

        /// <summary>
        /// Filled from cportcode; the port name and English port name below come from cportname and
        /// cportenglish.
        /// </summary>
        private string _shipPortCode;
        /// <summary>
        /// 发运港口编码 C
        /// </summary>
        public string shipPortCode
        {
            get { return _shipPortCode; }
            set { _shipPortCode = value; }
        }

        private string _shipPortName;
        /// <summary>
        /// 发运港口名称 C
        /// </summary>
        public string shipPortName
        {
            get { return _shipPortName; }
            set { _shipPortName = value; }
        }

        private string _shipPortEnName;
        /// <summary>
        /// 发运港口英文名称 C
        /// </summary>
        public string shipPortEnName
        {
            get { return _shipPortEnName; }
            set { _shipPortEnName = value; }
        }



        /// <summary>
        /// Stores each argument as given with no checks; code and name go to ArchiveItem.
        /// </summary>
        public CompanyItem(string code, string name, string enname, string addr, string enaddr1, string enaddr2
            , string enaddr3, string enaddr4, string unittel, int shipid, string shipPortCode, string shipPortName, string shipPortEnName)
            : base(code, name)
        {
            _enname = enname;
            _addr = addr;
            _enaddr1 = enaddr1;
            _enaddr2 = enaddr2;
            _enaddr3 = enaddr3;
            _enaddr4 = enaddr4;
            _unittel = unittel;
            _shipid = shipid;
            _shipPortCode = shipPortCode;
            _shipPortName = shipPortName;
            _shipPortEnName = shipPortEnName;
        }
    }
}
