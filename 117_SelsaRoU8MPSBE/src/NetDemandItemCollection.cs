/*
 * Exposes the NetDemandItem rows of a pre-filtered DataView as a typed collection, with lookup by
 * position or Guid, insertion, and a typed enumerator that reads items back through the position
 * indexer. When the framework creates a new row, the collection fills it with a plan code and two
 * flags. It also builds the change-event arguments for a PartId change so that related elements
 * can react to it.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    ///
    /// NetDemandItem的集合类
    /// <para>以下内容标记为“手工：”的代码块允许开发人员修改。</para>
    /// <para>请在“手工：”代码块编写自己的自定义代码。</para>
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DescriptionAttribute("")]
    public class NetDemandItemCollection : BusinessRowCollection
        //自定义特性
        , IEnumerable
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">集合属性名称</param>
        /// <param name="data">数据视图，此数据视图必须是预先过滤的</param>
        /// <param name="id">内部数据类，父集合或者父对象中的关键值</param>
        public NetDemandItemCollection(object name, System.Data.DataView data, object id)
            : base(name, data)
        {
            //手工：构造函数
        }

        /// <summary>
        /// 设置行的默认值
        /// <para>不要直接调用此方法。</para>
        /// <para>此方法由构件平台框架在需要的时候调用。</para>
        /// </summary>
        /// <param name="newRow">新创建的数据行</param>
        protected override void _SetDefaultValue(DataRow newRow)
        {
            // Calling the base first means the three assignments below win over any value the base
            // set for the same columns.
            base._SetDefaultValue(newRow);
            //手工：缺省值
            NetDemandDs.NetDemandRow row = (NetDemandDs.NetDemandRow)newRow;
            // The plan code is obtained by passing this collection to the executor call, then
            // converted to a string and trimmed of surrounding whitespace.
            row.PlanCode = Convert.ToString(MPSExecutor.BFMpsProcess_GetPlanCode(this)).Trim();
            // Every row created through this collection starts with both ManualFlag and ModifyFlag
            // set to true.
            row.ManualFlag = true;
            row.ModifyFlag = true;
        }

        /// <summary>
        /// 取得针对集合索引的类型转换集合中项的属性
        /// </summary>
        public NetDemandItem this[System.Int32 index]
        {
            // Goes through the explicit container interface and casts the result, so an item of
            // another type throws InvalidCastException.
            get { return (NetDemandItem)((IBusinessRowItemContainer)this)[index]; }
        }

        /// <summary>
        /// 取得针对集合索引的类型转换集合中项的属性
        /// </summary>
        public NetDemandItem this[System.Guid id]
        {
            // Same lookup as the position indexer, but keyed by the item's Guid.
            get { return (NetDemandItem)((IBusinessRowItemContainer)this)[id]; }
        }

        /// <summary>
        /// 构造新行数据，增加到集合，正常情况下返回增加行的BusinessRowItem对象。
        /// 如果没有有效行则返回null。
        /// </summary>
        /// <param name="index">插入的位置索引，从0开始</param>
        public NetDemandItem Insert(System.Int32 index)
        {
            // The container returns null when no valid row could be made; the cast keeps that
            // null, so callers must test for it.
            return (NetDemandItem)((IBusinessRowItemContainer)this).Insert(index);
        }
        /// <summary>
        /// 生成物料检查完毕后相关元素的联动检查事件参数
        /// </summary>
        /// <param name="item">检查项</param>
        /// <param name="args">原事件参数</param>
        /// <returns>new args of elements</returns>
        protected ItemChangeEventArgs __CheckElement_Factor_PartId(BusinessRowItem item, ItemChangeEventArgs args)
        {
            NetDemandItem childItem = (NetDemandItem)item;

            // The new arguments carry the changed row under "DetailObject" and copy only the old
            // PartId from the incoming arguments; the new value is not copied.
            ItemChangeEventArgs element_Args = new ItemChangeEventArgs("PartId");
            element_Args.NewData["DetailObject"] = childItem;
            element_Args.OldData["PartId"] = args.OldData["PartId"];
            return element_Args;
        }

        #region 重载 IEnumerable 接口
        /// <summary>
        /// 取得枚举器，枚举器包含集合中所有元素
        /// </summary>
        /// <returns>返回集合枚举器 NetDemandItemEnumerator</returns>
        public override IEnumerator GetEnumerator()
        {
            // Returning the typed enumerator lets foreach loops over this collection yield
            // NetDemandItem objects.
            return new NetDemandItemEnumerator(this);
        }

        #endregion 重载 IEnumerable 接口

        //手工：NetDemandItemCollection
    }

    /// <summary>
    ///
    /// NetDemandItemCollection的枚举器类
    /// </summary>
    public class NetDemandItemEnumerator : BusinessRowCollectionEnumerator, IEnumerator
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="coll">集合对象</param>
        public NetDemandItemEnumerator(NetDemandItemCollection coll)
            : base(coll)
        { }
        #region 重载
        /// <summary>
        /// 取得枚举器所列举的集合中的项
        /// </summary>
        public new NetDemandItem Current
        {
            get
            {
                // The base enumerator keeps the collection in _coll and the position in _nIndex;
                // Current resolves the item through the typed position indexer.
                NetDemandItemCollection coll = (NetDemandItemCollection)_coll;
                return coll[_nIndex];
            }
        }

        /// <summary>
        ///
        /// 获取当前元素
        /// </summary>
        object IEnumerator.Current
        {
            // The untyped IEnumerator.Current forwards to the typed property, so both return the
            // same item.
            get { return Current; }
        }

        #endregion 重载

        //手工：NetDemandItemEnumerator
    }
}
