/*
 * Wraps one DataRow of a production order detail line and exposes its columns as typed properties,
 * lookups into shared reference caches, and lazily created sub-objects for quantity, free items,
 * user-defined items and material allocations. Getters read the row directly, while most setters
 * write through the base class's _SetProperty. Methods named __CheckPropertyX, __CheckFactorX and
 * __CheckChildFactorX validate a changed value and may throw CheckException or return change
 * arguments carrying warnings. Setting InvCode or the sales order fields copies defaults in from
 * inventory or the sales order. BOM and routing lookups use two status filters rebuilt from global
 * options before each call.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BR;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// 生产订单明细
    /// </summary>
    public abstract partial class OrderDetail : SelsaRo.U8.Framework.BE.BusinessRowItem, IOrderDetail
    {
        /// <summary>
        /// The row behind nearly every getter. Getters cast or convert the stored value directly,
        /// so reading a typed property while its column is DBNull throws InvalidCastException;
        /// callers check IsPropertyNull first, as UnIssQty and the check methods do.
        /// </summary>
        private DataRow __dataSource;

        /// <summary>
        /// The same row seen through IOrderDetailsRow via an "as" cast. If the row does not
        /// implement that interface this is null, and every Source*, Close*, Rels*, OrgClsTime and
        /// CostItem* property then throws NullReferenceException.
        /// </summary>
        private IOrderDetailsRow __detailRow;

        /// <summary>
        /// Derived classes define how an inventory code plus optional free-item values becomes
        /// PartId; this class does not call it.
        /// </summary>
        public abstract void SetPartId(string invCode, params string[] freeItem);

        /// <summary>
        /// int.MinValue marks "not read yet". __CheckQty fills it from Scale.Scale on first use and
        /// keeps it, so a later change to the quantity scale is not seen by this instance.
        /// </summary>
        private int __scale = int.MinValue;

        /// <summary>
        /// Three BOM status filters passed to the BOM lookups in SetBomId, in the order
        /// not-yet-effective, effective, discontinued. A slot holds 0 when its option is off.
        /// __InitBomAndPRoutingStatus replaces the whole array.
        /// </summary>
        protected int[] __status = new int[3];

        /// <summary>
        /// Routing counterpart of __status, filled from the routing options and passed only to the
        /// SetRoutingId lookups.
        /// </summary>
        protected int[] __status1 = new int[3];

        /// <summary>
        /// Keeps both views of the row and builds the status filters from the global options at
        /// once, so each instance starts with the settings current at construction.
        /// </summary>
        public OrderDetail(DataRow data)
            : base("OrderDetail", data)
        {
            this.__dataSource = data;
            this.__detailRow = data as IOrderDetailsRow;
            __InitBomAndPRoutingStatus();
        }

        public OrderDetail(string ls_s, DataRow data)
            : base("OrderDetail", data)
        {
            this.__dataSource = data;
            this.__detailRow = data as IOrderDetailsRow;
            __InitBomAndPRoutingStatus();
        }

        /// <summary>
        /// 数量小数位
        /// </summary>
        public SelsaRo.U8.BAS.BE.ScaleRefItem Scale
        {
            get
            {
                // Every call looks up the "Qty" entry in the shared ScaleRef cache. UnIssQty reads
                // it on each call; __CheckQty keeps the first value in __scale.
                return SelsaRo.U8.BAS.BE.ScaleRef.Instance["Qty"];
            }
        }

        #region IOrderDetail 成员

        /// <summary>	
        /// 生产订单表体ID	
        /// </summary>	
        public int MoDId
        {
            // Plain int cast: reading while MoDId is DBNull throws. The setter goes through
            // _SetProperty, the same path used by most setters in this class.
            get { return ((int)(this.__dataSource["MoDId"])); }
            set
            {
                this._SetProperty("MoDId", value);
            }
        }

        /// <summary>	
        /// 生产订单ID	
        /// </summary>	
        public int MoId
        {
            get { return ((int)(this.__dataSource["MoId"])); }
            set
            {
                this._SetProperty("MoId", value);
            }
        }

        /// <summary>	
        /// 生产订单明细行号	
        /// </summary>	
        public int SortSeq
        {
            get { return ((int)(this.__dataSource["SortSeq"])); }
            set
            {
                this._SetProperty("SortSeq", value);
            }
        }

        /// <summary>	
        /// 生产订单类型，对应：EnumMoClass	
        /// </summary>	
        public virtual EnumMoClass MoClass
        {
            // Only the stored value equal to EnumNormal maps to EnumNormal; every other number
            // maps to EnumAdjust. A stored 7, for example, reads as EnumAdjust. The setter stores
            // the enum value itself.
            get { int i = Convert.ToInt16(this.__dataSource["MoClass"]); if (i == (int)EnumMoClass.EnumNormal) return EnumMoClass.EnumNormal; else return EnumMoClass.EnumAdjust; }
            set
            {
                this._SetProperty("MoClass", value);
            }
        }

        /// <summary>	
        /// 时间戳，用于乐观锁处理	
        /// </summary>	
        public byte[] Ufts1
        {
            // Read-only: the value comes straight from the row as a byte array and has no setter
            // here.
            get { return ((byte[])(this.__dataSource["Ufts1"])); }
        }

        /// <summary>	
        /// 审核状态	
        /// </summary>	
        public EnumAuditStatus AuditStatus
        {
            // Convert.ToInt32 accepts any numeric column type, but no range check is made, so an
            // unknown number comes back as an undefined EnumAuditStatus value.
            get { return (EnumAuditStatus)Convert.ToInt32(this.__dataSource["AuditStatus"]); }
            set
            {
                this._SetProperty("AuditStatus", value);
            }
        }

        /// <summary>	
        /// 生产订单类型ID	
        /// </summary>	
        public int MoTypeId
        {
            get { return ((int)(this.__dataSource["MoTypeId"])); }
            set
            {
                this._SetProperty("MoTypeId", value);
            }
        }

        /// <summary>	
        /// [ReferenceProperty:MoTypeId] 生产订单类型	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.MoTypeRefItem MoType
        {
            // Returns null when MoTypeId is null. Otherwise it resolves through the shared
            // MoTypeRef cache by id.
            get { if (this.IsPropertyNull("MoTypeId")) { return null; } return SelsaRo.U8.BAS.BE.MoTypeRef.Instance[this.MoTypeId]; }
        }

        /// <summary>	
        /// 需求数量	
        /// </summary>	
        public decimal MrpQty
        {
            get { return Convert.ToDecimal(this.__dataSource["MrpQty"]); }
            set
            {
                this._SetProperty("MrpQty", value);
            }
        }

        /// <summary>	
        /// 辅计量单位编码	
        /// </summary>	
        public string AuxUnitCode
        {
            // ToString on the raw value means a DBNull column reads as an empty string instead of
            // throwing, unlike the cast getters.
            get { return this.__dataSource["AuxUnitCode"].ToString(); }
            set
            {
                // An empty string stores DBNull, so AuxUnit then returns null and the branch below
                // clears the rate fields. Equals is called on value itself, so value must not be
                // null.
                if (value.Equals(""))        //根据其它B/S，BE的修改挪过来
                    this.SetPropertyNull("AuxUnitCode");
                else
                    this._SetProperty("AuxUnitCode", value);


                // With a valid unit that has a ChangeRate, the rate is copied into QtyInfo.
                // Without one, ChangeRate and AuxQty are cleared, so an aux quantity never stays
                // paired with a rate from a previous unit.
                if (BASBEValidater.IsValidMetricUnit(this.AuxUnit) && this.AuxUnit.IsPropertyNull("ChangeRate") == false)
                {
                    this.QtyInfo.ChangeRate = this.AuxUnit.ChangeRate;
                }
                else
                {
                    this.QtyInfo.SetPropertyNull("ChangeRate");
                    this.QtyInfo.SetPropertyNull("AuxQty");
                    // An exact type comparison: only a RemOrderDetail instance itself, not a
                    // further subclass, also gets AuxDailyQty cleared.
                    if (this.GetType() == typeof(RemOrderDetail))
                    {
                        (this as RemOrderDetail).SetPropertyNull("AuxDailyQty");
                    }
                }
            }
        }

        /// <summary>	
        /// [ReferenceProperty:AuxUnitCode] 辅计量单位	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.MetricUnitRefItem AuxUnit
        {
            // Tests the row with IsNull directly rather than IsPropertyNull; a null code yields
            // null, otherwise the unit is resolved from the MetricUnitRef cache by code.
            get { if (this.__dataSource.IsNull("AuxUnitCode")) { return null; } return SelsaRo.U8.BAS.BE.MetricUnitRef.Instance[this.AuxUnitCode]; }
        }

        /// <summary>	
        /// [DirectDataItemProperty]	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.QtyInfo QtyInfo
        {
            get
            {
                // Returned from the base cache when it exists. On first creation its GroupType is
                // seeded from the part's inventory only when the part is valid and has a
                // GroupType, so a later part change does not reseed it here.
                SelsaRo.U8.BAS.BE.QtyInfo item = (SelsaRo.U8.BAS.BE.QtyInfo)this._GetDirectDataItem("QtyInfo");
                if (item == null)
                {
                    item = (SelsaRo.U8.BAS.BE.QtyInfo)this._CreateDirectDataItem("QtyInfo");
                    if (BASBEValidater.IsValidPart(this.Part) && this.Part.Inventory.IsPropertyNull("GroupType") == false)
                    {
                        item.GroupType = this.Part.Inventory.GroupType;
                    }
                }
                return item;
            }
        }
        /// <summary>
        /// Gives the key "QtyInfo" and a null column list for this direct data item; the FreeItems
        /// and UserDefinedItem preparers follow the same pattern.
        /// </summary>
        protected void __PrepareDirectItemDataSource_QtyInfo(out object objName, out string[] cols)
        {
            objName = "QtyInfo";
            cols = null;
        }
        /// <summary>	
        /// 生产批号	
        /// </summary>	
        public string MoLotCode
        {
            // A direct string cast: DBNull is not a string, so reading a null MoLotCode throws
            // InvalidCastException.
            get { return ((string)(this.__dataSource["MoLotCode"])); }
            set
            {
                this._SetProperty("MoLotCode", value);
            }
        }

        /// <summary>	
        /// 产出仓库编码	
        /// </summary>	
        public string WhCode
        {
            get { return ((string)(this.__dataSource["WhCode"])); }
            set
            {
                this._SetProperty("WhCode", value);
            }
        }

        /// <summary>	
        /// [ReferenceProperty:WhCode] 产出仓库	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.WarehouseRefItem Warehouse
        {
            // Null when WhCode is null; otherwise the warehouse comes from the WarehouseRef cache
            // by code.
            get { if (this.IsPropertyNull("WhCode")) { return null; } return SelsaRo.U8.BAS.BE.WarehouseRef.Instance[this.WhCode]; }
        }

        /// <summary>	
        /// 主制部门编码	
        /// </summary>	
        public string MDeptCode
        {
            get { return ((string)(this.__dataSource["MDeptCode"])); }
            set
            {
                this._SetProperty("MDeptCode", value);
            }
        }

        /// <summary>	
        /// [ReferenceProperty:MDeptCode] 主制部门	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.DepartmentRefItem Department
        {
            get { if (this.IsPropertyNull("MDeptCode")) { return null; } return SelsaRo.U8.BAS.BE.DepartmentRef.Instance[this.MDeptCode]; }
        }

        /// <summary>	
        /// 关联销售订单类型，对应：EnumSoType	
        /// </summary>	
        public EnumSoType SoType
        {
            // Convert.ToInt16 then an enum cast, with no check that the number is a defined
            // EnumSoType value.
            get { return (EnumSoType)Convert.ToInt16(this.__dataSource["SoType"]); }
            set
            {
                this._SetProperty("SoType", value);
            }
        }

        /// <summary>	
        /// 关联销售订单表体ID	
        /// </summary>	
        public int SoDId
        {
            get { return ((int)(this.__dataSource["SoDId"])); }
            set
            {
                this._SetProperty("SoDId", value);
            }
        }

        /// <summary>	
        /// [ReferenceProperty:SoDId] 关联销售订单	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.SalesOrderRefItem SalesOrder
        {
            get
            {
                // A null or zero SoDId means no linked line. Every foreign type also returns null
                // here, because those ids belong to TrdOrder. For example, SoType EnumForeign with
                // SoDId 57 gives null here while TrdOrder resolves 57.
                if (this.IsPropertyNull("SoDId") || this.SoDId == 0) { return null; }
                if (this.SoType == EnumSoType.EnumForeign) { return null; }
                return SelsaRo.U8.BAS.BE.SalesOrderRef.Instance[this.SoDId];
            }
        }

        /// <summary>	
        /// [ReferenceProperty:SoDId] 关联表体ID	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.TrdSalesOrderRefItem TrdOrder
        {
            get
            {
                if (this.IsPropertyNull("SoDId") || this.SoDId == 0) { return null; }
                // Mirror of SalesOrder: only EnumNormal returns null, so every other SoType is
                // resolved through TrdSalesOrderRef.
                if (this.SoType == EnumSoType.EnumNormal) { return null; }
                return SelsaRo.U8.BAS.BE.TrdSalesOrderRef.Instance[this.SoDId];
            }
        }

        /// <summary>	
        /// 关联销售订单号	
        /// </summary>	
        public string SoCode
        {
            get { return ((string)(this.__dataSource["SoCode"])); }
            set
            {
                this._SetProperty("SoCode", value);
            }
        }

        /// <summary>	
        /// 关联销售订单行号	
        /// </summary>	
        public int SoSeq
        {
            get { return ((int)(this.__dataSource["SoSeq"])); }
            set
            {
                this._SetProperty("SoSeq", value);
            }
        }

        /// <summary>	
        /// 申请数量	
        /// </summary>	
        public decimal DeclaredQty
        {
            get { return Convert.ToDecimal(this.__dataSource["DeclaredQty"]); }
            set
            {
                this._SetProperty("DeclaredQty", value);
            }
        }

        /// <summary>	
        /// 合格入库数量	
        /// </summary>	
        public decimal QualifiedInQty
        {
            get { return Convert.ToDecimal(this.__dataSource["QualifiedInQty"]); }
            set
            {
                this._SetProperty("QualifiedInQty", value);
            }
        }

        /// <summary>	
        /// 生产订单状态，对应：EnumStatus	
        /// </summary>	
        public EnumStatus Status
        {
            get { return (EnumStatus)Convert.ToInt16(this.__dataSource["Status"]); }
            set
            {
                this._SetProperty("Status", value);
            }
        }

        /// <summary>	
        /// 原生产订单状态，对应：EnumStatus	
        /// </summary>	
        public EnumStatus OrgStatus
        {
            get { return (EnumStatus)Convert.ToInt16(this.__dataSource["OrgStatus"]); }
            set
            {
                this._SetProperty("OrgStatus", value);
            }
        }

        /// <summary>	
        /// 物料清单ID	
        /// </summary>	
        public int BomId
        {
            get { return ((int)(this.__dataSource["BomId"])); }
            set
            {
                this._SetProperty("BomId", value);
            }
        }

        /// <summary>	
        /// [ReferenceProperty:BomId] 物料清单	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.BomRefItem bom
        {
            // BomId 0 is treated the same as null, so an unset BOM never reaches the BomRef cache.
            get { if (this.IsPropertyNull("BomId") || this.BomId == 0) { return null; } return SelsaRo.U8.BAS.BE.BomRef.Instance[this.BomId]; }
        }

        /// <summary>	
        /// 工艺路线ID	
        /// </summary>	
        public int RoutingId
        {
            get { return ((int)(this.__dataSource["RoutingId"])); }
            set
            {
                this._SetProperty("RoutingId", value);
            }
        }

        /// <summary>	
        /// [ReferenceProperty:RoutingId] 工艺路线	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.RoutingRefItem prouting
        {
            // As with bom, RoutingId 0 counts as no routing.
            get { if (this.IsPropertyNull("RoutingId") || this.RoutingId == 0) { return null; } return SelsaRo.U8.BAS.BE.RoutingRef.Instance[this.RoutingId]; }
        }

        /// <summary>	
        /// 定制BOMID	
        /// </summary>	
        public int CustBomId
        {
            get { return ((int)(this.__dataSource["CustBomId"])); }
            set
            {
                this._SetProperty("CustBomId", value);
            }
        }

        /// <summary>	
        /// 关联需求ID	
        /// </summary>	
        public int DemandId
        {
            get { return ((int)(this.__dataSource["DemandId"])); }
            set
            {
                this._SetProperty("DemandId", value);
            }
        }

        /// <summary>	
        /// 关联计划号	
        /// </summary>	
        public string PlanCode
        {
            get { return ((string)(this.__dataSource["PlanCode"])); }
            set
            {
                this._SetProperty("PlanCode", value);
            }
        }

        /// <summary>	
        /// 时间戳	
        /// </summary>	
        public string MpsUfts
        {
            get { return ((string)(this.__dataSource["MpsUfts"])); }
            set
            {
                this._SetProperty("MpsUfts", value);
            }
        }

        /// <summary>	
        /// 存货分类或存货功能码PARTID	
        /// </summary>	
        public int PartId
        {
            // A null PartId reads as -1 rather than throwing. __CheckDupPartId relies on this: its
            // "below 1" guard then skips the duplicate test.
            get { if (this.IsPropertyNull("PartId")) { return -1; } return ((int)(this.__dataSource["PartId"])); }
            set
            {
                this._SetProperty("PartId", value);
            }
        }

        /// <summary>	
        /// [ReferenceProperty:PartId] 存货分类或存货功能码	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.PartRefItem Part
        {
            // Uses the raw stored PartId for the lookup; null yields null instead of looking up
            // -1.
            get { if (this.IsPropertyNull("PartId")) { return null; } return SelsaRo.U8.BAS.BE.PartRef.Instance[this.PartId]; }
        }

        /// <summary>	
        /// 存货编码	
        /// </summary>	
        public string InvCode
        {
            get { return ((string)(this.__dataSource["InvCode"])); }
            set
            {
                // The code is stored before __GetInvData runs, so Inventory already resolves to
                // the new item when defaults are copied from it.
                this._SetProperty("InvCode", value);

                // Copies lead time, warehouse, department, unit data and the QC flag from the new
                // inventory, overwriting values already on the line.
                this.__GetInvData();
            }
        }


        /// <summary>	
        /// [ReferenceProperty:InvCode] 产成品	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.InventoryRefItem Inventory
        {
            // Reads the raw column instead of the InvCode getter, which gives the same string; a
            // null code returns null.
            get { if (this.IsPropertyNull("InvCode")) { return null; } return SelsaRo.U8.BAS.BE.InventoryRef.Instance[(string)this.__dataSource["InvCode"]]; }
        }

        /// <summary>	
        /// [DirectDataItemProperty]	
        /// </summary>	
        public SelsaRo.U8.WELNOREN.BE.FreeItems FreeItems
        {
            get
            {
                // Created once and then served from the base cache, so repeated reads return the
                // same object.
                SelsaRo.U8.WELNOREN.BE.FreeItems item = (SelsaRo.U8.WELNOREN.BE.FreeItems)this._GetDirectDataItem("FreeItems");
                if (item == null)
                {
                    item = (SelsaRo.U8.WELNOREN.BE.FreeItems)this._CreateDirectDataItem("FreeItems");
                }
                return item;
            }
        }
        protected void __PrepareDirectItemDataSource_FreeItems(out object objName, out string[] cols)
        {
            objName = "FreeItems";
            cols = null;
        }
        /// <summary>	
        /// 是否工序跟踪	
        /// </summary>	
        public bool IsSfc
        {
            get { return Convert.ToBoolean(this.__dataSource["IsSfc"]); }
            set
            {
                this._SetProperty("IsSfc", value);
            }
        }

        /// <summary>	
        /// 是否计算CRP基准能力	
        /// </summary>	
        public bool IsCrp
        {
            get { return Convert.ToBoolean(this.__dataSource["IsCrp"]); }
            set
            {
                this._SetProperty("IsCrp", value);
            }
        }

        /// <summary>	
        /// 是否产成品检验	
        /// </summary>	
        public bool IsQc
        {
            get { return Convert.ToBoolean(this.__dataSource["IsQc"]); }
            set
            {
                this._SetProperty("IsQc", value);
            }
        }

        /// <summary>	
        /// 生产订单结案日期	
        /// </summary>	
        public DateTime CloseDate
        {
            // A direct DateTime cast; a line that has never been closed holds DBNull here, and
            // reading it throws.
            get { return ((DateTime)(this.__dataSource["CloseDate"])); }
            set
            {
                this._SetProperty("CloseDate", value);
            }
        }

        /// <summary>	
        /// 自定义项	
        /// </summary>	
        public SelsaRo.U8.WELNOREN.BE.DocDetailUserDefinedItems UserDefinedItem
        {
            get
            {
                // Lazily created like FreeItems. __GetSoData writes indices 22 through 37 of this
                // collection.
                SelsaRo.U8.WELNOREN.BE.DocDetailUserDefinedItems item = (SelsaRo.U8.WELNOREN.BE.DocDetailUserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
                if (item == null)
                {
                    item = (SelsaRo.U8.WELNOREN.BE.DocDetailUserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
                }
                return item;
            }
        }

        /// <summary>	
        /// 采购提前期	
        /// </summary>	
        public int LeadTime
        {
            get { return ((int)(this.__dataSource["LeadTime"])); }
            set
            {
                // Uses _SetPropertyValue instead of _SetProperty; __GetInvData and the internal
                // SetPropertyValue write through the same method.
                this._SetPropertyValue("LeadTime", value);
            }
        }

        /// <summary>
        /// 是否处于WorkFlow控制
        /// </summary>
        public int IsWFControlled
        {
            // Held as an int, not a bool, so values other than 0 and 1 pass through unchanged.
            get { return ((int)(this.__dataSource["IsWFControlled"])); }
            set
            {
                this._SetProperty("IsWFControlled", value);
            }
        }

        /// <summary>	
        /// 审核状态值	
        /// </summary>	
        public int iVerifyState
        {
            get { return ((int)(this.__dataSource["iVerifyState"])); }
            set
            {
                this._SetProperty("iVerifyState", value);
            }
        }
        protected void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }
        /// <summary>	
        /// [InnerDataItemProperty]	
        /// </summary>	
        public MoAllocateCollection MoAllocates
        {
            get
            {
                // Created on first read from the view and parameters built by
                // __PrepareInnerItemDataSource_MoAllocates, then kept in the base cache.
                MoAllocateCollection item = (MoAllocateCollection)this._GetInnerDataItem("MoAllocates");
                if (item == null)
                {
                    item = (MoAllocateCollection)this._CreateInnerDataItem("MoAllocates");
                }
                return item;
            }
        }
        /// <summary>
        /// Builds the allocation source for this line. For MoDId 1001 the view filter is
        /// "MoDId=1001", rows are sorted by SortSeq, the item name is "MoAllocates_1001" and the
        /// parameters are {1001, order quantity, parent scrap}.
        /// </summary>
        protected void __PrepareInnerItemDataSource_MoAllocates(out object objName, out System.Data.DataView dv, out object[] param)
        {
            int MoDId = this.MoDId;
            decimal moQty = 0;
            decimal ParentScrap = 0;
            // Parent scrap stays 0 unless BomId is set, is not 0, resolves to a valid BOM, and
            // that BOM has ParentScrap.
            if (!this.IsPropertyNull("BomId") && this.BomId != 0 && BASBEValidater.IsValidBom(this.bom))
            {
                if (this.bom.IsPropertyNull("ParentScrap") == false)
                    ParentScrap = this.bom.ParentScrap;
            }

            // A null order quantity is passed as 0 rather than DBNull.
            if (this.QtyInfo.IsPropertyNull("Qty") == false)
                moQty = this.QtyInfo.Qty;
            string MoDIdStr = MoDId.ToString();
            // The allocations table is taken from the same DataSet as this line's own table, so
            // lines and allocations share one DataSet.
            DataTable table = this._DataSource.Table.DataSet.Tables["MoAllocates"];
            // CurrentRows leaves out deleted rows, so allocations removed but not yet saved are
            // not loaded.
            dv = new DataView(table, "MoDId=" + MoDIdStr, "SortSeq ASC", DataViewRowState.CurrentRows);
            objName = "MoAllocates_" + MoDIdStr;
            param = new object[3];
            param[0] = MoDId;
            param[1] = moQty;
            param[2] = ParentScrap;
        }
        /// <summary>	
        /// 审核工号	
        /// </summary>	
        public string RelsUser
        {
            // Read-only here; the value comes from the row as a string cast and has no setter.
            get { return ((string)(this.__dataSource["RelsUser"])); }
        }

        /// <summary>	
        /// 审核日期	
        /// </summary>	
        public DateTime RelsDate
        {
            get { return ((DateTime)(this.__dataSource["RelsDate"]) ); }
        }

        /// <summary>	
        /// 一次性订料标志	
        /// </summary>	
        public bool OrdFlag
        {
            get { return Convert.ToBoolean(this.__dataSource["OrdFlag"]); }
            set
            {
                this._SetProperty("OrdFlag", value);
            }
        }

        /// <summary>	
        /// 发料标记	
        /// </summary>	
        public bool IsAllocateIss
        {
            // Read-only flag; Convert.ToBoolean on DBNull throws, so the column must hold a value.
            get { return Convert.ToBoolean(this.__dataSource["IsAllocateIss"]); }
        }

        /// <summary>	
        /// [订单领料属性]在制品/半成品提供类型编码，对应：EnumMoComponentSupplyType	
        /// </summary>	
        public EnumMoComponentSupplyType WIPType
        {
            get { return (EnumMoComponentSupplyType)Convert.ToInt16(this.__dataSource["WIPType"]); }
            set
            {
                // Stored as a byte, while the getter converts through Int16, so the enum values
                // must fit in a byte.
                this._SetProperty("WIPType", (byte)value);
            }
        }

        /// <summary>	
        /// [订单领料属性]在制品/半成品产出仓库编码	
        /// </summary>	
        public string SupplyWhCode
        {
            get { return ((string)(this.__dataSource["SupplyWhCode"])); }
            set
            {
                this._SetProperty("SupplyWhCode", value);
            }
        }

        /// <summary>	
        /// [ReferenceProperty:SupplyWhCode] [订单领料属性]在制品/半成品产出仓库	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.WarehouseRefItem SupplyWarehouse
        {
            get { if (this.IsPropertyNull("SupplyWhCode")) { return null; } return SelsaRo.U8.BAS.BE.WarehouseRef.Instance[this.SupplyWhCode]; }
        }

        /// <summary>	
        /// [订单工时派工属性]工时派工类型编码，对应：EnumOpScheduleType	
        /// </summary>	
        public EnumOpScheduleType OpScheduleType
        {
            get { return (EnumOpScheduleType)Convert.ToInt16(this.__dataSource["OpScheduleType"]); }
            set
            {
                // Also stored as a byte, with the same fit requirement as WIPType.
                this._SetProperty("OpScheduleType", (byte)value);
            }
        }

        /// <summary>	
        /// [事由]	
        /// </summary>	
        public string ReasonCode
        {
            get { return ((string)(this.__dataSource["ReasonCode"])); }
            set
            {
                this._SetProperty("ReasonCode", value);
            }
        }

        /// <summary>	
        /// [ReferenceProperty:ReasonCode] [事由]	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.ReasonRefItem Reason
        {
            // Null when ReasonCode is null; otherwise resolved from the ReasonRef cache by code.
            get { if (this.IsPropertyNull("ReasonCode")) { return null; } return SelsaRo.U8.BAS.BE.ReasonRef.Instance[this.ReasonCode]; }
        }

        /// <summary>	
        /// [未完工数量]	
        /// </summary>	
        public decimal UnIssQty
        {
            get
            {
                // Counts a missing quantity or a missing qualified quantity as 0 and rounds the
                // difference to the quantity scale. Qty 100.5 and QualifiedInQty 40.25 give 60.25
                // at scale 2. Nothing clamps the result, so it goes negative when more was
                // received than ordered.
                decimal Qty = 0;
                decimal QualifiedInQty = 0;

                if (!this.QtyInfo.IsPropertyNull("Qty"))
                    Qty = this.QtyInfo.Qty;
                if (!this.IsPropertyNull("QualifiedInQty"))
                    QualifiedInQty = this.QualifiedInQty;

                return  DataConvertor.Round(Qty - QualifiedInQty, Scale.Scale);
            }
        }

        /// <summary>	
        /// 备注	
        /// </summary>	
        public string Remark
        {
            get { return ((string)(this.__dataSource["Remark"])); }
            set
            {
                this._SetProperty("Remark", value);
            }
        }

        /// <summary>	
        /// 拷贝生产订单来源生产订单表体ID	
        /// </summary>	
        public int CopyMoDId
        {
            get { return ((int)(this.__dataSource["CopyMoDId"])); }
            set
            {
                this._SetProperty("CopyMoDId", value);
            }
        }

        /// <summary>	
        /// 拷贝生产订单来源BOMID	
        /// </summary>	
        public int CopyBomId
        {
            get { return ((int)(this.__dataSource["CopyBomId"])); }
            set
            {
                this._SetProperty("CopyBomId", value);
            }
        }

        /// <summary>	
        /// 拷贝生产订单来源工艺路线ID	
        /// </summary>	
        public int CopyRoutingId
        {
            get { return ((int)(this.__dataSource["CopyRoutingId"])); }
            set
            {
                this._SetProperty("CopyRoutingId", value);
            }
        }

        /// <summary>	
        /// 来源报检单检验单ID	
        /// </summary>	
        public int SourceQCId
        {
            // The Source* and Close* properties read and write the typed row directly rather than
            // through _SetProperty.
            get { return this.__detailRow.SourceQCId; }
            set
            {
                this.__detailRow.SourceQCId = value;
            }
        }

        /// <summary>	
        /// 来源报检单检验单明细ID	
        /// </summary>	
        public int SourceQCDId
        {
            get { return this.__detailRow.SourceQCDId; }
            set
            {
                this.__detailRow.SourceQCDId = value;
            }
        }

        /// <summary>	
        /// 来源报检单检验单号	
        /// </summary>	
        public string SourceQCCode
        {
            get { return this.__detailRow.SourceQCCode; }
            set
            {
                this.__detailRow.SourceQCCode = value;
                // After storing the code, SourceQCId is looked up from that code and overwritten,
                // so setting the code replaces any id set earlier.
                this.__detailRow.SourceQCId = SelsaRo.U8.WELNOREN.BFDispatcher.BASExecutor.BFQCReject_GetIdByCode(value, this);
            }
        }

        /// <summary>	
        /// 来源生产订单ID	
        /// </summary>	
        public int SourceMoId
        {
            get { return this.__detailRow.SourceMoId; }
            set
            {
                this.__detailRow.SourceMoId = value;
            }
        }

        /// <summary>	
        /// 来源生产订单明细ID	
        /// </summary>	
        public int SourceMoDId
        {
            get { return this.__detailRow.SourceMoDId; }
            set
            {
                this.__detailRow.SourceMoDId = value;
            }
        }

        /// <summary>	
        /// 来源生产订单号	
        /// </summary>	
        public string SourceMoCode
        {
            get { return this.__detailRow.SourceMoCode; }
            set
            {
                this.__detailRow.SourceMoCode = value;
                // SourceMoId is resolved from the new code and overwrites any earlier id.
                this.__detailRow.SourceMoId = SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor.BFMom_GetMoIdByCode(value, this);
            }
        }

        /// <summary>	
        /// 来源生产订单行号	
        /// </summary>	
        public int SourceMoSeq
        {
            get { return this.__detailRow.SourceMoSeq; }
            set
            {
                this.__detailRow.SourceMoSeq = value;
                // The detail id is resolved from the current SourceMoCode plus this sequence, so
                // SourceMoCode must be set before SourceMoSeq for the lookup to use the right
                // order.
                this.__detailRow.SourceMoDId = SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor.BFMom_GetMoDIdByCode(this.SourceMoCode, value, 0, this);
            }
        }

        /// <summary>	
        /// 生产订单结案工号	
        /// </summary>	
        public string CloseUser
        {
            get { return this.__detailRow.CloseUser; }
            set
            {
                this.__detailRow.CloseUser = value;
            }
        }

        /// <summary>	
        /// [ReferenceProperty:CloseUser] 生产订单结案工号	
        /// </summary>	
        public SelsaRo.U8.BAS.BE.UserRefItem CloseUserRef
        {
            // Uses the typed row's null test and resolves the user from the UserRef cache by that
            // code.
            get { if (this.__detailRow.IsCloseUserNull()) { return null; } return SelsaRo.U8.BAS.BE.UserRef.Instance[this.__detailRow.CloseUser]; }
        }

        /// <summary>	
        /// 生产订单结案时间	
        /// </summary>	
        public DateTime CloseTime
        {
            get { return this.__detailRow.CloseTime; }
            set
            {
                this.__detailRow.CloseTime = value;
            }
        }

        /// <summary>	
        /// 生产订单审核时间	
        /// </summary>	
        public DateTime RelsTime
        {
            get { return this.__detailRow.RelsTime; }
            set
            {
                this.__detailRow.RelsTime = value;
            }
        }

        /// <summary>	
        /// 原生产订单完工时间	
        /// </summary>	
        public DateTime OrgClsTime
        {
            get { return this.__detailRow.OrgClsTime; }
            set
            {
                this.__detailRow.OrgClsTime = value;
            }
        }

        /// <summary>	
        /// 成本项目	
        /// </summary>	
        public string CostItemCode
        {
            get { return this.__detailRow.CostItemCode; }
            set
            {
                this.__detailRow.CostItemCode = value;
            }
        }

        /// <summary>	
        /// [ReferenceProperty:CostItemCode] 成本项目	
        /// </summary>	
        public string CostItemName
        {
            // Stored independently of CostItemCode; the setter writes the name without deriving it
            // from the code.
            get { return this.__detailRow.CostItemName; }
            set
            {
                this.__detailRow.CostItemName = value;
            }
        }
        #endregion
        #region Property Check

        /// <summary>
        /// Performs no validation and ignores both values. It only returns change arguments tagged
        /// with ChangedItem "SortSeq".
        /// </summary>
        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertySortSeq(object oldVal, object newVal)
        {
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs __args = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("SortSeq");
            __args.NewData["ChangedItem"] = "SortSeq";

            return __args;
        }

        /// <summary>
        /// A new sales order type makes the old link meaningless, so SoCode and SoSeq are cleared,
        /// SoDId is set to 0, and the QC flag is recomputed for the unlinked state.
        /// </summary>
        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertySoType(object oldVal, object newVal)
        {
            this.SetPropertyNull("SoCode");
            this.SetPropertyNull("SoSeq");
            this._SetPropertyValue("SoDId", 0);
            __SetQcFlag();
            return null;
        }

        /// <summary>
        /// Checks run through __CheckSoCode, which can throw for an unknown order and can rewrite
        /// SoDId, Remark, user-defined items, free items and IsQc.
        /// </summary>
        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckFactorSoCode(SelsaRo.U8.Framework.BE.ItemChangeEventArgs args)
        {
            this.__CheckSoCode(); //根据关联销售订单号与关联销售订单行号求关联表体ID
            return null;
        }


        /// <summary>
        /// A new part is compared against every existing allocation component; for a normal order a
        /// match throws. The change arguments built there are not returned.
        /// </summary>
        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyPartId(object oldVal, object newVal)
        {
            this.__CheckComponentId();
            return null;
        }

        /// <summary>
        /// Virtual so derived classes can replace the inventory check. A null code passes.
        /// </summary>
        protected virtual SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyInvCode(object oldVal, object newVal)
        {

            if (!this.IsPropertyNull("InvCode"))
            {

                this.__CheckInvCode();
            }

            return null;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyWhCode(object oldVal, object newVal)
        {
            // A null warehouse is allowed. Otherwise the code must exist, and a warehouse with
            // SMFlag set is rejected with -1013113.
            if (this.IsPropertyNull("WhCode")) return null;

            BRReferenceBEChecker.WarehouseCheck(this.WhCode);

            if (this.Warehouse.SMFlag)
            {
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013113, this, CResource.CreateResource("U8.MOM.1013113", this.WhCode));
            }

            return null;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyMDeptCode(object oldVal, object newVal)
        {
            // A null department is allowed; a set code must pass the department reference check.
            if (!this.IsPropertyNull("MDeptCode"))
            {

                BRReferenceBEChecker.DepartmentCheck(this.MDeptCode);
            }
            return null;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckChildFactorComponentId(SelsaRo.U8.Framework.BE.ItemChangeEventArgs args)
        {
            // The changed allocation arrives in NewData["MoallocateObject"]. Its QC flag is set
            // first, then ATO components are rejected for normal orders, then the duplicate test
            // against this line's part runs.
            Moallocate obj = (Moallocate)args.NewData["MoallocateObject"];
            this.__SetQcFlag(obj, obj.InvCode);//设置子件物料的来源单据和物料分类
            this.__CheckCompInvCode(obj);//根据传入子表对象属性校验

            SelsaRo.U8.Framework.BE.ItemChangeEventArgs ARG = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("ComponentId");
            ARG.NewData["ChangedItem"] = "ComponentId";
            // The value returned comes from __CheckDupPartId: null when either id is below 1,
            // otherwise arguments that carry a warning for an adjust order whose component equals
            // the parent part.
            ARG = this.__CheckDupPartId(this.PartId, obj.ComponentId);
            return ARG;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckChildFactorOpSeq(SelsaRo.U8.Framework.BE.ItemChangeEventArgs args)
        {
            Moallocate obj = (Moallocate)args.NewData["MoallocateObject"];
            // Validates the allocation's operation sequence against this line's order routing or
            // product routing.
            this.__CheckOpSeq(obj.OpSeq);

            return null;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckChildFactorCompQty(SelsaRo.U8.Framework.BE.ItemChangeEventArgs args)
        {
            Moallocate obj = (Moallocate)args.NewData["MoallocateObject"];

            // Whenever a component quantity changes, the allocation is given the line's current
            // order quantity through SetQty.
            obj.SetQty(this.QtyInfo.Qty);

            return null;
        }
        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyMrpQty(object oldVal, object newVal)
        {
            // Negative quantities are always rejected. Zero is rejected only for normal orders, so
            // an adjust order may carry 0.
            if (this.MrpQty < 0)
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1019904, this, CResource.CreateResource("U8.BAS.1019904"));

            if (this.MrpQty == 0 && this.MoClass == EnumMoClass.EnumNormal) 
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1019904, this, CResource.CreateResource("U8.BAS.1019904"));
            
            // The demand quantity may not fall below what has already been received. MrpQty 10
            // with QualifiedInQty 12 throws -1013045 with both numbers.
            if (!this.IsPropertyNull("QualifiedInQty") &&
                this.MrpQty < this.QualifiedInQty)
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013045, this, CResource.CreateResource("U8.MOM.1013045", this.MrpQty, this.QualifiedInQty));

            return null;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyAuxUnitCode(object oldVal, object newVal)
        {
            // A null unit passes. A set unit must be valid and belong to the same unit group as
            // the inventory item; for example, a unit whose group differs from the item's throws
            // -1019918.
            if (this.IsPropertyNull("AuxUnitCode")) return null;

            if (!this.IsPropertyNull("AuxUnitCode"))
            {
                if (BASBEValidater.IsValidMetricUnit(this.AuxUnit) == false ||
                    this.AuxUnit.GroupCode != this.Inventory.GroupCode)
                    throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1019918, this, CResource.CreateResource("U8.BAS.1019918", this.AuxUnitCode));

            }

            return null;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyIsQc(object oldVal, object newVal)
        {
            // Only turning QC on is checked, and it fails only when the inventory is valid and its
            // QcFlag is false; a line without a valid inventory passes.
            if (!this.IsPropertyNull("IsQc") && this.IsQc)
            {
                if (BASBEValidater.IsValidInventory(this.Inventory) && this.Inventory.QcFlag == false)
                    throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013084, this, CResource.CreateResource("U8.MOM.1013084"));
            }
            return null;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertySupplyWhCode(object oldVal, object newVal)
        {
            // A null supply warehouse passes the reference check, but the supply type rule runs in
            // both cases.
            if (!this.IsPropertyNull("SupplyWhCode"))
            {
                BRReferenceBEChecker.WarehouseCheck(this.SupplyWhCode);
            }
            this.__CheckWIPType();
            return null;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyReasonCode(object oldVal, object newVal)
        {
            if (!this.IsPropertyNull("ReasonCode"))
            {

                BRReferenceBEChecker.ReasonCheck(this.ReasonCode);
            }
            return null;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyWIPType(object oldVal, object newVal)
        {
            // The supply type and supply warehouse are validated together by __CheckWIPType, so
            // changing either field re-runs the same rule.
            this.__CheckWIPType();
            return null;
        }

        protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckChildFactorMoallocateSubPart(SelsaRo.U8.Framework.BE.ItemChangeEventArgs args)
        {

            // The substitute part comes from NewData["MoallocateSubObject"]. It may not equal this
            // line's part. With PartId null, the getter gives -1, so the comparison only matches a
            // substitute part that also reads -1.
            MoallocateSub moallocateSubPart = (MoallocateSub)args.NewData["MoallocateSubObject"];

            if (moallocateSubPart.PartId == this.PartId)
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1011014, this, CResource.CreateResource("U8.BOM.1020017"));

            if (this.IsPropertyNull("PartId"))
                return null;

            // With a part set, its inventory attributes are read; parts marked IsPto or
            // IsOptionClass are rejected with -1011098.
            PartAttribute PartAttribute = this.Part.Inventory.InvAttr;

            //检查物料上不能有虚项和可选组属性
            if (PartAttribute.IsPto || PartAttribute.IsOptionClass)
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1011098, this, CResource.CreateResource("U8.BOM.1011098"));

            return null;

        }


        #endregion

        #region Members
        protected void __CheckQty()
        {
            // Runs only when both quantities are present. The comparison uses the unrounded
            // values; only the two numbers shown in the message are rounded to the cached scale.
            if (!this.QtyInfo.IsPropertyNull("Qty") && !this.IsPropertyNull("QualifiedInQty"))
            {
                if (__scale == int.MinValue)
                    __scale = this.Scale.Scale;

                if (this.QtyInfo.Qty < this.QualifiedInQty)
                    throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013044, this, CResource.CreateResource("U8.MOM.1013044", new object[] { DataConvertor.Round(this.QtyInfo.Qty, __scale), DataConvertor.Round(this.QualifiedInQty, __scale) }));
            }
        }

        /// <summary>
        /// Only byproduct allocations get a QC flag from this lookup. The order type string
        /// defaults to "SA" and becomes "EX" for foreign orders, and a null SoDId is sent as 0; a
        /// foreign order with SoDId 88 sends ("EX", 88).
        /// </summary>
        private void __SetQcFlag(Moallocate  obj, string invcode)
        {
            if (invcode != null)
            {
                int soDId = 0;
                string soType = "SA";

                if (!this.IsPropertyNull("SoDId"))
                {
                    soDId = this.SoDId;
                }
                if (this.SoType == EnumSoType.EnumForeign)
                {
                    soType = "EX";
                }

                if (obj.IsByproduct)
                {
                    bool retv = SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor.BFMom_GetQcFlag(invcode, soDId, soType, this);
                     obj.SetQcFlag(retv);
                }
            }
        }

        /// <summary>
        /// Recomputes the line's own IsQc from the inventory code and the current sales order link.
        /// A null code leaves IsQc unchanged. The value is written through the IsQc setter.
        /// </summary>
        private void __SetQcFlag()
        {
            if (!this.IsPropertyNull("InvCode"))
            {
                int soDId = 0;
                string soType = "SA";

                if (!this.IsPropertyNull("SoDId"))
                {
                    soDId = this.SoDId;
                }
                if (this.SoType == EnumSoType.EnumForeign)
                {
                    soType = "EX";
                }
                bool retv = SelsaRo.U8.WELNOREN.BFDispatcher.MOMExecutor.BFMom_GetQcFlag(this.InvCode, soDId, soType, this);

                this.IsQc = retv;
            }
        }

        private void __CheckCompInvCode(Moallocate obj)
        {
            // ATO components are rejected only for normal orders; adjust orders may include them.
            if (this.MoClass == EnumMoClass.EnumNormal )
                if (obj.Inventory.InvAttr.IsAto)
                    throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013041, this, CResource.CreateResource("U8.MOM.1013041"));
        }

        private void __CheckOpSeq(string opSeq)
        {
            // A null sequence or "0000" is accepted without any routing lookup.
            if (opSeq == null || opSeq == "0000") return;

            // With operation tracking on, the sequence must exist in this order line's own
            // routing, found by MoDId; a negative id from the lookup throws -1014020.
            if (IsSfc)
            {
                int opId = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFMoRouting_GetDIdByOpSeq(this.MoDId, opSeq, this);
                if (opId < 0)
                    throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1014020, this, CResource.CreateResource("U8.SFC.1014020"));
            }
            else
            {
                // Without tracking, a routing id must be present and the sequence must exist in
                // that product routing; either failure throws -1014082.
                if (this.IsPropertyNull("RoutingId") && opSeq != "0000")
                    throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1014082, this, CResource.CreateResource("U8.SFC.1014082"));
                if (!SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFPRouting_IsProutingOpSeqExist(RoutingId, opSeq, this))
                    throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1014082, this, CResource.CreateResource("U8.SFC.1014082"));				
            }
        }

        private SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckComponentId()
        {
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs __args = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("ComponentId");
            __args.NewData["ChangedItem"] = "ComponentId";

            // Every allocation is compared against the current part. For a normal order the first
            // match throws. For an adjust order each call builds new arguments, and the method
            // returns those from the last allocation in the list.
            for (int i = 0; i < this.MoAllocates.Count; i++)
            {
                Moallocate obj = this.MoAllocates[i];
                __args = this.__CheckDupPartId(this.PartId, obj.ComponentId);
            }

            return __args;
        }

        private SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckDupPartId(int partId, int componentId)
        {
            // Ids below 1 mean "not set", which includes the -1 that PartId returns for null, so
            // unset parts never produce a duplicate error.
            if (partId < 1 || componentId < 1) return null;

            SelsaRo.U8.Framework.BE.ItemChangeEventArgs __args = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("ComponentId");
            __args.NewData["ChangedItem"] = "ComponentId";

            // For partId 12 and componentId 12, a normal order throws -1013023 and an adjust order
            // gets a warning added to the returned arguments. Other MoClass values fall through
            // with no warning.
            if (partId == componentId)
            {
                if (this.MoClass == EnumMoClass.EnumNormal)
                    throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013023, this, CResource.CreateResource("U8.MOM.1013023"));
                if (this.MoClass == EnumMoClass.EnumAdjust)
                    __args.Warnings.Add(CResource.CreateResource("U8.MOM.1013054"));
            }
            return __args;

        }

        private void __CheckInvCode()
        {
            // A null code is accepted; otherwise the code must pass the inventory reference check.
            if (this.IsPropertyNull("InvCode")) return;
            BRReferenceBEChecker.InventoryCheck(this.InvCode);
        }

        private void __GetInvData()
        {

            // Each default is copied only when the inventory has a value, so an inventory without
            // a lead time leaves the current LeadTime unchanged. _SetPropertyValue is used for
            // these copies.
            if (!this.Inventory.IsPropertyNull("LeadTime"))
            {
                this._SetPropertyValue("LeadTime", this.Inventory.LeadTime);
            }

            if (!this.Inventory.IsPropertyNull("WhCode"))
            {
                this._SetPropertyValue("WhCode", this.Inventory.WhCode);
            }

            if (!this.Inventory.IsPropertyNull("MDept"))
            {
                this._SetPropertyValue("MDeptCode", this.Inventory.MDept);
            }
            // A non-zero GroupType means the item has unit groups. The production unit is then
            // applied through the AuxUnitCode setter, which runs its own rate logic, and the
            // unit's ChangeRate is copied again when present.
            if (this.Inventory.GroupType != 0)  //物料是有计量单位
            {
                this.QtyInfo.GroupType = this.Inventory.GroupType;
                if (!this.Inventory.IsPropertyNull("MOComUnitCode"))
                {
                    this.AuxUnitCode = this.Inventory.MOComUnitCode;
                    if (this.Inventory.MOComMetricUnit.IsPropertyNull("ChangeRate") == false)
                        this.QtyInfo.ChangeRate = this.Inventory.MOComMetricUnit.ChangeRate;
                }
            }
            else
            {
                // With GroupType 0 all aux unit data is cleared, the same way as the AuxUnitCode
                // setter's else branch.
                this.SetPropertyNull("AuxUnitCode");
                this.QtyInfo.SetPropertyNull("ChangeRate");
                this.QtyInfo.SetPropertyNull("AuxQty");
                if (this.GetType() == typeof(RemOrderDetail))
                {
                    (this as RemOrderDetail).SetPropertyNull("AuxDailyQty");
                }
            }

            // The QC flag is recomputed last, after the inventory-driven fields, for the new item.
            __SetQcFlag();
        }

        private void __CheckInvFree()
        {
            // Validates this line's free-item values against the rules of BRPartBizChecker.
            SelsaRo.U8.WELNOREN.BR.BRPartBizChecker.CheckInvFree(this.FreeItems);
        }

        private void __CheckPartId()
        {
            BRReferenceBEChecker.PartCheck(this.PartId);
        }

        /// <summary>
        /// Resolves the linked sales order line from SoCode and SoSeq. With only a code, just the
        /// order header is checked and SoDId ends as 0. With a sequence too, the line is checked
        /// and its id taken. Nothing happens when SoType or SoCode is null.
        /// </summary>
        private void __CheckSoCode()
        {
            int soHid = 0;
            int soDId = 0;
            string soType = "SA";

            if (this.IsPropertyNull("SoType") || this.IsPropertyNull("SoCode")) return;

            switch (this.SoType)
            {
                case EnumSoType.EnumNormal:
                    if (this.IsPropertyNull("SoSeq"))
                    {
                        // A header id below 1 means the normal sales order code was not found,
                        // which throws -1013007 with the code.
                        soHid = SelsaRo.U8.WELNOREN.BFDispatcher.BASExecutor.BFSalesOrder_GetHIdByCode(this.SoCode, this);
                        if (soHid < 1)
                            throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013007, this, CResource.CreateResource("U8.MOM.1013007", this.SoCode));
                    }
                    else
                    {
                        BRReferenceBEChecker.SalesOrderCheck(this.SoCode, this.SoSeq);
                        soDId = SalesOrderRef.Instance[this.SoCode, this.SoSeq].SoDId;
                    }
                    soType = "SA";
                    break;
                case EnumSoType.EnumForeign:
                    if (this.IsPropertyNull("SoSeq"))
                    {
                        // Foreign orders use their own header lookup; a missing code throws here
                        // as well.
                        soHid = SelsaRo.U8.WELNOREN.BFDispatcher.BASExecutor.BFExOrder_GetHIdByCode(this.SoCode, this);
                        if (soHid < 1)
                            throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1015059, this, CResource.CreateResource("U8.MOM.1013062", this.SoCode));
                    }
                    else
                    {
                        BRReferenceBEChecker.TrdSalesOrderCheck(this.SoCode, this.SoSeq);
                        soDId = TrdSalesOrderRef.Instance[this.SoCode, this.SoSeq].SoDId;
                    }
                    soType = "EX";
                    break;
            }

            // Allocation QC flags are refreshed only for a resolved line id, using the same "SA"
            // or "EX" string passed to the lookup.
            if (soDId != 0)
                this.MoAllocates.UpdQcFlag(soDId, soType);
            // SoDId is always rewritten, so a code without a sequence resets it to 0 even if it
            // held a line id before.
            this._SetPropertyValue("SoDId", soDId);
            if (soDId != 0)
            {
                if (this.SoType == EnumSoType.EnumNormal || this.SoType == EnumSoType.EnumForeign)
                {
                    // Remark, user-defined items and free items are copied only when a concrete
                    // line was resolved.
                    this.__GetSoData();
                }
            }
            // The line's own QC flag is recomputed at the end for the new link, including the
            // header-only case.
            __SetQcFlag();
        }

        private void __GetSoData()
        {
            ISalesOrderRefItem so;
            // Normal orders read from SalesOrder and every other type from TrdOrder, matching how
            // those two properties split SoType.
            if (this.SoType == EnumSoType.EnumNormal)
            {
                so = this.SalesOrder;
            }
            else
            {
                so = this.TrdOrder;
            }
            // Each field is copied only when set on the sales order, so missing values leave the
            // line's own Remark or user-defined item unchanged.
            if (so.IsPropertyNull("Remark") == false)
            {
                this.Remark = so.Remark;
            }
            if (so.IsPropertyNull("Define22") == false)
            {
                this.UserDefinedItem[22] = so.Define22;
            }
            if (so.IsPropertyNull("Define23") == false)
            {
                this.UserDefinedItem[23] = so.Define23;
            }
            if (so.IsPropertyNull("Define24") == false)
            {
                this.UserDefinedItem[24] = so.Define24;
            }
            if (so.IsPropertyNull("Define25") == false)
            {
                this.UserDefinedItem[25] = so.Define25;
            }
            if (so.IsPropertyNull("Define26") == false)
            {
                this.UserDefinedItem[26] = so.Define26;
            }
            if (so.IsPropertyNull("Define27") == false)
            {
                this.UserDefinedItem[27] = so.Define27;
            }
            if (so.IsPropertyNull("Define28") == false)
            {
                this.UserDefinedItem[28] = so.Define28;
            }
            if (so.IsPropertyNull("Define29") == false)
            {
                this.UserDefinedItem[29] = so.Define29;
            }
            if (so.IsPropertyNull("Define30") == false)
            {
                this.UserDefinedItem[30] = so.Define30;
            }
            if (so.IsPropertyNull("Define31") == false)
            {
                this.UserDefinedItem[31] = so.Define31;
            }
            if (so.IsPropertyNull("Define32") == false)
            {
                this.UserDefinedItem[32] = so.Define32;
            }
            if (so.IsPropertyNull("Define33") == false)
            {
                this.UserDefinedItem[33] = so.Define33;
            }
            if (so.IsPropertyNull("Define34") == false)
            {
                this.UserDefinedItem[34] = so.Define34;
            }
            if (so.IsPropertyNull("Define35") == false)
            {
                this.UserDefinedItem[35] = so.Define35;

            }
            if (so.IsPropertyNull("Define36") == false)
            {
                this.UserDefinedItem[36] = so.Define36;
            }
            if (so.IsPropertyNull("Define37") == false)
            {
                this.UserDefinedItem[37] = so.Define37;
            }
            // Free items are copied only when the sales order line is for the same part as this
            // line; for a different part, the line keeps its own free items.
            if (this.PartId == so.PartId)
            {
                if (so.IsPropertyNull("Free1") == false)
                    this.FreeItems[1] = so.Free1;
                if (so.IsPropertyNull("Free2") == false)
                    this.FreeItems[2] = so.Free2;
                if (so.IsPropertyNull("Free3") == false)
                    this.FreeItems[3] = so.Free3;
                if (so.IsPropertyNull("Free4") == false)
                    this.FreeItems[4] = so.Free4;
                if (so.IsPropertyNull("Free5") == false)
                    this.FreeItems[5] = so.Free5;
                if (so.IsPropertyNull("Free6") == false)
                    this.FreeItems[6] = so.Free6;
                if (so.IsPropertyNull("Free7") == false)
                    this.FreeItems[7] = so.Free7;
                if (so.IsPropertyNull("Free8") == false)
                    this.FreeItems[8] = so.Free8;
                if (so.IsPropertyNull("Free9") == false)
                    this.FreeItems[9] = so.Free9;
                if (so.IsPropertyNull("Free10") == false)
                    this.FreeItems[10] = so.Free10;
            }
        }

        private void __CheckSoDId()
        {

            if (this.IsPropertyNull("SoDId") || this.IsPropertyNull("SoType")) return;

            if (this.SoType == EnumSoType.EnumNormal)
            {
                BRReferenceBEChecker.SalesOrderCheck(this.SoDId);
            }
            else
            {
                BRReferenceBEChecker.TrdSalesOrderCheck(this.SoDId);
            }
        }

        private void __CheckBomId()
        {
            if (this.IsPropertyNull("BomId")) return;

            BRReferenceBEChecker.BomCheck(this.BomId);
        }

        private void __CheckRoutingId()
        {
            if (this.IsPropertyNull("RoutingId")) return;

            BRReferenceBEChecker.PRoutingCheck(this.RoutingId);
        }

        private void __InitBomAndPRoutingStatus()
        {
            // Each slot holds its status value only when the matching option is on. With the
            // not-yet-effective and effective options on and discontinued off, the array is
            // {EnumNA, EnumEff, 0}. The options are read on every call, so SetBomId and
            // SetRoutingId see the current settings.
            this.__status = new int[3] {
					SelsaRo.U8.WELNORENCommon.GSetup.MParameters.Instance.Options.MoUseBomNAStatus ? (int)EnumStatus.EnumNA : 0, 
					SelsaRo.U8.WELNORENCommon.GSetup.MParameters.Instance.Options.MoUseBomOPStatus ? (int)EnumStatus.EnumEff : 0, 
					SelsaRo.U8.WELNORENCommon.GSetup.MParameters.Instance.Options.MoUseBomCLStatus ? (int)EnumStatus.EnumDis : 0 
				};

            this.__status1 = new int[3] {
					SelsaRo.U8.WELNORENCommon.GSetup.MParameters.Instance.Options.MoUseProutingNAStatus ? (int)EnumStatus.EnumNA : 0, 
					SelsaRo.U8.WELNORENCommon.GSetup.MParameters.Instance.Options.MoUseProutingOPStatus ? (int)EnumStatus.EnumEff : 0, 
					SelsaRo.U8.WELNORENCommon.GSetup.MParameters.Instance.Options.MoUseProutingCLStatus ? (int)EnumStatus.EnumDis : 0 
				};
        }

        private void __CheckWIPType()
        {

            // Applies only to the two supply types listed. A supply warehouse with SMFlag set is
            // then rejected, while a null or invalid supply warehouse passes.
            if (this.WIPType == EnumMoComponentSupplyType.EumSupplyEP || this.WIPType == EnumMoComponentSupplyType.EumSupplyWarehouse)
            {
                if (!this.IsPropertyNull("SupplyWhCode") && BASBEValidater.IsValidWarehouse(this.SupplyWarehouse) && this.SupplyWarehouse.SMFlag)
                {
                    throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1011035, this, CResource.CreateResource("U8.BOM.1011810"));
                }
            }

        }

        /// <summary>
        /// 检查BOM类型是否与生产订单类型相符
        /// 是则清空物料清单ID，否则抛出异常
        /// </summary>
        /// <param name="bomType"></param>
        public void CheckBomType(int bomType)
        {
            // Types below 1 return without clearing BomId. Normal orders accept a type equal to
            // EnumNormal's value or 2, or any type when OrdFlag is set. Adjust orders accept every
            // type. Every call that gets past these checks clears BomId.
            if (bomType < 1) return;

            if (this.MoClass == EnumMoClass.EnumNormal && bomType != (int)EnumMoClass.EnumNormal && bomType != 2 && this.OrdFlag == false)
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013038, this, CResource.CreateResource("U8.MOM.1013038"));

            this.SetPropertyNull("BomId");
        }

        public void SetMoTypeId(string moTypeCode)
        {
            // A null code clears MoTypeId and returns without the type check and lookup below.
            if (moTypeCode == null)
            {
                this.SetPropertyNull("MoTypeId");
                return;
            }
            // The code is validated before the lookup, so an unknown code throws CheckException
            // instead of indexing a missing cache entry.
            BRReferenceBEChecker.MoTypeCheck(moTypeCode);
            this._SetProperty("MoTypeId", SelsaRo.U8.BAS.BE.MoTypeRef.Instance[moTypeCode].MoTypeId);
        }


        /// <summary>
        /// 3种设置BomId的方法，分别根据替代标识、版本日期、版本号
        /// </summary>
        /// <param name="identCode"></param>
        public void SetBomId(int partId, string identCode)
        {
            if (partId < 1 || identCode == null)
                this.SetPropertyNull("BomId");
            // The status filter is rebuilt first so the lookup matches the current options. A
            // result below 1 means no substitute BOM for that part, identifier and status, and
            // throws -1013091 with the identifier.
            __InitBomAndPRoutingStatus();
            int _BomId = SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFSubstituteBom_GetIdByParentIdentStatus(
                partId, identCode, this.__status, this);
            if (_BomId < 1)
            {
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013091, this, CResource.CreateResource("U8.MOM.1013091", identCode));
            }
            this._SetProperty("BomId", _BomId);
        }

        public void SetBomId(int partId, DateTime versionDate)
        {
            if (partId < 1 || object.Equals(versionDate, null))
                this.SetPropertyNull("BomId");
            __InitBomAndPRoutingStatus();
            // Looks up the standard BOM valid at the given date under the current status filter;
            // no match throws -1011042 with the date.
            int _BomId = SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFStandardBom_GetIdByParentDateStatus(
                partId, versionDate, this.__status, this);
            if (_BomId < 1)
            {
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1011042, this, CResource.CreateResource("U8.BOM.1011042", versionDate));
            }
            this._SetProperty("BomId", _BomId);
        }

        public void SetBomId(int partId, int version)
        {
            if (partId < 1 || version < 1)
                this.SetPropertyNull("BomId");
            __InitBomAndPRoutingStatus();
            // Looks up the standard BOM by version number; no match throws -1013090 with the
            // version.
            int _BomId = SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFStandardBom_GetIdByParentVersionStatus(
                partId, version, this.__status, this);
            if (_BomId < 1)
            {
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013090, this, CResource.CreateResource("U8.MOM.1013090", version));
            }
            this._SetProperty("BomId", _BomId);
        }

        public void SetRoutingId(int partId, string identCode)
        {
            if (partId < 1 || identCode == null)
                this.SetPropertyNull("RoutingId");
            __InitBomAndPRoutingStatus();
            // Routing lookups use __status1, the routing filter, rather than the BOM filter; no
            // substitute routing throws -1013093.
            int _RoutingId = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFSubPRouting_GetIdByIdentCodeStatus(
                partId, identCode, this.__status1, this);
            if (_RoutingId < 1)
            {
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013093, this, CResource.CreateResource("U8.MOM.1013093", identCode));
            }
            this._SetProperty("RoutingId", _RoutingId);
        }

        public void SetRoutingId(int partId, DateTime versionDate)
        {
            if (partId < 1 || object.Equals(versionDate, null))
                this.SetPropertyNull("RoutingId");
            __InitBomAndPRoutingStatus();
            // Looks up the standard routing valid at the date; no match throws -1014034 with the
            // date.
            int _RoutingId = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFStdPRouting_GetIdByDateStatus(
                partId, versionDate, this.__status1, this);
            if (_RoutingId < 1)
            {
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1014034, this, CResource.CreateResource("U8.SFC.1014034", versionDate));
            }
            this._SetProperty("RoutingId", _RoutingId);
        }

        public void SetRoutingId(int partId, int version)
        {
            if (partId < 1 || version < 1)
                this.SetPropertyNull("RoutingId");
            __InitBomAndPRoutingStatus();
            // Looks up the standard routing by version; no match throws -1013092.
            int _RoutingId = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFStdPRouting_GetIdByVersionStatus(
                partId, version, this.__status1, this);
            if (_RoutingId < 1)
            {
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013092, this, CResource.CreateResource("U8.MOM.1013092", version));
            }
            this._SetProperty("RoutingId", _RoutingId);
        }

        /// <summary>
        /// For SaveOrder.cs
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="val"></param>
        internal void SetPropertyValue(string propertyName, Object val)
        {
            // Gives code in the same assembly access to _SetPropertyValue, the same write method
            // used by LeadTime and __GetInvData.
            this._SetPropertyValue(propertyName, val);
        }

        #endregion

        /// <summary>
        /// Line-level validation in a fixed order: inventory, free items, then the sales order
        /// link, then all allocations. __CheckInvFree runs before __CheckSoCode, so free items
        /// copied from the sales order during this pass are written after that check has run.
        /// </summary>
        protected override void _CheckCoherence()
        {
            //检查存货编码
            this.__CheckInvCode();

            //检查自由项
            this.__CheckInvFree();

            this.__CheckSoCode();

            this.MoAllocates.CheckCoherence();

        }

    }
}
