/*
 * Looks up enumeration entries by id or by display value. Each enumeration table is loaded once
 * through VoucherPersistService in the user's language. Both methods fill one cache, a Hashtable
 * from table name to an inner Hashtable from id to EnumDataItem. Whichever runs first does the
 * load, and later calls for that table read only memory. The cache key is the table name alone, so
 * the language is fixed at load time.
 */
using System;
using System.Collections;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Server.Persist;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
	/// <summary>
    /// 枚举档案业务对象类
	/// </summary>
	internal class EnumDataBO : BOBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public EnumDataBO(LoginService login): base(login)
		{
		}
		
        private VoucherPersistService _persist;
        /// <summary>
		/// 单据持久化处理服务
		/// </summary>
		private VoucherPersistService persist
		{
			get
			{
				if (_persist == null)
				{
					_persist = new Server.Persist.VoucherPersistService(login);
				}
				return _persist;
			}
		}

        /// <summary>
        /// Table name to (id to EnumDataItem); entries are not removed anywhere in this class, so a
        /// loaded table stays for the life of the object.
        /// </summary>
        private Hashtable _tempHashtableCache = new Hashtable();
        public EnumDataItem GetEnumValueById(string enumTable, int id)
        {
            LogInfo.Log("efficiency test-EnumDataBO.GetEnumValueById enumTable = "+enumTable+" begin");

            if (!_tempHashtableCache.Contains(enumTable))
            {
                // The login's language string is turned into the numeric code passed to
                // GetEnumData.
                int langid = ConvertLangStrToInt(login.UserInfo.LanguageID);
                LogInfo.Log("LanguageID = " + login.UserInfo.LanguageID + ",langid =" + langid );
                UFDataSet dataset = persist.GetEnumData(langid, enumTable);

                Hashtable inHashtable = new Hashtable();
                EnumDataItem inItem;
                foreach (UFDataRow dr in dataset.Tables[0].Rows)
                {
                    inItem = new EnumDataItem(int.Parse(dr["id"].ToString()), dr["value"].ToString());
                    // Id is the key, so two rows with the same id make Hashtable.Add throw
                    // ArgumentException, and the table is then not cached.
                    inHashtable.Add(inItem.Id, inItem);
                }
                _tempHashtableCache.Add(enumTable, inHashtable);
            }
            LogInfo.Log("efficiency test-EnumDataBO.GetEnumValueById enumTable = " + enumTable + " end");
            // An id missing from the table gives null, since the Hashtable indexer returns null
            // for an absent key.
            return (_tempHashtableCache[enumTable] as Hashtable)[id] as EnumDataItem; 
        }

        public int GetEnumDataIdByValue(string enumTable, string val)
        {
            // Loads the table exactly as GetEnumValueById does, minus the logging.
            if (!_tempHashtableCache.Contains(enumTable))
            {
                int langid = ConvertLangStrToInt(login.UserInfo.LanguageID);
                UFDataSet dataset = persist.GetEnumData(langid, enumTable);

                Hashtable inHashtable = new Hashtable();
                EnumDataItem inItem;
                foreach (UFDataRow dr in dataset.Tables[0].Rows)
                {
                    inItem = new EnumDataItem(int.Parse(dr["id"].ToString()), dr["value"].ToString());
                    inHashtable.Add(inItem.Id, inItem);
                }
                _tempHashtableCache.Add(enumTable, inHashtable);
            }
            Hashtable tmpHash = _tempHashtableCache[enumTable] as Hashtable;
            int ret = 0;
            // Linear scan with exact, case-sensitive comparison. If several entries share the
            // value, the last one met in Hashtable order wins. When none matches, 0 is returned,
            // the same as an entry whose id is 0.
            foreach (int key in tmpHash.Keys)
            {
                if ((tmpHash[key] as EnumDataItem).Value == val)
                {
                    ret = key;
                }
            }
            return ret;
        }

        //选择账套时，将客户端发出来的语种转换为数据库中基础语种所对应的数值 
        public int ConvertLangStrToInt(string LangStr)
        {
            // Trimmed and lower-cased first, so " ZH-TW " gives 28; "en-us" or "0" gives 0, and
            // "zh-cn", "30" or any other value gives 30.
            LangStr = LangStr.Trim().ToLower();

            if (LangStr == "en-us" || LangStr == "0")
                return 0;
            else if (LangStr == "zh-tw" || LangStr == "28")
                return 28;
            else if (LangStr == "zh-cn" || LangStr == "30")
                return 30;
            else
                return 30;

        }
    }
    /// <summary>
    /// EnumData项
    /// </summary>
    class EnumDataItem
    {
        private int _id;
        /// <summary>
        /// 枚举档案编码
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _value;
        /// <summary>
        /// 枚举档案值
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        public EnumDataItem(int id, string value)
        {
            _id = id;
            _value = value;
        }

 
    }

}
