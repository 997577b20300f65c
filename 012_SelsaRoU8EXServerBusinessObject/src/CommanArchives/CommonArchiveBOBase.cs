/*
 * Base for the common archive business objects. A subclass names its archive through
 * GetArchiveName, may add a permission filter through GetAuthString, and may turn the current
 * dataset into an object through DefaultObject. Lookups by code go through GetArchive, which keeps
 * the last loaded dataset in _tempDataSetCache with its code in _tempCodeCache, and stores each
 * loaded dataset in a per-archive Hashtable. Contains reports whether a record exists, and
 * InPeriodValidity also checks the document date against the record's dsdate and dedate.
 * GetDefault loads the archive's default dataset once per archive name; no cache is cleared
 * anywhere in this class.
 */
using System;
using System.Collections;

using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.Server.Persist.CommonArchives;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
	/// <summary>
	///  公共档案业务对象类的基类，提供基本的操作方法
	/// </summary>
	public abstract class CommonArchiveBOBase : BOBase, IContains, IPeriodValidate, IHaveDefault
    {
        /// <summary>
        /// Created on first use of auth and reused for the life of the object.
        /// </summary>
        private DataAuthManager _auth;
        /// <summary>
        /// 用来做权限过滤的DataAuthManager
        /// </summary>
        protected DataAuthManager auth
        {
            get
            {
                if (_auth == null)
                {
                    _auth = new DataAuthManager();
                }
                return _auth;
            }
        }

        /// <summary>
        /// Created on first use with the current login and then reused.
        /// </summary>
        private ICommonArchivesPersist _persist;
        /// <summary>
        /// 公共档案持久化处理服务
        /// </summary>
        protected ICommonArchivesPersist persist
        {
            get
            {
                if (_persist == null)
                {
                    _persist = new CommonArchivePersist(login);
                }
                return _persist ;
            }
        }

        //缓存，用来缓存共用条件下的数据内容
        //如根据公共档案code获取时如果公共档案code为一样，则使用缓存中的数据
        //以节省对数据库的访问
        /// <summary>
        /// 默认对象的缓存
        /// </summary>
        protected Hashtable _tempHashtableDefaultCache = new Hashtable();
        /// <summary>
        /// 公共档案对象缓存
        /// </summary>
        protected Hashtable _tempHashtableCache = new Hashtable();
        /// <summary>
        /// Dataset from the most recent lookup or default load; row, InPeriodValidity and the
        /// DefaultObject overrides all read its first table.
        /// </summary>
        protected UFDataSet _tempDataSetCache = null;
        /// <summary>
        /// Code of the dataset now in _tempDataSetCache; a lookup for the same code reuses that
        /// dataset without touching the Hashtable caches.
        /// </summary>
        protected string _tempCodeCache = null;
        /// <summary>
        /// 校验周期存量缓存
        /// </summary>
        protected Hashtable _tempHashtableCheckCache = new Hashtable();

        /// <summary>
        /// 相当于UFDataSet的Tables[0].Rows[0]
        /// </summary>
        protected UFDataRow row 
        {
            get
            {
                // Throws if no dataset has been loaded yet or the first table has no rows, so read
                // it only after a lookup that found a record.
                return _tempDataSetCache.Tables[0].Rows[0];
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonArchiveBOBase(LoginService login):base(login)
        {
        }

        #region Abstract methods

        /// <summary>
        /// 获取公共档案对象的名称
        /// </summary>
        /// <returns></returns>
        protected abstract string GetArchiveName();
        #endregion

        #region virtual methods
        /// <summary>
        /// 用户权限检测时用的检测串，由PermKey组成,如"BD901", "BD902"等
        /// </summary>
        /// <returns></returns>
        protected virtual string GetAuthString()
        {
            return "";
        }
        #endregion

        #region IContains 成员
        /// <summary>
        /// 检测公共档案对象是否存在
        /// </summary>
        /// <param name="item">公共档案对象</param>
        /// <returns>存在返回true</returns>
        public virtual ArciveCheckResult Contains(ArchiveItem item)
        {
            // In this class GetArchive answers only Valid or UnExist, so no date check happens
            // here.
            return GetArchive(item);
        }

        /// <summary>
        /// Empty and not virtual, so calls do nothing and subclasses cannot override it;
        /// CheckAttributes_Free takes the same parameters and can be overridden.
        /// </summary>
        public void CheckAttributes(string objectId, int i, UFDataRowView r, ArchiveItem item)
        {
        }

        public virtual void CheckAttributes_Free(string objectId, int i, UFDataRowView r, ArchiveItem item)
        {
        }

        #endregion

        #region IPeriodValidate 成员
        /// <summary>
        /// 检测公共档案对象是否存在并且是否在有效期内
        /// </summary>
        /// <param name="item">公共档案对象</param>
        /// <returns>存在并且在有效期内返回true</returns>
        public virtual ArciveCheckResult InPeriodValidity(ArchiveItem item)
        {
            //初始化返回值为不存在
            ArciveCheckResult result = ArciveCheckResult.UnExist;
            // Set when the answer comes from _tempHashtableCheckCache, in which case the lookup
            // and the date checks are skipped.
            bool bUsedSubCache = false;

            LogInfo.Log("efficiency test-CommonArchiveBOBase.InPeriodValidity itemType = "+GetArchiveName()+", item.Name = "+item.Code+" begin");

            // Results are cached per archive name and then per item.Code; only UnExist results are
            // stored, since a date check depends on the document date.
            if (_tempHashtableCheckCache.Contains(GetArchiveName()) && ((Hashtable)_tempHashtableCheckCache[GetArchiveName()]).Contains(item.Code) == true)
            {
                result = (ArciveCheckResult)((Hashtable)_tempHashtableCheckCache[GetArchiveName()])[item.Code];
                bUsedSubCache = true;
            }

            if (bUsedSubCache == false)
            {
                //验证公共档案对象是否存在
                result = GetArchive(item);

                // Only an existing record is date-checked, using the dataset GetArchive just left
                // in _tempDataSetCache; the item must then be an ArchivePeriodCheckItem or the
                // cast throws InvalidCastException.
                if (result != ArciveCheckResult.UnExist)
                {
                    //转换参数类型为ArchivePeriodCheckItem
                    ArchivePeriodCheckItem peritem = (ArchivePeriodCheckItem)item;
                    // dsdate and dedate are parsed from their text with the current culture; a
                    // DBNull bound leaves that side open.
                    UFDataRow dr = _tempDataSetCache.Tables[0].Rows[0];

                    //如果单据日期小于开始日期
                    if (dr["dsdate"] != System.DBNull.Value && peritem.ddate < DateTime.Parse(dr["dsdate"].ToString()))
                    {
                        // The start bound is inclusive and the end bound exclusive: a document
                        // dated exactly on dsdate is Valid, one dated exactly on dedate is
                        // InvalidDate.
                        result = ArciveCheckResult.InvalidDate;
                    }
                        //如果单据日期大于等于结束日期
                    else if (dr["dedate"] != System.DBNull.Value && peritem.ddate >= DateTime.Parse(dr["dedate"].ToString()))
                    {
                        result = ArciveCheckResult.InvalidDate;
                    }
                    else
                    {
                        result = ArciveCheckResult.Valid;
                    }
                }
                // Only UnExist results are cached, so a missing code is not queried again
                // during the life of this object.
                Hashtable tmpHash = null;
                if (result == ArciveCheckResult.UnExist)
                {
                    // The inner table is created on the first miss for this archive; later misses
                    // are added only when their code is absent, so Hashtable.Add never meets a
                    // duplicate key.
                    if (!_tempHashtableCheckCache.Contains(GetArchiveName()))
                    {
                        tmpHash = new Hashtable();
                        tmpHash.Add(item.Code, result);
                        _tempHashtableCheckCache.Add(GetArchiveName(), tmpHash);
                    }
                    else
                    {
                        tmpHash = _tempHashtableCheckCache[GetArchiveName()] as Hashtable;
                        if (!tmpHash.Contains(item.Code))
                        {
                            tmpHash.Add(item.Code, result);
                        }
                    }
                }
            }
            return result;
        }

        #endregion
        /// <summary>
        /// 取得公共档案
        /// </summary>
        /// <param name="item">公共档案对象</param>
        /// <returns>存在返回true, UFDataSet 存储于私有变量_tempDataSetCache自动换存</returns>
        protected virtual ArciveCheckResult GetArchive(ArchiveItem item)
        {
            // The cache key falls back to Name when Code is empty, but the database query below
            // still uses item.Code.
            string key = item.Code;
            
            // 以item.Code作为缓存的HashTable的Key值，item.Code为空串时改用item.Name

            if (key == string.Empty)
            {
                key = item.Name;
            }
            bool bUsedSubCache = false;
            try
            {
                //如未查询过或公共档案code发生改变
                if (item.Code != _tempCodeCache)
                {
                    // The database is queried only when this archive has no inner table yet or
                    // lacks the key; otherwise the stored dataset is reused and bUsedSubCache
                    // stops finally from storing it again.
                    if (!_tempHashtableCache.Contains(GetArchiveName()) ||
                        (_tempHashtableCache.Contains(GetArchiveName()) && !((Hashtable)_tempHashtableCache[GetArchiveName()]).Contains(key)))
                    {
                        _tempDataSetCache = persist.GetArchive(GetArchiveName(), GetAuthString(), item.Code);
                        
                    }
                    else
                    {
                        bUsedSubCache = true;
                        _tempDataSetCache = ((Hashtable)_tempHashtableCache[GetArchiveName()])[key] as UFDataSet;
                    }
                    // Recorded even when the dataset came from the cache, so an immediately
                    // repeated call with this code skips both lookups.
                    _tempCodeCache = item.Code;
                }

                // Existence means at least one row in the first table; the dataset stays in
                // _tempDataSetCache for InPeriodValidity and the DefaultObject overrides.
                if (_tempDataSetCache.Tables[0].Rows.Count < 1)
                {
                    return ArciveCheckResult.UnExist;
                }
                else
                {
                    return ArciveCheckResult.Valid;
                }
            }
            finally
            {
                // Runs even when an exception is thrown; only a dataset loaded for item.Code is
                // stored under the key.
                if (!bUsedSubCache && _tempCodeCache == item.Code)
                {
                    // When Code already matched _tempCodeCache, bUsedSubCache is still false, so
                    // the current dataset is stored under key if that slot is empty, e.g. under
                    // Name for an item with an empty Code.
                    Hashtable tmpHash;
                    if (!_tempHashtableCache.Contains(GetArchiveName()))
                    {
                        tmpHash = new Hashtable();
                        tmpHash.Add(key, _tempDataSetCache);
                        _tempHashtableCache.Add(GetArchiveName(), tmpHash);
                    }
                    else if (!((Hashtable)_tempHashtableCache[GetArchiveName()]).Contains(key))
                    {
                        (_tempHashtableCache[GetArchiveName()] as Hashtable).Add(key, _tempDataSetCache);
                    }
                }
            }
        }

        #region IHaveDefault 成员
        /// <summary>
        /// 默认对象
        /// </summary>
        protected virtual object DefaultObject
        {
            // Subclasses override this to build their item from the first row of
            // _tempDataSetCache; here GetDefault and GetArchive(string) return null.
            get { return null; }
        }

        /// <summary>
        /// 取得系统默认的主体织物对象
        /// </summary>
        /// <returns>若数据库中有记录且Table不为空，则返回第一条记录，否则返回NULL</returns>
        public virtual object GetDefault()
        {
            LogInfo.Log("efficiency test-CommonArchiveBOBase.GetDefault GetArchiveName = " + GetArchiveName() + " begin");

            //如默认对象的缓存中没有此公共档案类型的记录，则查询数据库
            if (!_tempHashtableDefaultCache.Contains(GetArchiveName()))
            {
                // Queried only on the first call per archive name; later calls use the cached
                // dataset, so database changes after that are not seen by this instance.
                _tempDataSetCache = persist.GetDefault(GetArchiveName());
                _tempHashtableDefaultCache.Add(GetArchiveName(), _tempDataSetCache);
            }
            else
            {
                //如默认对象的缓存中已存在，则取出缓存中的数据
                _tempDataSetCache = _tempHashtableDefaultCache[GetArchiveName()] as UFDataSet;
            }
            // _tempDataSetCache now holds the default dataset rather than a record for any code,
            // so the marker is cleared and a following lookup by a non-null code does not reuse
            // it.
            _tempCodeCache = null;
            LogInfo.Log("efficiency test-CommonArchiveBOBase.GetDefault GetArchiveName = " + GetArchiveName() + " end");
            // For this base class that is null; subclasses map the default dataset in their
            // DefaultObject override.
            return DefaultObject;
        }


        /// <summary>
        /// 根据Code 获取公共档案
        /// </summary>
        public virtual object GetArchive(string ccode)
        { 
            LogInfo.Log("efficiency test-CommonArchiveBOBase.GetArchive GetArchiveName = " + GetArchiveName() + " begin");
            bool bUsedSubCache = false;
            try
            {
                // Same caching as GetArchive(ArchiveItem), keyed by ccode only with no Name
                // fallback, but it returns DefaultObject built from the found dataset instead of a
                // check result.
                if (ccode != _tempCodeCache)
                {
                    if (!_tempHashtableCache.Contains(GetArchiveName()) ||
                        (_tempHashtableCache.Contains(GetArchiveName()) && !((Hashtable)_tempHashtableCache[GetArchiveName()]).Contains(ccode)))
                    {
                        _tempDataSetCache = persist.GetArchive(GetArchiveName(), GetAuthString(), ccode);
                    }
                    else
                    {
                        bUsedSubCache = true;
                        _tempDataSetCache = ((Hashtable)_tempHashtableCache[GetArchiveName()])[ccode] as UFDataSet;
                    }
                    _tempCodeCache = ccode;
                }
                LogInfo.Log("efficiency test-CommonArchiveBOBase.GetArchive GetArchiveName = " + GetArchiveName() + " end");
                return DefaultObject;
            }
            finally
            {
                // ccode must not be null: the Hashtable key calls here and above throw
                // ArgumentNullException for a null key.
                if (!bUsedSubCache)
                {
                    if (!_tempHashtableCache.Contains(GetArchiveName()))
                    {
                        Hashtable tmp = new Hashtable();
                        tmp.Add(ccode, _tempDataSetCache);
                        _tempHashtableCache.Add(GetArchiveName(), tmp);
                    }
                    else if (!((Hashtable)_tempHashtableCache[GetArchiveName()]).Contains(ccode))
                    {
                        (_tempHashtableCache[GetArchiveName()] as Hashtable).Add(ccode, _tempDataSetCache);
                    }
                }
            }
        }

        #endregion
}
}
