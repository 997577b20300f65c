/*
 * Holds the ATP rule rows of one rule dataset as a typed collection over a DataView. The indexers
 * and Insert cast the base container's items to ATPRuleItem, and enumeration uses
 * ATPRuleItemEnumerator. The element checker rejects duplicate ATPCode values, and coherence
 * checking runs only for rows in the Added state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BE;
using System.Data;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    /// 可供量承诺规则明细
    /// </summary>
    public class ATPRuleItemCollection : BusinessRowCollection
    {
        #region 构造函数 ATPRuleItemCollection()
        /// <summary>
        /// id is accepted but not passed on to the base.
        /// </summary>
        public ATPRuleItemCollection(object name, DataView data, object id)
            : base(name, data)
        {

        }
        #endregion

        #region 索引器实现
        /// <summary>
        /// 可供量承诺规则明细集合类型的自定义索引
        /// </summary>
        /// <param name="index">索引的位置</param>
        public ATPRuleItem this[Int32 index]
        {
            get
            {
                return (ATPRuleItem)((IBusinessRowItemContainer)this)[index];
            }
        }

        /// <summary>
        /// 可供量承诺规则明细集合类型的自定义索引
        /// </summary>
        /// <param name="id">索引的编号Id</param>
        public ATPRuleItem this[Guid id]
        {
            get
            {
                return (ATPRuleItem)((IBusinessRowItemContainer)this)[id];
            }
        }

        #endregion

        #region 添加方法
        /// <summary>
        ///  增加一个可供量承诺规则明细类型的对象
        /// </summary>
        /// <returns>SelsaRo.U8.MPS.BE.ATPRuleItem</returns>
        public ATPRuleItem Insert(Int32 index)
        {
            return (ATPRuleItem)((IBusinessRowItemContainer)this).Insert(index);
        }
        #endregion 添加方法

        #region 元素级检查器
		// Factor ATPCode 不允许重复
		private ItemChangeEventArgs __CheckElement_Factor_ATPCode(BusinessRowItem item, ItemChangeEventArgs args)
		{
			ATPRuleItem current = (ATPRuleItem)item;
            List<string> list = new List<string>();
            list.Add("ATPCode");
            // Checks the item's ATPCode against the other rows through Checker. On a repeat it
            // throws UFBusinessException with resource U8.MPS.1015085 and the code; otherwise it
            // returns null.
            if (Checker.ForbitContainsRepeatValue(list, item) == false)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015085", current.ATPCode));
            }

            return null;
		}
		#endregion
		#region 枚举器支持
		public override IEnumerator GetEnumerator()
		{
			return new ATPRuleItemEnumerator(this);
		}
		#endregion
		#region 数据一致性检查
		protected override void _CheckCoherence()
		{
			// Only rows in the Added state are checked; modified and unchanged rows are skipped.
			// The foreach casts work because GetEnumerator yields ATPRuleItem objects.
			foreach (ATPRuleItem obj in this)
			{
				if (obj.ItemState == DataRowState.Added)
				{
					obj.CheckCoherence();
				}
			}
		}
		#endregion
	}
}
