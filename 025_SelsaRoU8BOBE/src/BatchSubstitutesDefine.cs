/*
 * Wraps the first BomComponents row of a BatchComponentDs as a business entity for one BOM
 * component and its substitution settings. Scalar properties read the row directly and, except
 * OptionsId, write through _SetProperty. ComponentQty and UserDefinedItem are direct data items.
 * ComponentOpt, ComponentLocs and Substitutes are inner items built lazily from other tables of
 * the same DataSet. Those inner items are filtered by OpComponentId or linked by OptionsId, so
 * those columns decide which detail rows the component sees when the items are first read.
 * SetPartId resolves a part from an inventory code and then recalculates ComponentQty.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using BASBE = SelsaRo.U8.BAS.BE;
using C = SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor;
using U8MC = SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor;

namespace SelsaRo.U8.BO.BE
{
    /// <summary>
    /// <summary>
    /// 生产BOM替代定义部分,与组件信息混在一起
    /// </summary>
    /// </summary>
    [Serializable]
    public class BatchSubstitutesDefine : SelsaRo.U8.Framework.BE.BusinessEntity, IComponentProperty,
                           IDocDetailUserDefinedItems
    {
        /// <summary>
        /// 对数据集创建实体
        /// </summary>
        public BatchSubstitutesDefine(BatchComponentDs aData) : this("BatchSubstitutes", aData)
        {
        }


        #region 构造列表
        ///<summary>
        ///Constructor
        ///</summary>
        [SuppressMessage("Microsoft.Design", "CA1062:验证“公共”方法的所有参数")]
        public BatchSubstitutesDefine() : this("BatchSubstitutes", new BatchComponentDs())
        {
        }

        /// <summary>
        ///Constructor 
        ///</summary>
        /// <param name="aName">实体名称</param>
        /// <param name="aData">数据集</param>
        public BatchSubstitutesDefine(string aName, BatchComponentDs aData) : base(aName, aData)
        {
            // Guarantees a row exists. With an empty BomComponents table a blank row is added, so
            // _Init always gets index 0. With several rows, only the first is wrapped by this
            // entity.
            if (aData.BomComponents.Rows.Count == 0)
            {
                var row = aData.BomComponents.NewBomComponentsRow();
                aData.BomComponents.AddBomComponentsRow(row);
            }
            _Init(aData.BomComponents[0]);
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// Typed view of the row passed to _Init; the as cast gives null for a row of any other
        /// type.
        /// </summary>
        protected BatchComponentDs.BomComponentsRow _DataRow
        {
            get { return _DataSource as BatchComponentDs.BomComponentsRow; }
        }

        /// <summary>
        /// 替代日期范围 BOM_SUBSTITUTES.DATE_RANGE
        /// </summary>
        public EnumDateSelectRange DateRange
        {
            get
            {
                // Reading has a side effect: a null DateRange column is written as 0 before the
                // cast, so after the first read the row holds 0 instead of null.
                if (_DataRow.IsDateRangeNull()) _DataRow.DateRange = 0;
                return (EnumDateSelectRange)_DataRow.DateRange;
            }
            set { _SetProperty("DateRange", value); }
        }

        /// <summary>
        /// 生效日期 BOM_SUBSTITUTES.EFFECTIVE_DATE
        /// </summary>
        public DateTime EffDate
        {
            get
            {
                // Follows the same pattern as DateRange. A null EffDate is filled from
                // U8MC.BFSystem_GetSystemDate and kept in the row, so later reads return that
                // stored value rather than calling again.
                if (_DataRow.IsEffDateNull()) _DataRow.EffDate = U8MC.BFSystem_GetSystemDate(this);
                return _DataRow.EffDate;
            }
            set { _SetProperty("EffDate", value); }
        }

        /// <summary>
        /// 组件ID BOM_SUBSTITUTES.COMPONENT_ID
        /// </summary>
        public int OpComponentId
        {
            // Read-only here. The inner item sources below filter their tables by this value and
            // append it to their item names.
            get { return _DataRow.OpComponentId; }
        }

        /// <summary>
        /// 工序排序
        /// </summary>
        public int SortSeq
        {
            get { return _DataRow.SortSeq; }
            set { _SetProperty("SortSeq", value); }
        }

        /// <summary>
        /// 工序号
        /// </summary>
        public string OpSeq
        {
            get { return _DataRow.OpSeq; }
            set { _SetProperty("OpSeq", value); }
        }

        /// <summary>
        /// 要替换的子件ID  BOM_SUBSTITUTES.PART_ID
        /// </summary>
        public int ComponentId
        {
            get { return _DataRow.ComponentId; }
            set { _SetProperty("ComponentId", value); }
        }

        /// <summary>
        /// 要替换的子件BusinessEntity  BOM_SUBSTITUTES.PART_ID
        /// </summary>
        public BASBE.PartRefItem ComponentPart
        {
            get
            {
                // Null when no component is set. Otherwise the part is looked up by ComponentId,
                // so the result follows whatever SetPartId or the ComponentId setter last stored.
                if (_DataRow.IsComponentIdNull()) return null;
                return BASBE.PartRef.Instance[ComponentId];
            }
        }

        /// <summary>
        /// 替代品标识 BOM_SUBSTITUTES.IS_SUBSTITUTES_SING
        /// </summary>
        public bool ByproductFlag
        {
            get { return _DataRow.ByproductFlag; }
            set { _SetProperty("ByproductFlag", value); }
        }

        public EnumProductType ProductType
        {
            get { return ((EnumProductType)_DataRow.ProductType); }
            set { _SetProperty("ProductType", value); }
        }

        /// <summary>
        /// 生效日期 COMPONENTS.EFF_DATE
        /// </summary>
        public DateTime EffBegDate
        {
            get { return _DataRow.EffBegDate; }
            set { _SetProperty("EffBegDate", value); }
        }

        /// <summary>
        /// 截止日期 COMPONENTS.END_DATE
        /// </summary>
        public DateTime EffEndDate
        {
            get { return _DataRow.EffEndDate; }
            set { _SetProperty("EffEndDate", value); }
        }

        /// <summary>
        /// 替代率  BOM_SUBSTITUTES.SCRAP
        /// </summary>
        public decimal CompScrap
        {
            get { return _DataRow.CompScrap; }
            set { _SetProperty("CompScrap", value); }
        }

        /// <summary>
        /// 替代属性  BOM_SUBSTITUTES.FACTOR_SUBSTITUTE_PROPERTY
        /// </summary>
        public EnumFVFlag FVFlag
        {
            get { return (EnumFVFlag)_DataRow.FVFlag; }
            // Stored in the row as a byte and cast back to EnumFVFlag when read.
            set { _SetProperty("FVFlag", (byte)value); }
        }

        ///<summary>组件用量实体</summary>
        public ComponentQty ComponentQty
        {
            get
            {
                // Returns the existing ComponentQty item and creates it only when
                // _GetDirectDataItem finds none. The method with the matching ComponentQty suffix
                // below supplies its name.
                var val = _GetDirectDataItem("ComponentQty") as ComponentQty;
                if (val == null) val = _CreateDirectDataItem("ComponentQty") as ComponentQty;
                return val;
            }
        }

        #region 组件选项集合
        /// <summary>
        /// 选项ID BOM_SUBSTITUTES.OPTIONS_ID
        /// </summary>
        public int OptionsId
        {
            get { return _DataRow.OptionsId; }
            // Unlike the other setters, this writes the column directly instead of going through
            // _SetProperty. __PrepareInnerItemDataSource_ComponentOpt sets it the same way when it
            // creates an option row.
            set { _DataRow.OptionsId = value; }
        }

        /// <summary>
        /// 组件选项 SelsaRo.U8.WELNOREN.BE.ComponentOption
        /// </summary>
        public ComponentOption ComponentOpt
        {
            get
            {
                // Built from the ComponentOption table on first need, so the first read can add a
                // new option row and set OptionsId as a side effect.
                var val = (ComponentOption)_GetInnerDataItem("ComponentOpt");
                if (val == null)
                    val = (ComponentOption)_CreateInnerDataItem("ComponentOpt");
                return val;
            }
        }
        #endregion

        #region 组件货位
        ///<summary>
        ///组件货位
        ///</summary>
        public ComponentLocCollection ComponentLocs
        {
            get
            {
                var val = (ComponentLocCollection)_GetInnerDataItem("ComponentLocs");
                if (val == null)
                    val = (ComponentLocCollection)_CreateInnerDataItem("ComponentLocs");
                return val;
            }
        }
        #endregion

        /// <summary>
        /// 替代说明  BOM_SUBSTITUTES.SUB_DESC
        /// </summary>
        public string Remark
        {
            get { return _DataRow.Remark; }
            set { _SetProperty("Remark", value); }
        }

        public ComponentSubstituteCollection Substitutes
        {
            get
            {
                var val = (ComponentSubstituteCollection)_GetInnerDataItem("Substitutes");
                if (val == null)
                    val = (ComponentSubstituteCollection)_CreateInnerDataItem("Substitutes");
                return val;
            }
        }
        #endregion
        /// <summary>
        /// This entity supplies no common item and always returns null.
        /// </summary>
        public override EntityCommonItem CommonItem { get { return null; } }
        
        
        public DocDetailUserDefinedItems UserDefinedItem
        {
            get
            {
                var val = _GetDirectDataItem("UserDefinedItem") as DocDetailUserDefinedItems;
                if (val == null) val = _CreateDirectDataItem("UserDefinedItem") as DocDetailUserDefinedItems;
                return val;
            }
        }

        /// <summary>
        /// Constant false; no row column backs it.
        /// </summary>
        public bool SubFlag
        {
            get { return false; }
        }

        #region Data Item Definitions
        protected void __PrepareDirectItemDataSource_ComponentQty(out object objName, out string[] cols)
        {
            objName = "ComponentQty";
            cols = null;
        }

        protected void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }

        protected void __PrepareInnerItemDataSource_ComponentLocs(out object objName, out DataView dv, out object[] param)
        {
            // Builds a live view of the ComponentLocs rows for this component. Example:
            // OpComponentId 42 gives the filter "OpComponentId=42", order by SortSeq, item name
            // "ComponentLocs_42" and param {42}. CurrentRows leaves deleted rows out, and the id
            // in the name keeps the views of different components apart.
            int id = OpComponentId;
            string sid = id.ToString();
            DataTable detail = _DataSource.Table.DataSet.Tables["ComponentLocs"];
            dv = new DataView(detail, "OpComponentId=" + sid, "SortSeq ASC",
                              DataViewRowState.CurrentRows);
            objName = "ComponentLocs_" + sid;
            param = new object[] { id };
        }

        protected void __PrepareInnerItemDataSource_ComponentOpt(out object objName, out object data, out string[] cols)
        {
            objName = "ComponentOpt";
            DataTable detail = _DataRow.Table.DataSet.Tables["ComponentOption"];
            BatchComponentDs.ComponentOptionRow row;
            // If no option is linked yet, a new ComponentOption row is added and its OptionsId is
            // copied into this row, linking the two. Otherwise the first row whose OptionsId
            // matches is used.
            if (_DataRow.IsOptionsIdNull())
            {
                row = (BatchComponentDs.ComponentOptionRow)detail.NewRow();
                detail.Rows.Add(row);
                _DataRow.OptionsId = row.OptionsId;
            }
            else
            {
                row = (BatchComponentDs.ComponentOptionRow)detail.Select("OptionsId=" + OptionsId)[0];
            }
            data = row;
            cols = null;
        }

        protected void __PrepareInnerItemDataSource_ComponentRmks(out object objName, out DataView dv,
                                                                  out object[] param)
        {
            int id = OpComponentId;
            string sid = id.ToString();
            DataTable detail = _DataSource.Table.DataSet.Tables["ComponentRemarks"];
            dv = new DataView(detail, "OpComponentId=" + sid, "SortSeq ASC",
                              DataViewRowState.CurrentRows);
            // This uses an item name distinct from the ComponentLocs source for the same component ID.
            objName = "ComponentRemarks_" + sid;
            param = new object[] { id };
        }

        protected void __PrepareInnerItemDataSource_Substitutes(out object objName, out DataView dv, out object[] param)
        {
            // Same shape as the ComponentLocs source, but over ComponentSubstitutes and ordered by
            // Sequence, so substitutes come back in sequence order under the name
            // "ComponentSubstitutes_" plus the id.
            int id = OpComponentId;
            string sid = id.ToString();
            DataTable detail = _DataSource.Table.DataSet.Tables["ComponentSubstitutes"];
            dv = new DataView(detail, "OpComponentId=" + sid, "Sequence ASC",
                              DataViewRowState.CurrentRows);
            objName = "ComponentSubstitutes_" + sid;
            param = new object[] { id };
        }
        #endregion


        ///<summary>
        ///根据物料编码设置子件ID
        ///</summary>
        public void SetPartId(string invCode, string[] freeItem)
        {
            // A non-empty code is checked both as inventory and as a part with its free items
            // before the part id is stored. An empty code clears ComponentId. ComponentQty is
            // recalculated in both branches, so quantities follow the new part or its absence.
            if (invCode.Length > 0)
            {
                BRReferenceBEChecker.InventoryCheck(invCode);
                BRReferenceBEChecker.PartCheck(invCode, freeItem);
                _SetProperty("ComponentId", BASBE.PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
            }
            else
            {
                SetPropertyNull("ComponentId");
            }
            ComponentQty.ReCalcByInventory();
        }

        #region CheckConeherence Methods
        /// <summary>
        /// Refuses substitution for the current part. A null SubDate on its inventory raises
        /// -1011096, and an MpsFlag equal to EnumMpsFlag raises -1011097. The checks run in that
        /// order, and null is returned when both pass. ComponentPart is dereferenced, so
        /// ComponentId must be set.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorSubstituteReplaceFlag(ItemChangeEventArgs args)
        {
            if (ComponentPart.Inventory.IsPropertyNull("SubDate"))
            {
                throw new CheckException(-1011096, this, CResource.CreateResource("U8.BOM.1011096")/*所替换的子件没有替代供应商，不能进行子件替换！*/);
            }
            if (ComponentPart.Inventory.MpsFlag == BASBE.EnumProMPSFlag.EnumMpsFlag)
            {
                throw new CheckException(-1011097, this, CResource.CreateResource("U8.BOM.1011097")/*组件性质为虚项的不可替换*/);
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Returns the ModifyComponentDefine descriptor name, not one derived from this class.
        /// </summary>
        protected override string _GetDODescriptorName()
        {
            return "SelsaRo.U8.BO.BE.ModifyComponentDefine";
        }
    }
}
