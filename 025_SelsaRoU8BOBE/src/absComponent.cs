/*
 * Models one bill-of-materials component held in the first BomComponents row of a
 * BatchComponentDs, exposing its columns as typed properties. Setters mostly go through
 * _SetProperty by column name, while getters read the typed row directly. The option, location and
 * substitute items are built lazily on first access, from data sources that the matching
 * __Prepare... methods cut from sibling tables of the same DataSet by OpComponentId. The
 * __CheckProperty... and __CheckChildFactor... methods enforce the rules linking part attributes,
 * work-in-process type, byproduct flag and operation sequence; they throw CheckException on a
 * violation or return ItemChangeEventArgs carrying the old value. AddComponentDefine defaults
 * OpSeq on init, and ModifyComponentDefine adds date fields that fill their own defaults when
 * read.
 */
#pragma warning disable 1591
namespace SelsaRo.U8.BO.BE
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using SelsaRo.U8.Framework.BE;
	using SelsaRo.U8.WELNOREN.DOSchema.BO;
	using SelsaRo.U8.WELNOREN.BFDispatcher;
	using SelsaRo.U8.Framework.BE.Exceptions;
	using SelsaRo.U8.WELNOREN.BE;
	using SelsaRo.U8.BAS.BE;
	using SelsaRo.U8.WELNOREN.BR;
	using SelsaRo.U8.Framework.Resource;
	using SelsaRo.U8.WELNOREN.Common;

	/// <summary>
	/// Abstract base shared by the add and modify component definitions; each instance works on row
	/// 0 of its dataset's BomComponents table.
	/// </summary>
	public abstract class absComponent : BusinessEntity, IComponentProperty, IDocDetailUserDefinedItems
	{
		/// <summary>
		/// Makes sure a row exists, then binds to row 0 only, so any further BomComponents rows are
		/// ignored. With a fresh BatchComponentDs, one blank row with column defaults is added
		/// first. _Init is virtual and runs here, before any derived constructor body.
		/// </summary>
		public absComponent(string aName, BatchComponentDs aData)
			: base(aName, aData)
		{
			if (aData.BomComponents.Rows.Count == 0)
			{
				BatchComponentDs.BomComponentsRow _row = aData.BomComponents.NewBomComponentsRow();
				aData.BomComponents.AddBomComponentsRow(_row);
			}
			_Init(aData.BomComponents[0]);
		}

		/// <summary>
		/// Every getter below reads through this cast of the bound data source.
		/// </summary>
		protected BatchComponentDs.BomComponentsRow _DataRow
		{
			get
			{
				return this._DataSource as BatchComponentDs.BomComponentsRow;
			}
		}

		/// <summary>
		/// Read-only key that the location and substitute views below filter on.
		/// </summary>
		public int OpComponentId
		{
			get
			{
				return _DataRow.OpComponentId;
			}
		}
		/// <summary>
		/// Getters use the typed row accessors, which throw for a DBNull column, so callers that
		/// may meet nulls test IsPropertyNull first, as the check methods do.
		/// </summary>
		public int SortSeq
		{
			set
			{
				this._SetProperty("SortSeq", value);
			}
			get
			{
				return _DataRow.SortSeq;
			}
		}
		public string OpSeq
		{
			set
			{
				this._SetProperty("OpSeq", value);
			}
			get
			{
				return _DataRow.OpSeq;
			}
		}
		public int ComponentId
		{
			set
			{
				this._SetProperty("ComponentId", value);
			}
			get
			{
				return _DataRow.ComponentId;
			}
		}
		/// <summary>
		/// Null when ComponentId is unset; otherwise the part is looked up in PartRef.Instance by
		/// id.
		/// </summary>
		public PartRefItem ComponentPart
		{
			get
			{
				if(_DataRow.IsComponentIdNull())
					return null;
				return PartRef.Instance[this.ComponentId];
			}
		}
		public bool ByproductFlag
		{
			set
			{
				this._SetProperty("ByproductFlag", value);
			}
			get
			{
				return _DataRow.ByproductFlag;
			}
		}
		/// <summary>
		/// Stored as a number in the row and cast to the enum on read.
		/// </summary>
		public EnumProductType ProductType
		{
			set
			{
				this._SetProperty("ProductType", value);
			}
			get
			{
                return (EnumProductType)_DataRow.ProductType;
			}
		}
		public System.DateTime EffBegDate
		{
			set
			{
				this._SetProperty("EffBegDate", value);
			}
			get
			{
				return _DataRow.EffBegDate;
			}
		}
		public System.DateTime EffEndDate
		{
			set
			{
				this._SetProperty("EffEndDate", value);
			}
			get
			{
				return _DataRow.EffEndDate;
			}
		}
		public decimal CompScrap
		{
			set
			{
				this._SetProperty("CompScrap", value);
			}
			get
			{
				return _DataRow.CompScrap;
			}
		}
		/// <summary>
		/// The setter hands the value to _SetProperty as a byte, and the getter casts the stored
		/// value back to the enum.
		/// </summary>
		public EnumFVFlag FVFlag
		{
			set
			{
				this._SetProperty("FVFlag", (byte)value);
			}
			get
			{
				return (EnumFVFlag)_DataRow.FVFlag;
			}
		}
		/// <summary>
		/// Created on first read under the name "ComponentQty", which matches the direct-item
		/// preparer below, and fetched from the entity on later reads.
		/// </summary>
		public ComponentQty ComponentQty
		{
			get
			{
				ComponentQty _item = this._GetDirectDataItem("ComponentQty") as ComponentQty;
				if (_item == null)
					_item = this._CreateDirectDataItem("ComponentQty") as ComponentQty;
				return _item;
			}
		}
		/// <summary>
		/// Unlike the other setters, this one writes straight to the row instead of going through
		/// _SetProperty.
		/// </summary>
		public int OptionsId
		{
			set
			{
				_DataRow.OptionsId = value;
			}
			get
			{
				return _DataRow.OptionsId;
			}
		}
		/// <summary>
		/// Reading this can add a row to the ComponentOption table when OptionsId is null (see
		/// __PrepareInnerItemDataSource_ComponentOpt), which is why several checks test OptionsId
		/// before touching it.
		/// </summary>
		public ComponentOption ComponentOpt
		{
			get
			{
				ComponentOption _innerItem = (ComponentOption)this._GetInnerDataItem("ComponentOpt");
				if (_innerItem == null)
					_innerItem = (ComponentOption)this._CreateInnerDataItem("ComponentOpt");
				return _innerItem;
			}
		}
		public ComponentLocCollection ComponentLocs
		{
			get
			{
				ComponentLocCollection _innerItem = (ComponentLocCollection)this._GetInnerDataItem("ComponentLocs");
				if (_innerItem == null)
					_innerItem = (ComponentLocCollection)this._CreateInnerDataItem("ComponentLocs");
				return _innerItem;
			}
		}
		/// <summary>
		/// Returns null for an unset remark instead of reading the typed column, which would throw
		/// on DBNull.
		/// </summary>
		public string Remark
		{
			set
			{
				this._SetProperty("Remark", value);
			}
			get
			{
				string s = null;
				if (!this.IsPropertyNull("Remark"))
					s =(string) this._GetPropertyValue("Remark");
				return s;
			}
		}
		public ComponentSubstituteCollection Substitutes
		{
			get
			{
				ComponentSubstituteCollection _innerItem = (ComponentSubstituteCollection)this._GetInnerDataItem("Substitutes");
				if (_innerItem == null)
					_innerItem = (ComponentSubstituteCollection)this._CreateInnerDataItem("Substitutes");
				return _innerItem;
			}
		}
		/// <summary>
		/// Components carry no common item.
		/// </summary>
		public override EntityCommonItem CommonItem
		{
			get
			{
				return null;
			}
		}
		public DocDetailUserDefinedItems UserDefinedItem
		{
			get
			{
				var item = (DocDetailUserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
				if (item == null)
					item = this._CreateDirectDataItem("UserDefinedItem") as DocDetailUserDefinedItems;
				return item;
			}
		}

		#region Methods

        /// <summary>
        /// Supplies the item name for ComponentQty; a null column list is passed on as is.
        /// </summary>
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
        /// <summary>
        /// Builds a view of ComponentLocs rows for this component only, ordered by SortSeq. For
        /// OpComponentId 12 the filter is "OpComponentId=12" and the name "ComponentLocs_12", so
        /// each component gets its own named collection.
        /// </summary>
        protected void __PrepareInnerItemDataSource_ComponentLocs(out object objName, out DataView dv, out object[] param)
        {
            int opComponentId = this.OpComponentId;
            string filter = opComponentId.ToString();
            DataTable tb = this._DataSource.Table.DataSet.Tables["ComponentLocs"];
            dv = new DataView(tb, "OpComponentId=" + filter, "SortSeq ASC", DataViewRowState.CurrentRows);
            objName = "ComponentLocs_" + filter;
            param = new object[] { opComponentId };
        }
        /// <summary>
        /// When no option is linked yet, adds an empty ComponentOption row and copies its OptionsId
        /// back, linking the component to it. Otherwise it finds the linked row by id; a typed Find
        /// returns null if no row has that id.
        /// </summary>
        protected void __PrepareInnerItemDataSource_ComponentOpt(out object objName, out object data, out string[] cols)
        {
            objName = "ComponentOpt";
            var _table = this._DataRow.Table.DataSet.Tables["ComponentOption"] as BatchComponentDs.ComponentOptionDataTable;
            BatchComponentDs.ComponentOptionRow _row;
            if (this._DataRow.IsOptionsIdNull())
            {
                //创建一空的
                _row = _table.NewComponentOptionRow();
                _table.Rows.Add(_row);
                this._DataRow.OptionsId = _row.OptionsId;
            }
            else
            {
                _row = _table.FindByOptionsId(this.OptionsId);
            }
            data = _row;
            cols = null;
        }
        /// <summary>
        /// Same scheme as ComponentLocs, over ComponentSubstitutes sorted by Sequence; for id 12
        /// the name is "ComponentSubstitutes_12".
        /// </summary>
        protected void __PrepareInnerItemDataSource_Substitutes(out object objName, out DataView dv, out object[] param)
        {
            int opComponentId = this.OpComponentId;

            string filter = opComponentId.ToString();
            DataTable tb = this._DataSource.Table.DataSet.Tables["ComponentSubstitutes"];
            dv = new DataView(tb, "OpComponentId=" + filter, "Sequence ASC", DataViewRowState.CurrentRows);
            objName = "ComponentSubstitutes_" + filter;
            param = new object[] { opComponentId };
        }
        #region __CheckPropertyComponentId
        /// <summary>
        /// Runs the part check first, so an unusable part is rejected before __SetComponentOptions
        /// copies its attributes into the option. An OpSeq "0000" with Push then gets a warning and
        /// is switched to PushOp rather than rejected. Last, a substitute equal to the new part
        /// throws. The returned args are named "ComponentPart" and keep the old id under "PartId".
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyComponentId(object oldVal, object newVal)
        {


            //发生变化时的执行逻辑。
            __CheckPart();
            __SetComponentOptions();

            ItemChangeEventArgs args = new ItemChangeEventArgs("ComponentPart");


            if (!this.IsPropertyNull("OpSeq") && this.OpSeq == "0000" && this.ComponentOpt.WIPType == EnumWIPType.Push)
            {
                args.Warnings.Add(CResource.CreateResource("U8.BOM.1011079"));//“0000工序的组件推转类型不能设置为【推工序阀门】,将自动调整为推工序。”
                this.ComponentOpt.SetWIPType(EnumWIPType.PushOp);
            }

            // The substitute count is read once into ii before the loop.
            for (int i = 0, ii = this.Substitutes.Count; i < ii; i++)
            {
                if (!this.Substitutes[i].IsPropertyNull("PartId")
                    && this.ComponentId == this.Substitutes[i].PartId)
                {
                    throw new CheckException(-1011014, this, CResource.CreateResource("U8.BOM.1011014"));
                    //“变更的遗留项的替代料号不能是选择的替代料。”
                }
            }
            args.OldData["PartId"] = oldVal;
            return args;
        }
        /// <summary>
        /// Expects ComponentId to be set, since ComponentPart is null otherwise. Both failures
        /// attach a ReferenceChangedException built from the part's InvCode.
        /// </summary>
        protected void __CheckPart()
        {
            //检查物料是否为组件。
            if (!this.ComponentPart.Inventory.PartOption.BeBomComponent)
            {
                // “物料{0}不是组件”
                ReferenceChangedItem changedItem1 = new ReferenceChangedItem(this.ComponentPart.InvCode);
                ReferenceChangedException refException1 = SelsaRo.U8.BAS.BE.Exceptions.BASRefExceptionFactory.CreateReferenceChangedException(EnumBASRefType.Part, changedItem1);
                throw new CheckException(-1011034, this, CResource.CreateResource("U8.BOM.1020001", new object[] { this.ComponentPart.InvCode }), refException1);
            }
            else
            {
                if (this.ComponentPart.Inventory.InvAttr.IsVirtual && this.Substitutes.Count > 0)
                {
                    //虚拟件不能存在替代料
                    ReferenceChangedItem changedItem = new ReferenceChangedItem(this.ComponentPart.InvCode);
                    ReferenceChangedException refException = SelsaRo.U8.BAS.BE.Exceptions.BASRefExceptionFactory.CreateReferenceChangedException(EnumBASRefType.Part, changedItem);
                    throw new CheckException(-1011016, this, CResource.CreateResource("U8.BOM.1011016"), refException);
                }
            }
        }

        /// <summary>
        /// 自动捷动组件属性
        /// </summary>
        protected void __SetComponentOptions()
        {
            InventoryRefItem invRef = this.ComponentPart.Inventory;
            PartAttribute invAttr = this.ComponentPart.Inventory.InvAttr;
            if (invAttr.IsVirtual)
            {
                this._SetPropertyValue("ByproductFlag", false);
                this.ComponentOpt.SetWIPType(EnumWIPType.Virtual);
            }
            this.ComponentOpt.SetAccuCostFlag(invAttr.BInTotalCost);
            if (invAttr.IsStandard)
            {
                this.ComponentOpt.SetWIPType((EnumWIPType)invRef.WIPType);
            }
            if (invRef.IsTrack)
            {
                this.ComponentOpt.SetWIPType(EnumWIPType.PushOp);
            }
            if (invRef.IsPropertyNull("WhCode"))
            {
                return;
            }
            // Same as "not byproduct or warehouse has no SMFlag": for a byproduct whose inventory
            // warehouse has SMFlag set, the option's current WhCode is left unchanged.
            if (!this.ByproductFlag || this.ByproductFlag && !invRef.Warehouse.SMFlag)
            {
                this.ComponentOpt.WhCode = invRef.WhCode;
            }
        }
        /// <summary>
        /// Only validates; returns null rather than change arguments.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorWhCode(ItemChangeEventArgs args)
        {
            this.__CheckWareHouseAndByproductFlag();
            return null;
        }
        #endregion

        #region __CheckPropertyByproductFlag
        /// <summary>
        /// Checks the flag as read from the row, not newVal, then rejects a byproduct stored in a
        /// warehouse with SMFlag set.
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyByproductFlag(object oldVal, object newVal)
        {
            this.__CheckByproductFlag(this.ByproductFlag);
            this.__CheckWareHouseAndByproductFlag();

            ItemChangeEventArgs args = new ItemChangeEventArgs("ByproductFlag");
            args.OldData["ByproductFlag"] = oldVal;
            return args;
        }
        /// <summary>
        /// Order matters: substitutes are rejected first, then option defaults are applied when an
        /// option row exists, then ProductType is reset for a non-byproduct.
        /// </summary>
        protected void __CheckByproductFlag(bool bpFlag)
        {
            //如果是副件，不能存在替代料
            if (this.Substitutes.Count > 0)
            {
                if (bpFlag)
                    throw new CheckException(this, CResource.CreateResource("U8.BOM.1011017"));//“设置替代料时，不能再设置为副品。”
            }
            // When the OptionsId is null, no option row is created here. For a byproduct, the check
            // of WIPType further down still reads ComponentOpt, and that read creates an empty option row.
            if (bpFlag && !this.IsPropertyNull("OptionsId"))
            {
                this.ComponentOpt.SetWIPType(EnumWIPType.PushOp);
                this.ComponentOpt.SetOptionalFlag(false);
                this.ComponentOpt.SetAccuCostFlag(false);
            }
            // Only acts when bpFlag is false.
            this.__RSetProductType(bpFlag);
            // This runs only for a byproduct. A byproduct whose WIPType is not PushOp is
            // rejected here.
            if (bpFlag && this.ComponentOpt.WIPType != EnumWIPType.PushOp)
            {
                throw new CheckException(this, CResource.CreateResource("U8.BOM.1011078"));//“副件必须是组件推转不能选择了其他属性。”
            }
        }

        /// <summary>
        /// IsValidRefItem is tested before SMFlag is read from the warehouse.
        /// </summary>
        private void __CheckWareHouseAndByproductFlag()
        {
            //存在副产品组件的仓库圈存属性变为true
            if (WarehouseRef.Instance.IsValidRefItem(this.ComponentOpt.Warehouse) && this.ComponentOpt.Warehouse.SMFlag && this.ByproductFlag)
            {
                //“仓库圈存时，不能设置副品。”
                throw new CheckException(-1011810, this, CResource.CreateResource("U8.BOM.1011811"));
            }
        }
        #endregion

        #region __CheckPropertyOpSeq
        /// <summary>
        /// Unlike the ComponentId path, a Push component on OpSeq "0000" is rejected here instead
        /// of being adjusted. The OptionsId test keeps this check from creating an option row.
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyOpSeq(object oldVal, object newVal)
        {
            if (!this.IsPropertyNull("OpSeq") && this.OpSeq == "0000" && !this.IsPropertyNull("OptionsId"))
                if (this.ComponentOpt.WIPType == EnumWIPType.Push)
                {
                    throw new CheckException(-1011026, this, CResource.CreateResource("U8.BOM.1011026"));//“0000工序不能存在推转组件”
                }
            ItemChangeEventArgs args = new ItemChangeEventArgs("OpSeq");
            args.OldData["OpSeq"] = oldVal;
            return args;
        }
        #endregion

        #region __CheckPropertyCompScrap
        /// <summary>
        /// Zero is allowed and only negative rates throw. Returns null, so no change arguments are
        /// produced.
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyCompScrap(object oldVal, object newVal)
        {
            decimal scrap = (decimal)newVal;
            if (scrap < 0)
            {
                throw new CheckException(-1011091, this, CResource.CreateResource("U8.BOM.1011091"));//“组件损耗率不能是负数。”
            }
            return null;
        }
        #endregion

        #region __CheckChildFactorEffDate
        /// <summary>
        /// Returns null when the begin date is unset. The range is checked only when both dates are
        /// set. The changed property's name comes from NewData["ChangedItem"]; for "EffEndDate",
        /// the old EffEndDate value is copied into the new "ComponentEffDate" args.
        /// </summary>
        protected ItemChangeEventArgs __CheckFactorEffDate(ItemChangeEventArgs args)
        {
            if (this.IsPropertyNull("EffBegDate"))
            {
                return null;
            }
            if (!this.IsPropertyNull("EffEndDate"))
            {
                BRBas.CheckDateRange(this.EffBegDate, this.EffEndDate);
            }
            ItemChangeEventArgs _args = new ItemChangeEventArgs("ComponentEffDate");
            string propertyName = args.NewData["ChangedItem"].ToString();
            _args.OldData[propertyName] = args.OldData[propertyName];
            _args.NewData["ChangedItem"] = propertyName;
            return _args;
        }
        #endregion

        #region __CheckPropertyFVFlag
        /// <summary>
        /// Both early returns avoid reading ComponentOpt when no option row or no WIPType exists,
        /// so checking FVFlag never creates an option.
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyFVFlag(object oldVal, object newVal)
        {
            if (this.IsPropertyNull("OptionsId"))
            {
                return null;
            }
            if (this.ComponentOpt.IsPropertyNull("WIPType"))
            {
                return null;
            }
            if (this.FVFlag == EnumFVFlag.Fix && this.ComponentOpt.WIPType == EnumWIPType.Virtual)
            {
                //“在组件推工序、推空、推转时才能选择先定后倒。”
                throw new CheckException(-1011044, this, CResource.CreateResource("U8.BOM.1011044"));
            }
            return null;
        }
        #endregion

        #region __CheckChildFactorSubstitutePart
        /// <summary>
        /// A substitute equal to the component part always throws. Otherwise a byproduct or virtual
        /// component cannot take substitutes, and the message names the byproduct case when both
        /// hold.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorSubstitutePart(ItemChangeEventArgs args)
        {
            ComponentSubstitute substitute = (ComponentSubstitute)args.NewData["ComponentSubstituteObject"];
            int id = substitute.PartId;
            if (id == this.ComponentId)
            {
                throw new CheckException(-1011014, this, CResource.CreateResource("U8.BOM.1011014"));//“变更的遗留项的替代料号不能是选择的替代料。”
            }

            bool bIsVirtual = false;
            // WIPType is consulted only when an option row exists, to avoid creating one.
            if (!this.IsPropertyNull("OptionsId") && this.ComponentOpt.WIPType == EnumWIPType.Virtual)
            {
                bIsVirtual = true;
            }
            if (this.ByproductFlag || bIsVirtual)
            {
                string state;
                if (this.ByproductFlag)
                {
                    state = "U8.BOM.Byproduct";
                }
                else
                {
                    state = "U8.BOM.WIPType.Virtual";
                }
                //{0}不能有替代料
                throw new CheckException(-1011015, this, CResource.CreateResource("U8.BOM.1011015", new object[] { CResource.CreateResource(state) }));
            }
            return new ItemChangeEventArgs("SubstitutePart");
        }
        #endregion

        #region __CheckChildFactorWIPType
        /// <summary>
        /// Validates a new WIPType against every rule that depends on it. The invalid-part test
        /// comes before InvAttr is read, so an unresolved part raises a CheckException rather than
        /// a null dereference.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorWIPType(ItemChangeEventArgs args)
        {
            EnumWIPType wipType = this.ComponentOpt.WIPType;
            if (!this.IsPropertyNull("OpSeq") && (this.OpSeq == "0000" && (wipType == EnumWIPType.Push)))
            {
                throw new CheckException(-1011026, this, CResource.CreateResource("U8.BOM.1011026"));
            }
            if (this.ByproductFlag && wipType != EnumWIPType.PushOp)
            {
                throw new CheckException(-1011082, this, CResource.CreateResource("U8.BOM.1011082"));
            }
            if (!this.IsPropertyNull("FVFlag") && this.FVFlag == EnumFVFlag.Fix && wipType == EnumWIPType.Virtual)
            {
                throw new CheckException(-1011044, this, CResource.CreateResource("U8.BOM.1011044"));
            }
            if (PartRef.Instance.IsInvalidRefItem(this.ComponentPart))
            {
                throw new CheckException(this, CResource.CreateResource("U8.BOM.1011083"));
            }
            PartAttribute attr = this.ComponentPart.Inventory.InvAttr;

            if (attr.IsVirtual && wipType != EnumWIPType.Virtual)
            {
                throw new CheckException(-1011027, this, CResource.CreateResource("U8.BOM.1011027"));//“虚拟件必须推空”
            }
            // Tracked parts accept only PushOp or Virtual.
            if (this.ComponentPart.Inventory.IsTrack && wipType != EnumWIPType.PushOp && wipType != EnumWIPType.Virtual)
            {
                throw new CheckException(-1011035, this, CResource.CreateResource("U8.BOM.1011035"));//“成台件必须为推工序或推空组件。”
            }
            if (this.Substitutes.Count > 0 && wipType == EnumWIPType.Virtual)
            {
                throw new CheckException(this, CResource.CreateResource("U8.BOM.1011017"));
                //U8.BOM.1011017	设置了替代料时，不能推空材料等。
            }
            ItemChangeEventArgs _args = new ItemChangeEventArgs("WIPType");
            _args.OldData["WIPType"] = args.OldData["WIPType"];
            return _args;
        }
        #endregion

        #region __CheckChildFactorPlanFactor
        /// <summary>
        /// Performs no check and only forwards the old PlanFactor value.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorPlanFactor(ItemChangeEventArgs args)
        {
            ItemChangeEventArgs _args = new ItemChangeEventArgs("PlanFactor");
            _args.OldData["PlanFactor"] = args.OldData["PlanFactor"];
            return _args;
        }
        #endregion

        #region __CheckChildFactorAccuCostFlag
        /// <summary>
        /// Throws only when ByproductFlag is set, true, and the accumulated-cost flag is true; an
        /// unset ByproductFlag skips the check.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorAccuCostFlag(ItemChangeEventArgs args)
        {
            bool cost = this.ComponentOpt.AccuCostFlag;
            if (!this.IsPropertyNull("ByproductFlag"))
            {
                if (this.ByproductFlag)
                {
                    if (cost)
                    {
                        throw new CheckException(-1011028, this, CResource.CreateResource("U8.BOM.1011028"));//“副件不能存在累计成本”
                    }
                }
            }
            ItemChangeEventArgs _args = new ItemChangeEventArgs("AccuCostFlag");
            _args.OldData["AccuCostFlag"] = args.OldData["AccuCostFlag"];
            return _args;
        }
        #endregion

        #region __CheckChildFactorOptionalFlag
        /// <summary>
        /// Same pattern as the accumulated-cost check, applied to OptionalFlag.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorOptionalFlag(ItemChangeEventArgs args)
        {
            bool optional = this.ComponentOpt.OptionalFlag;
            if (!this.IsPropertyNull("ByproductFlag"))
            {
                if (this.ByproductFlag)
                {
                    if (optional)
                    {
                        throw new CheckException(-1011024, this, CResource.CreateResource("U8.BOM.1011024"));//“副件不能存在自动折合”
                    }
                }
            }
            ItemChangeEventArgs _args = new ItemChangeEventArgs("OptionalFlag");
            _args.OldData["OptionalFlag"] = args.OldData["OptionalFlag"];
            return _args;
        }
        #endregion
        /// <summary>
        /// Validates the part, then the option only if one is linked, so no empty option row is
        /// created, and the substitutes only if there are any.
        /// </summary>
        protected override void _CheckCoherence()
        {
            this.__CheckPart();
            if (!this.IsPropertyNull("OptionsId"))
            {
                this.ComponentOpt.CheckCoherence();
            }
            if (this.Substitutes.Count > 0)
            {
                this.Substitutes.CheckCoherence();
            }
        }

        /// <summary>
        /// Stores the flag with _SetPropertyValue rather than the property setter and resets
        /// ProductType when the flag is cleared.
        /// </summary>
        public void SetByproductFlag(bool aByproductFlag)
        {
            this._SetPropertyValue("ByproductFlag", aByproductFlag);
            this.__RSetProductType(aByproductFlag);
        }
        /// <summary>
        /// A true flag leaves ProductType as it is; a false flag forces it back to Component when
        /// it differs.
        /// </summary>
        private void __RSetProductType(bool aByproductFlag)
        {
            if (!aByproductFlag && this.ProductType != EnumProductType.Component)
            {
                this._SetPropertyValue("ProductType", EnumProductType.Component);
            }
        }
        /// <summary>
        /// 设置物料ID
        /// </summary>
        /// <param name="invCode"></param>
        /// <param name="freeItem"></param>
        public void SetPartId(string invCode, string[] freeItem)
        {
            // invCode must not be null. An empty code clears ComponentId; otherwise the inventory
            // and part are checked before the part id, resolved from code and free items, is
            // stored. Quantity is recalculated in both cases.
            if (invCode.Length > 0)
            {
                BRReferenceBEChecker.InventoryCheck(invCode);
                BRReferenceBEChecker.PartCheck(invCode, freeItem);
                this._SetProperty("ComponentId", PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
            }
            else
            {
                this.SetPropertyNull("ComponentId");
            }
            this.ComponentQty.ReCalcByInventory();
        }
        #endregion 
        /// <summary>
        /// Always false for components.
        /// </summary>
        public bool SubFlag
        {
            get
            {
                return false;
			}
		} 

		/// <summary>
		/// Rejects an unresolved part, an inventory without SubDate, or an inventory whose MpsFlag
		/// is EnumMpsFlag, and otherwise returns null. The first case reuses the code -1011096 with
		/// the U8.BOM.1011083 message.
		/// </summary>
		protected ItemChangeEventArgs __CheckChildFactorSubstituteReplaceFlag(ItemChangeEventArgs args)
		{
			if (PartRef.Instance.IsInvalidRefItem(this.ComponentPart))
			{
				throw new CheckException(-1011096, this, CResource.CreateResource("U8.BOM.1011083"));
			}

			if (this.ComponentPart.Inventory.IsPropertyNull("SubDate"))
			{
				throw new CheckException(-1011096, this, CResource.CreateResource("U8.BOM.1011096"));
			}
			if (this.ComponentPart.Inventory.MpsFlag == EnumProMPSFlag.EnumMpsFlag) 
			{			
				throw new CheckException(-1011097, this, CResource.CreateResource("U8.BOM.1011097"));
			}
			return null;
		}

		/// <summary>
		/// Base checks run first; "ComponentPart" is added when the part fails
		/// BASBEValidater.IsValidPart.
		/// </summary>
		protected override void _CheckDataIntegrityEx(List<string> errList)
		{
			base._CheckDataIntegrityEx(errList);
			if (!BASBEValidater.IsValidPart(this.ComponentPart))
				errList.Add("ComponentPart");
		}
	}
	#region AddComponentDefine
	/// <summary>
	/// The parameterless constructor starts from an empty dataset, so the base constructor adds the
	/// blank row.
	/// </summary>
	public class AddComponentDefine : absComponent
	{
		public AddComponentDefine(BatchComponentDs aData)
			: base("AddComponentDefine", aData)
		{ }

		public AddComponentDefine()
			: base("AddComponentDefine", new BatchComponentDs())
		{ }
		/// <summary>
		/// Runs from the base constructor, before base._Init, so the default OpSeq is in place when
		/// the row is bound.
		/// </summary>
		protected override void _Init(DataRow data)
		{
			if((data as BatchComponentDs.BomComponentsRow).IsOpSeqNull())
				(data as BatchComponentDs.BomComponentsRow).OpSeq="0000";//新增时为"0000"。否则序列化会变空
			base._Init(data);
		}
	}
	#endregion
	#region ModifyComponentDefine
	/// <summary>
	/// Adds the DateRange and EffDate fields used when modifying components.
	/// </summary>
	public class ModifyComponentDefine : absComponent
	{
		public ModifyComponentDefine()
			: base("ModifyComponentDefine", new BatchComponentDs())
		{ }

		public ModifyComponentDefine(BatchComponentDs aData)
			: base("ModifyComponentDefine", aData)
		{ }

		#region property DateRange
		/// <summary>
		/// Reading writes 0 into a null DateRange column, so even a read changes the row; 0 is then
		/// cast to the enum.
		/// </summary>
		public EnumDateSelectRange DateRange
		{
			get
			{
                if (this._DataRow.IsDateRangeNull())
				{
                    this._DataRow.DateRange = 0;
				}
                return (EnumDateSelectRange)this._DataRow.DateRange;
			}
			set
			{
				this._SetProperty("DateRange",value);
			}
		}
		#endregion

		#region property EffDate
		/// <summary>
		/// On first read a null EffDate is filled with the system date for this entity, written
		/// straight to the row without going through _SetProperty.
		/// </summary>
		public System.DateTime EffDate
		{
			get
			{
				if (this._DataRow.IsEffDateNull())
				{
					this._DataRow.EffDate = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
				}
				return this._DataRow.EffDate;
			}
			set
			{
				this._SetProperty("EffDate",value);               
			}
		}
		#endregion
	}
	#endregion
}
#pragma warning restore 1591
