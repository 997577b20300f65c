/*
 * Holds a component's location rows as typed ComponentLoc items, with a typed indexer, Insert and
 * enumerator over the base collection. Every new row gets the id passed to the constructor as its
 * OpComponentId, so rows created here belong to that component.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;

namespace SelsaRo.U8.BO.BE
{
    /// <summary>
	/// ComponentLocCollection的集合类。
	/// 自动建立parentRow的OpComponentId列与childRow的OpComponentId列的关系。
	/// parentRow:每行为parent row。
	/// 
	/// 建立默认值：OpComponentId
	/// </summary> 
    [WELNORENSortSeqAttribute("SortSeq", "SelsaRo.U8.BO.BE.ComponentLocCollection", 10, 10)]
    public class ComponentLocCollection : BusinessRowCollection, System.Collections.IEnumerable
    {
        /// <summary>
        /// Written into OpComponentId of every new row; fixed once the collection is built.
        /// </summary>
        private int __componentId;

        #region 构造函数
        public ComponentLocCollection(Object name, DataView data, int componentId)
            : base(name, data)
        {
            this.__componentId = componentId;
        }
        #endregion 

        protected override void _SetDefaultValue(DataRow newRow)
        {
            // Base defaults run first, so the OpComponentId written next is the value kept even if
            // the base set one.
            base._SetDefaultValue(newRow);
            
            // 设置用于relation的关联字段
            newRow["OpComponentId"] = this.__componentId;
        }

        #region 索引器

        /// <summary>
        /// 重载基类的索引器，返回ComponentLoc。
        /// </summary>
        public new ComponentLoc this[int index]
        {
            get
            {
                // The hidden base indexer is reached through the interface and its row is cast to
                // ComponentLoc; the Guid indexer below does the same by key.
                return ((ComponentLoc)((IBusinessRowItemContainer)this)[index]);
            }
        }

        public new ComponentLoc this[Guid id]
        {
            get
            {
                return ((ComponentLoc)((IBusinessRowItemContainer)this)[id]);
            }
        }
        #endregion

        public new ComponentLoc Insert(int index)
        {
            // Inserts through the base container and returns the new row typed as ComponentLoc,
            // with OpComponentId already set.
            return ((ComponentLoc)((IBusinessRowItemContainer)this).Insert(index));
        }

        /// <summary>
        /// 创建一个枚举函数，返回ComponentLocEnumerator的实例，用来遍历该集合中的内容。
        /// </summary>
 		public new ComponentLocEnumerator GetEnumerator()
        {
            return (new ComponentLocEnumerator(this));
        }

    }
}
