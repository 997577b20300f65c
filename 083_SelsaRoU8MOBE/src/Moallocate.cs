/*
 * Wraps one DataRow as a material-requirement row of a production order. It exposes typed getters
 * over the row's columns and sends most writes through the base class's _SetProperty. The private
 * __CheckProperty*, __CheckFactor* and __CheckChildFactor* methods are not called anywhere in this
 * class; each validates one change and returns either null or an ItemChangeEventArgs that names a
 * follow-on event such as "Component", "CompQty" or "QcFlag". Qty and AuxQty are kept consistent
 * through the ChangeRate of the MoAllocateQty child item. Derived figures (DayReqQty, ActUnIssQty
 * and the auxiliary-unit quantities) are recomputed on every read from the row, the reference
 * caches and calendar day counts.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MO.BE
{       
	/// <summary>
	/// Apart from the wrapped DataRow, an instance keeps only two values of its own: the in-memory
	/// ATPQty and a reference to the shared MParameters instance.
	/// </summary>
	[WELNORENSortSeqAttribute]
	public class Moallocate: BusinessRowItem
    {        
        
        #region member fields
		
		#region switch dataitem instance cache of _DataSource
		/// <summary>
        ///缓冲区
        /// </summary>
		private DataRow __dataSource;
		#endregion
		#region scale qty
        /// <summary>
        /// Backing value for ATPQty. It is held only in this object and never written to the
        /// DataRow. A new Moallocate built over the same row therefore starts at 0.
        /// </summary>
        private decimal __ATPQty;
        #endregion
        #region 参数
        /// <summary>
        /// Taken from MParameters.Instance when the object is built. The Qty and AuxQty handlers
        /// read ChgBenchmark from it, while other methods read MParameters.Instance directly.
        /// </summary>
        private MParameters __mp = MParameters.Instance;
		#endregion
        #endregion

        /// <summary>
        /// 类构造函数
        /// </summary>
        /// <param name="data">数据</param>
		public Moallocate(DataRow data) : base("Moallocate",data)
        {
			// 标识数据源
			__dataSource = data;
        }

        #region property members

        #region  Remark property
		
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			get
            {
                // A null column holds DBNull, and this cast rejects it with InvalidCastException,
                // so callers test IsPropertyNull("Remark") first. Unlike the other setters, this
                // setter writes straight into the DataRow instead of going through _SetProperty.
                return ((System.String)(__dataSource["Remark"])); 
            }
            set
            {
                __dataSource["Remark"] = value ;
            }		

		}
		#endregion


        #region Scale

        /// <summary>
        /// 需求量精度取值
        /// </summary>
        public ScaleRefItem Scale
        {
            get
            {
                // Looks up the precision stored under the key "Qty". This scale is used to round
                // Qty, IssQty, UnIssQty, ATPQty, DayReqQty and ActUnIssQty.
                return ScaleRef.Instance["Qty"];
            }
        }

        #endregion

        #region  AllocateId property
		
		/// <summary>
		/// 标识
		/// </summary>
		public Int32 AllocateId
		{
			// The unboxing cast throws on DBNull, so this getter is only valid once the row has an
			// id. MoAllocateSubs and STFlag both read it.
			get { return (System.Int32)(__dataSource["AllocateId"]); }
			set { _SetProperty("AllocateId",value); }
		}
		#endregion

		#region  MoDId property
		
		/// <summary>
		/// 生产订单子件ID
		/// </summary>
		public Int32 MoDId
		{
			get { return (System.Int32)(__dataSource["MoDId"]); }
			set { _SetProperty("MoDId",value); }
		}
		#endregion

		#region  SortSeq property
		
		/// <summary>
		/// 物料需求行号
		/// </summary>
		public Int32 SortSeq
		{
			get { return (System.Int32)(__dataSource["SortSeq"]); }
			set { _SetProperty("SortSeq",value); }
		}
		#endregion


		#region  OpSeq property
		
		/// <summary>
		/// 工序号
		/// </summary>
		public String OpSeq
		{
			get { return (System.String)(__dataSource["OpSeq"]); }
			set { _SetProperty("OpSeq",value); }
		}
		#endregion

		#region  ComponentId property
		
		/// <summary>
		/// 产品结构Id
		/// </summary>
		public Int32 ComponentId
		{
			get { return (System.Int32)(__dataSource["ComponentId"]); }
			set { _SetProperty("ComponentId",value); }
		}
        #endregion
        #region ComponentPart

        /// <summary>
        /// 产品结构
        /// </summary>
        public PartRefItem ComponentPart
        {
            get
            {
                // Returns null when the row has no ComponentId; otherwise it returns the cached
                // part looked up by id. The Qty and AuxQty handlers test for null before reading
                // ComponentPart.Inventory.GroupType.
                if (IsPropertyNull("ComponentId"))
                    return null;
                return PartRef.Instance[this.ComponentId];
            }
        }
        #endregion

        #region  FVFlag property
		
		/// <summary>
		/// 物料需求类型
		/// </summary>
		public EnumFVFlag FVFlag
		{
			// Stored as a small integer and read back through Int16 into the enum. The setter
			// narrows to Byte, so only enum values in the Byte range round-trip.
			get { return (SelsaRo.U8.WELNOREN.Common.EnumFVFlag)Convert.ToInt16(__dataSource["FVFlag"]); }
			set { _SetProperty("FVFlag",(Byte)value); }
		}
		#endregion


		#region  ParentScrap property
		
		/// <summary>
		/// 联产品已发废品数量
		/// </summary>
		public Decimal ParentScrap
		{
			get { return Convert.ToDecimal(__dataSource["ParentScrap"]); }
			set { _SetProperty("ParentScrap",value); }
		}
		#endregion

		#region  CompScrap property
		
		/// <summary>
		/// 工序产量
		/// </summary>
		public Decimal CompScrap
		{
			get { return Convert.ToDecimal(__dataSource["CompScrap"]); }
			set { _SetProperty("CompScrap",value); }
		}
		#endregion

		#region  Qty property
		
		/// <summary>
		/// 需求数量
		/// </summary>
		public Decimal Qty
		{
			// Convert.ToDecimal does not accept DBNull, so code that may meet an empty Qty checks
			// IsPropertyNull("Qty") first, as UnIssQty and __GetDayReqQty do.
			get { return Convert.ToDecimal(__dataSource["Qty"]); }
			set { _SetProperty("Qty",value); }
		}
		#endregion

		#region  IssQty property
		
		/// <summary>
		/// 累计已发料数量
		/// </summary>
		public Decimal IssQty
		{
			get { return Convert.ToDecimal(__dataSource["IssQty"]); }
			set { _SetProperty("IssQty",value); }
		}
		#endregion

		#region  DeclaredQty property
		
		/// <summary>
		/// 累计已报工数量
		/// </summary>
		public Decimal DeclaredQty
		{
			get { return Convert.ToDecimal(__dataSource["DeclaredQty"]); }
			set { _SetProperty("DeclaredQty",value); }
		}
		#endregion

		#region  StartDemDate property
		
		/// <summary>
		/// 开始需求日期
		/// </summary>
		public DateTime StartDemDate
		{
			get { return (System.DateTime)(__dataSource["StartDemDate"]); }
			set { _SetProperty("StartDemDate",value); }
		}
		#endregion

		#region  EndDemDate property
		
		/// <summary>
		/// 结束需求日期
		/// </summary>
		public DateTime EndDemDate
		{
			get { return (System.DateTime)(__dataSource["EndDemDate"]); }
			set { _SetProperty("EndDemDate",value); }
		}
		#endregion

		#region  WhCode property
		
		/// <summary>
		/// 仓库编码
		/// </summary>
		public String WhCode
		{
			get { return (System.String)(__dataSource["WhCode"]); }
			set { _SetProperty("WhCode",value); }
		}
        #endregion
        #region Warehouse
        /// <summary>
        /// 仓库
        /// </summary>
        public WarehouseRefItem Warehouse
        {
            get
            {
                if (IsPropertyNull("WhCode"))
                    return null;
                return WarehouseRef.Instance[WhCode];
            }
        }
        #endregion
        
        #region  LotNo property
		
		/// <summary>
		/// 批号
		/// </summary>
		public String LotNo
		{
			get { return (System.String)(__dataSource["LotNo"]); }
			set { _SetProperty("LotNo",value); }
		}
		#endregion


		#region  WIPType property
		
		/// <summary>
		/// 在制材料属性
		/// </summary>
		public EnumWIPType WIPType
		{
			get { return (EnumWIPType)(DataConvertor.ToInt16(__dataSource["WIPType"])); }
			set { _SetProperty("WIPType",(Byte)value); }
		}
		#endregion

		#region  IsByproduct property
		
		/// <summary>
		/// 是否为副产品
		/// </summary>
		public Boolean IsByproduct
		{
			get { return DataConvertor.ToBoolean(__dataSource["IsByproduct"]); }
			set { _SetProperty("IsByproduct",value); }
		}
		#endregion

		#region  ProductType property
		
		/// <summary>
		/// 联产品类型
		/// </summary>
		public EnumProductType ProductType
		{
			get { return (EnumProductType)(DataConvertor.ToInt16(__dataSource["ProductType"])); }
			set { _SetProperty("ProductType",(Byte)value); }
		}
		#endregion

		#region  IsQc property
		
		/// <summary>
		/// 副产品是否需QC
		/// </summary>
		public Boolean IsQc
		{
			get { return DataConvertor.ToBoolean(__dataSource["IsQc"]); }
			set { _SetProperty("IsQc",value); }
		}
		#endregion

		#region  Offset property
		
		/// <summary>
		/// 偏移天数
		/// </summary>
		public Int32 Offset
		{
			get { return DataConvertor.ToInt32(__dataSource["Offset"]); }
			set { _SetProperty("Offset",value); }
		}
		#endregion
		#region  InvCode property
		
		/// <summary>
		/// 存货编码
		/// </summary>
		public System.String InvCode
		{
			get
            {
                return (System.String)(__dataSource["InvCode"]); 
            }
            set
            {
                _SetProperty("InvCode", value);
                // The new code must already be in the row before __GetInvData runs, because
                // __GetInvData resolves the Inventory reference from the stored column to default
                // WhCode and WIPType.
                this.__GetInvData();
			}
		}
        #endregion
        #region Inventory
        /// <summary>
        /// 存货档案
        /// </summary>
        public InventoryRefItem Inventory
        {
            get
            {
                if (IsPropertyNull("InvCode"))
                    return null ;
                // Returns null when InvCode is empty; otherwise it returns the cached inventory
                // record keyed by code.
                return InventoryRef.Instance[(System.String)__dataSource["InvCode"]];
            }
        }
        #endregion
        #region  FreeItems property

        /// <summary>
        /// 自由项
        /// </summary>
        public FreeItems FreeItems
        {
            get
            {
                // Creates the free-item data item on first access and returns the same stored item
                // on later reads.
                FreeItems item = (FreeItems)(_GetDirectDataItem("FreeItems"));
                if (item == null)
                    item = (FreeItems)(_CreateDirectDataItem("FreeItems"));

                return item;
            }
        }
        /// <summary>
        /// Supplies the item name "FreeItems" for the direct data item that the FreeItems property
        /// creates; no column list is given.
        /// </summary>
        protected void __PrepareDirectItemDataSource_FreeItems(out object objName, out string[] cols)
        {
            objName = "FreeItems";
            cols = null;
        }

        #endregion

		#region  OpComponentId property
		
		/// <summary>
		/// 子件编码
		/// </summary>
		public Int32 OpComponentId
		{
			get { return System.Convert.ToInt32(__dataSource["OpComponentId"]); }
			set { _SetProperty("OpComponentId",value); }
		}
		#endregion

		#region  DAllocateSubFlag property
		
		/// <summary>
		/// 替代生成标志
		/// </summary>
		public String DAllocateSubFlag
		{
			// Read-only here: no setter exists, so this flag can only change through the
			// underlying row.
			get { return (System.String)(__dataSource["DAllocateSubFlag"]); }
		}
		#endregion
        #region  UserDefinedItem property

        /// <summary>
        /// 自定义
        /// </summary>
        public DocDetailUserDefinedItems UserDefinedItem
        {
            get
            {
                DocDetailUserDefinedItems item = (DocDetailUserDefinedItems)(_GetDirectDataItem("UserDefinedItem"));
                if (item == null)
                    item = (DocDetailUserDefinedItems)(_CreateDirectDataItem("UserDefinedItem"));

                return item;
            }
        }
        protected void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }

        #endregion
        #region 日均需求量

        /// <summary>
        /// Not cached. Every read recomputes the value and makes calendar calls, so callers in
        /// loops pay that cost each time.
        /// </summary>
        public decimal DayReqQty
        {
            get
            {
                return __GetDayReqQty();
            }
        }
        #endregion
        #region 辅计量精度

        /// <summary>
        /// Precision under the key "AuxQty". It rounds every auxiliary-unit quantity this class
        /// derives.
        /// </summary>
        public ScaleRefItem AuxScale
        {
            get
            {
                return ScaleRef.Instance["AuxQty"];
            }
        }
        #endregion
        #region  AuxQty property
		
        /// <summary>
        /// 辅计量数量
        /// </summary>
        public Decimal AuxQty
        {
            get { return Convert.ToDecimal(__dataSource["AuxQty"]); }
            set { _SetProperty("AuxQty", value); }
        }
		#endregion
        #region 辅计量单位已领数量

        public Decimal AuxIssQty
		{
			get
			{
                // Both an empty and a zero IssQty yield 0. The || short-circuits, so the empty
                // column is never converted. Otherwise IssQty is divided by the child's
                // ChangeRate, with 0 when the rate is empty or zero. Example: IssQty 30 and
                // ChangeRate 12 give 2.5 at the auxiliary scale.
                if ((IsPropertyNull("IssQty") || this.IssQty == 0))
                {
                    return 0;
                }
                else
                {
                    if (!MoAllocateQty.IsPropertyNull("ChangeRate"))
                    {
                        if (MoAllocateQty.ChangeRate == 0)
                        {
                            return 0;
                        }
                        return DataConvertor.Round(this.IssQty / MoAllocateQty.ChangeRate, this.AuxScale.Scale);
                    }
                    else
                    {
                        return 0;
                    }
                }
			}
        }
        #endregion
        #region 辅计量单位日均需求量

        public Decimal AuxDayReqQty
        {
            get
            {
                // Same conversion as AuxIssQty, applied to DayReqQty. Example: DayReqQty 10 and
                // ChangeRate 4 give 2.5; a zero day quantity or a missing or zero ChangeRate gives
                // 0.
                if (DayReqQty == 0)
                {
                    return 0;
                }
                else
                {
                    if (!MoAllocateQty.IsPropertyNull("ChangeRate"))
                    {
                        if (MoAllocateQty.ChangeRate == 0)
                        {
                            return 0;
                        }
                        return DataConvertor.Round(DayReqQty / MoAllocateQty.ChangeRate, this.AuxScale.Scale);
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
        #endregion
		#region 在制材料未领数量
        public Decimal UnIssQty
        {
            get
            {
                // Empty Qty or IssQty count as 0, and the result is not clamped. Example: Qty 100
                // and IssQty 40 give 60 at the Qty scale.
                decimal reqQty = 0;
                decimal issqty = 0;
                if (!IsPropertyNull("Qty"))
                    reqQty = this.Qty;
                if (!IsPropertyNull("IssQty"))
                    issqty = this.IssQty;
                return DataConvertor.Round(reqQty - issqty, Scale.Scale);
            }
        }

        #endregion

        #region  ATPQty property
		
        /// <summary>
        /// 可配量
        /// </summary>
        public Decimal ATPQty
        {
            get { return __ATPQty; }
            // Rounds on write, so reads always return a value at the Qty scale. Example: 3.14159
            // stored at scale 2 reads back as 3.14.
            set { __ATPQty = DataConvertor.Round(value, Scale.Scale); }
        }
        #endregion
        #region InfiniteSupplyDate

        public DateTime InfiniteSupplyDate
        {
            get
            {
                // Recomputed on every read from the inventory's ATP settings. DateTime.MinValue
                // means no base date applies.
                return __GetInfiniteSupplyDate();
            }
        }
        #endregion
        #region 除阶段备料量

        public Decimal ActUnIssQty
        {
            get
            {
                // Recomputed on every read; it depends on InfiniteSupplyDate, DayReqQty and
                // UnIssQty.
                return __GetActUnIssQty();
            }
        }

        #endregion

        #region  ReplenishQty property
		
        /// <summary>
        /// 补料量
        /// </summary>
        public Decimal ReplenishQty
        {
            get { return Convert.ToDecimal(__dataSource["ReplenishQty"]); }
            set { _SetProperty("ReplenishQty", value); }
        }
        #endregion
        #region  TransQty property
        /// <summary>
        /// 转工序量
        /// </summary>
        public Decimal TransQty
        {
            get { return Convert.ToDecimal(__dataSource["TransQty"]); }
            set { _SetProperty("TransQty", value); }
        }
        #endregion
        #region 辅计量单位补料量

        public Decimal AuxReplenishQty
        {
            get
            {
                // Same conversion as AuxIssQty, applied to ReplenishQty. An empty or zero
                // ReplenishQty, or an empty or zero ChangeRate, yields 0.
                if ((IsPropertyNull("ReplenishQty") || this.ReplenishQty == 0))
                {
                    return 0;
                }
                else
                {
                    if (!MoAllocateQty.IsPropertyNull("ChangeRate"))
                    {
                        if (MoAllocateQty.ChangeRate == 0)
                        {
                            return 0;
                        }
                        return DataConvertor.Round(this.ReplenishQty / MoAllocateQty.ChangeRate, this.AuxScale.Scale);
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
        #endregion
        #region 换算率精度

        /// <summary>
        /// Precision used when the Qty and AuxQty handlers derive a new ChangeRate from the ratio
        /// of the two quantities.
        /// </summary>
        public ScaleRefItem ChangeRateScale
        {
            get
            {
                return ScaleRef.Instance["ChangeRate"];
            }
        }
        #endregion

        public Boolean STFlag
        {
            get
            {
                // Each read calls MOMExecutor with AllocateId and nothing is cached, so repeated
                // reads repeat the call.
                return this.__GetSTFlag();
            }
        }

        #region MoAllocateSubs

        /// <summary>

        /// 物料清单的替代件
        /// </summary>
        public MoAllocateSubCollection MoAllocateSubs
        {
            get
            {
                // Created on first access. The data view behind it comes from
                // __PrepareInnerItemDataSource_MoAllocateSubs below.
                MoAllocateSubCollection item = (MoAllocateSubCollection)(_GetInnerDataItem("MoAllocateSubs"));
                if (item == null)
                    item = (MoAllocateSubCollection)(_CreateInnerDataItem("MoAllocateSubs"));


                return item;
            }
        }

        /// <summary>

        /// 物料清单的替代件数据源生成规则

        /// </summary>

        protected void __PrepareInnerItemDataSource_MoAllocateSubs(out object objName, out DataView dv, out object[] param)
        {
            if (object.Equals(AllocateId, null))
            {
                // 没有加入表格的数据行

                dv = null;

                objName = null;

                param = null;

                return;
            }

            // The substitutes live in a sibling table named "MoAllocateSubs" in the same DataSet
            // as this row, and the rows are matched on AllocateId. Example: AllocateId 57 gives
            // the filter "AllocateId=57", ordered by Sequence ascending.
            int val = this.AllocateId;

            string newval = val.ToString();

            DataTable tbl = _DataSource.Table.DataSet.Tables["MoAllocateSubs"];

            dv = new DataView(

                        tbl,

                        "AllocateId=" + newval,

                        "Sequence ASC",

                        DataViewRowState.CurrentRows

            );



            // Putting the id in the name keeps the substitute collections of different allocation
            // rows apart. Id 57 gives "MoAllocateSubs_57".
            objName = "MoAllocateSubs_" + newval;

            param = new object[1] { val };
        }



        #endregion



        #region MoAllocateQty

        /// <summary>

        /// 物料需求量

        /// </summary>

        public MoAllocateQty MoAllocateQty
        {
            get
            {
                // Created on first access. The `as` cast yields null if the stored item has
                // another type. Nearly every quantity conversion in this class reads ChangeRate,
                // BaseQtyN or AuxBaseQtyN from this child.
                MoAllocateQty item = _GetDirectDataItem("MoAllocateQty") as MoAllocateQty;
                if (item == null)
                    item = _CreateDirectDataItem("MoAllocateQty") as MoAllocateQty;


                return item;
            }
        }
        /// <summary>

        /// 物料需求量数据源生成规则

        /// </summary>
        protected void __PrepareDirectItemDataSource_MoAllocateQty(out object objName, out string[] cols)
        {
            objName = "MoAllocateQty";
            cols = null;
        }
        #endregion

        #endregion
        #region method members

		#region custom code on checking property

        protected ItemChangeEventArgs __CheckPropertySortSeq(object oldVal, object newVal)
        {
            // Performs no validation; it only reports that SortSeq changed, under its own event
            // name and with ChangedItem set to "SortSeq".
            ItemChangeEventArgs args = new ItemChangeEventArgs("SortSeq");
            args.NewData["ChangedItem"] = "SortSeq";
            return args;
        }
        private ItemChangeEventArgs __CheckPropertyComponentId(object oldVal, object newVal)
        {
            // __CheckWIPType runs first, so an invalid combination throws before any "Component"
            // event is produced.
            __CheckWIPType();
            return __ComponentEvent("ComponentId");
        }
        private ItemChangeEventArgs __CheckPropertyInvCode(object oldVal, object newVal)
        {
            // Throws when the code fails the inventory checks. It returns null, so no follow-on
            // event is raised.
            this.__CheckInvCode();
            return null;
        }
        private ItemChangeEventArgs __CheckPropertyOpSeq(object oldVal, object newVal)
        {
            // An OpSeq of "0000" forces WIPType to EnumWIPType.其他. That keeps the row out of the
            // combination __CheckWIPType rejects (OpSeq "0000" with EnumWIPType.委外件).
            if (this.OpSeq == "0000")
            {
                this._SetPropertyValue("WIPType", EnumWIPType.其他);
            }
            return __ComponentEvent("OpSeq");
        }
        private ItemChangeEventArgs __CheckPropertyLotNo(object oldVal, object newVal)
        {
            return __ComponentEvent("LotNo");
        }
        private ItemChangeEventArgs __CheckPropertyWhCode(object oldVal, object newVal)
        {
            // Clearing WhCode raises no event and skips all checks. A non-empty code is checked as
            // a warehouse, then against the WIPType rules, before the "Component" event is built.
            if (!IsPropertyNull("WhCode"))
            {
                BRReferenceBEChecker.WarehouseCheck(this.WhCode);
                __CheckWIPType();
                ItemChangeEventArgs args = __ComponentEvent("WhCode");

                return args;
            }
            return null;
        }
        private ItemChangeEventArgs __CheckPropertyQty(object oldVal, object newVal)
        {
            // groupType stays 0 when there is no component part or its inventory has no GroupType.
            // That default sends the call into the AuxQty-recalculation branch below.
            decimal auxqty = 0;
            int groupType = 0;
            decimal auxchangerate = 0;
            decimal auxbaseqtyn = 0;
            if (!IsPropertyNull("IssQty") && this.Qty < this.IssQty)
            {
                // The message carries Qty and IssQty rounded to the Qty scale. The check stops any
                // required quantity below what has already been issued.
                throw new CheckException(-1013040, this, CResource.CreateResource("U8.MOM.1013040", DataConvertor.Round(this.Qty, this.Scale.Scale), DataConvertor.Round(this.IssQty, this.Scale.Scale)));
            }
            if (this.ComponentPart != null && !this.ComponentPart.Inventory.IsPropertyNull("GroupType"))
            {
                groupType = this.ComponentPart.Inventory.GroupType;
            }
            // Recomputes AuxQty as Qty / ChangeRate when groupType is 0 or 1, when the benchmark
            // is CompUnit, or when AuxQty is empty or zero. Example: Qty 120 and ChangeRate 12
            // give AuxQty 10. A zero rate writes AuxQty 0, and an empty rate clears AuxQty.
            if (groupType == 0 || groupType == 1 || __mp.ChgBenchmark == EnumChgBenchmark.CompUnit || this.IsPropertyNull("AuxQty") || this.AuxQty == 0)
            {
                if (!this.MoAllocateQty.IsPropertyNull("ChangeRate"))
                {
                    if (this.MoAllocateQty.ChangeRate != 0)
                    {
                        auxqty = DataConvertor.Round((this.Qty / this.MoAllocateQty.ChangeRate), this.AuxScale.Scale);
                    }
                    this._SetPropertyValue("AuxQty", auxqty);
                }
                else
                {
                    this.SetPropertyNull("AuxQty");
                }
            }
            // For groupType 2 under the First benchmark, the rate follows the quantities instead.
            // Example: Qty 120 and AuxQty 8 give ChangeRate 15, and with AuxBaseQtyN 2, BaseQtyN
            // 30. Both blocks can run in one call: when AuxQty was zero, the block above fills it
            // first and this block derives the rate from that value. An AuxQty still zero writes 0
            // to both.
            if (groupType == 2 && __mp.ChgBenchmark == EnumChgBenchmark.First)
            {
                if (!IsPropertyNull("AuxQty") && this.AuxQty != 0)
                {
                    auxchangerate = DataConvertor.Round(this.Qty / this.AuxQty, ChangeRateScale.Scale);
                    auxbaseqtyn = DataConvertor.Round(this.MoAllocateQty.AuxBaseQtyN * this.Qty / this.AuxQty, this.Scale.Scale);
                }
                this.MoAllocateQty.SetPropertyValue("ChangeRate", auxchangerate);
                this.MoAllocateQty.SetPropertyValue("BaseQtyN", auxbaseqtyn);
            }
            
            return null;
        }
        private ItemChangeEventArgs __CheckFactorEffDate(ItemChangeEventArgs args)
        {
            // 结束需求日期有效时产生事件，否则不做处理
            if (!this.IsPropertyNull("StartDemDate") && !this.IsPropertyNull("EndDemDate"))
            {
                // The incoming args are not used. The "EffDate" event is raised only when both the
                // start and end demand dates are present.
                return new ItemChangeEventArgs("EffDate");
            }
            return null;
        }
        private ItemChangeEventArgs __CheckFactorWIPType(ItemChangeEventArgs args)
        {
            // The WIPType rules are checked for every changed item, but only an "IsByproduct"
            // change is acted on further. args must carry a ChangedItem entry, because its
            // ToString is called.
            __CheckWIPType();
            String changedItem = args.NewData["ChangedItem"].ToString();
            if (changedItem == "IsByproduct")
            {
                // A row that is not a by-product is forced back to EnumProductType.主产品; the write
                // happens only when the value actually differs.
                if (this.IsPropertyNull("IsByproduct") || !this.IsByproduct)
                {
                    if (this.ProductType != EnumProductType.主产品)
                    {
                        this._SetPropertyValue("ProductType", EnumProductType.主产品);
                    }
                }
                // A by-product with an inventory code gets its lot number cleared and raises
                // "QcFlag"; otherwise IsQc is reset to false.
                if (this.IsByproduct && !this.IsPropertyNull("InvCode"))
                {
                    this.SetPropertyNull("Lotno");
                    return new ItemChangeEventArgs("QcFlag");
                }
                this._SetPropertyValue("IsQc", false);
                return null;
            }
            
            return null;
        }
        /// <summary>
        /// 子件报废校验，触发子件数量事件
        /// </summary>
        /// <param name="args"></param>
        private ItemChangeEventArgs __CheckFactorCompQty(ItemChangeEventArgs args)
        {
            // Rejects a negative CompScrap; zero passes.
            if (this.CompScrap < 0)
            {
                throw new CheckException(-1019904, this, CResource.CreateResource("U8.BAS.1019904"));
            }
            if (this.CompScrap < 0)
            {
                throw new CheckException(-1019904, this, CResource.CreateResource("U8.BAS.1019904"));
            }
            // Re-raises the change as a "CompQty" event and keeps the original ChangedItem, so
            // listeners can tell which field started it.
            ItemChangeEventArgs child = new ItemChangeEventArgs("CompQty");
            String changedItem = args.NewData["ChangedItem"].ToString();
            child.NewData["ChangedItem"] = changedItem;
            return child;
        }
        /// <summary>
        /// 修改副产品状态，检查
        /// </summary>
        /// <param name="oldVal"></param>
        /// <param name="newVal"></param>
        /// <returns></returns>
        protected ItemChangeEventArgs __CheckPropertyIsQc(object oldVal, object newVal)
        {
            // Setting IsQc to true is allowed only when the row is a by-product and its inventory
            // has QcFlag. If the inventory is not valid, the check is skipped and the value is
            // accepted.
            if (!this.IsPropertyNull("IsQc") && this.IsQc)
            {
                if (BASBEValidater.IsValidInventory(this.Inventory))
                {
                    if (!this.Inventory.QcFlag || !this.IsByproduct)
                    {
                        throw new CheckException(-1013084, this, CResource.CreateResource("U8.MOM.1013084"));
                    }
                }
            }
            return null;
        }
        protected ItemChangeEventArgs __CheckChildFactorQualitys(ItemChangeEventArgs args)
        {
            // This handler and the two below all convert a child change (qualities, change rate,
            // auxiliary unit code) into the same "CompQty" event, each carrying the original
            // ChangedItem.
            ItemChangeEventArgs child = new ItemChangeEventArgs("CompQty");
            String changedItem = args.NewData["ChangedItem"].ToString();
            child.NewData["ChangedItem"] = changedItem;
            return child;
        }
        protected ItemChangeEventArgs __CheckChildFactorChangeRate(ItemChangeEventArgs args)
        {
            ItemChangeEventArgs child = new ItemChangeEventArgs("CompQty");
            String changedItem = args.NewData["ChangedItem"].ToString();
            child.NewData["ChangedItem"] = changedItem;
            return child;
        }

        protected ItemChangeEventArgs __CheckChildFactorAuxUnitCode(ItemChangeEventArgs args)
        {
            ItemChangeEventArgs child = new ItemChangeEventArgs("CompQty");
            String changedItem = args.NewData["ChangedItem"].ToString();
            child.NewData["ChangedItem"] = changedItem;
            return child;
        }
        
        /// <summary>
        /// 辅计量数量校验及处理
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyAuxQty(object oldVal, object newVal)
        {
            // Mirror image of __CheckPropertyQty, driven from the auxiliary side: groupType
            // defaults to 0 in the same way when no component inventory GroupType exists.
            decimal compqty = 0;
            int groupType = 0;
            decimal changerate = 0;
            decimal aux = 0;
            if (this.ComponentPart != null && !this.ComponentPart.Inventory.IsPropertyNull("GroupType"))
            {
                groupType = this.ComponentPart.Inventory.GroupType;
            }
            // Recomputes Qty as AuxQty × ChangeRate when groupType is 0 or 1, when the benchmark
            // is First, or when Qty is empty or zero. Example: AuxQty 10 and ChangeRate 12 give
            // Qty 120. An empty or zero rate yields Qty 0, which still has to pass the IssQty
            // check before it is written.
            if (groupType == 0 || groupType == 1 || __mp.ChgBenchmark == EnumChgBenchmark.First || this.IsPropertyNull("Qty") || this.Qty == 0)
            {
                if (!this.MoAllocateQty.IsPropertyNull("ChangeRate") && this.MoAllocateQty.ChangeRate != 0)
                {
                    compqty = DataConvertor.Round(this.AuxQty * this.MoAllocateQty.ChangeRate, this.Scale.Scale);
                }
                if (!this.IsPropertyNull("IssQty") && compqty < this.IssQty)
                {
                    throw new CheckException(-1013040, this, CResource.CreateResource("U8.MOM.1013040", DataConvertor.Round(this.Qty, this.Scale.Scale), DataConvertor.Round(this.IssQty, this.Scale.Scale)));
                }
                this._SetPropertyValue("Qty", compqty);
            }
            // For groupType 2 under the CompUnit benchmark, the rate is derived instead. Example:
            // Qty 120 and AuxQty 8 give ChangeRate 15, and with BaseQtyN 30, AuxBaseQtyN 2. When
            // Qty was zero, the block above may already have filled it from AuxQty. If Qty is
            // still empty or zero, 0 is written to both.
            if (groupType == 2 && __mp.ChgBenchmark == EnumChgBenchmark.CompUnit)
            {
                if (!IsPropertyNull("Qty") && this.Qty != 0)
                {
                    if (this.AuxQty != 0)
                    {
                        changerate = DataConvertor.Round(this.Qty / this.AuxQty, ChangeRateScale.Scale);
                    }
                    aux = DataConvertor.Round(this.MoAllocateQty.BaseQtyN * this.AuxQty / this.Qty, this.AuxScale.Scale);
                }
                this.MoAllocateQty.SetPropertyValue("ChangeRate", changerate);
                this.MoAllocateQty.SetPropertyValue("AuxBaseQtyN", aux);
            }
            return null;
        }
        /// <summary>
        /// 材料替代件 替代区域标志检查，生成标志检查
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        protected ItemChangeEventArgs __CheckChildFactorMoallocateSubReplaceFlag(ItemChangeEventArgs args)
        {
            // Requires ComponentId to be set, because ComponentPart is used here without a null
            // test. Substitution is refused when the component's inventory has no SubDate or when
            // its MpsFlag equals 1.
            if (ComponentPart.Inventory.IsPropertyNull("SubDate"))
            {
                throw new CheckException(-1011096, this, CResource.CreateResource("U8.BOM.1011096"));
            }
            if ((int)ComponentPart.Inventory.MpsFlag == 1)//EnumMpsFlag.Yes
            {
                throw new CheckException(-1011097, this, CResource.CreateResource("U8.BOM.1011097"));
            }
            return null;
        }
        /// <summary>
        /// 材料替代件 替代件变更检查 
        /// </summary>
        /// <returns></returns>
        protected ItemChangeEventArgs __CheckChildFactorMoallocateSubPart(ItemChangeEventArgs args)
        {
            // The event must carry a MoallocateSub under "MoallocateSubObject". A substitute that
            // is the same part as this row's component is rejected.
            MoallocateSub moallocateSub = (MoallocateSub)args.NewData["MoallocateSubObject"];
            if (moallocateSub.PartId == this.ComponentId)
            {
                throw new CheckException(-1011014, this, CResource.CreateResource("U8.BOM.1011014"));
            }
            bool Result = false;
            if (this.WIPType == EnumWIPType.Virtual)
            {
                Result = true;
            }
            // By-product rows and rows with WIPType Virtual cannot take substitutes. When both
            // apply, the message names the by-product case, because IsByproduct is tested first.
            if (this.IsByproduct || Result)
            {
                string beprop = "";
                if (this.IsByproduct)
                {
                    beprop = "U8.BOM.Byproduct";
                }
                else
                {
                    beprop = "U8.BOM.WIPType.Virtual";
                }
                throw new CheckException(-1011015, this, CResource.CreateResource("U8.BOM.1011015", CResource.CreateResource(beprop)));
            }
            // A valid substitute is passed on as a "MoallocateSubPart" event carrying the same
            // MoallocateSub object.
            ItemChangeEventArgs child = new ItemChangeEventArgs("MoallocateSubPart");
            child.NewData["MoallocateSubObject"] = moallocateSub;
            return child;
        }

        #endregion


		#region custom code on checking coherence
        /// <summary>
        /// 存货记录校验
        /// </summary>
		private void __CheckInvCode()
		{
            // Applies three checks in order, and the first failure throws. The code must resolve
            // to a valid inventory record, that record must be allowed as a BOM component, and it
            // must carry at least one of the IsMom, IsSub or IsPur attributes.
            InventoryRefItem item = InventoryRef.Instance[this.InvCode];
            if (!BASBEValidater.IsValidInventory(item))
            {
                throw new CheckException(-1019915, this, CResource.CreateResource("U8.BAS.1019915", this.InvCode));
            }
            else
            {
                if (!item.PartOption.BeBomComponent)
                {
                    throw new CheckException(-1013094, this, CResource.CreateResource("U8.MOM.1013094", this.InvCode));
                }
                PartAttribute partAttr = item.InvAttr;
                if (!partAttr.IsMom && !partAttr.IsSub && !partAttr.IsPur)
                {
                    throw new CheckException(-1019913, this, CResource.CreateResource("U8.BAS.1019913", this.InvCode));
                }
            }
		}
        /// <summary>
        /// 得到工序子件的仓库，报废件委外等，
        /// </summary>
        private void __GetInvData()
        {
            // Fills a blank WhCode from the inventory's default warehouse. A by-product is not
            // given a default warehouse whose SMFlag is set.
            InventoryRefItem invItem = this.Inventory;
            if (!invItem.IsPropertyNull("WhCode") && this.IsPropertyNull("WhCode"))
            {
                if (!this.IsByproduct || (this.IsByproduct && !invItem.Warehouse.SMFlag))
                {
                    this._SetPropertyValue("WhCode", invItem.WhCode);
                }
            }
            // A non-zero inventory WIPType overwrites the row's value. The steps below can then
            // override it again, so their order decides the final type.
            if (invItem.WIPType != 0)
            {
                this._SetPropertyValue("WIPType", invItem.WIPType);
            }
            // The later rules win over the inventory default: OpSeq "0000" with EnumWIPType.委外件
            // becomes EnumWIPType.其他.
            if (!this.IsPropertyNull("OpSeq") && (this.OpSeq == "0000") && (this.WIPType == EnumWIPType.委外件))
            {
                this._SetPropertyValue("WIPType", EnumWIPType.其他);
            }

            // A warehouse with SMFlag turns WIPType into EnumWIPType.其他, but only when the
            // STProxyWhFlag parameter is on. The warehouse may be the one just defaulted above.
            if (!this.IsPropertyNull("WhCode") && BASBEValidater.IsValidWarehouse(this.Warehouse) && this.Warehouse.SMFlag && MParameters.Instance.STProxyWhFlag)
            {
                this._SetPropertyValue("WIPType", EnumWIPType.其他);
            }
            // A by-product never keeps an SMFlag warehouse: WhCode is cleared, matching the rule
            // __CheckWIPType enforces at the end.
            if (!this.IsPropertyNull("WhCode") && BASBEValidater.IsValidWarehouse(this.Warehouse) && this.Warehouse.SMFlag && this.IsByproduct)
            {
                this.SetPropertyNull("WhCode");
            }
        }
        /// <summary>
        /// 检查 相关自由项
        /// </summary>
        private void __CheckInvFree()
        {
            // Free-item validation is delegated entirely to BRPartBizChecker.
            BRPartBizChecker.CheckInvFree(this.FreeItems);
        }
        private void __CheckComponentId()
        {
            BRReferenceBEChecker.PartCheck(this.ComponentId);
        }
        /// <summary>
        /// 管理方式 是否管理批次， 若是，检查条码表是否存在相应的ComponentId批次更表方式是否管理批次
        /// </summary>
        /// <returns></returns>
        public Boolean CheckLotNo()
        {
            // Skips the lot lookup and returns true for by-products, for inventory not under lot
            // control, and for WIPType EnumWIPType.其他 or EnumWIPType.返工. A null Inventory does not
            // skip here, but then an empty InvCode does below.
            if (this.IsByproduct || (this.Inventory != null && !this.Inventory.IsLot) || this.WIPType == EnumWIPType.其他 || this.WIPType == EnumWIPType.返工)
            {
                return true;
            }
            if (this.IsPropertyNull("InvCode") || this.IsPropertyNull("WhCode"))
            {
                return true;
            }
            // FreeItems is indexed from 1 here, so FreeItems[1] lands in slot 0 and FreeItems[10]
            // in slot 9 of the array sent to the lot query.
            String[] freeitems = new String[10];
            freeitems[0] = this.FreeItems[1];
            freeitems[1] = this.FreeItems[2];
            freeitems[2] = this.FreeItems[3];
            freeitems[3] = this.FreeItems[4];
            freeitems[4] = this.FreeItems[5];
            freeitems[5] = this.FreeItems[6];
            freeitems[6] = this.FreeItems[7];
            freeitems[7] = this.FreeItems[8];
            freeitems[8] = this.FreeItems[9];
            freeitems[9] = this.FreeItems[10];
            string LotNo1 = "";
            // An empty LotNo is sent as "" rather than null.
            if (!this.IsPropertyNull("LotNo"))
                LotNo1 = this.LotNo;
            int Count = BASExecutor.BFBasProcess_GetCntByLotNo(this.InvCode, freeitems, this.WhCode, LotNo1, this);
            // No matching lot record for this inventory, free items, warehouse and lot throws;
            // otherwise the method returns true.
            if (Count < 1)
            {
                throw new CheckException(-1013053, this, CResource.CreateResource("U8.MOM.1013053"));
            }
            return true;
        }
        /// <summary>
        /// 检查触发事件
        /// </summary>
        private void __CheckWIPType()
        {
            // The rules run in the order written, and the first one that fails throws. OpSeq
            // "0000" may not be combined with EnumWIPType.委外件.
            if (!this.IsPropertyNull("OpSeq") && this.OpSeq == "0000" && this.WIPType == EnumWIPType.委外件)
            {
                throw new CheckException(-1011026, this, CResource.CreateResource("U8.BOM.1011026"));
            }
            // EnumWIPType.倒冲件 and EnumWIPType.委外件 are both refused for inventory that is tracked.
            if (this.WIPType == EnumWIPType.倒冲件 || this.WIPType == EnumWIPType.委外件)
            {
                if (BASBEValidater.IsValidInventory(this.Inventory) && this.Inventory.IsTrack)
                {
                    throw new CheckException(-1011035, this, CResource.CreateResource("U8.BOM.1011035"));
                }
            }
            // A by-product must have WIPType EnumWIPType.其他. __CheckFactorWIPType and __GetInvData
            // rely on this rule.
            if (!this.IsPropertyNull("IsByproduct") && this.IsByproduct && this.WIPType != EnumWIPType.其他)
            {
                throw new CheckException(-1011040, this, CResource.CreateResource("U8.BOM.1011040"));
            }
            if (this.WIPType == EnumWIPType.倒冲件 || this.WIPType == EnumWIPType.委外件)
            {
                // This rule shares error code -1011035 with the tracking rule above but uses a
                // different message resource. It applies only when STProxyWhFlag is on and the
                // row's warehouse has SMFlag.
                if (MParameters.Instance.STProxyWhFlag)
                {
                    if (!this.IsPropertyNull("WhCode") && 
                        BASBEValidater.IsValidWarehouse(this.Warehouse) &&
                        this.Warehouse.SMFlag)
                    {
                        throw new CheckException(-1011035, this, CResource.CreateResource("U8.BOM.1011810"));
                    }
                }

            }
            // A by-product may not sit in an SMFlag warehouse; the message includes the warehouse
            // code.
            if (!this.IsPropertyNull("IsByproduct") && this.IsByproduct && BASBEValidater.IsValidWarehouse(this.Warehouse) && this.Warehouse.SMFlag)
            {
                throw new CheckException(-1013114, this, CResource.CreateResource("U8.MOM.1013114", this.WhCode));
            }
        }
        /// <summary>
        /// 调用材料依赖属性的方法触发事件
        /// </summary>
        /// <param name="colname"></param>
        /// <returns></returns>
        private ItemChangeEventArgs __ComponentEvent(string colname)
        {
            // Every dependent-field change (ComponentId, OpSeq, WhCode, LotNo) is reported under
            // the single event name "Component", with the column name stored in ChangedItem.
            ItemChangeEventArgs child = new ItemChangeEventArgs("Component");
            child.NewData["ChangedItem"] = colname;
            return child;
        }        
        private void __CheckDataIntegrity()
        {
        }
        /// <summary>
        /// 取得基期
        /// </summary>
        /// <returns></returns>
        private DateTime __GetInfiniteSupplyDate()
        {
            // DateTime.MinValue serves as the "no base date" result: for an invalid inventory,
            // when ATP checking is off, or when neither the inventory's own rule nor the general
            // options' rule is valid. The inventory's own rule takes precedence.
            if (!BASBEValidater.IsValidInventory(this.Inventory))
            {
                return System.DateTime.MinValue;
            }
            else
            {
                if (this.Inventory.ATPCheck.Checkable)
                {
                    if (BASBEValidater.IsValidATPRule(this.Inventory.ATPCheck.ATPRule))
                    {
                        return this.Inventory.ATPCheck.ATPRule.InfiniteSupplyDate;
                    }
                    else
                    {
                        //通用设置中的配置规则    
                        if (BASBEValidater.IsValidATPRule(MParameters.Instance.Options.ATPRule))
                        {
                            return MParameters.Instance.Options.ATPRule.InfiniteSupplyDate;
                        }
                    }
                }
            }
            return System.DateTime.MinValue;

        }
        /// <summary>
        /// 除阶段备料量 
        /// </summary>
        /// <returns></returns>
        private decimal __GetActUnIssQty()
        {
            int intTmp = 0;
            Int32 calid = 0;
            // Only an end demand date on or after the base date reduces the figure. Example:
            // UnIssQty 100, DayReqQty 5 and 4 days between the dates give 80.
            if (!this.IsPropertyNull("EndDemDate") && InfiniteSupplyDate != DateTime.MinValue)
            {
                    if (EndDemDate >= InfiniteSupplyDate)
                    {
                        // The type test is an exact match, so only an owner's owner whose type is
                        // exactly RemOrderDetail counts. For any other owner intTmp stays 0 and
                        // the result is just UnIssQty rounded.
                        if (Owner.Owner.GetType() == typeof(RemOrderDetail))
                        {
                            if (BASBEValidater.IsValidProLine((Owner.Owner as RemOrderDetail).Proline))
                            {
                                calid = (Owner.Owner as RemOrderDetail).Proline.CalendarId;
                                intTmp = BASExecutor.BFCalendar_GetCalDaysByDate(calid, InfiniteSupplyDate, EndDemDate, this);
                            }
                            // The plain day count is used when the production line calendar gives
                            // 0 days or the line is not valid.
                            if (intTmp == 0)
                            {
                                intTmp = BASExecutor.BFCalendar_GetDaysByDate(InfiniteSupplyDate, EndDemDate, this);
                            }
                        }
                        return DataConvertor.Round(this.UnIssQty - this.DayReqQty * intTmp, Scale.Scale);
                    }
            }
            return this.UnIssQty;
        }
        /// <summary>
        /// 取得日清需求量
        /// </summary>
        /// <returns></returns>
        private decimal __GetDayReqQty()
        {
            // Spreads Qty evenly over the days between StartDemDate and EndDemDate. Example: Qty
            // 100 over 8 days gives 12.5 at the Qty scale.
            int intTmp = 0;
            decimal dcTmp = 0;
            Int32 calid = 0;
            if (!this.IsPropertyNull("StartDemDate") && !this.IsPropertyNull("EndDemDate"))
            {
                // Days come from the production line calendar when the owner's owner is exactly a
                // RemOrderDetail with a valid line. Unlike __GetActUnIssQty, the plain day count
                // fallback below applies to every owner.
                if (Owner.Owner.GetType() == typeof(RemOrderDetail) && BASBEValidater.IsValidProLine((Owner.Owner as RemOrderDetail).Proline))
                {
                    calid = (Owner.Owner as RemOrderDetail).Proline.CalendarId;
                    intTmp = BASExecutor.BFCalendar_GetCalDaysByDate(calid, StartDemDate, EndDemDate, this);
                }
                if (intTmp == 0)
                {
                    intTmp = BASExecutor.BFCalendar_GetDaysByDate(StartDemDate, EndDemDate, this);

                }
            }
            // Missing dates, an empty Qty or a day count that is not positive all give 0, which
            // also prevents division by zero.
            if (!this.IsPropertyNull("Qty") && intTmp > 0)
            {
                dcTmp = DataConvertor.Round(this.Qty / intTmp, Scale.Scale);
            }
            return dcTmp;
        }

        private bool __GetSTFlag()
        {
            bool result = false;
            // Looks the flag up by AllocateId on every call; the result is not stored.
            result = MOMExecutor.BFMomProcess_GetSTFlag(this.AllocateId, this);
            return result;
        }
        #endregion

		#region factor members
        public void SetQty(decimal moQty)
        {
            // Derives Qty and AuxQty from the order quantity moQty. The auxiliary quantity is
            // computed first whenever a ChangeRate exists. For EnumFVFlag.变动型 it scales with moQty
            // and is 0 when BaseQtyD is 0; other flags take AuxBaseQtyNoScale as a fixed amount.
            decimal qty = 0;
            decimal auxQty = 0;
            if (!this.MoAllocateQty.IsPropertyNull("ChangeRate"))
            {
                if (this.FVFlag == EnumFVFlag.变动型)
                {
                    if (this.MoAllocateQty.BaseQtyD != 0)
                    {
                        auxQty = DataConvertor.ToDecimal(moQty * this.MoAllocateQty.AuxBaseQtyNoScale);
                    }
                    else
                    {
                        auxQty = 0;
                    }
                }
                else
                {
                    auxQty = DataConvertor.ToDecimal(this.MoAllocateQty.AuxBaseQtyNoScale);
                }
            }
            // With a non-zero rate, Qty follows from the auxiliary figure. Example: 变动型, moQty 50,
            // AuxBaseQtyNoScale 0.2 and ChangeRate 12 give AuxQty 10 and Qty 120.
            if (!this.MoAllocateQty.IsPropertyNull("ChangeRate")  && this.MoAllocateQty.ChangeRate != 0)
            {
                qty = DataConvertor.ToDecimal(auxQty * this.MoAllocateQty.ChangeRate);
            }
            #region 换算率为空或为0
            // An empty or zero rate falls back to BaseQtyNoScale with the same 变动型 or fixed rule.
            // With a zero rate, AuxQty is still written below from the auxiliary figure computed
            // above.
            if (this.MoAllocateQty.IsPropertyNull("ChangeRate") || this.MoAllocateQty.ChangeRate == 0)
            {
                if (this.FVFlag == EnumFVFlag.变动型)
                {
                    if (this.MoAllocateQty.BaseQtyD != 0)
                    {
                        qty = DataConvertor.ToDecimal(moQty * this.MoAllocateQty.BaseQtyNoScale);
                    }
                    else
                    {
                        qty = 0;
                    }
                }
                else
                {
                    qty = DataConvertor.ToDecimal(this.MoAllocateQty.BaseQtyNoScale);
                }
            }
            #endregion
            // The IssQty check uses Qty after rounding, matching the value that will be stored. A
            // result below the issued quantity throws, and nothing is written.
            if (!this.IsPropertyNull("IssQty") && DataConvertor.Round(qty, this.Scale.Scale) < this.IssQty)
            {
                throw new CheckException(-1013040, this, CResource.CreateResource("U8.MOM.1013040", DataConvertor.Round(qty, this.Scale.Scale), DataConvertor.Round(this.IssQty, this.Scale.Scale)));
            }
            this._SetPropertyValue("Qty", DataConvertor.Round(qty, this.Scale.Scale));
            // An empty ChangeRate clears AuxQty; otherwise AuxQty is stored at the auxiliary
            // scale.
            if (this.MoAllocateQty.IsPropertyNull("ChangeRate"))
            {
                this.SetPropertyNull("AuxQty");
            }
            else
            {
                this._SetPropertyValue("AuxQty", DataConvertor.Round(auxQty, this.AuxScale.Scale));
            }
        }
        
		/// <summary>
		/// update PartId per InvCode & FreeItems, set ComponentId
		/// </summary>
		/// <param name="invCode"></param>
		/// <param name="freeItem"></param>
        public void SetPartId(string invCode, string[] freeItem)
        {
            
            // invCode must not be null, because its Length is read. An empty string clears the
            // component, zeroes OpComponentId, recalculates the child quantities and clears
            // AuxQty.
            if (invCode.Length == 0)
            {
                this.SetPropertyNull("ComponentId");
                this._SetPropertyValue("OpComponentId", 0);
                MoAllocateQty.ReCalcByInventory();
                SetPropertyNull("AuxQty");
                return;
            }
            // The part is checked before the lookup. InvCode is written only when the row has
            // none, and through _SetProperty rather than the InvCode property, so __GetInvData
            // does not run here.
            BRReferenceBEChecker.PartCheck(invCode,freeItem);
            int partid = PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId;
            if (partid > 0)
            {
                if (this.IsPropertyNull("InvCode"))
                {
                    this._SetProperty("InvCode", invCode);
                }
                this._SetProperty("ComponentId", partid);
            }
            else
            {
                SetPropertyNull("ComponentId");
            }
            // In both outcomes OpComponentId is reset to 0 and the child quantities are
            // recalculated; unlike the empty-code path, AuxQty is left as it was.
            this._SetPropertyValue("OpComponentId", 0);
            //触发需求量处理
            MoAllocateQty.ReCalcByInventory();
        }
        public void SetQcFlag(bool qcflag)
        {
            // The request is ignored unless the row is a by-product, which matches the rule in
            // __CheckPropertyIsQc.
            if (this.IsByproduct)
            {
                this._SetProperty("IsQc", qcflag);
            }
        }
        public void SetDefaultWIPType(EnumWIPType DefWIPType)
        {
            // The default is applied first and then overridden to EnumWIPType.其他 by three rules.
            // Unlike __GetInvData, the SMFlag warehouse rule here does not depend on
            // STProxyWhFlag, and tracked inventory forces EnumWIPType.其他 whatever the default.
            // Example: a default of 倒冲件 for tracked inventory ends as 其他.
            this._SetPropertyValue("WIPType", DefWIPType);
            if (!this.IsPropertyNull("OpSeq") && (this.OpSeq == "0000") && (this.WIPType == EnumWIPType.委外件))
            {
                this._SetPropertyValue("WIPType", EnumWIPType.其他);
            }
            if (!this.IsPropertyNull("WhCode") && BASBEValidater.IsValidWarehouse(this.Warehouse) && this.Warehouse.SMFlag)
            {
                this._SetPropertyValue("WIPType", EnumWIPType.其他);
            }
            if (BASBEValidater.IsValidInventory(this.Inventory) && this.Inventory.IsTrack)
            {
                this._SetPropertyValue("WIPType", EnumWIPType.其他);
            }
        }
        protected override void _CheckCoherence()
        {
             // The coherence pass validates the inventory code before the free items, so an
             // invalid code throws before any free-item check runs.
             __CheckDataIntegrity();
        	this.__CheckInvCode();
            this.__CheckInvFree();
        }
		#endregion
        #endregion
    }
}
