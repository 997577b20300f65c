/*
 * Wraps remark rows attached to a production order detail line, each with a RemarkId, MoDId and
 * SortSeq, with a typed collection and enumerator on the framework base. Getters cast the backing
 * DataRow columns directly, while setters go through _SetProperty. The collection writes its
 * detail id into MoDId on every new row.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// 【生产订单备套件备注】生产订单备套件备注子表
    /// </summary>
    [WELNORENSortSeq]
    
    public class MoRmk : BusinessRowItem
    {
        /// <summary>
        /// The backing row that the getters read from.
        /// </summary>
        DataRow __dataSource;
        public MoRmk(DataRow data) : base("MoRmk", data)
        {
            __dataSource = data;
        }
        
        /// <summary>
        /// 【RemarkId】备注序列号
        /// </summary>
        ///<value>
        /// 有		Required
        /// 
        /// Int32
        /// </value>
        public System.Int32 RemarkId
        {
             get { return (System.Int32)__dataSource["RemarkId"]; }
             set { this._SetProperty("RemarkId", value); }
        }
        /// <summary>
        /// 【MoDId】生产订单子表标识
        /// </summary>
        ///<value>
        /// 有		Required
        /// 
        /// Int32
        /// </value>
        public System.Int32 MoDId
        {
             get { return (System.Int32)__dataSource["MoDId"]; }
             set { this._SetProperty("MoDId", value); }
        }
        /// <summary>
        /// 【SortSeq】母件BOM替代料行序
        /// </summary>
        ///<value>
        /// 有		Required
        /// 
        /// Int32
        /// </value>
        public System.Int32 SortSeq
        {
             get { return (System.Int32)__dataSource["SortSeq"]; }
             set { this._SetProperty("SortSeq", value); }
        }
        /// <summary>
        /// 【Remark】备套件备注
        /// </summary>
        ///<value>
        /// 无
        /// 
        /// String
        /// </value>
        public System.String Remark
        {
             // Remark is optional; when the column holds DBNull this cast throws
             // InvalidCastException, so test IsPropertyNull("Remark") before reading it.
             get { return (System.String)__dataSource["Remark"]; }
             set { this._SetProperty("Remark", value); }
        }
    }

    /// <summary>
    /// 备注备用
    /// </summary>
    [WELNORENSortSeq]
    public class MoRmkCollection : BusinessRowCollection, System.Collections.IEnumerable
    {
        #region 自定义代码

        /// <summary>
        /// The owning detail line's id, given at construction.
        /// </summary>
        int __moDId;

        public MoRmkCollection(object name, DataView data, int moDId)
            : base(name, data)
        {
            __moDId = moDId;
        }

        protected override void _SetDefaultValue(DataRow newRow)
        {
            base._SetDefaultValue(newRow);
            // Base defaults run first, then MoDId ties the new row to the owning detail line.
            newRow["MoDId"] = __moDId;
        }
        #endregion

        /// <summary>
        /// Casts through the container interface, so each item is expected to be a MoRmk.
        /// </summary>
        public MoRmk this[int index]
        {
            get
            {
                IBusinessRowItemContainer container = this;
                return (MoRmk)container[index];
            }
        }

        public MoRmk this[Guid id]
        {
            get
            {
                IBusinessRowItemContainer container = this;
                return (MoRmk)container[id];
            }
        }

        public MoRmk Insert(int index)
        {
            IBusinessRowItemContainer container = this;
            return (MoRmk)container.Insert(index);
        }

        public MoRmkEnumerator GetEnumerator()
        {
            return new MoRmkEnumerator(this);
        }
    }

    public class MoRmkEnumerator : BusinessRowCollectionEnumerator, System.Collections.IEnumerator
    {
        public MoRmkEnumerator(MoRmkCollection coll) : base(coll) { }

        public MoRmk Current
        {
            get
            {
                MoRmkCollection coll = (MoRmkCollection)_coll;
                // Reads the row at the base enumerator's _nIndex from the typed collection.
                return coll[_nIndex];
            }
        }
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }       
    }
}
