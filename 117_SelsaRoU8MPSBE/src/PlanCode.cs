/*
 * Defines the PlanCode entity over a PlanCodeDs dataset, its row item, the item collection and a
 * typed enumerator. PlanCodeItems is created lazily from a view of the PlanCode table sorted by
 * plan code. The static CheckPlanCode methods look up a reference item by code or by id and throw
 * unless it exists and matches the expected plan type. When DefPlanFlag or PlanType changes, an
 * item checks that no other item of the same type is also flagged as default. The collection
 * rejects duplicate PlanCode values, and its coherence check runs only over newly added items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

//手工：添加需要导入的命名空间
using SelsaRo.U8.Framework.Resource;

using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    ///
    /// PlanCode的业务实体类
    /// <para>以下内容标记为“手工：”的代码块允许开发人员修改。</para>
    /// <para>请在“手工：”代码块编写自己的自定义代码。</para>
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DescriptionAttribute("")]
    public class PlanCode : BEArchive
        //自定义特性
    {
        /// <summary>
        /// Held so that the data preparation method for PlanCodeItems can reach the PlanCode table.
        /// </summary>
        private PlanCodeDs __dataSet;

        /// <summary>
        ///构造函数
        /// </summary>
        /// <param name="doObj">此业务对象绑定的数据对象</param>
        public PlanCode(PlanCodeDs doObj)
            : base("PlanCode", doObj)
        {
            // The dataset is stored before _Init runs, so the field is already set for any work
            // that starts from _Init.
            this.__dataSet = doObj;
            _Init();
        }

        #region 内部集合

        /// <summary>
        /// 获取内部集合PlanCodeItems的实例，通过此实例，可以操作名称为PlanCodeItems的集合
        /// </summary>
        /// <value>内部集合类型实例</value>
        /// <returns>
        ///row level detail in BusObj
        ///order is useful
        ///</returns>
        public PlanCodeItemCollection PlanCodeItems
        {
            get
            {
                // 若实例还没有被创建，则立即创建之
                PlanCodeItemCollection item = (PlanCodeItemCollection)_GetInnerDataItem("PlanCodeItems");
                // The collection is created only on the first read; after that, the instance found
                // by _GetInnerDataItem is returned.
                if (item == null)
                {
                    item = (PlanCodeItemCollection)_CreateInnerDataItem("PlanCodeItems");
                }
                return item;
            }
        }

        /// <summary>
        ///
        /// PlanCodeItems内部集合的数据准备方法
        /// <para>不要直接调用此方法。</para>
        /// <para>此方法由构件平台框架在需要的时候调用。</para>
        /// </summary>
        /// <param name="objName">创建的集合类型实例名称</param>
        /// <param name="dv">此实例所绑定的数据视图</param>
        /// <param name="param">缺省参数</param>
        private void __PrepareInnerItemDataSource_PlanCodeItems(out object objName, out DataView dv, out object[] param)
        {
            DataTable table = __dataSet.Tables["PlanCode"];
            // The empty filter admits every current row, and deleted rows are excluded; the sort
            // puts codes in ascending order, so "A02" comes before "B01" in index order.
            dv = new DataView(table, "", "PlanCode ASC", DataViewRowState.CurrentRows);
            objName = "PlanCodeItems";
            // The single parameter slot is left null.
            param = new object[1];
        }

        #endregion 内部集合

        //手工：PlanCode
        static public PlanCodeRefItem CheckPlanCode(BusinessItem source, String code, EnumPlanType planType)
        {
            // The reference item is looked up by its code string and returned only if both checks
            // below pass; otherwise an exception is thrown.
            PlanCodeRefItem item = PlanCodeRef.Instance[code];
            CheckPlanCode(source,item, planType,code);
            return item;
        }
        static public PlanCodeRefItem CheckPlanCode(BusinessItem source,int id, EnumPlanType planType)
        {
            // Same as the code overload, but the lookup uses the integer id, and the id is the
            // value shown in the error message.
            PlanCodeRefItem item = PlanCodeRef.Instance[id];
            CheckPlanCode(source, item, planType, id);
            return item;
        }
        static private void CheckPlanCode(BusinessItem source, PlanCodeRefItem item, EnumPlanType planType,object para1)
        {

            // The validity check runs first, so item.PlanType is read only from an item that
            // passed it; a failure throws UFBusinessException naming the code or id.
            if (!Checker.ValidationCheckReferenceItem(item))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015080", para1));
            }
            // A valid item whose plan type differs from the requested one fails with a
            // CheckException tied to the source item.
            if (!Checker.BusinessCheckPlanTypeEqual(item.PlanType, planType))
            {
                throw new CheckException(-1015081, source, CResource.CreateResource("U8.MPS.1015081"));
            }
        }
    }

    /// <summary>
    ///
    /// PlanCode的业务实体项类
    /// <para>以下内容标记为“手工：”的代码块允许开发人员修改。</para>
    /// <para>请在"手工："代码块编写自己的自定义代码。</para>
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DescriptionAttribute("")]
    public class PlanCodeItem : BEArchiveItem
        //自定义特性
    {
        /// <summary>
        /// The getters read straight from this typed row, while the setters go through
        /// _SetProperty.
        /// </summary>
        private PlanCodeDs.PlanCodeRow __dataSource;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">业务数据行对象</param>
        public PlanCodeItem(PlanCodeDs.PlanCodeRow data)
            : base(data)
        {
            this.__dataSource = data;
        }

        #region 属性
        /// <summary>
        /// 方案号内码
        /// </summary>
        public System.Int32 PlanCodeId
        {
            get { return this.__dataSource.PlanCodeId; }
        }

        /// <summary>
        /// 方案号
        /// </summary>
        public System.String PlanCode
        {
            get { return this.__dataSource.PlanCode; }
            set { this._SetProperty("PlanCode", value); }
        }

        /// <summary>
        /// 说明
        /// </summary>
        public System.String Description
        {
            get { return this.__dataSource.Description; }
            set { this._SetProperty("Description", value); }
        }

        /// <summary>
        /// 方案类型
        /// </summary>
        public EnumPlanType PlanType
        {
            // The column holds a number that is cast to the enum; the setter passes the enum value
            // on unchanged.
            get { return (EnumPlanType)this.__dataSource.PlanType; }
            set { this._SetProperty("PlanType", value); }
        }

        /// <summary>
        /// 缺省方案
        /// </summary>
        public System.Boolean DefPlanFlag
        {
            // The column is stored as a byte: any nonzero value reads as true, and the setter
            // writes 1 for true and 0 for false.
            get { return Convert.ToBoolean(this.__dataSource.DefPlanFlag); }
            set { this._SetProperty("DefPlanFlag", Convert.ToByte(value)); }
        }

        //手工：
        #endregion 属性

        #region 属性标志

        /// <summary>
        ///生成属性 方案号 检查前相关元素的事件参数
        ///</summary>
        ///<param name="oldVal">旧属性值</param>
        ///<param name="newVal">新属性值</param>
        ///<returns>元素更改事件参数</returns>
        private ItemChangeEventArgs __CheckPropertyPlanCode(object oldVal, object newVal)
        {
            // Only the old value is recorded; newVal is not used.
            ItemChangeEventArgs item_Args = new ItemChangeEventArgs("PlanCode");
            item_Args.OldData["PlanCode"] = oldVal;
            return item_Args;
        }
        /// <summary>
        ///生成属性 缺省方案 检查前相关元素的事件参数
        ///</summary>
        ///<param name="oldVal">旧属性值</param>
        ///<param name="newVal">新属性值</param>
        ///<returns>元素更改事件参数</returns>
        private ItemChangeEventArgs __CheckPropertyDefPlanFlag(object oldVal, object newVal)
        {
            ItemChangeEventArgs item_Args = new ItemChangeEventArgs("DefPlanFlag");
            item_Args.OldData["DefPlanFlag"] = oldVal;
            // Changing DefPlanFlag runs the default-plan uniqueness check on the item's values as
            // they read at this point, before the arguments are returned.
            __CheckDefPlanFlag();
            return item_Args;
        }
        /// <summary>
        ///生成属性 方案类型 检查前相关元素的事件参数
        ///</summary>
        ///<param name="oldVal">旧属性值</param>
        ///<param name="newVal">新属性值</param>
        ///<returns>元素更改事件参数</returns>
        private ItemChangeEventArgs __CheckPropertyPlanType(object oldVal, object newVal)
        {
            ItemChangeEventArgs item_Args = new ItemChangeEventArgs("PlanType");
            item_Args.OldData["PlanType"] = oldVal;
            // PlanType takes part in the same rule, so a type change can also clash with another
            // item's default flag.
            __CheckDefPlanFlag();
            return item_Args;
        }

        private void __CheckDefPlanFlag()
        {
            // The check applies only when DefPlanFlag is set and true and PlanType is not null; an
            // item that is not a default never clashes.
            if (!IsPropertyNull("DefPlanFlag") && DefPlanFlag && !IsPropertyNull("PlanType"))
            {
                // The item's owner is its collection, and the collection's owner is taken to be
                // the PlanCode entity; any other owner makes this cast throw.
                PlanCode o = (PlanCode)Owner.Owner;
                foreach (PlanCodeItem item in o.PlanCodeItems)
                {
                    // The reference comparison skips this item, so for example two items of the
                    // same type that are both marked default make the second one throw, with the
                    // plan type in the message.
                    if (item != this && item.DefPlanFlag && item.PlanType == this.PlanType)
                    {
                        throw new CheckException(-1015078, this, CResource.CreateResource("U8.MPS.1015078", PlanType));
                    }
                }
            }
        }

        //手工：
        #endregion
        /// <summary>
        ///需要在SaveBizObject前检查完整性，请在此方法增加实现
        ///处理业务实体的完整性，用于插入、更新数据库之前。
        /// 供RootClass来调用。
        /// </summary>
        protected override void _CheckCoherence()
        {
            //手工：完整新检查
        }
    }

    /// <summary>
    ///
    /// PlanCodeItem的集合类
    /// <para>以下内容标记为“手工：”的代码块允许开发人员修改。</para>
    /// <para>请在“手工：”代码块编写自己的自定义代码。</para>
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DescriptionAttribute("")]
    public class PlanCodeItemCollection : BusinessRowCollection
        //自定义特性
        , IEnumerable
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">集合属性名称</param>
        /// <param name="data">数据视图，此数据视图必须是预先过滤的</param>
        /// <param name="id">内部数据类，父集合或者父对象中的关键值</param>
        public PlanCodeItemCollection(object name, DataView data, object id)
            : base(name, data)
        {
            //手工：构造函数
        }

        /// <summary>
        /// 取得针对集合索引的类型转换集合中项的属性
        /// </summary>
        public PlanCodeItem this[System.Int32 index]
        {
            // Typed position lookup; an item of another type throws InvalidCastException.
            get { return (PlanCodeItem)((IBusinessRowItemContainer)this)[index]; }
        }

        /// <summary>
        /// 取得针对集合索引的类型转换集合中项的属性
        /// </summary>
        public PlanCodeItem this[System.Guid id]
        {
            // Typed lookup by Guid through the same container.
            get { return (PlanCodeItem)((IBusinessRowItemContainer)this)[id]; }
        }

        /// <summary>
        /// 构造新行数据，增加到集合，正常情况下返回增加行的BusinessRowItem对象。
        /// 如果没有有效行则返回null。
        /// </summary>
        /// <param name="index">插入的位置索引，从0开始</param>
        public PlanCodeItem Insert(System.Int32 index)
        {
            // Null is passed through when no row was inserted, so callers must test for it.
            return (PlanCodeItem)((IBusinessRowItemContainer)this).Insert(index);
        }

        private ItemChangeEventArgs __CheckElement_Factor_PlanCode(BusinessRowItem item, ItemChangeEventArgs args)
        {
            PlanCodeItem childItem = (PlanCodeItem)item;

            //项目检查
            {
                // Only the PlanCode property is checked, so two items clash when their PlanCode
                // values are equal, whatever their other fields hold.
                List<string> propNameList = new List<string>();
                propNameList.Add("PlanCode");
                if (!Checker.ForbitContainsRepeatValue(propNameList, item))
                {
                    // The message carries the duplicated plan code of the item that was checked.
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015077", (childItem).PlanCode));
                }
            }

            // On success no further change arguments are produced.
            return null;
        }
        #region 重载 IEnumerable 接口
        /// <summary>
        /// 取得枚举器，枚举器包含集合中所有元素
        /// </summary>
        /// <returns>返回集合枚举器 PlanCodeItemEnumerator</returns>
        public override IEnumerator GetEnumerator()
        {
            // Lets foreach loops, including the one in _CheckCoherence, yield typed PlanCodeItem
            // objects.
            return new PlanCodeItemEnumerator(this);
        }
        #endregion 重载 IEnumerable 接口

        /// <summary>
        ///需要在SaveBizObject前检查完整性，请在此方法增加实现
        /// 只检查新增加的元素。
        /// </summary>
        protected override void _CheckCoherence()
        {
            // The loop walks all rows through PlanCodeItemEnumerator, but only rows in the Added
            // state have their coherence checked; modified and unchanged rows are skipped.
            foreach (PlanCodeItem item in this)
            {
                if (item.ItemState == DataRowState.Added)
                {
                    //手工：子集合完整性
                    item.CheckCoherence();
                }
            }
        }
    }

    /// <summary>
    ///
    /// PlanCodeItemCollection的枚举器类
    /// </summary>
    public class PlanCodeItemEnumerator : BusinessRowCollectionEnumerator, IEnumerator
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="coll">集合对象</param>
        public PlanCodeItemEnumerator(PlanCodeItemCollection coll)
            : base(coll)
        { }
        #region 重载
        /// <summary>
        /// 取得枚举器所列举的集合中的项
        /// </summary>
        public new PlanCodeItem Current
        {
            get
            {
                // Reads the current item by position from the collection held by the base
                // enumerator.
                PlanCodeItemCollection coll = (PlanCodeItemCollection)_coll;
                return coll[_nIndex];
            }
        }

        /// <summary>
        ///
        /// 获取当前元素
        /// </summary>
        object IEnumerator.Current
        {
            // Forwards to the typed Current, so both properties return the same item.
            get { return Current; }
        }

        #endregion 重载
        //手工：PlanCodeItemEnumerator
    }
}
