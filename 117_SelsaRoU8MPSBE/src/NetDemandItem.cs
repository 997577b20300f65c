/*
 * Wraps one row of the net-demand table as a business item. Getters read the typed row, and
 * setters go through the overridden _SetProperty, which stores the value and then either records
 * firm user and date (for a status change) or marks the item Firmed (for any other field except
 * the firm columns). The per-property check methods validate each change and cascade it. Order
 * type, order code and order line resolve a sales order, plan order or demand code, then fill the
 * dependent order id, detail id, demand code and user-defined fields. Setting the due or start
 * date derives the other from part lead times when the other is still unset, using the working
 * calendar for internal supply. Static CopyData clones one row into another item as a firmed
 * manual demand.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.BAS.BE;
namespace SelsaRo.U8.MPS.BE
{
	public class NetDemandItem : BEArchiveItem
	{
        #region 自定义代码
        /// <summary>
        /// The typed row behind every property; getters read it directly and setters write it
        /// through _SetProperty.
        /// </summary>
        private NetDemandDs.NetDemandRow __dataSource;
        /// <summary>
        /// Last known rem flag; IsRem and SetPartId refresh it from the part, and it stays false
        /// while no valid part has been resolved.
        /// </summary>
        private bool __isrem = false;
        /// <summary>
        /// Minimum system date, read once in the constructor; the date logic below uses it as the
        /// "no real date" marker.
        /// </summary>
        private DateTime _MinSystemDate;
        /// <summary>
        /// Order or order line resolved by the order-code and order-line checks; the type check
        /// clears it, and CopyUserDefineItem reads it.
        /// </summary>
        private SalesOrderRefItem _SaleOrder;
        /// <summary>
        /// Firm user name, looked up once per item by SetFirmInfo and reused on later firmings.
        /// </summary>
        private string _FirmUser = string.Empty;
        /// <summary>
        /// Firm date; MinValue means SetFirmInfo has not yet fetched the system date.
        /// </summary>
        private DateTime _FirmDate = DateTime.MinValue;

        public NetDemandItem(NetDemandDs.NetDemandRow data)
            : base(data)
		{
            __dataSource = data;
            _MinSystemDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
		}

        public NetDemandDs.NetDemandRow DataSource
        {
            get { return __dataSource; }
        }

        #region 属性列表

		public int DemandId
		{
            get { return __dataSource.DemandId; }
		}


        public int PartId
        {
            get { return __dataSource.PartId; }
            // Goes through _SetProperty, so __CheckPropertyPartId validates the part and the item
            // is switched to Firmed.
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.PartIdProperty, value); }
        }

        public EnumSoType SoType
        {
            get { return (EnumSoType)__dataSource.SoType; }
            // Changing the type triggers __CheckPropertySoType, which clears the order code, line,
            // ids and demand code.
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.SoTypeProperty, value); }
        }

        public string SoDId
        {
            get { return __dataSource.SoDId.ToString(); }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.SoDIdProperty, value); }
        }

        public string SoCode
        {
            get { return __dataSource.SoCode; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.SoCodeProperty, value); }
        }

        public int SoSeq
        {
            get { return __dataSource.SoSeq; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.SoSeqProperty, value); }
        }

        /// <summary>Sets the order the demand is traced to: its kind, then its code, then its line (each checked as it is set).</summary>
        public void SetSoDId(EnumSoType type, string code, int seq)
        {
            // Order matters: the type check wipes code and line, the code check resolves the order
            // header, and only then can the line check resolve the order line.
            this.SoType = type;
            this.SoCode = code;
            this.SoSeq = seq;
        }

        public int SoId
        {
            get { return __dataSource.SoId; }
        }

        public string PlanCode
        {
            get { return __dataSource.PlanCode; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.PlanCodeProperty, value); }
        }

        public DateTime DueDate//LUCD
        {
            get { return __dataSource.LUCD; }
            set 
            {
                // LUCD is stored first so the StartDate setter triggered at the end finds a
                // non-null due date and stops at its first check, as long as that date is after
                // the minimum system date.
                this._SetProperty(NetDemandDs.NetDemandDataTable.LUCDProperty, value); 
                // A start date that is already real is kept; it is derived only when missing or
                // still at the minimum date.
                if (!__dataSource.IsStartDateNull() && this.StartDate > _MinSystemDate)
                    return;
                // Without a part there are no lead times, and rem parts get their dates from FUCD
                // and LUSD instead.
                if (this.Part == null || this.IsRem)
                    return;

                int iLeadTime = 0;
                decimal iLeadTime_t = 0;
                // The variable lead time scales with quantity and is rounded up to whole days,
                // e.g. PlanQty 230, VBase 100, VLeadTime 2 gives 4.6, which becomes 5. A VBase of
                // zero makes this decimal division throw.
                iLeadTime_t = this.PlanQty / this.Part.Inventory.VBase * this.Part.Inventory.VLeadTime;
                iLeadTime = (int)iLeadTime_t;
                if ((iLeadTime_t - iLeadTime) > 0)
                {
                    iLeadTime = iLeadTime + 1;
                }
                // The fixed lead time is then added, e.g. 5 + 3 = 8 days.
                iLeadTime = iLeadTime + Part.Inventory.LeadTime;
                DateTime tmp2;
                if (SupplyType == EnumSupplyType.Internal)
                {
                    //补上一个工作日
                    iLeadTime = iLeadTime + 1;
                    // Internal supply counts working days back from the due date through the
                    // calendar, with one extra day added; other supply types subtract plain
                    // calendar days (8 days before the 20th is the 12th).
                    tmp2 = BASExecutor.BFCalendar_GetWorkDateByLeadtime(DueDate, iLeadTime,this);
                }
                else
                {
                    tmp2 = DueDate.AddDays(-iLeadTime);
                }
                // Storing the start date re-enters the StartDate setter, which returns early
                // because LUCD is now set.
                this.StartDate = tmp2; 
            }
        }


        public DateTime StartDate //LUSD
        {
            get { return __dataSource.StartDate; }
            set 
            {
                // Mirrors the DueDate setter: the due date is derived forward from the start date
                // only while it is null or at the minimum date.
                this._SetProperty(NetDemandDs.NetDemandDataTable.StartDateProperty, value); 
                if (!__dataSource.IsLUCDNull() && this.DueDate > _MinSystemDate)
                    return;
                if (this.Part == null )
                    return;
                if ( this.IsRem)
                    return;
                int iLeadTime = 0;
                decimal iLeadTime_t = 0;
                
           
                // Same rounded-up lead time as in the DueDate setter, e.g. PlanQty 250 / VBase 100
                // × VLeadTime 2 = 5, plus the fixed lead time.
                iLeadTime_t = this.PlanQty / this.Part.Inventory.VBase * this.Part.Inventory.VLeadTime;
                iLeadTime = (int)iLeadTime_t;
                if ((iLeadTime_t-iLeadTime) > 0)
                {
                    iLeadTime = iLeadTime + 1;
                }
                iLeadTime = iLeadTime + Part.Inventory.LeadTime;
                DateTime tmp2;


                if (SupplyType == EnumSupplyType.Internal)
                {
                    //补上一个工作日
                    iLeadTime = iLeadTime + 1;
                    // Internal supply offsets the start date by working days on the default
                    // calendar, plus one day; other supply types add plain calendar days.
                    tmp2 = BASExecutor.BFCalendar_GetCalWorkDateByOffset(WELNORENCommon.GSetup.MParameters.Instance.DefaultCalendarID, StartDate, iLeadTime, this);                
                }
                else
                {
                    tmp2 = this.StartDate.AddDays(iLeadTime);
                }
                this.DueDate = tmp2; 
            }
        }

        public decimal PlanQty
        {
            get { return __dataSource.PlanQty; }
            set 
            {
                this._SetProperty(NetDemandDs.NetDemandDataTable.PlanQtyProperty, value); 
            }
        }

        public decimal CrdQty
        {
            get { return __dataSource.CrdQty; }
        }

        public EnumSupplyType SupplyType
        {
            get { return (EnumSupplyType)__dataSource.SupplyType; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.SupplyTypeProperty, value); }
        }

        public int SchId
        {
            get { return __dataSource.SchId; }
        }


        private PartRefItem _Part;
        public PartRefItem Part
        {
            get
            {
                // Returns null for a missing or negative part id, so callers must check before
                // touching Part.Inventory.
                if (__dataSource.IsPartIdNull()
                    || this.PartId < 0)
                {
                    return null;
                }

                // The cached reference is refetched when it is not a valid part or belongs to a
                // different id, so it follows later PartId changes.
                if (!BASBEValidater.IsValidPart(_Part) || _Part.PartId != this.PartId)
                {
                    _Part = PartRef.Instance[this.PartId];
                }
                return _Part;
            }
        }
        public DateTime FUCD
        {
            get
            {
                // Each read first resets the row's DueDate column to the minimum date, then
                // overwrites it when a value can be derived, so the row always holds the latest
                // result.
                __dataSource.DueDate = _MinSystemDate;
                if (this.IsRem)
                {
                    if (!this.IsPropertyNull(NetDemandDs.NetDemandDataTable.StartDateProperty))
                    {
                        // For rem parts the fixed lead time is pushed one day further from zero (3
                        // becomes 4, -2 becomes -3, 0 stays 0) and used as a working-day offset
                        // from the start date.
                        int iLeadTime = this.Part.Inventory.LeadTime;
                        if (iLeadTime > 0)
                        {
                            iLeadTime = iLeadTime + 1;
                        }
                        else if (iLeadTime < 0)
                        {
                            iLeadTime = iLeadTime - 1;
                        }

                        __dataSource.DueDate = BASExecutor.BFCalendar_GetCalWorkDateByOffset(WELNORENCommon.GSetup.MParameters.Instance.DefaultCalendarID, this.StartDate, iLeadTime, this);
                    }
                }
                else
                {
                    if (!this.IsPropertyNull(NetDemandDs.NetDemandDataTable.LUCDProperty))
                    {
                        // Non-rem items simply report their LUCD.
                        __dataSource.DueDate = __dataSource.LUCD;
                    }
                }
                return __dataSource.DueDate;
            }
        }


        public DateTime LUSD
        {
            get
            {
                // Like FUCD, this resets the row's LUSD column on every read and writes back
                // whatever is derived.
                __dataSource.LUSD = _MinSystemDate;
                if (this.IsRem)
                {
                    if (!this.IsPropertyNull(NetDemandDs.NetDemandDataTable.LUCDProperty))
                    {
                        // For rem parts the widened lead time (e.g. 3 becomes 4) is applied to the
                        // due date through the calendar's lead-time lookup.
                        int iLeadTime = this.Part.Inventory.LeadTime;
                        if (iLeadTime > 0)
                        {
                            iLeadTime = iLeadTime + 1;
                        }
                        else if (iLeadTime < 0)
                        {
                            iLeadTime = iLeadTime - 1;
                        }

                        __dataSource.LUSD = BASExecutor.BFCalendar_GetWorkDateByLeadtime(DueDate, iLeadTime,this);
                    }
                }
                else
                {
                    if (!this.IsPropertyNull(NetDemandDs.NetDemandDataTable.StartDateProperty))
                    {
                        // Non-rem items report their start date.
                        __dataSource.LUSD = this.StartDate;
                    }
                }

                return __dataSource.LUSD;
            }
        }
        public int ProDay
        {
            get
            {
                // Reading LUSD here also rewrites the row's LUSD column. The result is non-zero
                // only for rem items with a real LUSD and both date columns set.
                if (LUSD != _MinSystemDate)
                {
                    if (this.IsRem)
                    {
                        if (!this.IsPropertyNull(NetDemandDs.NetDemandDataTable.StartDateProperty)
                            && !this.IsPropertyNull(NetDemandDs.NetDemandDataTable.LUSDProperty))
                            return BASExecutor.BFCalendar_GetDaysByDate(StartDate, LUSD,this);
                    }
                }
                return 0;
            }
        }

        public decimal DayQty
        {
            get
            {
                // A zero span yields 0 instead of dividing by zero; otherwise, e.g., 120 planned
                // over 6 days gives 20 per day.
                if (this.ProDay != 0)
                {
                    return this.PlanQty / this.ProDay;
                }
                return 0;
            }
        }

        public bool IsManual
        {
            get { return __dataSource.ManualFlag; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.ManualFlagProperty, value); }
        }

        public bool IsRem
        {
            get {
                // Refreshes the cached flag from the part whenever one resolves; otherwise returns
                // the last value stored.
                if(BASBEValidater.IsValidPart(this.Part))
                    __isrem = this.Part.Inventory.InvAttr.IsReM;
                return __isrem;
            }
        }

        public int ProjectId
        {
            get { return __dataSource.ProjectId; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.ProjectIdProperty, value); }
        }

        public EnumStatus Status
        {
            get { return (EnumStatus)__dataSource.Status; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.StatusProperty, value); }
        }

        
        public string FirmUser
        {
            get { return __dataSource.FirmUser; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.FirmUserProperty, value); }
        }

        public DateTime FirmDate
        {
            get { return __dataSource.FirmDate; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.FirmDateProperty, value); }
        }

        public string DemandCode
        {
            get { return __dataSource.DemandCode; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.DemandCodeProperty, value); }
        }

        private DemandCodeRefItem _DemandCodeItem;
        public DemandCodeRefItem DemandCodeItem
        {
            get
            {
                // A null or empty demand code has no reference item.
                if (this.IsPropertyNull(NetDemandDs.NetDemandDataTable.DemandCodeProperty) ||
                    this.DemandCode == string.Empty)
                {
                    return null;
                }
                // Looks up again only when nothing is cached or the cached item's code differs
                // from the current code.
                if (_DemandCodeItem == null || _DemandCodeItem.DemandCode != this.DemandCode)
                {
                    _DemandCodeItem = DemandCodeRef.Instance[this.DemandCode];
                }
                return _DemandCodeItem;
            }
        }

        public string SupplyingRCode
        {
            get { return __dataSource.SupplyingRCode; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.SupplyingRCodeProperty, value); }
        }

        public string SupplyingPCode
        {
            get { return __dataSource.SupplyingPCode; }
            set { this._SetProperty(NetDemandDs.NetDemandDataTable.SupplyingPCodeProperty, value); }
        }

         public SelsaRo.U8.WELNOREN.BE.UserDefinedItems UserDefinedItem
        {
            get
            {
                // Creates the user-defined item set on first access, so this never returns null to
                // CopyUserDefineItem.
                UserDefinedItems item = (UserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
                if (item == null)
                    item = (SelsaRo.U8.WELNOREN.BE.UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
                return item;
            }
        }


         public decimal ProcQty
         {
             get { return __dataSource.ProcQty; }
             set { this._SetProperty(NetDemandDs.NetDemandDataTable.ProcQtyProperty, value); }
         }
		#endregion

        #region 属性设值方法

        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            // Names the direct data item "UserDefinedItem" and passes no column list.
            objName = "UserDefinedItem";
            cols = null;
        }

        #endregion

        #region 属性CheckMethod

        private ItemChangeEventArgs __CheckPropertyPartId(object oldVal, object newVal)
		{
            // Clearing the part skips validation.
            if (this.IsPropertyNull(NetDemandDs.NetDemandDataTable.PartIdProperty))
                return null;
            // The part must exist, and its inventory attributes must allow the supply type; each
            // failure throws a CheckException with its own resource code.
            if(!Checker.BusinessCheckIsPartExist(this.PartId))
                throw new CheckException(-1011222, this, CResource.CreateResource("U8.BOM.1011222"));
            //供应方式校验
            if (!Checker.BusinessCheckSupplyTypeRestrainInvAttr(this.Part.Inventory.InvAttr))
            {
                throw new CheckException(-1015060, this, CResource.CreateResource("U8.MPS.1015060"));
            }
            // This is the only check method that returns change arguments, carrying the previous
            // part id.
            ItemChangeEventArgs args = new ItemChangeEventArgs(NetDemandDs.NetDemandDataTable.PartIdProperty);
            args.OldData[NetDemandDs.NetDemandDataTable.PartIdProperty] = oldVal;
            return args;
		}


        private ItemChangeEventArgs __CheckPropertySoType(object oldVal, object newVal)
        {
            // A new order type invalidates every order reference, so code, line, detail id, order
            // id, demand code and the cached order are all cleared.
            this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoCodeProperty, null);
            this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoSeqProperty, null);
            this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoDIdProperty, null);
            this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoIdProperty, null);
            this._SetPropertyValue(NetDemandDs.NetDemandDataTable.DemandCodeProperty, null);
            _SaleOrder = null;
            return null;
        }

        private ItemChangeEventArgs __CheckPropertySoCode(object oldVal, object newVal)
        {
            CResource cr = null;
            // An empty order code clears the line and both ids, but leaves the demand code as it
            // was.
            if (IsPropertyNull(NetDemandDs.NetDemandDataTable.SoCodeProperty) ||
                this.SoCode == string.Empty)
            {
                this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoSeqProperty, null);
                this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoDIdProperty, null);
                this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoIdProperty, null);
                _SaleOrder = null;
                return null;
            }
            //如果是销售订单,是需要所要检查订单号的引用
            switch (this.SoType)
            {
                case EnumSoType.MPS:
                case EnumSoType.MTD:

                    _SaleOrder = SalesOrderRef.Instance[EnumOrderType.SaleOrder, this.SoCode, 1];
                    if (!Checker.
                        ValidationCheckReferenceItem(_SaleOrder))
                    {
                        cr = CResource.CreateResource("U8.MOM.1013007", this.SoCode);
                        _SaleOrder = null;
                    }
                    break;
                case EnumSoType.MOD:
                case EnumSoType.PlanTOD:
                    _SaleOrder = SalesOrderRef.Instance[EnumOrderType.PlanSO, this.SoCode, 1];
                    if (!Checker.
                        ValidationCheckReferenceItem(_SaleOrder))
                    {
                        cr = CResource.CreateResource("U8.MOM.1013062", this.SoCode);
                        _SaleOrder = null;
                    }
                    break;
                case EnumSoType.DRP:
                    DemandCodeRefItem item = DemandCodeRef.Instance[this.SoCode];
                    if (!Checker.ValidationCheckReferenceItem(item))
                    {
                        cr = CResource.CreateResource("U8.BAS.1019908");
                    }
                    break;
            }
            // Errors from the lookup are deferred to here so that the cached order is already
            // nulled when the exception is thrown.
            if (cr != null)
            {
                throw new UFBusinessException(cr);
            }
            switch (this.SoType)
            {
                // MTD and MOD bind to the order as a whole: the detail id takes the order code and
                // the order id is filled.
                case EnumSoType.MTD:
                case EnumSoType.MOD:
                    this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoDIdProperty, _SaleOrder.OrderCode);
                    this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoIdProperty, _SaleOrder.OrderId);
                    break;
                case EnumSoType.DRP:
                    // For DRP the code serves as both the detail id and the demand code, and there
                    // is no order id.
                    _SetPropertyValue(NetDemandDs.NetDemandDataTable.SoDIdProperty, this.SoCode);
                    _SetPropertyValue(NetDemandDs.NetDemandDataTable.DemandCodeProperty, this.SoCode);
                    _SetPropertyValue(NetDemandDs.NetDemandDataTable.SoIdProperty, null);
                    break;
                case EnumSoType.MPS:
                case EnumSoType.PlanTOD:
                    // MPS and PlanTOD need a specific line; without a positive line number only
                    // the order id is set, and the line check finishes the job later.
                    this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoIdProperty, _SaleOrder.OrderId);
                    if (this.IsPropertyNull(NetDemandDs.NetDemandDataTable.SoSeqProperty) ||
                        this.SoSeq <= 0)
                    {
                        return null;
                    }
                    //到这里就进行了检查
                    _SaleOrder = SalesOrderRef.Instance[
                        this.SoType == EnumSoType.MPS ? EnumOrderType.SaleOrder : EnumOrderType.PlanSO, 
                        this.SoCode, this.SoSeq];
                    if (!Checker.ValidationCheckReferenceItem(_SaleOrder))
                    {
                        cr = this.SoType == EnumSoType.MPS ? 
                            CResource.CreateResource("U8.MOM.1013055", this.SoSeq) : 
                            CResource.CreateResource("U8.MOM.1013063", this.SoCode, this.SoSeq);
                        throw new UFBusinessException(cr);
                    }
                    // A resolved line supplies the detail id (as text) and its demand code, or a
                    // null demand code, then copies user-defined fields.
                    this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoDIdProperty, _SaleOrder.OrderDId.ToString());
                    if (!_SaleOrder.IsPropertyNull(SalesOrderRef.SalesOrder.DemandCodeProperty))
                    {
                        this._SetPropertyValue(NetDemandDs.NetDemandDataTable.DemandCodeProperty, _SaleOrder.DemandCode);
                    }
                    else
                    {
                        this._SetPropertyValue(NetDemandDs.NetDemandDataTable.DemandCodeProperty, null);
                    }

                    CopyUserDefineItem();

                    break;
            }

            return null;
        }

        private ItemChangeEventArgs __CheckPropertySoSeq(object oldVal, object newVal)
        {
            CResource cr = null;
            // A line number means nothing without an order code, so it is accepted unchecked.
            if (IsPropertyNull(NetDemandDs.NetDemandDataTable.SoCodeProperty) ||
                this.SoCode == string.Empty)
            {
                return null;
            }
            // A zero or negative line clears itself and the detail id.
            if (this.SoSeq <= 0)
            {
                this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoSeqProperty, null);
                this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoDIdProperty, null);
                _SaleOrder = null;
                return null;
            }
            //到这里就进行了检查
            _SaleOrder = SalesOrderRef.Instance[
                this.SoType == EnumSoType.MPS ? EnumOrderType.SaleOrder : EnumOrderType.PlanSO,
                this.SoCode, this.SoSeq];
            if (!Checker.ValidationCheckReferenceItem(_SaleOrder))
            {
                cr = this.SoType == EnumSoType.MPS ?
                    CResource.CreateResource("U8.MOM.1013055", this.SoSeq) :
                    CResource.CreateResource("U8.MOM.1013063", this.SoCode, this.SoSeq);
                throw new UFBusinessException(cr);
            }
            // Unlike __CheckPropertySoCode, the detail id is stored without converting it to a
            // string.
            this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoDIdProperty, _SaleOrder.OrderDId);
            if (!_SaleOrder.IsPropertyNull(SalesOrderRef.SalesOrder.DemandCodeProperty))
            {
                this._SetPropertyValue(NetDemandDs.NetDemandDataTable.DemandCodeProperty, _SaleOrder.DemandCode);
            }
            else
            {
                this._SetPropertyValue(NetDemandDs.NetDemandDataTable.DemandCodeProperty, null);
            }

            CopyUserDefineItem();

            return null;            
        }

        private ItemChangeEventArgs __CheckPropertyDemandCode(object oldVal, object newVal)
        {
            // An empty code clears the cache; the detail id is left unchanged.
            if (this.DemandCode == string.Empty)
            {
                _DemandCodeItem = null;
                return null;
            }
            DemandCodeRefItem item = DemandCodeRef.Instance[this.DemandCode];
            if (!Checker.
                ValidationCheckReferenceItem(DemandCodeRef.Instance[this.DemandCode]))
            {
                CResource cr = CResource.CreateResource("U8.MPS.1013062", this.DemandCode);
                throw new UFBusinessException(cr);
            }
            // A valid demand code also becomes the detail id, and its item is cached for
            // DemandCodeItem.
            this._SetPropertyValue(NetDemandDs.NetDemandDataTable.SoDIdProperty, this.DemandCode);

            _DemandCodeItem = item;
            return null;   
        }

        private ItemChangeEventArgs __CheckPropertyStartDate(object oldVal, object newVal)
        {
            __CheckDate();
            return null;
        }

        private ItemChangeEventArgs __CheckPropertyLUCD(object oldVal, object newVal)
        {
            __CheckDate();
            return null;
        }

        private ItemChangeEventArgs __CheckPropertyPlanQty(object oldVal, object newVal)
        {
            // Null quantities pass; otherwise the value must not be negative.
            if (IsPropertyNull(NetDemandDs.NetDemandDataTable.PlanQtyProperty))
            {
                return null;
            }
            if (!Checker.ValidationCheckCanNotLessThanZero(PlanQty))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019904"));
            }
            return null; 
        }

        //只复制有的字段
        private void CopyUserDefineItem()
        {
            // Copies only when the order line is for the same inventory code as this item's part.
            if (this.Part == null || _SaleOrder.InvCode != Part.InvCode)
                return;
            // Copies fields 22 to 37 one by one, only those set on the order line; fields that are
            // null on the line keep their current values.
            if (!_SaleOrder.IsPropertyNull("Define22")) UserDefinedItem[22] = _SaleOrder.Define22;
            if (!_SaleOrder.IsPropertyNull("Define23")) UserDefinedItem[23] = _SaleOrder.Define23;
            if (!_SaleOrder.IsPropertyNull("Define24")) UserDefinedItem[24] = _SaleOrder.Define24;
            if (!_SaleOrder.IsPropertyNull("Define25")) UserDefinedItem[25] = _SaleOrder.Define25;
            if (!_SaleOrder.IsPropertyNull("Define26")) UserDefinedItem[26] = _SaleOrder.Define26;
            if (!_SaleOrder.IsPropertyNull("Define27")) UserDefinedItem[27] = _SaleOrder.Define27;
            if (!_SaleOrder.IsPropertyNull("Define28")) UserDefinedItem[28] = _SaleOrder.Define28;
            if (!_SaleOrder.IsPropertyNull("Define29")) UserDefinedItem[29] = _SaleOrder.Define29;
            if (!_SaleOrder.IsPropertyNull("Define30")) UserDefinedItem[30] = _SaleOrder.Define30;
            if (!_SaleOrder.IsPropertyNull("Define31")) UserDefinedItem[31] = _SaleOrder.Define31;
            if (!_SaleOrder.IsPropertyNull("Define32")) UserDefinedItem[32] = _SaleOrder.Define32;
            if (!_SaleOrder.IsPropertyNull("Define33")) UserDefinedItem[33] = _SaleOrder.Define33;
            if (!_SaleOrder.IsPropertyNull("Define34")) UserDefinedItem[34] = _SaleOrder.Define34;
            if (!_SaleOrder.IsPropertyNull("Define35")) UserDefinedItem[35] = _SaleOrder.Define35;
            if (!_SaleOrder.IsPropertyNull("Define36")) UserDefinedItem[36] = _SaleOrder.Define36;
            if (!_SaleOrder.IsPropertyNull("Define37")) UserDefinedItem[37] = _SaleOrder.Define37;
        }

        private void __CheckDate()
        {
            // Compares only when both dates are set, so either date can be entered first.
            if (!this.IsPropertyNull(NetDemandDs.NetDemandDataTable.StartDateProperty)
                && !this.IsPropertyNull(NetDemandDs.NetDemandDataTable.LUCDProperty))
            {
                // The start date is checked against the due date, and a failure reports both
                // dates.
                if (!Checker.ValidationCheckStartEndDateCompare(this.StartDate, this.DueDate))
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013014",StartDate,DueDate));
                }
                if (IsRem)
                {
                    // Rem items also check FUCD against the due date; reading FUCD rewrites the
                    // row's DueDate column.
                    if (!Checker.ValidationCheckStartEndDateCompare(this.FUCD, this.DueDate) )
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013065", this.FUCD, this.DueDate));
                    }
                }
            }
        }
        #endregion

        #region 虚属性

        #region 表体单据体
        public override EntityCommonItem CommonItem
		{
			get
			{
				// This item has no common entity item.
				return null;
			}
		}
        #endregion

        #endregion

        #region 操作

        protected override bool _SetProperty(string propertyName, object val)
        {
            // The base call stores the value, and presumably runs any matching check method,
            // before the status logic below.
            bool arr = base._SetProperty(propertyName, val);
            switch (propertyName)
            {
                // Firm user and date are written by SetFirmInfo itself, so they take no further
                // action and the update ends there.
                case NetDemandDs.NetDemandDataTable.FirmUserProperty:
                case NetDemandDs.NetDemandDataTable.FirmDateProperty:
                    break;
                case NetDemandDs.NetDemandDataTable.StatusProperty:
                    // A status change fills or clears the firm user and firm date.
                    SetFirmInfo();
                    break;
                default:
                    //只要是修改,都改成手工录入
                    if (this.Status != EnumStatus.Firmed)
                        Status = EnumStatus.Firmed;
                    break;
            }
            return arr;
        }

        private void SetFirmInfo()
        {            
            // The user name and system date are fetched at most once per item and reused on later
            // firmings.
            if (_FirmUser.Equals(string.Empty))
            {
                string userId = ClientUserContext.Instance.UserId; ;
                UserRefItem ri = UserRef.Instance[userId]; ;
                if(ri!=null)
                    _FirmUser = ri.UserName;
            }

            if (this._FirmDate == DateTime.MinValue)
            {
                _FirmDate = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
            }

            if (Status == EnumStatus.Firmed)
            {
                // Firmed items record who firmed them and when, through _SetProperty, which
                // handles these two properties without further cascade.
                FirmUser = this._FirmUser;
                FirmDate = this._FirmDate;
            }
            else
            {
                //设为运算状态
                if (this.Status != EnumStatus.Running)
                    this.Status = EnumStatus.Running;
                this.SetPropertyNull(NetDemandDs.NetDemandDataTable.FirmUserProperty);
                this.SetPropertyNull(NetDemandDs.NetDemandDataTable.FirmDateProperty);
            }
        }



        #region 工具
        internal static void CopyData(NetDemandItem source,NetDemandItem dest,string userName,DateTime  curDate)
        {
            // Walks the destination table's columns and writes the row directly, so no check
            // methods run and the status is not recomputed here.
            foreach (DataColumn col in dest.__dataSource.Table.Columns)
            {
                switch (col.ColumnName)
                {
                    case NetDemandDs.NetDemandDataTable.ManualFlagProperty:
                        // The copy is always a manual, firmed demand with zero CrdQty, stamped
                        // with the given user and date.
                        dest.__dataSource[col.ColumnName] = true;
                        break;
                    case NetDemandDs.NetDemandDataTable.CrdQtyProperty:
                        dest.__dataSource[col.ColumnName] = 0;
                        break;
                    case NetDemandDs.NetDemandDataTable.FirmUserProperty:
                        dest.__dataSource[col.ColumnName] = userName;
                        break;
                    case NetDemandDs.NetDemandDataTable.FirmDateProperty:
                        dest.__dataSource[col.ColumnName] = curDate;
                        break;
                    case NetDemandDs.NetDemandDataTable.StatusProperty:
                        dest.__dataSource[col.ColumnName] = (Byte)EnumStatus.Firmed;
                        break;
                    // Ufts, DemandId and PlanCode are skipped so the destination keeps its own
                    // values.
                    case "Ufts":
                        break;
                    case NetDemandDs.NetDemandDataTable.DemandIdProperty:
                        break;
                    case NetDemandDs.NetDemandDataTable.PlanCodeProperty:
                        break;
                    default:
                        dest.__dataSource[col.ColumnName] = source.__dataSource[col.ColumnName];
                        break;
                }
            }
        }
        public static void CopyData(NetDemandItem source, NetDemandItem dest)
        {
            // Resolves the current user's name and the system date, then delegates to the internal
            // overload.
            string userId = ClientUserContext.Instance.UserId; ;
            UserRefItem ri = UserRef.Instance[userId]; ;
            DateTime currDate = WELNORENCommonExecutor.BFSystem_GetSystemDate(source);
            CopyData(source,dest, ri.UserName,currDate);

        }

        public void CopyData(NetDemandItem dest)
        {
            CopyData(this, dest);
        }
        /// <summary>
        /// 不用userfree
        /// </summary>
        /// <param name="invCode"></param>
        public void SetPartId(string invCode,string[] freeItem)
        {
            // An empty code clears the part id; a non-empty code is checked together with its free
            // items and resolved to a part.
            if (invCode.Length == 0)
            {
                this.SetPropertyNull(NetDemandDs.NetDemandDataTable.PartIdProperty);
                return;
            }
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.PartCheck(invCode, freeItem);
            PartRefItem part = PartRef.Instance.GetPartRefItem(invCode, freeItem);
            // Setting the part id runs its check and marks the item Firmed.
            this._SetProperty(NetDemandDs.NetDemandDataTable.PartIdProperty, part.PartId);
            if (BASBEValidater.IsValidPart(Part))
                __isrem = Part.Inventory.InvAttr.IsReM;
            // A part with the WIP-in supply type maps to internal supply; any other type is cast
            // across by its numeric value.
            if ((int)this.Part.Inventory.SupplyType == (int)EnumPartType.Wipin)
            {
                this.SupplyType = EnumSupplyType.Internal;
            }
            else
            {
                this.SupplyType = (EnumSupplyType)this.Part.Inventory.SupplyType;
            }
        }

        #endregion

        #endregion


        #endregion

    }
}
