using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// QuerySettingCollection is a strong typed collection of <see cref="QuerySetting"/> objects.
	/// </summary>
	[Serializable]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.QuerySettingCollection")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("DE00E772-853B-4edf-BA06-8910AAF409E6")]
	public class QuerySettingCollection:CollectionBase
	{
        private QueryFunction _owner;

        #region "属性"

        /// <summary>
        /// Get QuerySetting object with the specified index.
        /// </summary>
        public QuerySetting this[int index]
        {
            get { return (this.InnerList[index] as QuerySetting); }
        }

        /// <summary>
        /// Get QuerySetting object with specified name.
        /// </summary>
        public QuerySetting this[string name]
        {
            get { return GetQuerySettingByName(name); }
        }
        #endregion

        #region "构造函数"
        internal QuerySettingCollection(QueryFunction owner)
		{
			_owner=owner;
		}
		#endregion
        #region "公共方法"

        /// <summary>
        /// Add a QuerySetting functionargument object.
        /// </summary>
        /// <param name="setting"></param>
        public void Add(QuerySetting setting)
        {
            // Keeps the setting's own project number, which may be inherited from its owner
            // through the interface.
            Add(setting,(setting as IXmlFormatter).SecDevProjectNo);
        }

        /// <summary>
        /// Add an array of QuerySetting functionargument object.
        /// </summary>
        /// <param name="settings"></param>
        public void AddRange(QuerySetting[] settings)
        {
            this.AddRange(settings, null);
        }

        /// <summary>
        /// Insert a QuerySetting functionargument object.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="setting"></param>
        public virtual void Insert(int index, QuerySetting setting)
        {
            Insert(index,setting,(setting as IXmlFormatter).SecDevProjectNo);
        }

        /// <summary>
        /// Add a QuerySetting functionargument object.
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="curProjectNo"></param>
        public void Add(QuerySetting setting,string curProjectNo)
        {
            this.Insert(this.Count, setting,curProjectNo);
        }

        /// <summary>
        /// Add an array of QuerySetting functionargument object.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="curProjectNo"></param>
        public void AddRange(QuerySetting[] settings,string curProjectNo)
        {
            if (settings == null)
                return;

            foreach (QuerySetting setting in settings)
                this.Add(setting,curProjectNo);
        }

        /// <summary>
        /// Insert a QuerySetting functionargument object.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="setting"></param>
        /// <param name="curProjectNo"></param>
        public virtual void Insert(int index, QuerySetting setting,string curProjectNo)
        {
            if (setting == null)
                throw new NullReferenceException("QuerySetting is null!");

            // A setting may belong to only one function at a time; it must be removed from its
            // current one first.
            if (setting.Function != null)
                throw new Exception("QueryFunction of QuerySetting is not null!");

            // A null project number leaves the setting's value unchanged, which differs from
            // ColumnCollection, where the value is always assigned.
            if (curProjectNo != null)
                (setting as IXmlFormatter).SecDevProjectNo=curProjectNo;

            // Duplicate names are not rejected here, so a lookup by name returns the first match
            // in list order.
            this.InnerList.Insert(index, setting);
            setting._function = this._owner;
        }

        /// <summary>
        /// Remove a QuerySetting functionargument object present in this collection.
        /// </summary>
        /// <param name="setting"></param>
        public virtual void Remove(QuerySetting setting)
        {
            this.InnerList.Remove(setting);
            setting._function = null;
        }

        /// <summary>
        /// Remove a queryfunctionargument object at the index.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            QuerySetting setting = this[index];
            this.Remove(setting);
        }

        /// <summary>
        /// Remove all QuerySetting functionargument object present in this collection.
        /// </summary>
        public void Clear()
        {
            // Removes from the end so that each item's function reference is cleared and no
            // indexes shift during the loop.
            while (this.Count > 0)
                this.RemoveAt(this.Count - 1);
        }

        /// <summary>
        /// Returns whether the collection contains a specified QuerySetting functionargument object.
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool Contains(QuerySetting setting)
        {
            return this.InnerList.Contains(setting);
        }

        public QuerySetting GetQuerySettingByName(string queryName)       
        {
            if (queryName == null)
                return null;
            // The search name is normalized once; each setting's name is trimmed and lower-cased
            // for every comparison.
            queryName = queryName.Trim().ToLower();
            foreach (QuerySetting fa in this.InnerList)
                if (fa.Name.Trim().ToLower() == queryName)
                    return fa;

            return null;
        }
		#endregion
	}
}
