/*
 * Represents one component line of a standard bill of materials on top of a typed
 * BomComponentsRow, whose scalar properties it reads straight from the row and mostly writes
 * through _SetProperty. Child objects for options, issue locations, substitutes, quantity and
 * user-defined items are fetched on first access and created when absent. The __Prepare methods
 * say where each child's data lives in the row's DataSet; options are joined through OptionsId,
 * while locations and substitutes are joined through OpComponentId. The __CheckProperty and
 * __CheckChildFactor methods test one changed value against the part, its options, the substitutes
 * and the byproduct flag. They throw CheckException when a rule is broken; otherwise they return
 * ItemChangeEventArgs that carry the old value, or null.
 */
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using static SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs;
using SelsaRo.U8.WELNOREN.BR;
using System;
using System.Data;

namespace SelsaRo.U8.BO.BE {
    /// <summary>
    /// 标准BOM 零件行
    /// </summary>
    [WELNORENSortSeq]
    public class Component : BusinessRowItem, IComponentProperty, IDocDetailUserDefinedItems
    {
        #region { 构造 } 
        /// <summary>
        /// 构造 
        /// </summary>
        /// <param name="data">用于构造 Component的origin data</param>
        public Component(BomComponentsRow data):base(data) { }
 
        #endregion
        /// <summary>
        /// Typed view of the wrapped row; every scalar getter reads through it, so values are read
        /// live from the DataRow rather than cached in this object.
        /// </summary>
        private BomComponentsRow __DataRow { get { return _DataSource as BomComponentsRow; } }
 


        /// <summary>
        /// Read-only key of this component line; the DataView filters for ComponentLocs and
        /// Substitutes select child rows by this value.
        /// </summary>
        public Int32 OpComponentId
        {
            get
            {
                return __DataRow.OpComponentId; 
            }
        }

 
      
        /// <summary>
        /// 排列序号
        /// </summary>
        public Int32 SortSeq
        {
            get
            {
                return __DataRow.SortSeq;
            }
            set
            {
                // Goes through _SetProperty with the property name, like most setters here, rather
                // than writing the row directly as BomId and OptionsId do.
                _SetProperty("SortSeq", value);
            }

        }           


        public Int32 BomId
        {
            get
            {
                return __DataRow.BomId;
            }
            set
            {
                // Writes straight into the row instead of going through _SetProperty as the other
                // editable properties do.
                __DataRow.BomId = value;;
            }

        }           


        /// <summary>
        /// 工序序号
        /// </summary>
        public String OpSeq
        {
            get
            {
                return __DataRow.OpSeq;
            }
            set
            {
                _SetProperty("OpSeq", value);
            }

        }           


        /// <summary>
        /// 零件Id
        /// </summary>
        public Int32 ComponentId
        {
            get
            {
                return __DataRow.ComponentId;
            }
            set
            {
                // The id is stored before the quantity is recalculated, so anything
                // ReCalcByInventory reads through ComponentId or ComponentPart sees the new part.
                _SetProperty("ComponentId", value);
                ComponentQty.ReCalcByInventory();               
            }

        }           
        /// <summary>
        /// 零件引用
        /// </summary>
        public PartRefItem ComponentPart
        {
            get
            {
                // The null test comes first because a typed DataRow getter throws
                // StrongTypingException on DBNull; with a value present, the part is looked up in
                // PartRef.Instance by id.
                if(__DataRow.IsComponentIdNull()) {
                    return null; 
                }
                return PartRef.Instance[ComponentId];
            }
        }


        /// <summary>
        /// 副产品
        /// </summary>
        public Boolean ByproductFlag
        {
            get
            {
                return __DataRow.ByproductFlag;
            }
            set
            {
                _SetProperty("ByproductFlag", value);
            }
        }           

      

        /// <summary>
        /// 领料单汇总时物料属性
        /// </summary>
        public EnumProductType ProductType
        {
            get
            {
                // The stored column value is cast to the enum on read; the setter hands the enum
                // itself to _SetProperty, unlike FVFlag, which is cast to byte first.
                return (EnumProductType)__DataRow.ProductType;
            }
            set
            {
                _SetProperty("ProductType", value);
            }

        }




        /// <summary>
        /// 表体自定义项。当给的是null时，
        /// 如果是清空(或者说DefaultDataRow=null)初始化时，会自动创建(请不要检测是否是null，除非不想用它了)。
        /// 如果是添加新行，外部有设一个DefaultDataRow则会自动创建。
        /// </summary>
        public DocDetailUserDefinedItems UserDefinedItem
        {
            get
            {
                // Reuses the existing direct item if there is one and creates it only when absent,
                // so the getter returns the same object on later reads.
                DocDetailUserDefinedItems item = _GetDirectDataItem("UserDefinedItem") as DocDetailUserDefinedItems;            
                if (item == null) {
                    item = _CreateDirectDataItem("UserDefinedItem") as DocDetailUserDefinedItems ;   
                }
                return item;

            }

        }           
 

        /// <summary>
        /// 生效日期
        /// </summary>
        public DateTime EffBegDate
        {
            get
            {
                return __DataRow.EffBegDate;
            }
            set
            {
                _SetProperty("EffBegDate", value);
            }

        }           


        /// <summary>
        /// 失效日期
        /// </summary>
        public DateTime EffEndDate
        {
            get
            {
                return __DataRow.EffEndDate;
            }
            set
            {
                _SetProperty("EffEndDate", value);
            }

        }           


        /// <summary>
        /// 损耗率
        /// </summary>
        public Decimal CompScrap
        {
            get
            {
                return __DataRow.CompScrap;
            }
            set
            {
                _SetProperty("CompScrap", value);
            }

        }           


        /// <summary>
        /// 比例/固定，枚举 0:固定 1:比例
        /// </summary>
        public EnumFVFlag FVFlag
        {
            get
            {
                return (EnumFVFlag)__DataRow.FVFlag;
            }
            set
            {
                // FVFlag is held as a byte in the row, so the enum is narrowed before being
                // stored.
                _SetProperty("FVFlag", (byte)value);
            }

        }           

 


        /// <summary>
        /// 数量信息
        /// </summary>
        public ComponentQty ComponentQty
        {
            get
            {
                // Same get-or-create pattern as UserDefinedItem: the quantity item is created on
                // first use and then reused.
                ComponentQty item = _GetDirectDataItem("ComponentQty") as ComponentQty;            
                if (item == null) {
                    item = _CreateDirectDataItem("ComponentQty") as ComponentQty ;   
                }
                return item;

            }

        }           
 


        /// <summary>
        /// 零件选项
        /// </summary>
        public Int32 OptionsId
        {
            get
            {
                return __DataRow.OptionsId;
            }
            set
            {
                // Also filled in by __PrepareInnerItemDataSource_ComponentOpt when a new option
                // row is created for a component that had none.
                __DataRow.OptionsId = value;;
            }

        }           
        /// <summary>
        /// 零件选项
        /// </summary>
        public ComponentOption ComponentOpt
        {
            get
            {
                // Inner items use an explicit cast, so a wrong item type raises
                // InvalidCastException here rather than yielding null as the direct items' as-cast
                // does.
                ComponentOption item = (ComponentOption)_GetInnerDataItem("ComponentOpt");
                if (item == null)
                { 
                    item = (ComponentOption)_CreateInnerDataItem("ComponentOpt");
                }
                return item;
            }

        }




        /// <summary>
        /// 零件发料存放表
        /// </summary>
        public ComponentLocCollection ComponentLocs
        {
            get
            {
                // Location rows are fetched once and then reused; their source is the
                // OpComponentId-filtered view built by __PrepareInnerItemDataSource_ComponentLocs.
                ComponentLocCollection item = (ComponentLocCollection)_GetInnerDataItem("ComponentLocs");
                if (item == null)
                { 
                    item = (ComponentLocCollection)_CreateInnerDataItem("ComponentLocs");
                }
                return item;
            }

        }




        /// <summary>
        /// 备注
        /// </summary>
        public String Remark
        {
            get
            {
                return __DataRow.Remark;
            }
            set
            {
                _SetProperty("Remark", value);
            }

        }           


        /// <summary>
        /// 替代料
        /// </summary>
        public ComponentSubstituteCollection Substitutes
        {
            get
            {
                // Substitute rows come from the ComponentSubstitutes table filtered by this line's
                // OpComponentId and ordered by Sequence.
                ComponentSubstituteCollection item = (ComponentSubstituteCollection)_GetInnerDataItem("Substitutes");
                if (item == null)
                { 
                    item = (ComponentSubstituteCollection)_CreateInnerDataItem("Substitutes");
                }
                return item;
            }

        }


 

        /// <summary>
        /// The getter always yields 0 and the setter discards whatever is assigned.
        /// </summary>
        public Int32 VoucherTemplateID
        {
            get { return 0; }
            set { }
        }




        /// <summary>
        /// Builds a live view over the ComponentLocs table of the same DataSet, limited to this
        /// component and sorted by SortSeq. For OpComponentId 15 the filter is "OpComponentId=15"
        /// and the name is "ComponentLocs_15", so each component line gets its own distinct
        /// collection name.
        /// </summary>
        private void __PrepareInnerItemDataSource_ComponentLocs(out object objName, out DataView dv, out object[] param)
        {
            int opComponentId = OpComponentId;
            string where = opComponentId.ToString();
            DataTable table = this._DataSource.Table.DataSet.Tables["ComponentLocs"];
            // CurrentRows leaves out deleted rows and shows modified rows with their current
            // values.
            dv = new DataView( table, "OpComponentId=" + where, "SortSeq ASC", DataViewRowState.CurrentRows);
            objName = "ComponentLocs_" + where;
            param = new object[1];
            param[0] = opComponentId;
        }

        /// <summary>
        /// Supplies a single ComponentOption row for this line. A component without OptionsId gets
        /// a new row added to the table, and that row's OptionsId is copied back so later calls
        /// take the lookup branch; otherwise the existing row is found by key.
        /// </summary>
        private void __PrepareInnerItemDataSource_ComponentOpt(out object objName, out object data, out string[] cols)
        {
            objName = "ComponentOpt";
            ComponentOptionDataTable table = this.__DataRow.Table.DataSet.Tables["ComponentOption"] as ComponentOptionDataTable;
            ComponentOptionRow row;
            if (__DataRow.IsOptionsIdNull())
            {
                row = table.NewComponentOptionRow();
                table.Rows.Add(row);
                // Copies the id the new option row received on creation; if this link were
                // skipped, the next access would add yet another option row.
                __DataRow.OptionsId = row.OptionsId;
            }
            else
            {
                // FindByOptionsId yields null when no row has this key, so the option item is then
                // built over no row.
                row = table.FindByOptionsId(this.OptionsId);
            }

            data = row;
            cols = null; 

        }

        /// <summary>
        /// Same construction as for ComponentLocs but over ComponentSubstitutes ordered by
        /// Sequence; for OpComponentId 15 the name is "ComponentSubstitutes_15".
        /// </summary>
        private void __PrepareInnerItemDataSource_Substitutes(out object objName, out DataView dv, out object[] param)
        {
            int opComponentId = OpComponentId;
            string where = opComponentId.ToString();
            DataTable table = this._DataSource.Table.DataSet.Tables["ComponentSubstitutes"];
            dv = new DataView( table, "OpComponentId=" + where, "Sequence ASC", DataViewRowState.CurrentRows);
            objName = "ComponentSubstitutes_" + where;
            param = new object[1];
            param[0] = opComponentId;
        }


        /// <summary>
        /// 代码确认代理方法
        /// </summary>
        /// <param name="oldVal">旧值</param>
        /// <param name="newVal">新值</param>
        protected ItemChangeEventArgs __CheckPropertyComponentId(object oldVal, object newVal)
        {
            // __CheckPart runs first so options are only derived for a part that may be a BOM
            // component; __SetComponentOptions then sets WIPType, cost flag and warehouse from the
            // part before the rules below read them.
            this.__CheckPart();//检查零件
            this.__SetComponentOptions();//设置零件选项

            ItemChangeEventArgs args = new ItemChangeEventArgs("ComponentPart");
            //检查是否为行尾且是虚拟件，但在子表中选了标准件
            if(OpSeq == "0000" && ComponentOpt.WIPType == EnumWIPType.TrackByFV) {
                args.Warnings.Add(CResource.CreateResource("U8.BOM.1011079"));
                ComponentOpt.SetWIPType(EnumWIPType.TrackByCategory );
            }
 
            // i holds the count and j walks the substitutes; rows whose PartId is null are
            // skipped, and any substitute using the new part rejects the change.
            for (int i = Substitutes.Count, j = 0; j < i; j++ ) {
                if (!Substitutes[j].IsPropertyNull("PartId") && this.ComponentId == Substitutes[j].PartId)
                    throw new CheckException(-1011014, this,
                        CResource.CreateResource("U8.BOM.1011014"));
            }

            // The old id is recorded under the key "PartId", not "ComponentId", in args named
            // "ComponentPart".
            args.OldData["PartId"] = oldVal;
            return args;
        }

        

        /// <summary>
        /// 检查零件
        /// </summary>
        protected void __CheckPart()
        {

            // Each rejection wraps a ReferenceChangedException for the Inventory reference, naming
            // the inventory code, inside the CheckException. This first rule refuses parts whose
            // options do not allow use as a BOM component.
            if (!this.ComponentPart.Inventory.PartOption.BeBomComponent) {
                ReferenceChangedItem changedItem = new ReferenceChangedItem(ComponentPart.InvCode);
                ReferenceChangedException innerException =
                    SelsaRo.U8.BAS.BE.Exceptions.BASRefExceptionFactory.CreateReferenceChangedException(
                    EnumBASRefType.Inventory, changedItem);
                throw new CheckException(-1011034, this, CResource.CreateResource("U8.BOM.1020001",ComponentPart.InvCode),
                    innerException);
            }
            // A virtual part may not keep substitutes; the rule is checked both on part change and
            // in _CheckCoherence.
            if (this.ComponentPart.Inventory.InvAttr.IsVirtual && this.Substitutes.Count > 0)
            {
                ReferenceChangedItem changedItem = new ReferenceChangedItem(ComponentPart.InvCode);
                ReferenceChangedException innerException =
                    SelsaRo.U8.BAS.BE.Exceptions.BASRefExceptionFactory.CreateReferenceChangedException(
                    EnumBASRefType.Inventory, changedItem);
                throw new CheckException(-1011016, this,
                    CResource.CreateResource("U8.BOM.1011016"), innerException);
            }
            
        }



        /// <summary>
        /// 设置零件选项
        /// </summary>
        protected void __SetComponentOptions()
        {
            // The steps run in order, so a later one overwrites WIPType set by an earlier one. A
            // part that is both virtual and tracked ends as TrackByCategory, because the track
            // step runs last. A virtual part also has its byproduct flag cleared.
            InventoryRefItem inv = this.ComponentPart.Inventory;
            PartAttribute invAttr = this.ComponentPart.Inventory.InvAttr;
            if (invAttr.IsVirtual) {
                _SetPropertyValue("ByproductFlag", false);
                ComponentOpt.SetWIPType(EnumWIPType.Virtual);
            }            
            // The accumulated-cost flag always follows the inventory's BInTotalCost, whatever the
            // part type.
            ComponentOpt.SetAccuCostFlag(invAttr.BInTotalCost);
            if (invAttr.IsStandard) {
                ComponentOpt.SetWIPType((EnumWIPType)inv.WIPType);
            }
            if(inv.IsTrack)
            {
                ComponentOpt.SetWIPType(EnumWIPType.TrackByCategory);
            }
            if (!inv.IsPropertyNull("WhCode")) {
                // Equivalent to !ByproductFlag || !SMFlag; the warehouse default is skipped only
                // for a byproduct whose warehouse has SMFlag set, the case
                // __CheckWareHouseAndByproductFlag rejects.
                if (!ByproductFlag || (ByproductFlag && !inv.Warehouse.SMFlag)) {
                    ComponentOpt.WhCode = inv.WhCode;
                }
            }
 
        }    


        /// <summary>
        /// 代码确认代理方法
        /// </summary>
        /// <param name="oldVal">旧值</param>
        /// <param name="newVal">新值</param>
        protected ItemChangeEventArgs __CheckPropertyByproductFlag(object oldVal, object newVal)
        {
            // Validates with the ByproductFlag property as currently read, not with newVal, then
            // applies the warehouse rule; the old value goes under "ByproductFlag".
            __CheckByproductFlag(ByproductFlag);
            __CheckWareHouseAndByproductFlag();

            ItemChangeEventArgs args = new ItemChangeEventArgs("ByproductFlag");

            args.OldData["ByproductFlag"] = oldVal;
            return args;
        }


         /// <summary>
         /// 检查副产品标志
         /// </summary>
         /// <param name="bpFlag">是否当做副产品</param>
        protected void __CheckByproductFlag(bool bpFlag)
        {
            // A byproduct line may not have substitutes; this is tested before any option values
            // are touched.
            if (Substitutes.Count > 0)
            {
               if (bpFlag)
                { 
                    throw new CheckException(this, CResource.CreateResource("U8.BOM.1011017"));
                }
            }
            // Throws for a byproduct unless WIPType is already TrackByCategory, so this test runs
            // before the option reset below.
            __CheckWIPTypeAndByProductType(bpFlag, this.ComponentOpt.WIPType);
            if (bpFlag && !this.IsPropertyNull("OptionsId"))
            {
                //若设为副产品则重置零件选项
				ComponentOpt.SetWIPType(EnumWIPType.TrackByCategory);
                ComponentOpt.SetOptionalFlag(false);
				ComponentOpt.SetAccuCostFlag(false);
            }
            // ProductType is reset to ByIn when the flag is cleared and left as is when it is set.
            __RSetProductType(bpFlag);

			if (bpFlag && ComponentOpt.WIPType != EnumWIPType.TrackByCategory)
			{
                throw new CheckException(this, CResource.CreateResource("U8.BOM.1011078"));
			}
		}

        

        /// <summary>
        /// 代码确认代理方法
        /// </summary>
        /// <param name="oldVal">旧值</param>
        /// <param name="newVal">新值</param>
        protected ItemChangeEventArgs __CheckPropertyOpSeq(object oldVal, object newVal)
        {
            // The OptionsId test comes first, so a line with no linked option row passes without
            // ComponentOpt being read.
            if(OpSeq == "0000" && !this.IsPropertyNull("OptionsId")
                && ComponentOpt.WIPType == EnumWIPType.TrackByFV ) {
                throw new CheckException(-1011026, this,
                    CResource.CreateResource("U8.BOM.1011026"));
            }
            ItemChangeEventArgs args = new ItemChangeEventArgs("OpSeq");
            args.OldData["OpSeq"] = oldVal;
            return args;
        }


        

        /// <summary>
        /// 代码确认代理方法
        /// </summary>
        /// <param name="oldVal">旧值</param>
        /// <param name="newVal">新值</param>
        protected ItemChangeEventArgs __CheckPropertyCompScrap(object oldVal, object newVal)
        {
            // Unboxing needs newVal to be a boxed decimal exactly, or InvalidCastException is
            // raised; zero is accepted and only negative rates are refused.
            decimal chkval = (decimal)newVal;
            if(chkval < 0) {
                throw new CheckException(-1011091, this, CResource.CreateResource("U8.BOM.1011091"));

            }
            return null;
        }

  

        /// <summary>
        /// 检查零件生失效日期
        /// </summary>
        /// <param name="args">事件签名</param>
        protected ItemChangeEventArgs __CheckFactorEffDate(ItemChangeEventArgs args)
        {
            // Without a begin date nothing is checked and null is returned; the range itself is
            // tested only when an end date exists.
            if(IsPropertyNull("EffBegDate")) {
                return null;
            }
            //检查日期区间是否合法
            if(!IsPropertyNull("EffEndDate")) {
                BRBas.CheckDateRange(this.EffBegDate, this.EffEndDate);
            }
            
            ItemChangeEventArgs checkOidargs = new ItemChangeEventArgs("ComponentEffDate");
            // NewData["ChangedItem"] names the date field that changed. For "EffEndDate", the
            // returned args carry OldData["EffEndDate"] and the same ChangedItem.
            string msg = args.NewData["ChangedItem"].ToString();
            checkOidargs.OldData[msg] = args.OldData[msg];
            checkOidargs.NewData["ChangedItem"] = msg;
            return checkOidargs;
        }
        

        /// <summary>
        /// 检查比例/固定标志
        /// </summary>
        /// <param name="oldVal">旧值</param>
        /// <param name="newVal">新值</param>
        protected ItemChangeEventArgs __CheckPropertyFVFlag(object oldVal, object newVal)
        {
            // Without an option row or a WIPType the rule cannot apply, so null is returned;
            // otherwise FixQty together with Virtual is rejected. __CheckChildFactorWIPType
            // enforces the same pair from the WIPType side.
            if (this.IsPropertyNull("OptionsId"))
            {
                return null;
            }
            if (ComponentOpt.IsPropertyNull("WIPType")) {
                return null;
            }
            if (this.FVFlag == EnumFVFlag.FixQty &&  ComponentOpt.WIPType == EnumWIPType.Virtual)
            {
                throw new CheckException(-1011044, this, CResource.CreateResource("U8.BOM.1011044"));
            }
            
            ItemChangeEventArgs args = new ItemChangeEventArgs("FVFlag");
            args.OldData["FVFlag"] = oldVal;
            return args;
        }

        

        

        /// <summary>
        /// 检查子式替代件
        /// </summary>
        /// <param name="args">事件签名</param>
        protected ItemChangeEventArgs __CheckChildFactorSubstitutePart( ItemChangeEventArgs args)
        {
            // The substitute being added arrives in NewData under "ComponentSubstituteObject" and
            // may not be the line's own part.
            ComponentSubstitute cptSub = (ComponentSubstitute)args.NewData["ComponentSubstituteObject"];
            if (cptSub.PartId == this.ComponentId)
            {
                throw new CheckException(-1011014, this, CResource.CreateResource("U8.BOM.1011014"));
            }
            //统一替代件不能选择副产品
            bool selectByproductFlag = false;
            if (!this.IsPropertyNull("OptionsId") && ComponentOpt.WIPType == EnumWIPType.Virtual)
            {
                selectByproductFlag = true;
            }
            if (this.ByproductFlag || selectByproductFlag)
            {
                // When both conditions hold, the byproduct name is used in the message.
                string flagName = this.ByproductFlag ? "U8.BOM.Byproduct" : "U8.BOM.WIPType.Virtual" ;

                throw new CheckException(-1011015, this, CResource.CreateResource("U8.BOM.1011015", 
                    CResource.CreateResource(flagName)));
            }

            
            ItemChangeEventArgs checkOidargs = new ItemChangeEventArgs("SubstitutePart");
            checkOidargs.NewData["ComponentSubstituteObject"] = cptSub;
            return checkOidargs;
        }

        //添加WIPType和ByproductFlag当Value改变时，彼此联动Check的功能
        private void __CheckWIPTypeAndByProductType(bool byproductFlag, EnumWIPType wipType)
        {
            // Shared by the ByproductFlag and WIPType checks so the same pair rule holds whichever
            // value changes.
            if (byproductFlag && wipType != EnumWIPType.TrackByCategory)
            {
                throw new CheckException(-1011082, this, CResource.CreateResource("U8.BOM.1011082"));
            }

        }

        /// <summary>
        /// 检查子式WIPType
        /// </summary>
        /// <param name="args">事件签名</param>
        protected ItemChangeEventArgs __CheckChildFactorWIPType(ItemChangeEventArgs args)
        {
            // The option already holds the new WIPType when this runs; the old one is taken from
            // args.OldData for the returned args.
            EnumWIPType newWIPType = ComponentOpt.WIPType;
            //检查是否最后工序的领料为追缴
            if(!this.IsPropertyNull("OpSeq") && OpSeq == "0000" &&
                newWIPType == EnumWIPType.TrackByFV ) {
                throw new CheckException(-1011026, this, CResource.CreateResource("U8.BOM.1011026"));
            }
            //添加WIPType和ByproductFlag当Value改变时，彼此联动Check的功能
            __CheckWIPTypeAndByProductType(ByproductFlag, newWIPType);
            //比例方式下，不能为虚拟件
            if (!this.IsPropertyNull("FVFlag") && FVFlag == EnumFVFlag.FixQty &&
                newWIPType == EnumWIPType.Virtual)
            {
                throw new CheckException(-1011044, this, CResource.CreateResource("U8.BOM.1011044"));
            }
            //检查零件是否被锁定
            if (PartRef.Instance.IsInvalidRefItem(ComponentPart))
            {
                throw new CheckException( this, CResource.CreateResource("U8.BOM.1011083"));
            }
            //检查所选WIPType是否合法
            PartAttribute attr = this.ComponentPart.Inventory.InvAttr;
            // Virtual parts must use Virtual; tracked parts may only use TrackByCategory or
            // Virtual.
            if(attr.IsVirtual && newWIPType != EnumWIPType.Virtual) {
                throw new CheckException(-1011027, this, CResource.CreateResource("U8.BOM.1011027"));
            }
            if (ComponentPart.Inventory.IsTrack && newWIPType != EnumWIPType.TrackByCategory
                && newWIPType != EnumWIPType.Virtual)
            {
                throw new CheckException(-1011035, this, CResource.CreateResource("U8.BOM.1011035"));
            }
            // The same rule as in __CheckByproductFlag and __CheckPart seen from the WIPType side:
            // a Virtual line may not have substitutes.
            if (this.Substitutes.Count > 0 && newWIPType == EnumWIPType.Virtual)
            {
                throw new CheckException(this, CResource.CreateResource("U8.BOM.1011017"));
            }
            ItemChangeEventArgs  checkOidargs = new ItemChangeEventArgs("WIPType");
            checkOidargs.OldData["WIPType"] = args.OldData["WIPType"];
            return checkOidargs;
        }
        


        /// <summary>
        /// 检查子式套入库路线
        /// </summary>
        /// <param name="args">事件签名</param>
        protected ItemChangeEventArgs __CheckChildFactorWhCode(ItemChangeEventArgs args)
        {
            // Applies only the warehouse-versus-byproduct rule and returns null, so no change args
            // are produced.
            __CheckWareHouseAndByproductFlag();
            return null;
        }


        private void __CheckWareHouseAndByproductFlag()
        {
            // Fires only when the option's warehouse reference is valid, has SMFlag set, and the
            // line is a byproduct.
            if (WarehouseRef.Instance.IsValidRefItem(this.ComponentOpt.Warehouse) &&
                this.ComponentOpt.Warehouse.SMFlag && this.ByproductFlag)
            {
                throw new CheckException(-1011810, this, 
                    CResource.CreateResource("U8.BOM.1011811"));
            }
        }


        /// <summary>
        /// 检查子式设计/计划用料系数
        /// </summary>
        /// <param name="args">事件签名</param>
        protected ItemChangeEventArgs __CheckChildFactorPlanFactor(ItemChangeEventArgs args)
        {
            // No rule is applied to the plan factor; the old value is only passed on.
            ItemChangeEventArgs  checkOidargs = new ItemChangeEventArgs("PlanFactor");            
            checkOidargs.OldData["PlanFactor"] = args.OldData["PlanFactor"];
            return checkOidargs;
        }
        

        /// <summary>
        /// 检查子式累计领料标志
        /// </summary>
        /// <param name="args">事件签名</param>
        protected ItemChangeEventArgs __CheckChildFactorAccuCostFlag(ItemChangeEventArgs args)
        {
            bool Value = ComponentOpt.AccuCostFlag;
            // The null test guards the typed getter, which would throw on DBNull; a byproduct may
            // not carry the accumulated-cost flag.
            if(!this.IsPropertyNull("ByproductFlag") && this.ByproductFlag) {
                if(Value) {
                    throw new CheckException(-1011028, this, 
                        CResource.CreateResource("U8.BOM.1011028"));

                }
            } 
            
            ItemChangeEventArgs  checkOidargs = new ItemChangeEventArgs("AccuCostFlag");            
            checkOidargs.OldData["AccuCostFlag"] = args.OldData["AccuCostFlag"];
            return checkOidargs;
		}

        /// <summary>
        /// 检查子式可选特性标志
        /// </summary>
        /// <param name="args">事件签名</param>
        protected ItemChangeEventArgs __CheckChildFactorOptionalFlag(ItemChangeEventArgs args)
        {
            bool Value = ComponentOpt.OptionalFlag;
            // Same pattern as the accumulated-cost check: a byproduct may not be marked optional.
            if (!this.IsPropertyNull("ByproductFlag") && this.ByproductFlag)
            {
                if (Value)
                {
                    throw new CheckException(-1011024, this,
                        CResource.CreateResource("U8.BOM.1011024"));

                }
            }

            ItemChangeEventArgs checkOidargs = new ItemChangeEventArgs("OptionalFlag");
            checkOidargs.OldData["OptionalFlag"] = args.OldData["OptionalFlag"];
            return checkOidargs;
        }        

 
        /// <summary>
        /// 校验当前实体内的相关数据的一致性
        /// </summary>
        /// <remarks>
        /// <para>
        /// 1.校验子对象的关联值一致性；
        /// </para>
        /// <para>
        /// 2.默认实现为直接检查固有属性及所有已实例化子对象的<see cref="SelsaRo.U8.Framework.BE.BusinessItem.CheckCoherence()">BusinessItem.CheckCoherence()</see>方法
        /// 。如果要根据具体业务规则来进行不一致性检查
        /// ，请重载此方法。
        /// </para>
        /// </remarks>
        /// <exception cref="SelsaRo.U8.Framework.BE.Exceptions.CheckException">
		/// 数据一致性检查失败时，将抛出<see cref="SelsaRo.U8.Framework.BE.Exceptions.CheckException">CheckException</see>。
		/// </exception>
        protected override void _CheckCoherence()
        {
            // The part rule always runs; options are checked only when an option row is linked,
            // and substitutes only when any exist.
            this.__CheckPart();

            if (!IsPropertyNull("OptionsId")) {
                ComponentOpt.CheckCoherence();
            }
            if (Substitutes.Count > 0) {
                Substitutes.CheckCoherence();
            }
        }

		/// <summary>
		/// 设同时设置ByproductFlag和ProductType属性
		/// </summary>
		public void SetByproductFlag(Boolean aByproductFlag)
		{
            // Sets the flag with _SetPropertyValue and then aligns ProductType, rather than using
            // the _SetProperty path the ByproductFlag setter takes.
            _SetPropertyValue("ByproductFlag", aByproductFlag);

			__RSetProductType(aByproductFlag);
		}

		private void __RSetProductType(Boolean aByproductFlag)
		{
			// Writes only when the value differs, so a non-byproduct already set to ByIn is left
			// untouched.
			if (!aByproductFlag && this.ProductType != EnumProductType.ByIn)
			{
                _SetPropertyValue("ProductType", EnumProductType.ByIn);
            }
		}

        /// <summary>
        /// 暂时借用U8Man中设PartId。QTY重新计算
        /// </summary>
        public void SetPartId(string invCode, string[] freeItem)
        {
            // An empty code clears ComponentId; a non-empty one is checked as inventory and as a
            // part with its free items before the id is resolved, so a failed check leaves the row
            // unchanged. invCode must not be null.
            if(invCode.Length>0)
            {
                BRReferenceBEChecker.InventoryCheck(invCode);
                BRReferenceBEChecker.PartCheck(invCode, freeItem);
                // The id goes through _SetProperty directly rather than the ComponentId setter, so
                // the quantity is recalculated explicitly after both branches.
                _SetProperty("ComponentId",PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
            }
            else
            {
                this.SetPropertyNull("ComponentId");
            }
            this.ComponentQty.ReCalcByInventory();
        }


        /// <summary>
        /// 判断该Component是否存在替代料
        /// </summary>
        public bool SubFlag
        {
            get
            {
                // True only when at least one substitute row exists for this line.
                return this.Substitutes != null && this.Substitutes.Count > 0;
            }
        }

        /// <summary>
        /// 检查子式替换料
        /// </summary>
        /// <param name="args">事件签名</param>
        protected ItemChangeEventArgs __CheckChildFactorSubstituteReplaceFlag(ItemChangeEventArgs args)
        {
            // Marking a substitute as a replacement requires the part's inventory to have a
            // SubDate and not to be flagged for MPS.
            if (this.ComponentPart.Inventory.IsPropertyNull("SubDate"))
            {
                throw new CheckException(-1011096, this,
                    CResource.CreateResource("U8.BOM.1011096"));
            }
            if (this.ComponentPart.Inventory.MpsFlag == EnumProMPSFlag.EnumMpsFlag)
            {
                throw new CheckException(-1011097, this,
                    CResource.CreateResource("U8.BOM.1011097"));
            }
            return null;
        }

            
        
        #region { 直接挂接数据项目数据源方法 }
        
        /// <summary>
        /// Direct items only need a name; null cols leaves the column selection unset.
        /// </summary>
        protected void __PrepareDirectItemDataSource_ComponentQty(out object objName,  out string[] cols)
        {
            objName = "ComponentQty";
            cols = null;
        }
        protected void __PrepareDirectItemDataSource_UserDefinedItem(out object objName,  out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }




        #endregion 
 

 

    }//end of class
}//end of namespace
