/*
 * Keeps an ordered list of DataProcessSetting objects that belong to one Function and maintains
 * each setting's back-link to that owner. Every add path leads to the three-argument Insert, which
 * rejects null and already-owned settings, optionally stamps a project number, then inserts and
 * sets the owner link. Every removal path leads to Remove, which clears that link. A setting must
 * therefore be removed from one collection before it can be added to another.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 数据处理配置项的集合
    /// </summary>
    [Guid("10EBF2FD-E55B-4d51-83B0-0E19E4B8DD85"),ClassInterface(ClassInterfaceType.AutoDual),
     ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.DataProcessSettingCollection")]
    [Serializable]
    public class DataProcessSettingCollection : CollectionBase
    {
        /// <summary>
        /// The Function that each contained setting's _function points to; it is fixed at
        /// construction, which only code in this assembly can perform.
        /// </summary>
        Function _owner;

        public DataProcessSetting this[int index]
        {
            get
            {
                // ArrayList indexing throws for an index outside 0..Count-1, and the as cast
                // yields null for an element that is not a DataProcessSetting.
                return InnerList[index] as DataProcessSetting;
            }
        }

        internal DataProcessSettingCollection(Function owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// 添加数据配置项
        /// </summary>
        /// <param name="setting">数据配置项对象</param>
        public void Add(DataProcessSetting setting)
        {
            // Passes the number the setting reports right now, so Insert writes it back into the
            // setting's own project number unless it is null.
            Add(setting, ((IXmlFormatter)setting).SecDevProjectNo);
        }

        public void AddRange(DataProcessSetting[] settings)
        {
            // Passing null keeps each setting's own project number, as Add without a project
            // number does.
            AddRange(settings, null);
        }

        /// <summary>
        /// 在指定的位置插入数据配置项
        /// </summary>
        /// <param name="index">位置</param>
        /// <param name="setting">数据配置项对象</param>
        public virtual void Insert(int index, DataProcessSetting setting)
        {
            Insert(index, setting, ((IXmlFormatter)setting).SecDevProjectNo);
        }

        /// <summary>
        /// 添加数据配置项
        /// </summary>
        /// <param name="setting">数据配置项对象</param>
        public void Add(DataProcessSetting setting, string curProjectNo)
        {
            Insert(Count, setting, curProjectNo);
        }

        public void AddRange(DataProcessSetting[] settings, string curProjectNo)
        {
            if (settings == null) return;
            foreach(DataProcessSetting setting in settings)
            {
                Add(setting, curProjectNo);
            }
        }

        /// <summary>
        /// 在指定的位置插入数据配置项
        /// </summary>
        /// <param name="index">位置</param>
        /// <param name="setting">数据配置项对象</param>
        public virtual void Insert(int index, DataProcessSetting setting, string curProjectNo)
        {
            if (setting == null) throw new NullReferenceException("DataProcessSetting is null!");

            // A non-null Function means another collection already owns the setting, so it is
            // refused rather than shared.
            if (setting.Function != null) throw new Exception("Function of DataProcessSetting is not null!");

            // A null number leaves the setting's own value untouched; AddRange(settings) depends
            // on this.
            if (curProjectNo != null)
            {
                ((IXmlFormatter)setting).SecDevProjectNo = curProjectNo;
            }
            InnerList.Insert(index, setting);
            // The owner link is set only after the insert, so a bad index throws before the
            // setting is marked as owned.
            setting._function = _owner;
        }

        /// <summary>
        /// 移除数据配置项
        /// </summary>
        /// <param name="setting">数据配置项对象</param>
        public virtual void Remove(DataProcessSetting setting)
        {
            InnerList.Remove(setting);

            // Clearing the link lets the setting pass the Function check in Insert again.
            setting._function = null;
        }

        /// <summary>
        /// 移除指定位置的数据配置项对象
        /// </summary>        
        /// <param name="index">位置</param>
        public void RemoveAt(int index)
        {
            DataProcessSetting setting = this[index];
            Remove(setting);
        }

        /// <summary>
        /// 清空数据配置项
        /// </summary>
        public void Clear()
        {
            // Removing from the end through RemoveAt sends each item through Remove, so every
            // setting's owner link is cleared.
            while (Count > 0)
            {
                RemoveAt(Count - 1);
            }
        }

        /// <summary>
        /// 包含指定的数据配置项对象
        /// </summary>
        /// <param name="setting">数据配置项对象</param>
        /// <returns>true/false</returns>
        public bool Contains(DataProcessSetting setting)
        {
            return InnerList.Contains(setting);
        }

    }

}
