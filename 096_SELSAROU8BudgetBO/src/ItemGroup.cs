/*
 * Describes a named group of item codes that can be sorted through ISortItem by its group code and
 * name. The code and the code list are created on first read, so neither getter returns null, and
 * the name getter returns an empty string in place of null.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// ItemGroup 指标组类，描述一组指标，统一名字，按照顺序放在一起，便于搜索查找与分组处理
	/// </summary>
    public class ItemGroup : ISortItem
    {
		/// <summary>
		/// 指标组名称
		/// </summary>
        private string mItemGroupName;      
        /// <summary>
        /// 下级指标集合
        /// </summary>
		private ArrayList mItemCodes;
		/// <summary>
		/// 指标组代码
		/// </summary>
		private string mItemGroupCode;
		/// <summary>
		/// 指标组的修改时间戳
		/// </summary>
        private string mStamp;      


        /// <summary>
        /// 指标组代码
        /// </summary>
        public string ItemGroupCode
        {
			get
			{
				// A null or empty code is replaced by a new GUID on first read and kept. Setting
				// the code back to null or an empty string makes the next read generate a
				// different GUID.
				if(mItemGroupCode==null || mItemGroupCode=="")
				{					
					mItemGroupCode=Guid.NewGuid().ToString();
				}
				return mItemGroupCode; 
			}
            set{mItemGroupCode=value;}
        }


        /// <summary>
        /// 指标组名称
        /// </summary>
        public string ItemGroupName
        {
            // Never returns null, so sorting by SortItemName can compare without null checks.
            get { if (mItemGroupName == null) return string.Empty; else return mItemGroupName; }
            set { mItemGroupName = value; }
        }


        /// <summary>
        /// 指标组的时间戳
        /// </summary>
        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }


        /// <summary>
        /// 指标集合
        /// {
        ///	 指标1,
        ///	 指标2
        /// }
        /// </summary>
        public ArrayList ItemCodes
        {
            get 
			{ 
				// Created on first read. A null assigned through the setter is also replaced by a
				// new empty list on the next read.
				if(mItemCodes==null)mItemCodes=new ArrayList();
				return mItemCodes; 
			}
            set { mItemCodes = value; }
        }


        /// <summary>
        /// 指标排序时所依据的属性
        /// </summary>
        public string SortItemCode
        {
            // Goes through ItemGroupCode, so sorting a group that has no code gives it a generated
            // GUID as its code.
            get
            {
                return this.ItemGroupCode;
            }
        }


        /// <summary>
        /// 指标排序时所依据的属性
        /// </summary>
        public string SortItemName
        {
            get
            {
                return this.ItemGroupName;
            }
        }
    }
}
