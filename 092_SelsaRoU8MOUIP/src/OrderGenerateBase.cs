/*
 * Drives the screen that turns production orders into generated orders, with the parts shared by
 * its subclasses. It keeps an array of order entities beside an array of DataSets, plus a flat
 * selection flag for every detail row across all orders. Range setters collect filter bounds for
 * inventory code, free items, planner, department, production date and due date. The string-valued
 * detail properties read and write whichever detail __SetDetail last located, so the current row
 * must be set before any of them is used. _Save drops unselected details and empty orders, packs
 * the rest, hands the DataSets to the subclass generation call, and turns the per-order results
 * into success and warning messages.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.WELNOREN.UIP.Schema;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 生产定单+生产定单生成界面处理 共用方法
    /// </summary>
    public abstract class OrderGenerateBase : DPQuery
    {
        /// <summary>
        /// Order entities indexed in step with __ds; _Save sets an entry to null when its order is
        /// left with no detail rows, and later loops skip those nulls.
        /// </summary>
        protected IOrder[] __mom = null;
        /// <summary>
        /// Builds the display layout; CreateDataSet adds the "Detail" table and its column names to
        /// it.
        /// </summary>
        protected CreateDataSet __dsFactory = new CreateDataSet();
        protected DataSet[] __ds;
        /// <summary>
        /// Maps a category key ("SoType", "BomType", "RoutingType", "SupplyType", "OpScheduleType")
        /// to a lookup from enum integer to its display text; filled once by __InitEnmu.
        /// </summary>
        protected Dictionary<string, Dictionary<int, string>> __enmu = new Dictionary<string, Dictionary<int, string>>();
        protected StringRangeData __invCode = new StringRangeData();
        /// <summary>
        /// Ten empty strings as the starting free-item bounds, so SetSInvFreeProperty can write
        /// positions 1 to 10 before any SetSPartId call.
        /// </summary>
        protected WELNORENRangeData<string[]> __invFree = new WELNORENRangeData<string[]>(new string[] { "", "", "", "", "", "", "", "", "", "" });
        protected StringRangeData __person = new StringRangeData();
        protected StringRangeData __dept = new StringRangeData();
        //日期范围字段的默认值为系统控制数据库的最小日期和最大日期
        protected DateTimeRangeData __date = new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        /// <summary>
        /// Completion-date range, starting from the same system minimum and maximum as the
        /// production-date range above.
        /// </summary>
        protected DateTimeRangeData __duedate = new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        /// <summary>
        /// Order code typed by the user; returned by MoPrev under automatic numbering, checked for
        /// duplicates in _Save, and reset to empty once a save finishes.
        /// </summary>
        protected string __moPrev = string.Empty;
        /// <summary>
        /// Selection type exposed through Type; unclosed orders unless a display value is set.
        /// </summary>
        protected EnumMOSelType __type = EnumMOSelType.UnClosedMO;
        /// <summary>
        /// Cursor into __mom set by __SetDetail: the order entity, its detail position
        /// (__detailRow) and its array index (__entityRow). Every detail accessor goes through
        /// these.
        /// </summary>
        private IOrder __detailEntity = null;
        private int __detailRow = -1;
        private int __entityRow = -1;
        /// <summary>
        /// Last BOM loaded by the bom property and its id; -1 means nothing loaded yet, so the
        /// first real BomId always triggers a load.
        /// </summary>
        private BomEntity __bom = null;
        /// <summary>
        /// Last routing loaded by the prouting property and its id, cached the same way as the BOM.
        /// </summary>
        private int __routingid = -1;
        private int __bomid = -1;
        private PRoutingEntity __routing = null;
        /// <summary>
        /// Taken from the "GenType" entry of the "MO21" voucher formula in the constructor;
        /// AutoDocYN and the generation parameter in _Save both read it.
        /// </summary>
        protected EnumAutoDocNoType __genType;
        private Hashtable __ht;
        private VoucherHelper __vh;
        /// <summary>
        /// Success messages from the latest save; __warnings1 holds the messages for orders the
        /// generator skipped. Both are cleared at the start of each save.
        /// </summary>
        private ArrayList __warnings = new ArrayList();
        private ArrayList __warnings1 = new ArrayList();
        private VoucherHelper __vo = new VoucherHelper();
        /// <summary>
        /// One flag per detail row, counted across all orders in __mom order; _Save keeps only the
        /// rows whose flag is true.
        /// </summary>
        protected bool[] __select;
        /// <summary>生产定单+生产定单生成界面处理 </summary>
        public OrderGenerateBase()
            : base("MOM")
        {
            // Adds the "Detail" columns first. This also reads the subclass override of
            // _AppentDetailColumns before the subclass constructor body has run.
            CreateDataSet();
            __vh = new VoucherHelper();
            __vh.context = context;
            // The formula table must hold a "GenType" entry convertible to EnumAutoDocNoType; the
            // cast throws otherwise.
            __ht = __vh.GetVoucherIDFormula("MO21");
            __genType = (EnumAutoDocNoType)__ht["GenType"];
            __InitEnmu();
        }
        /// <summary>类型 </summary>
        public string Type
        {
            // Converts between the stored EnumMOSelType and its display text in both directions.
            get { return _GetDisplayValue(__type); }
            set { __type = (EnumMOSelType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumMOSelType, value); }
        }

        /// <summary>
        /// Fills __enmu with display text for each supported code. Because it uses Dictionary.Add,
        /// calling it a second time on the same instance throws on the duplicate "SoType" key.
        /// </summary>
        protected void __InitEnmu()
        {
            // Sales-order types cover codes 0 to 3, where the other categories start at 1.
            Dictionary<int, string> tmp_SoType = new Dictionary<int, string>();
            for (int i = 0; i <= 3; i++)
            {
                tmp_SoType.Add(i, _GetDisplayValue((EnumSoType)i));
            }
            __enmu.Add("SoType", tmp_SoType);
            Dictionary<int, string> tmp_BomCatalog = new Dictionary<int, string>();
            for (int i = 1; i <= 3; i++)
            {
                tmp_BomCatalog.Add(i, _GetDisplayValue((EnumBOMCatalogType)i));
            }
            __enmu.Add("BomType", tmp_BomCatalog);
            Dictionary<int, string> tmp_RoutingCatalog = new Dictionary<int, string>();
            for (int i = 1; i <= 3; i++)
            {
                tmp_RoutingCatalog.Add(i, _GetDisplayValue((EnumPRoutingCatalogType)i));
            }
            __enmu.Add("RoutingType", tmp_RoutingCatalog);
            Dictionary<int, string> tmp_SupplyType = new Dictionary<int, string>();
            for (int i = 1; i <= 3; i++)
            {
                tmp_SupplyType.Add(i, _GetDisplayValue((EnumMoComponentSupplyType)i));
            }
            // Supply type also gets code 5 for the supply-warehouse option, so its keys are 1, 2,
            // 3 and 5, with no 4.
            tmp_SupplyType.Add(5, _GetDisplayValue(EnumMoComponentSupplyType.EumSupplyWarehouse));
            __enmu.Add("SupplyType", tmp_SupplyType);
            Dictionary<int, string> tmp_OpCheduleType = new Dictionary<int, string>();
            for (int i = 1; i <= 3; i++)
            {
                tmp_OpCheduleType.Add(i, _GetDisplayValue((EnumOpScheduleType)i));
            }
            __enmu.Add("OpScheduleType", tmp_OpCheduleType);
        }

        #region 实现父类抽象方法

        /// <summary>绑定编码</summary>
        public void SetSPartId(string invCode, string[] freeItem)
        {
            // Sets the lower bound of the inventory range together with its free items.
            __invFree.Start = freeItem;
            __invCode.SetStart(invCode);
        }

        /// <summary>绑定编码</summary>
        public string SInvCode { set { __invCode.SetStart(value); } }

        /// <summary>绑定编码</summary>
        public string SCode { set { __invCode.SetStart(value); } }

        /// <summary>绑定编码项目</summary>
        public void SetSInvFreeProperty(int index, string value)
        {
            // index is 1-based: index 1 writes element 0. With the default array, valid values run
            // from 1 to 10; anything else throws IndexOutOfRangeException.
            __invFree.Start[index - 1] = value;
        }
        /// <summary>绑定编码</summary>
        public void SetEPartId(string invCode, string[] freeItem)
        {
            // Sets the upper bound, mirroring SetSPartId.
            __invFree.End = freeItem;
            __invCode.SetEnd(invCode);
        }

        /// <summary>绑定编码</summary>
        public string EInvCode { set { __invCode.SetEnd(value); } }
        /// <summary>绑定编码</summary>
        public string ECode { set { __invCode.SetEnd(value); } }

        /// <summary>绑定编码项目</summary>
        public void SetEInvFreeProperty(int index, string value)
        {
            // Same 1-based indexing as SetSInvFreeProperty, applied to the upper bound.
            __invFree.End[index - 1] = value;
        }

        /// <summary>绑定计划员</summary>
        public string SPersonCode { set { __person.SetStart(value); } }
        /// <summary>绑定计划员</summary>
        public string EPersonCode { set { __person.SetEnd(value); } }

        /// <summary>绑定部门</summary>
        public string SDepCode { set { __dept.SetStart(value); } }
        /// <summary>绑定部门</summary>
        public string EDepCode { set { __dept.SetEnd(value); } }

        /// <summary>生产日期</summary>
        public string SDate { set { __date.SetStart(value); } }
        /// <summary>生产日期</summary>
        public string EDate { set { __date.SetEnd(value); } }

        /// <summary>完工日期</summary>
        public string SDueDate { set { __duedate.SetStart(value); } }
        /// <summary>完工日期</summary>
        public string EDueDate { set { __duedate.SetEnd(value); } }

        /// <summary>
        /// 首单证ID
        /// </summary>
        public string MoPrev
        {
            // With automatic numbering the getter returns the code held in __moPrev. Otherwise it
            // asks VoucherHelper for an "MO21" code based on the login operation date.
            get 
            {
                // The helper needs the current context before it can build a code.
                __vo.context = this.context;
                if (AutoDocYN == "True")
                    return __moPrev;
                else
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("CreateDate", UserContextGetter.U8LoginInfo.OperDate);
                    return __vo.GetVoucherIDUsingBillField("MO21", null, ht, false);
                }
            }
            // Besides storing the value, the setter points __detailEntity at the first order and
            // writes the code there as its MoCode.
            set 
            {
                __moPrev = value;
                if (__ds != null)
                {
                    // This is the number of DataSets, one per order, not a row count.
                    int tableRows = __ds.Length;
                    if (tableRows > 0)
                        __detailEntity = __mom[0];
                }
                // If __ds is still null, the code goes to whatever entity an earlier __SetDetail
                // selected, if any.
                if (__detailEntity != null) __detailEntity.MoCode = value;
                   
            }
        }

        /// <summary>自由项属性</summary>
        public string GetBStrFreeProperty(int index)
        {
            // Returns "True" for every index; the index is not used.
            return "True";
        }

        /// <summary>
        /// 是否自动生成单号
        /// </summary>
        public string AutoDocYN
        {
            get
            {
                // Returned as the strings "True" or "False" rather than a bool; MoPrev and _Save
                // compare against "True".
                if (__genType == EnumAutoDocNoType.AutoDocNo)
                    return "True";
                else
                    return "False";
            }
        }


        /// <summary>全选</summary>
        public string SelectAll
        {
            set
            {
                // A null or empty selection array is left alone. Otherwise every flag gets the
                // same value, converted by DataConvertor.ToBoolean.
                if ((!object.Equals(__select, null)) && (__select.Length > 0))
                {
                    for (int i = (__select.Length - 1); i >= 0; i--)
                        __select[i] = DataConvertor.ToBoolean(value);
                }
            }
        }

        /// <summary>当前详单属性行</summary>
        override protected int _CurrentDetailPropertyRow
        {
            get
            {
                return base._CurrentDetailPropertyRow;
            }
            set
            {
                // Stores the row in the base class first, then reads it back to move the detail
                // cursor, so setting the row is what prepares every __detail accessor.
                base._CurrentDetailPropertyRow = value;
                __SetDetail(_CurrentDetailPropertyRow);
            }
        }

        /// <summary>
        /// Needs __SetDetail to have run; before that __detailEntity is null and any detail
        /// accessor throws NullReferenceException.
        /// </summary>
        protected IOrderDetail _CurrentOrderDetail { get { return __detailEntity.OrderDetails.GetItem(__detailRow); } }

        /// <summary>
        /// Turns a flat row number, counted across all orders' details, into an order and a
        /// position inside it.
        /// </summary>
        protected void __SetDetail(int row)
        {
            // Starts at -1 so that after adding order i's count, prevRowCount is the flat index of
            // that order's last detail.
            int prevRowCount = -1;
            for (int i = 0; i < __mom.Length; i++)
            {
                prevRowCount += __mom[i].OrderDetails.Count;
                // Example with orders of 2 and 3 details and row 3: after order 0 prevRowCount is
                // 1, which is less than 3; after order 1 it is 4, so order 1 is picked.
                if (prevRowCount >= row)
                {
                    __detailEntity = __mom[i];
                    __entityRow = i;
                    // Continuing the example: 3 - (4 - 3) - 1 = 1, the second detail of order 1. A
                    // row past the last detail matches no order, so the previous cursor stays.
                    __detailRow = (__mom[i].OrderDetails.Count) - (prevRowCount - row) - 1;

                    return;
                }
            }
        }

        /// <summary>
        /// Write-only. It stores the converted flag at the current flat row, which must be within
        /// the __select array.
        /// </summary>
        protected string __detailselcol { set { __select[_CurrentDetailPropertyRow] = DataConvertor.ToBoolean(value); } }

        /// <summary>单证ID</summary>
        protected string __detailMoCode
        {
            get
            {
                // Header properties like this one act on the order under the cursor, not on a
                // detail row.
                return __detailEntity.IsPropertyNull("MoCode") ? string.Empty : __detailEntity.MoCode;
            }
            set
            {
                // An empty string clears the property instead of storing "".
                if (value.Length == 0)
                    __detailEntity.SetPropertyNull("MoCode");
                else
                    __detailEntity.MoCode = value;
            }
        }

        /// <summary>表头自定义项</summary>
        protected string __GetDetailDefineProperty(int index)
        {
            // Header user-defined items are read and written by index on the selected order.
            return __detailEntity.UserDefinedItem[index].ToString();
        }

        /// <summary>表头自定义项</summary>
        protected void __SetDetailDefineProperty(int index,string val)
        {
            __detailEntity.UserDefinedItem[index] = val;
        }

        /// <summary>单据类型</summary>
        protected string __detailVTid
        {
            get
            {
                // VTid is read as an integer and returned as text, or as empty when null.
                return __detailEntity.IsPropertyNull("VTid") ? string.Empty : __detailEntity.VTid.ToString();
            }
            set
            {
                // Empty clears VTid; anything else is parsed by DataConvertor.ToInt32.
                if (value.Length == 0)
                    __detailEntity.SetPropertyNull("VTid");
                else
                    __detailEntity.VTid = DataConvertor.ToInt32(value);
            }
        }

        protected string __detailDSortSeq
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("SortSeq") ? string.Empty : _CurrentOrderDetail.SortSeq.ToString();
            }
            set
            {
                // Unlike the text fields, an empty value sets SortSeq to 0 instead of clearing it.
                if (value.Length == 0)
                    _CurrentOrderDetail.SortSeq = 0;
                else
                    _CurrentOrderDetail.SortSeq = DataConvertor.ToInt32(value);
            }
        }

        protected string __detailDMoClass
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("MoClass") ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.MoClass);
            }
            set
            {
                // Empty resets the class to Normal; other text is mapped back through the
                // EnumMoClass display table.
                if (value.Length == 0)
                    _CurrentOrderDetail.MoClass = EnumMoClass.Normal;
                else
                    _CurrentOrderDetail.MoClass = (EnumMoClass)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumMoClass,value);
            }
        }

        /// <summary>存货ID</summary>
        protected string __detailDPartId
        {
            get
            {
                // Read-only: the part id is returned as text, or as empty when null.
                return _CurrentOrderDetail.IsPropertyNull("PartId") ? string.Empty : _CurrentOrderDetail.PartId.ToString();
            }
        }

        protected string __detailDInvCode
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("InvCode") ? string.Empty : _CurrentOrderDetail.InvCode;
            }
        }

        protected string __detailDInvAddCode
        {
            get
            {
                // The inventory-based getters check only that InvCode is set before reading
                // through the Inventory entity.
                return _CurrentOrderDetail.IsPropertyNull("InvCode") ? string.Empty : _CurrentOrderDetail.Inventory.InvAddCode;
            }
        }

        /// <summary>存货名称</summary>
        protected string __detailDInvName
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("InvCode") ? string.Empty : _CurrentOrderDetail.Inventory.InvName;
            }
        }

        /// <summary>存货规格</summary>
        protected string __detailDInvStd
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("InvCode") ? string.Empty : _CurrentOrderDetail.Inventory.InvStd; ;
            }
        }

        /// <summary>主件业务信息表ID</summary>
        protected string __detailDBasEngineerFigNo
        {
            get
            {
                // Both the part id and the part's figure number must be non-null; otherwise an
                // empty string is returned.
                if ((_CurrentOrderDetail.IsPropertyNull("PartId") == false) && (_CurrentOrderDetail.Part.IsPropertyNull("BasEngineerFigNo") == false))
                {
                    return _CurrentOrderDetail.Part.BasEngineerFigNo;
                }

                return string.Empty;
            }
        }

        protected string __GetDetailDInvFreeProperty(int index)
        {
            // Free items on a detail are read by the index as given, unlike the 1-based filter
            // setters.
            return _CurrentOrderDetail.FreeItems[index];
        }
        /// <summary>存货自定义项</summary>
        protected string __GetDetailDInvDefineProperty(int index)
        {
            return _CurrentOrderDetail.Inventory.InvDefined[index].ToString();
        }
        protected string __GetDetailDBFreeProperty(int index)
        {
            return _CurrentOrderDetail.Inventory.FreeItemDefinition[index].ToString();
        }
        protected void __SetDetailDInvFreeProperty(int index, string value)
        {
            // An empty value first marks the free item as null; the assignment that follows still
            // runs with the empty string.
            if (value.Length == 0)
                _CurrentOrderDetail.FreeItems.SetPropertyNull(index);
            _CurrentOrderDetail.FreeItems[index] = value;
        }

        /// <summary>字符型自由项属性</summary>
        protected string __GetDetailDBStrFreeProperty(int index)
        {
            // Reads the inventory's string-type free-item definition at this index.
            return _CurrentOrderDetail.Inventory.StrFreeItemDefinition[index].ToString();
        }

        protected string __detailDGroupType
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("InvCode") ? string.Empty : _CurrentOrderDetail.Inventory.GroupType.ToString();
            }
        }

        protected string __detailDGroupCode
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("InvCode") ? string.Empty : _CurrentOrderDetail.Inventory.GroupCode;
            }
        }

        protected string __detailDInvUnit
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("InvCode") ? string.Empty : _CurrentOrderDetail.Inventory.ComMetricUnit.UnitName;
            }
        }

        protected string __detailDQty
        {
            get
            {
                // Quantities live on the QtyInfo sub-object, so the null checks are made there
                // rather than on the detail.
                return _CurrentOrderDetail.QtyInfo.IsPropertyNull("Qty") ? string.Empty : _CurrentOrderDetail.QtyInfo.Qty.ToString();
            }
            set
            {
                // Empty sets the quantity to 0 rather than null.
                if (value.Length == 0)
                    _CurrentOrderDetail.QtyInfo.Qty = new decimal(0);
                else
                {
                    _CurrentOrderDetail.QtyInfo.Qty = DataConvertor.ToDecimal(value);
                }
            }
        }

        protected string __detailDMrpQty
        {
            get
            {
                // Read-only. The MRP quantity is shown but cannot be edited through this class.
                return _CurrentOrderDetail.IsPropertyNull("MrpQty") ? string.Empty : _CurrentOrderDetail.MrpQty.ToString();
            }
        }

        protected string __detailDChangeRate
        {
            get
            {
                return _CurrentOrderDetail.QtyInfo.IsPropertyNull("ChangeRate") ? string.Empty : _CurrentOrderDetail.QtyInfo.ChangeRate.ToString();
            }
            set
            {
                // Empty sets the conversion rate to 0, the same as Qty and AuxQty.
                if (value.Length == 0)
                    _CurrentOrderDetail.QtyInfo.ChangeRate = new decimal(0);
                else
                {
                    _CurrentOrderDetail.QtyInfo.ChangeRate = DataConvertor.ToDecimal(value);
                }
            }
        }
        protected string __detailDAuxUnitCode
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("AuxUnitCode") ? string.Empty : _CurrentOrderDetail.AuxUnitCode;
            }
            set
            {
                // Stored exactly as given, including an empty string; there is no null-clearing
                // branch here.
                _CurrentOrderDetail.AuxUnitCode = value;
            }
        }

        /// <summary>辅计量单位</summary>
        protected string __detailDAuxUnitName
        {
            get
            {
                // Empty when there is no aux unit code or when the linked unit has no name.
                return ((_CurrentOrderDetail.IsPropertyNull("AuxUnitCode")) || (_CurrentOrderDetail.AuxUnit.IsPropertyNull("UnitName"))) ? string.Empty : _CurrentOrderDetail.AuxUnit.UnitName;
            }
        }

        protected string __detailDAuxQty
        {
            get
            {
                return _CurrentOrderDetail.QtyInfo.IsPropertyNull("AuxQty") ? string.Empty : _CurrentOrderDetail.QtyInfo.AuxQty.ToString();
            }
            set
            {
                // Empty sets the auxiliary quantity to 0.
                if (value.Length == 0)
                    _CurrentOrderDetail.QtyInfo.AuxQty = new decimal(0);
                else
                {
                    _CurrentOrderDetail.QtyInfo.AuxQty = DataConvertor.ToDecimal(value);
                }
            }
        }

        protected string __detailDIsLot
        {
            get
            {
                // Shows the inventory's lot flag as display text.
                return _CurrentOrderDetail.IsPropertyNull("InvCode") ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.Inventory.IsLot);
            }
        }

        /// <summary>生产批号</summary>
        protected string __detailDMoLotCode
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("MoLotCode") ? string.Empty : _CurrentOrderDetail.MoLotCode;
            }
            set
            {
                // Empty clears the lot code; the warehouse, department, order and remark setters
                // below follow the same rule.
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("MoLotCode");
                else
                {
                    _CurrentOrderDetail.MoLotCode = value;
                }
            }
        }

        /// <summary>仓库</summary>
        protected string __detailDWhCode
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("WhCode") ? string.Empty : _CurrentOrderDetail.WhCode;
            }
            set
            {
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("WhCode");
                else
                {
                    _CurrentOrderDetail.WhCode = value;
                }
            }
        }

        protected string __detailDWhName
        {
            get
            {
                // The name comes from the linked Warehouse entity and is guarded only by the
                // WhCode null check.
                return _CurrentOrderDetail.IsPropertyNull("WhCode") ? string.Empty : _CurrentOrderDetail.Warehouse.WhName;
            }
        }

        /// <summary>部门</summary>
        protected string __detailDMDeptCode
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("MDeptCode") ? string.Empty : _CurrentOrderDetail.MDeptCode;
            }
            set
            {
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("MDeptCode");
                else
                {
                    _CurrentOrderDetail.MDeptCode = value;
                }
            }
        }

        protected string __detailDDeptName
        {
            get
            {
                // Department name is read through the Department entity of the detail.
                return _CurrentOrderDetail.IsPropertyNull("MdeptCode") ? string.Empty : _CurrentOrderDetail.Department.DeptName;
            }
        }

        protected string __detailDSoType
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("SoType") ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.SoType);
            }
            set
            {
                // Empty sets EnumSoType.Null, which the customer getters treat as having no source
                // order.
                if (value.Length == 0)
                    _CurrentOrderDetail.SoType = EnumSoType.Null;
                else
                {
                    _CurrentOrderDetail.SoType = (EnumSoType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumSoType, value);
                }
            }
        }

        protected string __detailDSoCode
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("SoCode") ? string.Empty : _CurrentOrderDetail.SoCode;
            }
            set
            {
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("SoCode");
                else
                {
                    _CurrentOrderDetail.SoCode = value;
                }
            }
        }

        protected string __detailDSoSeq
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("SoSeq") ? string.Empty : _CurrentOrderDetail.SoSeq.ToString();
            }
            set
            {
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("SoSeq");
                else
                {
                    // The order line number is parsed as an integer; empty clears it.
                    _CurrentOrderDetail.SoSeq = DataConvertor.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// Returns the detail's BOM, loading it only when the BomId differs from the cached one.
        /// Example: after showing BomId 12, moving to another row with BomId 12 reuses __bom, and a
        /// row with BomId 15 loads and caches 15.
        /// </summary>
        protected BomEntity bom
        {
            get
            {
                // A null or zero BomId means no BOM, and the cache is left as it was.
                if (_CurrentOrderDetail.IsPropertyNull("BomId") || _CurrentOrderDetail.BomId == 0)
                    return null;
                int bomId = _CurrentOrderDetail.BomId;
                if (bomId != __bomid)
                {
                    // An id that does not exist returns null without updating the cache, so the
                    // existence check repeats on the next read.
                    if (!BOMExecutor.BFBom_IsBomIdExist(bomId, this))
                        return null;
                    // The cached id is updated only after the data has loaded, so a failed load
                    // does not leave a new id next to the old entity.
                    SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs ds = BOMExecutor.BFStandardBom_LoadData("LoadById", bomId, this);
                    __bomid = bomId;
                    __bom = new BomEntity(ds);
                }
                return __bom;
            }
        }

        /// <summary>产品BOM类型</summary>
        protected string __detailDBomType
        {
            get
            {
                // The Default display text covers both a missing BomId and a BOM that could not be
                // found.
                if (!_CurrentOrderDetail.IsPropertyNull("BomId"))
                {
                    if (bom != null)
                        return _GetDisplayValue(bom.BomType);
                    else
                        return _GetDisplayValue(EnumBOMCatalogType.Default);
                }
                else
                    return _GetDisplayValue(EnumBOMCatalogType.Default);
            }
            set
            {
                // The setter passes the chosen enum value to CheckBomType on the detail and does
                // not touch the cache itself.
                _CurrentOrderDetail.CheckBomType(_GetEnumValueFromDisplayValue(EnumDisplayType.EnumBOMCatalogType, value));
            }
        }

        /// <summary>产品BOM版本号</summary>
        protected string __detailDBomVersion
        {
            get
            {
                // Version fields apply only to standard BOMs; other BOM types show empty.
                return (bom == null || bom.BomType != EnumBOMCatalogType.Standard) ? string.Empty : bom.VersionInfo.Version.ToString();
            }
            set
            {
                // A version number selects the BOM for the detail's part through SetBomId; empty
                // clears BomId.
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("BomId");
                else
                    _CurrentOrderDetail.SetBomId(_CurrentOrderDetail.PartId, DataConvertor.ToInt32(value));
            }
        }

        /// <summary>产品BOM版本描述</summary>
        protected string __detailDBomVersionDesc
        {
            get
            {
                return (bom == null || bom.BomType != EnumBOMCatalogType.Standard) ? string.Empty : bom.VersionInfo.VersionDesc;
            }
        }

        /// <summary>产品BOM版本生效日期</summary>
        protected string __detailDBomVersionDate
        {
            get
            {
                return (bom == null || bom.BomType != EnumBOMCatalogType.Standard) ? string.Empty : bom.VersionInfo.VersionEffDate.ToShortDateString();
            }
            set
            {
                // Text that Utils.IsDateTimeString rejects is ignored, leaving BomId unchanged.
                if (!Utils.IsDateTimeString(value))
                    return;
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("BomId");
                else
                    _CurrentOrderDetail.SetBomId(_CurrentOrderDetail.PartId, DataConvertor.ToDateTime(value));
            }
        }

        /// <summary>产品BOM替代识别代码</summary>
        protected string __detailDBomIdentCode
        {
            get
            {
                // Identity fields apply only to substitute BOMs.
                return (bom == null || bom.BomType != EnumBOMCatalogType.Substitute) ? string.Empty : bom.SubstituteInfo.IdentCode;
            }
            set
            {
                // The string overload of SetBomId selects a BOM by identity code for the detail's
                // part.
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("BomId");
                else
                    _CurrentOrderDetail.SetBomId(_CurrentOrderDetail.PartId, value);
            }
        }

        /// <summary>产品BOM替代识别描述</summary>
        protected string __detailDBomIdentDesc
        {
            get
            {
                return (bom == null || bom.BomType != EnumBOMCatalogType.Substitute) ? string.Empty : bom.SubstituteInfo.IdentDesc;
            }
        }

        /// <summary>产品工艺路线类型</summary>
        protected string __detailDRoutingType
        {
            get
            {
                // Routing type follows the same rules as the BOM type: Default text when the id is
                // missing or the routing cannot be found.
                if (!_CurrentOrderDetail.IsPropertyNull("RoutingId"))
                {
                    if (prouting != null)
                        return _GetDisplayValue(prouting.PRoutingType);
                    else
                        return _GetDisplayValue(EnumPRoutingCatalogType.Default);
                }
                else
                    return _GetDisplayValue(EnumPRoutingCatalogType.Default);
            }
            set
            {
                // Whatever value is given, the setter clears RoutingId.
                _CurrentOrderDetail.SetPropertyNull("RoutingId");
            }
        }

        /// <summary>
        /// Routing counterpart of the bom property: a null or zero RoutingId gives null, a repeated
        /// id reuses __routing, and an id that does not exist returns null without touching the
        /// cache.
        /// </summary>
        protected PRoutingEntity prouting
        {
            get
            {
                if (_CurrentOrderDetail.IsPropertyNull("RoutingId") || _CurrentOrderDetail.RoutingId == 0)
                    return null;
                int routingId = _CurrentOrderDetail.RoutingId;
                if (__routingid != routingId)
                {
                    if (!SFExecutor.BFPRouting_IsPRoutingIdExist(routingId, this))
                        return null;
                    SelsaRo.U8.WELNOREN.DOSchema.SF.PRoutingDs ds = SFExecutor.BFPRouting_LoadById(routingId, this);
                    __routing = new PRoutingEntity(ds);
                    __routingid = routingId;
                }
                return __routing;
            }
        }

        /// <summary>产品工艺路线版本号</summary>
        protected string __detailDRoutingVersion
        {
            get
            {
                // Version fields apply only when the loaded routing is of type Standard.
                return (prouting == null || prouting.PRoutingType != EnumRountingType.Standard) ? string.Empty : prouting.VersionInfo.Version.ToString();
            }
            set
            {
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("RoutingId");
                else
                    _CurrentOrderDetail.SetRoutingId(_CurrentOrderDetail.PartId, DataConvertor.ToInt32(value));
            }
        }

        /// <summary>产品工艺路线版本描述</summary>
        protected string __detailDRoutingVersionDesc
        {
            get
            {
                return (prouting == null || prouting.PRoutingType != EnumRountingType.Standard) ? string.Empty : prouting.VersionInfo.VersionDesc;
            }
        }

        /// <summary>产品工艺路线版本生效日期</summary>
        protected string __detailDRoutingVersionDate
        {
            get
            {
                return (prouting == null || prouting.PRoutingType != EnumRountingType.Standard) ? string.Empty : prouting.VersionInfo.VersionEffDate.ToShortDateString();
            }
            set
            {
                // Unlike the BOM date setter, there is no date-format check before
                // DataConvertor.ToDateTime.
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("RoutingId");
                else
                    _CurrentOrderDetail.SetRoutingId(_CurrentOrderDetail.PartId, DataConvertor.ToDateTime(value));
            }
        }

        /// <summary>产品工艺路线替代识别代码</summary>
        protected string __detailDRoutingIdentCode
        {
            get
            {
                // Identity fields apply only to substitute routings.
                return (prouting == null || prouting.PRoutingType != EnumRountingType.Substitute) ? string.Empty : prouting.SubstituteInfo.IdentCode;
            }
            set
            {
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("RoutingId");
                else
                    _CurrentOrderDetail.SetRoutingId(_CurrentOrderDetail.PartId, value);
            }
        }

        /// <summary>产品工艺路线替代识别描述</summary>
        protected string __detailDRoutingIdentDesc
        {
            get
            {
                return (prouting == null || prouting.PRoutingType != EnumRountingType.Substitute) ? string.Empty : prouting.SubstituteInfo.IdentDesc;
            }
        }

        /// <summary>备注</summary>
        protected string __detailDRemark
        {
            get
            {
                // Empty clears the remark rather than storing "".
                return _CurrentOrderDetail.IsPropertyNull("Remark") ? string.Empty : _CurrentOrderDetail.Remark;
            }
            set
            {
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("Remark");
                else
                {
                    _CurrentOrderDetail.Remark = value;
                }
            }
        }

        /// <summary>表身自定义项</summary>
        protected string __GetDetailDDefineProperty(int index)
        {
            // Body user-defined items are read and written by index on the current detail.
            return _CurrentOrderDetail.UserDefinedItem[index].ToString();
        }

        protected void __SetDetailDDefineProperty(int index, string val)
        {
            _CurrentOrderDetail.UserDefinedItem[index] = val;
        }

        protected string __detailDWIPType
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("WIPType") ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.WIPType);
            }
            set
            {
                // Empty sets the supply type to None; other text maps back through the supply-type
                // display table.
                if (value.Length == 0)
                    _CurrentOrderDetail.WIPType = EnumMoComponentSupplyType.None;
                else
                {
                    _CurrentOrderDetail.WIPType = (EnumMoComponentSupplyType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumMoComponentSupplyType, value);
                }
            }
        }

        /// <summary>补料仓库</summary>
        protected string __detailDSupplyWhCode
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("SupplyWhCode") ? string.Empty : _CurrentOrderDetail.SupplyWhCode;
            }
            set
            {
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("SupplyWhCode");
                else
                {
                    _CurrentOrderDetail.SupplyWhCode = value;
                }
            }
        }

        protected string __detailDSupplyWhName
        {
            get
            {
                // Name of the supply warehouse, guarded only by the SupplyWhCode null check.
                return _CurrentOrderDetail.IsPropertyNull("SupplyWhCode") ? string.Empty : _CurrentOrderDetail.SupplyWarehouse.WhName;
            }
        }

        /// <summary>投料方式</summary>
        protected string __detailDOpScheduleType
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("OpScheduleType") ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.OpScheduleType);
            }
            set
            {
                // Empty sets the schedule type to None.
                if (value.Length == 0)
                    _CurrentOrderDetail.OpScheduleType = EnumOpScheduleType.None;
                else
                {
                    _CurrentOrderDetail.OpScheduleType = (EnumOpScheduleType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumOpScheduleType, value);
                }
            }
        }

        /// <summary>变更原因编码</summary>
        protected string __detailDReasonCode
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("ReasonCode") ? string.Empty : _CurrentOrderDetail.ReasonCode;
            }
            set
            {
                // Empty clears the reason code; the reason description below is read from the
                // linked Reason entity.
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("ReasonCode");
                else
                {
                    _CurrentOrderDetail.ReasonCode = value;
                }
            }
        }

        /// <summary>变更说明</summary>
        protected string __detailDReasonDesc
        {
            get
            {
                return _CurrentOrderDetail.IsPropertyNull("ReasonCode") ? string.Empty : _CurrentOrderDetail.Reason.ReasonName;
            }
        }

        /// <summary>客户编码</summary>
        protected string __detailDCustomCode
        {
            get
            {
                // The customer comes from the source order. A sales order needs SoDId and a valid
                // SalesOrder, a trade order needs SoDId and a valid TrdOrder, and every other case
                // returns empty.
                string result = string.Empty;
                if (_CurrentOrderDetail.SoType == EnumSoType.Null)
                    return result;
                else if (_CurrentOrderDetail.SoType == EnumSoType.MASales)
                {
                    if (!_CurrentOrderDetail.IsPropertyNull("SoDId")
                        && BASBEValidater.IsValidSalesOrder(_CurrentOrderDetail.SalesOrder))
                    {
                        result = _CurrentOrderDetail.SalesOrder.CustomCode;
                    }
                }
                if (_CurrentOrderDetail.SoType == EnumSoType.TrdOrder)
                {
                    if (!_CurrentOrderDetail.IsPropertyNull("SoDId")
                        && BASBEValidater.IsValidTrdSalesOrder(_CurrentOrderDetail.TrdOrder))
                    {
                        result = _CurrentOrderDetail.TrdOrder.CustomCode;
                    }
                }
                return result;
            }
        }

        /// <summary>客户名称</summary>
        protected string __detailDCustomName
        {
            get
            {
                // Same selection rules as the customer code, returning the name instead.
                string result = string.Empty;
                if (_CurrentOrderDetail.SoType == EnumSoType.Null)
                    return result;
                else if (_CurrentOrderDetail.SoType == EnumSoType.MASales)
                {
                    if (!_CurrentOrderDetail.IsPropertyNull("SoDId")
                        && BASBEValidater.IsValidSalesOrder(_CurrentOrderDetail.SalesOrder))
                    {
                        result = _CurrentOrderDetail.SalesOrder.CustomName;
                    }
                }
                if (_CurrentOrderDetail.SoType == EnumSoType.TrdOrder)
                {
                    if (!_CurrentOrderDetail.IsPropertyNull("SoDId")
                        && BASBEValidater.IsValidTrdSalesOrder(_CurrentOrderDetail.TrdOrder))
                    {
                        result = _CurrentOrderDetail.TrdOrder.CustomName;
                    }
                }
                return result;
            }
        }

        /// <summary>生产提前期</summary>
        protected string __detailDLeadTime
        {
            get
            {
                // Read-only lead time, shown as text.
                return _CurrentOrderDetail.IsPropertyNull("LeadTime") ? string.Empty : _CurrentOrderDetail.LeadTime.ToString();
            }
        }

        protected string __detailDStatus
        {
            get
            {
                // Read-only status shown through its display text.
                return _CurrentOrderDetail.IsPropertyNull("Status") ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.Status);
            }
        }

        protected string __detailDMoTypeCode
        {
            get
            {
                // The code comes from the linked MoType entity; the setter resolves a code back to
                // an id through SetMoTypeId.
                return _CurrentOrderDetail.IsPropertyNull("MoTypeId") ? string.Empty : _CurrentOrderDetail.MoType.MotypeCode;
            }
            set
            {
                if (value.Length == 0)
                    _CurrentOrderDetail.SetPropertyNull("MoTypeId");
                else
                {
                    _CurrentOrderDetail.SetMoTypeId(value);
                }
            }
        }

        protected string __detailDMoTypeDesc
        {
            // Read-only description of the linked order type.
            get { return _CurrentOrderDetail.IsPropertyNull("MoTypeId") ? string.Empty : _CurrentOrderDetail.MoType.Description; }
        }

        #endregion



        #region 实现抽象方法
        /// <summary>
        /// Always succeeds, returning the subclass schema name with no data XML.
        /// </summary>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataxml)
        {
            schemaName = _ConditionUIPSchemaName;
            dataxml = string.Empty;
            return true;
        }

        /// <summary>
        /// Deleting a row is a no-op for this screen.
        /// </summary>
        protected override void _Delete(int row)
        {
        }

        /// <summary>
        /// Saves in a fixed order: duplicate-code check, removal of unselected details, removal of
        /// empty orders, packing, generation, then messages. Any NullReferenceException during the
        /// first four steps is rethrown as UFRunTimeException.
        /// </summary>
        protected override int _Save()
        {
            try
            {
                // With automatic numbering, an existing order that already uses the entered code
                // stops the save before anything changes.
                if (AutoDocYN == "True")
                {
                    int checkCode = MOMExecutor.BFMom_GetMoIdByCode(__moPrev,this);
                    if (checkCode > 0)
                        throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019900"));
                }


                // Walks from the last row down because __SetDetail recounts from the current
                // detail counts; removing row i shifts only rows above i, which have already been
                // handled.
                for (int i = __select.Length - 1; i >= 0; i--)
                {
                    if (!__select[i])
                    {
                        __SetDetail(i);
                        IBusinessRowItemContainer details = __mom[__entityRow].OrderDetails;
                        details.Remove(__detailRow);
                    }
                }
                // An order whose detail table has no current row with its MoId loses its Order row
                // and its __mom entry. DataTable.Select leaves out rows marked deleted.
                for (int i = __ds.Length - 1; i >= 0; i--)
                {
                    // Reads the first Order row's MoId, assumed to be an int, and uses it in the
                    // filter expression.
                    int momId = (int)__ds[i].Tables["Order"].Rows[0]["MoId"];
                    int vtIDCount = __ds[i].Tables[_OrderDetailTableName].Select("MoId =" + momId).Length;
                    if (vtIDCount < 1)
                    {
                        __ds[i].Tables["Order"].Rows[0].Delete();
                        __mom[i] = null;
                    }
                }

                // Checks and packs only the orders that survived, skipping the null entries.
                for (int i = 0; i < __mom.Length; i++)
                {
                    if (__mom[i] == null)
                        continue;
                    __mom[i].CheckStructureIntegrity();
                    __mom[i].Pack();
                }
            }
            catch (NullReferenceException e)
            {
                // Most likely when __select, __mom or __ds has not been filled before the save.
                throw new UFRunTimeException("the mom entity object is null", e);
            }

            //需要生成定单的条数
            int count = __ds.Length;
            //生成定单是否有报错信息
            int err = 0;
            int moDId = 0;
            CResource warn = null;
            // Both message lists are cleared so GetError reports only this save.
            __warnings.Clear();
            __warnings1.Clear();

            Hashtable ht = new Hashtable();
            ht.Add("CreateDate", UserContextGetter.U8LoginInfo.OperDate);

            // Numbering uses the generation type from the constructor, the "MO21" voucher and the
            // login operation date as CreateDate.
            AutoDocNoGenerateParam param = new AutoDocNoGenerateParam(__genType, "MO21", false, ht);

            // The result is read by the DataSet index i, and each entry must be a Hashtable
            // holding Error, MoDId, SortSeq and MoId.
            Hashtable ht1 = _ExecuteGenerateBF(__ds,param);
            for (int i = 0; i < count; i++)
            {
                DataSet finished = __ds[i];
                // Skips DataSets whose Order table has no rows.
                if (finished.Tables["Order"].Rows.Count < 1)
                    continue;
                Hashtable temp = (Hashtable)ht1[i];

                err = (int)temp["Error"];
                moDId = (int)temp["MoDId"];
                string sortSeq = DataConvertor.ToString(temp["SortSeq"]);
                string moCode = string.Empty;
                if (finished.Tables["Order"].Rows.Count > 0)
                {
                    moCode = (string)finished.Tables["Order"].Rows[0]["MoCode"];
                }
                // Only these three codes count as skipped. Each becomes a warning with the order
                // code, and for the first two also the line number. Any other Error value goes
                // down the success path.
                if (err == 1015055 || err == 1013030 || err == 1015056)
                {
                    if (err == 1015055)
                    {
                        warn = CResource.CreateResource("U8.MOM.1013057", moCode, sortSeq);
                    }
                    else if (err == 1013030)
                    {
                        warn = CResource.CreateResource("U8.MOM.1013058", moCode, sortSeq);
                    }
                    else if (err == 1015056)
                    {
                        warn = CResource.CreateResource("U8.MOM.1013144", moCode);
                    }
                    __warnings1.Add(warn);
                    continue;
                }
                
                // The success message uses the code read back from the first row of the saved
                // order data for this MoDId, not the code held in the DataSet.
                DataSet checkGeneratedOrderCodeDs = SFExecutor.BFSfcProcess_GetOrderDataByMoDId(moDId,this);
                moCode = Convert.ToString(checkGeneratedOrderCodeDs.Tables[0].Rows[0]["MoCode"]);

                warn = CResource.CreateResource(_GenerateSuccessResourceID, moCode);
                __warnings.Add(warn);
                //is open variation
                if (MParameters.Instance.Options.MoLogNAStatus || MParameters.Instance.Options.MoLogFMStatus || MParameters.Instance.Options.MoLogOPStatus)
                    MOMExecutor.BFMomProcess_SaveVariation((int)temp["MoId"], moCode, EnumVariationStatus.CheckedOut, EnumVariationMode.ApplyModify, 1, 1,this);
            }
            // Clears the entered code so the next save does not check or reuse it.
            __moPrev = string.Empty;
            object[] objs = GetError();

            _PushMessInfos(objs);
            // Always returns 1 once generation has run; the outcome of each order is reported
            // through the pushed messages.
            return 1;
        }

        /// <summary>
        /// Builds the message list: a summary resource with the success and skip counts, then each
        /// success, a line break if there was any success, then each skip. Example: two generated
        /// and one skipped gives [summary(2,1), ok, ok, "\r\n", skip].
        /// </summary>
        protected object[] GetError()
        {
            ArrayList errinfos = new ArrayList();
            CResource warn = CResource.CreateResource(_ErrorResourceID, __warnings.Count, __warnings1.Count);
            errinfos.Add(warn);

            foreach (object par in __warnings)
            {
                CResource info = (CResource)par;
                errinfos.Add(info);
            }

            if (__warnings.Count > 0)
                errinfos.Add("\r\n");
            foreach (object par in __warnings1)
            {
                CResource info = (CResource)par;
                errinfos.Add(info);
            }
            return errinfos.ToArray();
        }

        /// <summary>
        /// Undo is a no-op.
        /// </summary>
        protected override void _UnDo()
        {
        }

        /// <summary>
        /// Declares the "Detail" display columns. Their names line up with the __detail accessors
        /// above, for example selcol with __detailselcol and DQty with __detailDQty.
        /// </summary>
        protected void CreateDataSet()
        {
            __dsFactory.AppendTable("Detail");
            string[] detailColumns_son = { "selcol", "MoCode", "VTid",
                                           "DSortSeq", "DMoClass",
                                           "DPartId", "DInvCode", 
                                           "DInvAddCode", "DInvName", 
                                           "DInvStd", "DBasEngineerFigNo", 
                                           "DGroupType", "DGroupCode", "DInvUnit", "DMoTypeCode", "DMoTypeDesc",
                                           "DStatus", "DLeadTime", 
                                           "DQty", "DMrpQty", "DChangeRate", 
                                           "DAuxUnitCode", "DAuxUnitName", 
                                           "DAuxQty", "DIsLot", "DMoLotCode",
                                           "DWhCode", "DWhName", 
                                           "DMDeptCode", "DDeptName", 
                                           "DSoType", "DSoCode", 
                                           "DSoSeq", 
                                           "DBomType", "DBomVersion", 
                                           "DBomVersionDesc", "DBomVersionDate", 
                                           "DBomIdentCode", "DBomIdentDesc", 
                                           "DRoutingType", "DRoutingVersion", 
                                           "DRoutingVersionDesc", 
                                           "DRoutingVersionDate", "DRoutingIdentCode", 
                                           "DRoutingIdentDesc", 
                                           "DRemark", 
                                           "DInvFree_1", "DInvFree_2", "DInvFree_3", "DInvFree_4", "DInvFree_5",
                                           "DInvFree_6", "DInvFree_7", "DInvFree_8", "DInvFree_9", "DInvFree_10", 

                                           "Define_1",             "Define_2",             "Define_3",             "Define_4",          "Define_5",         
                                           "Define_6",             "Define_7",             "Define_8",             "Define_9",          "Define_10",        
                                           "Define_11",            "Define_12",            "Define_13",            "Define_14",         "Define_15",
                                           "Define_16",

                                           "InvDefine_1",                "InvDefine_2",              "InvDefine_3",              "InvDefine_4",            "InvDefine_5",          
                                           "InvDefine_6",                "InvDefine_7",              "InvDefine_8",              "InvDefine_9",            "InvDefine_10",         
                                           "InvDefine_11",               "InvDefine_12",             "InvDefine_13",             "InvDefine_14",           "InvDefine_15",         
                                           "InvDefine_16",

                                           "DDefine_22",             "DDefine_23",             "DDefine_24",             "DDefine_25",          "DDefine_26",         
                                           "DDefine_27",             "DDefine_28",             "DDefine_29",             "DDefine_30",          "DDefine_31",        
                                           "DDefine_32",             "DDefine_33",             "DDefine_34",             "DDefine_35",          "DDefine_36",
                                           "DDefine_37",
                                           "DWIPType", "DSupplyWhCode", "DSupplyWhName",
                                           "DOpScheduleType", "DReasonCode", "DReasonDesc",
                                           "DCustomCode", "DCustomName"
                                           };
            __dsFactory["Detail"].AppendCols(detailColumns_son);
            // Appends the subclass columns after the shared ones; null or empty adds nothing.
            string[] detailCols = _AppentDetailColumns;
            if (detailCols != null && detailCols.Length > 0)
                __dsFactory["Detail"].AppendCols(detailCols);
        }

        #region abstract
        /// <summary>
        /// Schema name returned by _ApplyQueryXmlSchema.
        /// </summary>
        protected abstract string _ConditionUIPSchemaName { get; }

        /// <summary>
        /// Resource for the summary line in GetError, formatted with the success and skip counts.
        /// </summary>
        protected abstract string _ErrorResourceID { get; }

        /// <summary>
        /// Resource for each success message, formatted with the generated order code.
        /// </summary>
        protected abstract string _GenerateSuccessResourceID { get; }

        /// <summary>
        /// Runs generation for all DataSets and returns one result Hashtable per DataSet index, in
        /// the shape _Save reads.
        /// </summary>
        protected abstract Hashtable _ExecuteGenerateBF(DataSet[] dsArray, AutoDocNoGenerateParam para);

        protected override EnumDPInfoShowType _CheckErrorShowType
        {
            get
            {
                // Errors are shown in the bill-style display.
                return EnumDPInfoShowType.BillUIP;
            }
        }


        /// <summary>
        /// Name of the detail table inside each DataSet; _Save filters it by MoId to find orders
        /// left without details.
        /// </summary>
        protected abstract string _OrderDetailTableName { get; }
        
        /// <summary>
        /// Extra "Detail" columns added by CreateDataSet during construction.
        /// </summary>
        protected abstract string[] _AppentDetailColumns { get; }
        #endregion
        
        #endregion
    }
}
