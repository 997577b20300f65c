/*
 * Handles editing of a quotation voucher on the client. Edits to header and detail columns arrive
 * in two ways: as table ColumnChanged/ColumnChanging events, or as calls to the
 * HeaderPropertyChanged/DetailPropertyChanged overrides. In both cases a switch on the column name
 * routes the edit to price, commission, freight, unit, pack and profit recalculation helpers. All
 * of them work on the shared _data/_dataSet, read through the quotation property. PriceCheck and
 * the two add-detail tasks run their facade calls between UnBindingEvents and BindingEvents, so
 * the column handlers do not react to those writes. The profit Task methods record an undo step on
 * success, call Undo on failure, and like PriceCheck return "OK" on every path, reporting errors
 * through TaskResult.
 */
namespace SelsaRo.U8.EX.Client.Controller
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;
    using U8Login;
    using clsLogin = U8Login.clsLogin;
    using SelsaRo.U8.EX.Common;
    using SelsaRo.U8.EX.Common.Args;
    using SelsaRo.U8.EX.Common.ChangedItems;
    using SelsaRo.U8.EX.Common.PriceManagement;
    using SelsaRo.U8.EX.Framework.DataModel;
    using SelsaRo.U8.EX.Framework.ExceptionProNet;
    using SelsaRo.U8.EX.Framework.Reference;
    using SelsaRo.U8.EX.Framework.Rule;
    using SelsaRo.U8.EX.Framework.SystemInfo;
    using SelsaRo.U8.EX.ServerInterface.BF;
    using SelsaRo.U8.EX.Server.BusinessFacade;
    using SelsaRo.U8.Framework.DataModel;
    using SelsaRo.U8.Framework.Login.UI;
    using SelsaRo.U8.Framework.UIProcess;

    /// <summary>
    /// Inherits the voucher workflow from CommonVoucherControllerBase and supplies the quotation's
    /// table names, data sources, reference fields, facades, numeric checks and column rules
    /// through its overrides.
    /// </summary>
    public class QuotationController : CommonVoucherControllerBase
    {
        /// <summary>
        /// These four handlers are created once in the constructor and kept in fields, so
        /// BindingEvents and UnBindingEvents attach and detach the same handler objects on the
        /// header and detail tables.
        /// </summary>
        UFDataColumnChangeEventHandler detailColumnchangedEvent;
        UFDataColumnChangeEventHandler headerColumnchangedEvent;
        UFDataColumnChangeEventHandler detailColumnchangingEvent;
        UFDataColumnChangeEventHandler headerColumnchangingEvent;

        #region 创建各种对象

        /// <summary>
        /// Builds the filter object from a LoginService over the current called context and returns
        /// it as object, as the base signature requires.
        /// </summary>
        public override object CreateFS()
        {
            SelsaRo.U8.EX.Common.LoginService login =
            new LoginService(LoginProductContext.ProductContext.calledContext);
            //报价单(出仓报价单或采购报价单)的vendorhelper 是在基础上的
            //国贸的vendorhelper在Comissionhelper中同时处理
            QuotationFilterString fs = new QuotationFilterString(login);
            return fs;
        }
        //default constructor
        public QuotationController()
        {
            // The constructor only prepares the four table handlers; attaching them to the tables
            // waits for BindingEvents, which returns early while _data is null.
            detailColumnchangedEvent =
                new UFDataColumnChangeEventHandler(quotationDetail_ColumnChanged);
            headerColumnchangedEvent =
                new UFDataColumnChangeEventHandler(quotationHeader_ColumnChanged);
            detailColumnchangingEvent =
                new UFDataColumnChangeEventHandler(quotationDetail_ColumnChanging);
            headerColumnchangingEvent =
                new UFDataColumnChangeEventHandler(quotationHeader_ColumnChanging);
            // Each private event is raised by its On… method from a case in the column-changed
            // handlers. A header or detail edit therefore flows from the table event to
            // quotationHeader_ColumnChanged or quotationDetail_ColumnChanged, then to On…, then to
            // the handler subscribed here.
            this.QuotationDetailComUnitCodeChanged +=
                new QuotationDetailComUnitCodeChangedEventHandler(QuotationController_QuotationDetailComUnitCodeChanged);
            this.QuotationDetailComUnitNameChanged +=
                new QuotationDetailComUnitNameChangedEventHandler(QuotationController_QuotationDetailComUnitNameChanged);
            this.QuotationDetailInvCodeChanged +=
                new QuotationDetailInvCodeChangedEventHandler(QuotationController_QuotationDetailInvCodeChanged);
            this.QuotationDetailQuantityChanged +=
                new QuotationDetailQuantityChangedEventHandler(QuotationController_QuotationDetailQuantityChanged);
            this.QuotationDetailShippingDateChanged +=
                new QuotationDetailShippingDateChangedEventHandler(QuotationController_QuotationDetailShippingDateChanged);
            this.QuotationDetailPackInfoChanged +=
                new QuotationDetailPackInfoChangedEventHandler(QuotationController_QuotationDetailPackInfoChanged);
            this.QuotationHeaderBusDateChanged +=
                new QuotationHeaderBusDateChangedEventHandler(QuotationController_QuotationHeaderBusDateChanged);
            this.QuotationHeaderCusCodeChanged +=
                new QuotationHeaderCusCodeChangedEventHandler(QuotationController_QuotationHeaderCusCodeChanged);
            this.QuotationDetailSaComUnitCodeChanged +=
                new QuotationDetailSaComUnitCodeChangedEventHandler(QuotationController_QuotationDetailSaComUnitCodeChanged);
            this.QuantityChanging +=
                new QuantityChangingEventHandler(QuotationController_QuantityChanging);
            this.PriceChanging +=
                new PriceChangingEventHandler(QuotationController_PriceChanging);
            this.QuotationHeaderValidDateChanged +=
                new QuotationHeaderValidDateChangedEventHandler(QuotationController_QuotationHeaderValidDateChanged);
            this.QuotationHeaderInValidDateChanged +=
                new QuotationHeaderInValidDateChangedEventHandler(QuotationController_QuotationHeaderInValidDateChanged);
            //Foreign
            this.QuotationHeaderPersonNameChanged +=
                new QuotationHeaderPersonNameChangedEventHandler(QuotationController_QuotationHeaderPersonNameChanged);
            this.QuotationHeaderDepartmentNameChanged +=
                new QuotationHeaderDepartmentNameChangedEventHandler(QuotationController_QuotationHeaderDepartmentNameChanged);
            this.QuotationHeaderPayConditionNameChanged +=
                new QuotationHeaderPayConditionNameChangedEventHandler(QuotationController_QuotationHeaderPayConditionNameChanged);
            this.QuotationHeaderOTypeNameChanged +=
                new QuotationHeaderOTypeNameChangedEventHandler(QuotationController_QuotationHeaderOTypeNameChanged);
            this.QuotationHeaderVendorNameChanged +=
                new QuotationHeaderVendorNameChangedEventHandler(QuotationController_QuotationHeaderVendorNameChanged);
            this.QuotationHeaderShipVendorNameChanged +=
                new QuotationHeaderShipVendorNameChangedEventHandler(QuotationController_QuotationHeaderShipVendorNameChanged);
            this.QuotationHeaderSumMoneyChanged +=
                new QuotationHeaderSumMoneyChangedEventHandler(QuotationController_QuotationHeaderSumMoneyChanged);
            this.RateChanging +=
                new RateChangingEventHandler(QuotationController_RateChanging);
        }

        /// <summary>
        /// Overwritten on every read of BF, so it never caches a facade between calls.
        /// </summary>
        QuotationBF _quotationBF;

        public QuotationBF BF
        {
            get
            {
                // Every read builds a fresh QuotationBF and sets the login context on it, so
                // CreateBF and CreateMarkBF hand out a different facade each time.
                _quotationBF = new QuotationBF();
                LoginProductContext.SetContext(_quotationBF);
                return _quotationBF;
            }
        }

        QuotationQueryBF _queryBF;

        public QuotationQueryBF QueryBF
        {
            get
            {
                // Same pattern as BF: every read creates a new QuotationQueryBF with the current
                // context, and CreateQueryBF returns it.
                _queryBF = new QuotationQueryBF();
                LoginProductContext.SetContext(_queryBF);
                return _queryBF;
            }
        }

        string _objectID;

        public string ObjectID
        {
            get 
            {
                // The object ID is a fixed string, and GetObjectID returns it unchanged.
                _objectID = "EX22";
                return _objectID; 
            }
        }

        ProfitHandler _profitHandler;
        ProfitHandler _boundProfitHandler;

        /// <summary>
        /// A new handler is built on every access from the current data and business date. The one
        /// BindingEvents builds is kept, so UnBindingEvents unbinds that same instance.
        /// </summary>
        protected ProfitHandler profitHandler
        {
            get
            {
                // Requires _data to be a Quotation. The quotation property is an 'as' cast, so any
                // other data type makes it null, and reading quotationHeader.ddate then throws
                // NullReferenceException.
                _profitHandler =
                    new ProfitHandler(_data as SelsaRo.U8.EX.Framework.DataModel.IProfit, quotation.quotationHeader.ddate);
                return _profitHandler;
            }
        }

        SelsaRo.U8.EX.Framework.DataModel.Quotation _quotation;

        protected SelsaRo.U8.EX.Framework.DataModel.Quotation quotation
        {
            get
            {
                // 'as' yields null instead of throwing when _data is another type. Every member
                // that dereferences quotation (price lookup, profit properties, cell states, date
                // checks) depends on _data being a Quotation.
                _quotation = _data as SelsaRo.U8.EX.Framework.DataModel.Quotation;
                return _quotation;
            }
        }

        protected SelsaRo.U8.EX.Framework.DataModel.ProfitMain profitMain
        {
            get
            {
                // profitMain, foreignProfit and localProfit are read through quotation on every
                // access, so they always follow whatever data set _data currently holds.
                return quotation.profitMain;
            }
        }

        protected SelsaRo.U8.EX.Framework.DataModel.ForeignProfit foreignProfit
        {
            get
            {
                return quotation.foreignProfit;
            }
        }

        protected SelsaRo.U8.EX.Framework.DataModel.LocalProfit localProfit
        {
            get
            {
                return quotation.localProfit;
            }
        }

        #endregion

        /// <summary>
        /// 销售订单特有参照字段.主要处理二次调用（用于界面显示）
        /// </summary>
        protected override FieldInfoList GetReferenceFields()
        {
            // Each entry pairs a section name with a column, covering header, detail and both
            // profit sections. The profit text-changed tasks test ReferenceFields.Contains to
            // choose between a Reference lookup and a direct ConvertItemData.SetValue.
            FieldInfoList fl = new FieldInfoList();
            fl.Add(new FieldInfo("QuotationHeader", "cdepname"));
            fl.Add(new FieldInfo("QuotationHeader", "cpersonname"));
            fl.Add(new FieldInfo("QuotationHeader", "ctmname"));
            fl.Add(new FieldInfo("QuotationHeader", "cstname"));
            fl.Add(new FieldInfo("QuotationHeader", "cincotermcode"));
            fl.Add(new FieldInfo("QuotationHeader", "ccusname"));
            fl.Add(new FieldInfo("QuotationHeader", "ccusabbname"));
            fl.Add(new FieldInfo("QuotationHeader", "cexch_name"));
            fl.Add(new FieldInfo("QuotationHeader", "cssname"));
            fl.Add(new FieldInfo("QuotationHeader", "cpayname"));
            fl.Add(new FieldInfo("QuotationHeader", "cscname"));
            fl.Add(new FieldInfo("QuotationHeader", "csportname"));
            fl.Add(new FieldInfo("QuotationHeader", "caportname"));
            fl.Add(new FieldInfo("QuotationHeader", "ctportname"));
            fl.Add(new FieldInfo("QuotationHeader", "csvenname"));
            fl.Add(new FieldInfo("QuotationHeader", "cshipvenname"));
            fl.Add(new FieldInfo("QuotationHeader", "cprocesspersonname"));
            fl.Add(new FieldInfo("QuotationHeader", "cprocessdepname"));
            fl.Add(new FieldInfo("QuotationHeader", "ccomvenname"));
            fl.Add(new FieldInfo("QuotationHeader", "cprocesscode"));
            fl.Add(new FieldInfo("QuotationHeader", "cprocessname"));
            fl.Add(new FieldInfo("QuotationHeader", "cinsurancevenname"));
            fl.Add(new FieldInfo("QuotationDetail", "ccusinvcode"));
            fl.Add(new FieldInfo("QuotationDetail", "cinvcode"));
            fl.Add(new FieldInfo("QuotationDetail", "cinvname"));
            fl.Add(new FieldInfo("QuotationDetail", "ccomunitname"));
            fl.Add(new FieldInfo("QuotationDetail", "csacomunitname"));
            fl.Add(new FieldInfo("QuotationDetail", "cwcomunitname"));
            fl.Add(new FieldInfo("QuotationDetail", "cvcomunitname"));
            fl.Add(new FieldInfo("QuotationDetail", "citem_cname"));
            fl.Add(new FieldInfo("QuotationDetail", "cvencode"));
            fl.Add(new FieldInfo("QuotationDetail", "cvenname"));
            fl.Add(new FieldInfo("ForeignProfit", "cexpname"));
            fl.Add(new FieldInfo("ForeignProfit", "cexch_name"));
            fl.Add(new FieldInfo("ForeignProfit", "cexpcname"));
            fl.Add(new FieldInfo("LocalProfit", "cexpname"));
            fl.Add(new FieldInfo("LocalProfit", "cexpcname"));
            return fl;
        }

        /// <summary>
        /// 国贸业务特有需要取国贸业务映射表的字段
        /// </summary>
        protected override void SetIncotermRemark(string columnname)
        {
            // A new Incoterm rule is built over the live header and detail tables on each call, so
            // it reads current values. AfterCreate, HeaderPropertyChanged for cincotermcode, and
            // the header column handler (port English names, fgeneralcomrate) all come through
            // here with the column that changed.
            Incoterm it = new Incoterm(headerTable,
                                      detailTable,
                                      LoginProductContext.ProductContext.calledContext);
            it.SetIncotermRemark(columnname);
        }

        protected override void SetFoBMoney()
        {
            // Uses only the first row of headerView, so a header row must exist. It runs after
            // nearly every header or detail edit in this class.
            CommonRule.SetFoBMoney(headerView[0].Row);
        }

        /// <summary>
        /// 业务价格预警检查
        /// </summary>
        /// <remarks>如果有不合法的单据数据抛出异常。 否则返回信息，表示校验通过。</remarks>
        [Task("PriceCheck")]
        public string PriceCheck()
        {
            // Events are unbound first, so writes the facade makes to quotation during the check
            // do not re-enter the column handlers. The finally block rebinds them on every exit
            // path.
            IPriceCheckBF bf = CreatePriceCheckBF();
            try
            {
                UnBindingEvents();
                bf.PriceCheck(quotation);
                return "OK";
            }
            catch (UFBizException e)
            {
                // A UFBizException is kept in errState and added to TaskResult under "ERROR", and
                // the method still returns "OK". Any other exception type rises to the caller
                // after finally has rebound the events.
                this.errState = e;
                this.TaskResult.AddError("ERROR", e.Message);
                return "OK";
            }
            finally
            {
                BindingEvents();
            }
        }

        protected IPriceCheckBF CreatePriceCheckBF()
        {
            // The query facade also serves as the price-check facade; a new instance with the
            // login context is built on each call.
            QuotationQueryBF bf = new QuotationQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        #region 重写父类的一些历史方法，保持通过自身类的实现
        //字段触发排序
        //ControlChange->DataColumnChanged->PropertyChanged->DataColumnChanged

        /// <summary>
        /// 表头属性改变(import, notconfirm， afterchanged方式）
        /// </summary>
        protected override void HeaderPropertyChanged(HeaderPropertyChangedArgs arg)
        {
            // Only the listed columns get quotation-specific handling, and every other property
            // goes to the base class. Customer code, name and abbreviation share one body, so any
            // of them triggers the same per-row refresh.
            switch (arg.PropertyName)
            {
                case "ccusname":
                case "ccusabbname":
                case "ccuscode":
                    #region 更新明细客户存货

                    // For each detail row, ccusinvcode becomes Readonly when the new customer
                    // value is blank. Customer inventory is then looked up again, and the price is
                    // re-queried because the price query carries the customer code. NewValue must
                    // be non-null, since ToString is called on it.
                    for (int i = 0; i < detailView.Count; i++)
                    {
                        UFDataRow row = quotation.quotationDetail.PrimaryView[i].Row;
                        row.SetCellEditState("ccusinvcode", GetCusInvCellEditState(arg.NewValue.ToString()));
                        ChangedCustomerInventory(row, i);
                        this.SetInventoryPrice(row, i);
                    }
                    break;
                #endregion
                case "fgeneralcommoney":
                case "fsummoney":
                    //重算表头佣金
                    this.ComissionCalculate(-1, arg.PropertyName, arg.NewValue);
                    SetFoBMoney();
                    break;
                case "ffreightsum":
                case "finsurancesum":
                    //运费，保费计算
                    this.PriceCalculate(arg);
                    break;
                case "cincotermcode":
                    // The incoterm remark is set before prices are re-queried, because
                    // SetInventoryPrice reads cincotermcode from the header.
                    SetIncotermRemark(arg.PropertyName);
                    this.SetDetailInventoryPrice();
                    break;
                case "ddate":
                    // The date check runs before the currency update and the price refresh; if
                    // DateCheck throws, neither of them runs.
                    OrderCommonRule.DateCheck(headerTable, detailTable, "ddate");
                    this.CurrencyChanged(arg.PropertyName, arg.NewValue);
                    //重算内销单价预警 
                    this.SetDetailInventoryPrice();
                    break;
                case "cexch_name":
                    //重算内销单价预警 
                    this.SetDetailInventoryPrice();
                    break;
                default:
                    base.HeaderPropertyChanged(arg);
                    break;
            }
            // Runs after whichever branch was taken, including the base-class default.
            this.SetFoBMoney();
        }

        private void SetDetailInventoryPrice()
        {
            // Loops over quotation.quotationDetail.Count rows and re-queries each row's price. It
            // is used when the incoterm, business date or currency changes, since all three are
            // inputs to the price query.
            for (int i = 0; i < quotation.quotationDetail.Count; i++)
            {
                this.SetInventoryPrice(quotation.quotationDetail.PrimaryView[i].Row, i);
            }
        }

        private CellEditState GetCusInvCellEditState(string fieldValue)
        {
            // Whitespace counts as empty: "  " gives Readonly, while any visible text gives
            // CanModify. A null argument would throw on Trim.
            if (string.Empty == fieldValue.Trim())
            {
                return CellEditState.Readonly;
            }
            else
            {
                return CellEditState.CanModify;
            }
        }

        /// <summary>
        /// 设置默认费用记录
        /// </summary>
        protected override void SetChargeDefaultData()
        {
            // The filter stays empty unless the task carries an AccInformation property; when it
            // does, that property's string form is passed on.
            string chargeTypeFilter = string.Empty;
            if (task.Contains("AccInformation"))
            {
                chargeTypeFilter = this.task.GetProperty("AccInformation").ToString();
            }
            // profitHandler builds a fresh handler from the current data and business date before
            // applying the quotation defaults.
            this.profitHandler.SetQuotationDefaultData(chargeTypeFilter);
        }

        /// <summary>
        /// 更新利润外币合计和利润范围成本合计
        /// </summary>
        protected override void UpdateProfit()
        {
            // Both subtotals are refreshed first; the combined profit and rate call runs last.
            this.profitHandler.CaculateTotalForeignProfit();
            this.profitHandler.CaculateTotalLocalProfit();
            this.profitHandler.CaculateTotalProfitAndRate();
        }

        /// <summary>
        /// 表体字段值改变(import, notconfirm， afterchanged方式）
        /// </summary>
        protected override void DetailPropertyChanged(DetailPropertyChangedArgs arg)
        {
            // Header and detail sections get their timestamp refreshed and PriceCalculate run
            // first, before the per-column switch, so cases such as ffreight, fnum and fchangrate
            // call PriceCalculate again with their own arguments. The two profit sections go to a
            // profit handler instead, and any other section is ignored.
            if (arg.Section == QuotationHeader.DefaultTableName ||
                arg.Section == QuotationDetail.DefaultTableName)
            {
                //更新时间戳
                quotation.quotationHeader.dtime = System.DateTime.Now.ToLocalTime();

                //重算指定汇总行
                this.PriceCalculate(arg);
                //属性改变进行相应处理
                switch (arg.PropertyName)
                {
                    // The quotation row number is validated through CheckRowNo for the edited row.
                    case "iquotationrowno":
                        CheckRowNo(arg.Row, "iquotationrowno");
                        break;
                    #region 业务特有的汇总处理
                    case "cinvcode":
                    case "cinvname":
                        #region 刷新明细客户存货
                        // arg.Row is a position in the detail table's PrimaryView, the same index
                        // later used for quotation.quotationDetail.
                        UFDataRow current = _data.Tables[GetDetailTablename()].PrimaryView[arg.Row].Row;
                        // Skipped when no customer name is set, in which case the row's customer
                        // inventory columns are left as they were.
                        if (quotation.quotationHeader.ccusname != UFNull.StringEmptyValue)
                        {
                            ChangedCustomerInventory(current, arg.Row);
                        }
                        #endregion
                        // Order matters here: inventory fields are filled and the quantity reset
                        // first, and the price lookup runs last so it reads the updated cinvcode
                        // and other row values.
                        SetInventory(arg.Row, arg.PropertyName, arg.NewValue);
                        ClearQtyWhenInvCodeChanged(arg.Row);
                        this.SetInventoryPrice(quotation.quotationDetail.PrimaryView[arg.Row].Row, arg.Row);
                        break;
                    case "fcommoney":
                    case "ccomrule":
                    case "fcomrate":
                    case "fcomcoefficient":
                    case "ccomcriterion":
                        ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                        break;
                    case "ffreight":
                    case "finsurance":
                    case "fcost":
                        PriceCalculate(arg);
                        break;
                    //数量改变记录
                    case "fquantity":
                        // A quantity edit converts units and redoes commission. It re-queries the
                        // price only when GetNewPrice is set; AfterCopyLine clears that flag to
                        // keep a copied row's price.
                        ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);
                        ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                        if (arg.GetNewPrice)
                            this.SetInventoryPrice(quotation.quotationDetail.PrimaryView[arg.Row].Row, arg.Row);
                        break;
                    case "fnum":
                        ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);
                        ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                        if (arg.GetNewPrice)
                            this.SetInventoryPrice(quotation.quotationDetail.PrimaryView[arg.Row].Row, arg.Row);
                        //处理 2次报价
                        this.PriceCalculate(new DetailPropertyChangedArgs("fquantity", arg.Row, QuotationDetail.DefaultTableName, quotation.quotationDetail.PrimaryView[arg.Row]["fquantity"], this._dataSet));
                        break;
                    case "fchangrate":
                        // A conversion rate change re-queries the price only when GetNewPrice is
                        // set, then replays the same fquantity recalculation as the fnum case.
                        if (arg.GetNewPrice)
                            this.SetInventoryPrice(quotation.quotationDetail.PrimaryView[arg.Row].Row, arg.Row);
                        //处理 2次报价
                        this.PriceCalculate(new DetailPropertyChangedArgs("fquantity", arg.Row, QuotationDetail.DefaultTableName, quotation.quotationDetail.PrimaryView[arg.Row]["fquantity"], this._dataSet));
                        break;
                    case "citem_class":
                    case "citem_cname":
                        // Item class code and item class name both go through ItemClassChanged.
                        ItemClassChanged(arg.Row, arg.PropertyName, arg.NewValue);
                        break;
                    case "dshippingdate":
                        // GetRowIndex converts the view row into a table index, which is what
                        // CheckComplateDate receives; the two differ whenever the view order
                        // differs from the table order.
                        CheckComplateDate(GetRowIndex(detailTable, detailView[arg.Row].Row, VoucherSectionType.Detail));
                        break;
                    case "cfree1":
                    case "cfree2":
                    case "cfree3":
                    case "cfree4":
                    case "cfree5":
                    case "cfree6":
                    case "cfree7":
                    case "cfree8":
                    case "cfree9":
                    case "cfree10":
                        // The ten free item columns are copied into the price query by
                        // PriceQueryHandler.SetFreeItemsInfoVoucherInfo, so changing any of them
                        // re-queries the price.
                        this.SetInventoryPrice(quotation.quotationDetail.PrimaryView[arg.Row].Row, arg.Row);
                        break;
                    case "fnweight":
                    case "fgweight":
                    case "fnweights":
                    case "fgweights":
                        // Weight columns pass the view's row object itself rather than an index.
                        CalculatePackParameter(detailView[arg.Row].Row, arg.PropertyName, arg.NewValue);
                        break;
                    case "flength":
                    case "fwidth":
                    case "fheight":
                    case "fvolume":
                    case "cvolumes":
                        // Dimensions and volume go through VolumeCalculate with the view index.
                        VolumeCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                        break;
                    #endregion
                    default:
                        // Unlisted header or detail properties fall back to the base class
                        // handling.
                        base.DetailPropertyChanged(arg);
                        break;
                }
                // Runs after every header or detail case, including the base default.
                SetFoBMoney();
            }
            else if (arg.Section == ForeignProfit.DefaultTableName)
            {
                // Profit sections get a freshly built ProfitHandler, and no price or FOB
                // recalculation follows them.
                profitHandler.ForeignProfitDetailTextChanged(arg);
            }
            else if (arg.Section == LocalProfit.DefaultTableName)
            {
                profitHandler.LocalProfitDetailTextChanged(arg);
            }
        }

        /// <summary>
        /// 处理收入范围成本输入改变
        /// </summary>
        [Task("LocalProfitTextChanged")]
        public string LocalProfitTextChanged()
        {
            // Reads the edited field from the task's FIELDINFO property. Listed reference fields
            // are resolved through Reference with the task's login; all other fields are written
            // straight into localProfit.
            try
            {
                FieldInfo fieldInfo = this.Task.GetProperty("FIELDINFO") as FieldInfo;
                if (ReferenceFields.Contains(fieldInfo))
                {
                    // The task's login is stored in the shared login field, which
                    // ChangedCustomerInventory also passes to Reference later.
                    login = task["LOGIN"] as clsLogin;
                    Reference(login, _data, fieldInfo, 1);
                }
                else
                {
                    ConvertItemData.SetValue(this.localProfit, fieldInfo);
                }
                //单张单据刷新
                this.NotifyCellChange(quotation);
                //添加序列
                this.recorder.Record();
                // A successful change notifies the UI for the quotation and records an undo step.
                // Failure paths skip the record and call Undo instead.
                return "OK";
            }
            catch (UFBizException ex)
            {
                //回退
                this.Undo();
                // A UFBizException is reported unchanged. Catch order matters:
                // ApplicationException must be caught before the general Exception clause below.
                this.SetErrorToTaskResult(ex);
                return "OK";
            }
            catch (ApplicationException ex)
            {
                this.Undo();
                // An ApplicationException is logged as an error, wrapped in a UFBizException with
                // the LocalProfit property-change message key as the inner exception, and
                // reported.
                this.WriteErrorLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.PropertyChangedFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
            catch (Exception ex)
            {
                this.Undo();
                // Any other exception is logged as fatal but reported under the same message key
                // as the ApplicationException case.
                this.WriteFatalLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.PropertyChangedFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
        }

        [Task("ForeignProfitTextChanged")]
        public string ForeignProfitTextChanged()
        {
            try
            {
                // Same flow as LocalProfitTextChanged, but it writes into foreignProfit and uses
                // the ForeignProfit message keys on failure.
                FieldInfo fieldInfo = this.Task.GetProperty("FIELDINFO") as FieldInfo;
                if (ReferenceFields.Contains(fieldInfo))
                {
                    login = task["LOGIN"] as clsLogin;
                    Reference(login, _data, fieldInfo, 1);
                }
                else
                {
                    ConvertItemData.SetValue(this.foreignProfit, fieldInfo);
                }
                //单张单据刷新
                this.NotifyCellChange(quotation);

                // The undo step is recorded only after the notify succeeds; an exception in either
                // step leads to Undo.
                this.recorder.Record();
                return "OK";
            }
            catch (UFBizException ex)
            {
                this.Undo();
                this.SetErrorToTaskResult(ex);
                return "OK";
            }
            catch (ApplicationException ex)
            {
                this.Undo();
                // ApplicationException is logged as an error and other exceptions as fatal; both
                // are wrapped with the same ForeignProfit key.
                this.WriteErrorLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.PropertyChangedFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
            catch (Exception ex)
            {
                this.Undo();
                this.WriteFatalLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.PropertyChangedFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
        }

        [Task("ProfitMainTextChanged")]
        public string ProfitMainTextChanged()
        {
            try
            {
                // There is no reference branch here: every profit main field is written directly
                // with ConvertItemData.SetValue.
                FieldInfo fieldInfo = this.Task.GetProperty("FIELDINFO") as FieldInfo;
                ConvertItemData.SetValue(this.profitMain, fieldInfo);
                //单张单据刷新
                this.NotifyCellChange(quotation);
                this.recorder.Record();
                return "OK";
            }
            catch (UFBizException ex)
            {
                this.Undo();
                this.SetErrorToTaskResult(ex);
                return "OK";
            }
            catch (ApplicationException ex)
            {
                this.Undo();
                this.WriteErrorLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ProfitMain.PropertyChangedFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
            catch (Exception ex)
            {
                this.Undo();
                this.WriteFatalLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ProfitMain.PropertyChangedFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
        }

        #region 业务特有的费用汇总处理
        /// <summary>
        /// 点击本币费用汇总处理新增行
        /// </summary>
        [Task("ForeignProfitAddDetail")]
        public string ForeignProfitAddDetail()
        {
            try
            {
                // Handlers are detached while the facade adds the row, and the finally block
                // reattaches them after success or any failure.
                UnBindingEvents();
                IProfitBF bf = CreateProfitBF();
                // _dataSet is passed by ref, so the facade may replace the data set reference the
                // controller holds.
                bf.AddForeignProfitDetail(ref _dataSet);
                //单张单据刷新
                this.NotifyCellChange(_data);
                // The whole _data is notified here rather than only the quotation view, and then
                // the undo step is recorded.
                this.recorder.Record();
                return "OK";
            }
            catch (UFBizException ex)
            {
                this.Undo();
                // On failure, Undo runs while events are still detached, because the catch block
                // completes before finally rebinds them.
                this.SetErrorToTaskResult(ex);
                return "OK";
            }
            catch (ApplicationException ex)
            {
                this.Undo();
                this.WriteErrorLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.AddDetailFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
            catch (Exception ex)
            {
                this.Undo();
                this.WriteFatalLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.AddDetailFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
            finally
            {
                BindingEvents();
            }
        }

        /// <summary>
        /// 点击收入范围成本汇总处理新增行
        /// </summary>
        [Task("LocalProfitAddDetail")]
        public string LocalProfitAddDetail()
        {
            try
            {
                // Same unbind, add, notify and record pattern as ForeignProfitAddDetail, applied
                // to the local profit section.
                UnBindingEvents();
                IProfitBF bf = CreateProfitBF();
                bf.AddLocalProfitDetail(ref _dataSet);
                //单张单据刷新
                this.NotifyCellChange(_data);
                this.recorder.Record();
                return "OK";
            }
            catch (UFBizException ex)
            {
                this.Undo();
                this.SetErrorToTaskResult(ex);
                return "OK";
            }
            catch (ApplicationException ex)
            {
                this.Undo();
                this.WriteErrorLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.AddDetailFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
            catch (Exception ex)
            {
                this.Undo();
                this.WriteFatalLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.AddDetailFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
            finally
            {
                BindingEvents();
            }
        }

        /// <summary>
        /// 点击本币费用汇总处理删除行
        /// </summary>
        [Task("RemoveForeignProfitLine")]
        public string RemoveForeignProfitLine()
        {
            try
            {
                // ROW is unboxed with an int cast. A missing or non-int value throws and lands in
                // the general catch, which wraps it with the RemoveLineFail key.
                int index = (int)task["ROW"];
                IProfitBF bf = CreateProfitBF();
                // Unlike the add tasks, the column and profit events stay bound while the facade
                // removes the line.
                bf.RemoveForeignProfitLine(ref _dataSet, index);
                // Only the foreign subtotal is recomputed after the removal; the combined profit
                // and rate are not recalculated here.
                this.profitHandler.CaculateTotalForeignProfit();
                //单张单据刷新
                this.NotifyCellChange(quotation);

                this.recorder.Record();
                return "OK";
            }
            catch (UFBizException ex)
            {
                this.Undo();
                this.SetErrorToTaskResult(ex);
                return "OK";
            }
            catch (ApplicationException ex)
            {
                this.Undo();
                this.WriteErrorLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.RemoveLineFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
            catch (Exception ex)
            {
                this.Undo();
                this.WriteFatalLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.RemoveLineFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
        }

        /// <summary>
        /// 点击收入范围成本汇总处理删除行
        /// </summary>
        [Task("RemoveLocalProfitLine")]
        public string RemoveLocalProfitLine()
        {
            try
            {
                int index = (int)task["ROW"];
                IProfitBF bf = CreateProfitBF();
                bf.RemoveLocalProfitLine(ref _dataSet, index);
                // Only the local subtotal is recomputed after this removal.
                this.profitHandler.CaculateTotalLocalProfit();
                //单张单据刷新
                this.NotifyCellChange(quotation);

                this.recorder.Record();
                return "OK";
            }
            catch (UFBizException ex)
            {
                this.Undo();
                this.SetErrorToTaskResult(ex);
                return "OK";
            }
            catch (ApplicationException ex)
            {
                this.Undo();
                this.WriteErrorLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.RemoveLineFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
            catch (Exception ex)
            {
                this.Undo();
                this.WriteFatalLog(ex);
                //包装异常到系统异常
                UFBizException f = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.RemoveLineFail", ex);
                this.SetErrorToTaskResult(f);
                return "OK";
            }
        }
        #endregion
        /// <summary>
        /// 批量dataset返回后处理结果集rule必须调用业务转换)
        /// </summary>
        protected override void AfterMultiRerutnData()
        {
            // Calls base.SetDataToResult directly, so the mark and profit XML entries added by
            // this class's override are not produced after a multi-voucher return.
            base.SetDataToResult(_data);
        }

        #region 创建各种BF对象，用于远程膂rule
        public override object CreateBF()
        {
            // Returns the BF property, so each call yields a new QuotationBF.
            return this.BF;
        }

        public override object CreateQueryBF()
        {
            return this.QueryBF;
        }

        public override IProfitBF CreateProfitBF()
        {
            // Builds its own QuotationBF rather than reading BF; both routes produce a new
            // instance with the login context set.
            QuotationBF bf = new QuotationBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        public override IMarkBF CreateMarkBF()
        {
            // The mark facade and the voucher facade are the same QuotationBF type, obtained
            // through BF.
            return this.BF;
        }
        #endregion

        #region 创建DataSet等时候使用，个性化处理
        protected override void AfterCreate()
        {
            // Incoterm remarks are filled once after a new data set is created, using
            // cincotermcode as the trigger column.
            SetIncotermRemark("cincotermcode");
        }
        #endregion

        #region 其他
        /// <summary>
        /// 得到控制器对应的单据id
        /// </summary>
        public override string GetObjectID()
        {
            return ObjectID;
        }

        protected override string GetDetailTablename()
        {
            return QuotationDetail.DefaultTableName;
        }

        protected override string GetHeaderTableName()
        {
            return QuotationHeader.DefaultTableName;
        }

        protected override void SetDataToResult(UFDataSet data)
        {
            // The base result is added first, then five XML strings under fixed keys. Any absent
            // table, or a null data set, yields an empty string, so all five keys are always
            // present.
            base.SetDataToResult(data);
            string facemark = string.Empty;
            string sidemark = string.Empty;
            string foreignprofit = string.Empty;
            string localprofit = string.Empty;
            string pm = string.Empty;
            //生成正唛反唛xml
            if (data != null && data.Tables["FaceMark"] != null)
            {
                // FaceMark and SideMark are tested through the indexer against null, while the
                // profit tables are tested with Contains.
                facemark = ConvertDataForDisplay(data.Tables["FaceMark"]);
            }
            if (data != null && data.Tables["SideMark"] != null)
            {
                sidemark = ConvertDataForDisplay(data.Tables["SideMark"]);
            }
            if (data != null && data.Tables.Contains(ProfitMain.DefaultTableName))
            {
                pm = ConvertDataForDisplay(data.Tables[ProfitMain.DefaultTableName]);
            }
            if (data != null && data.Tables.Contains(ForeignProfit.DefaultTableName))
            {
                foreignprofit = ConvertDataForDisplay(data.Tables[ForeignProfit.DefaultTableName]);
            }
            if (data != null && data.Tables.Contains(LocalProfit.DefaultTableName))
            {
                localprofit = ConvertDataForDisplay(data.Tables[LocalProfit.DefaultTableName]);
            }
            this.TaskResult.Add("PROFITMAINXML", pm);
            this.TaskResult.Add("FACEMARKXML", facemark);
            this.TaskResult.Add("SIDEMARKXML", sidemark);
            this.TaskResult.Add("FOREIGNPROFITXML", foreignprofit);
            this.TaskResult.Add("LOCALPROFITXML", localprofit);
        }

        protected override void BindingEvents()
        {
            // With no data loaded, there is nothing to bind and the base binding is skipped as
            // well.
            if (_data == null)
                return;
            // Unbinding first keeps repeated calls from attaching the same handlers twice, which
            // would make each column change run its handler twice.
            UnBindingEvents();
            if (_data.Tables[QuotationDetail.DefaultTableName] != null)
            {
                // ColumnChanged drives the recalculations, and ColumnChanging runs the validation
                // checks before a value is accepted.
                _data.Tables[QuotationDetail.DefaultTableName].ColumnChanged += detailColumnchangedEvent;
                _data.Tables[QuotationDetail.DefaultTableName].ColumnChanging += detailColumnchangingEvent;


            }
            if (_data.Tables[QuotationHeader.DefaultTableName] != null)
            {
                _data.Tables[QuotationHeader.DefaultTableName].ColumnChanged += headerColumnchangedEvent;
                _data.Tables[QuotationHeader.DefaultTableName].ColumnChanging += headerColumnchangingEvent;
            }
            // A new ProfitHandler binds its events when it is built; it is kept to unbind them.
            _boundProfitHandler = profitHandler;
            // Base binding runs last, after the quotation and profit handlers are attached.
            base.BindingEvents();
        }

        protected override void UnBindingEvents()
        {
            // With no data, neither this class's handlers nor the base class's are detached.
            if (_data == null)
                return;
            if (_data.Tables[QuotationDetail.DefaultTableName] != null)
            {
                _data.Tables[QuotationDetail.DefaultTableName].ColumnChanged -= detailColumnchangedEvent;
                _data.Tables[QuotationDetail.DefaultTableName].ColumnChanging -= detailColumnchangingEvent;
            }
            if (_data.Tables[QuotationHeader.DefaultTableName] != null)
            {
                _data.Tables[QuotationHeader.DefaultTableName].ColumnChanged -= headerColumnchangedEvent;
                _data.Tables[QuotationHeader.DefaultTableName].ColumnChanging -= headerColumnchangingEvent;

            }
         
            // The stored profit handler is cleared after unbinding, so a second UnBindingEvents
            // does not unbind it again and the next BindingEvents stores the new one.
            if (_boundProfitHandler != null)
            {
                _boundProfitHandler.UnBindingEvents();
                _boundProfitHandler = null;
            }
            base.UnBindingEvents();
        }
        protected override Hashtable GetDataSourceName()
        {
            // Maps each logical table name to the database view that feeds it; Hashtable.Add
            // throws if two keys are equal.
            Hashtable tableFilter = new Hashtable();
            tableFilter.Add(this.GetHeaderTableName(), "v_ex_quotation");
            tableFilter.Add(this.GetDetailTablename(), "v_ex_quotationdetail");
            tableFilter.Add("FaceMark", "v_ex_mark_face");
            tableFilter.Add("SideMark", "v_ex_mark_side");
            tableFilter.Add(ProfitMain.DefaultTableName, "v_ex_profit");
            tableFilter.Add(ForeignProfit.DefaultTableName, "v_ex_profit_charge_f");
            tableFilter.Add(LocalProfit.DefaultTableName, "v_ex_profit_charge");
            tableFilter.Add("QuotationList", "v_ex_quotationlist");
            return tableFilter;
        }

        #endregion

        protected override string GetCategoryID()
        {
            return "61ab9160-366b-4e5e-863d-1c818063c115";
        }

        protected override void AfterCopyLine()
        { 
            //重算指定汇总行
            if(detailView.Count>=1)
            {
                // The copied row is the last row in the view. Replaying an fquantity change with
                // GetNewPrice false and IsCopyRow true recomputes its amounts without re-querying
                // its price.
                DetailPropertyChangedArgs args = new DetailPropertyChangedArgs("fquantity", detailView.Count - 1, GetDetailTablename(), detailView[detailView.Count - 1]["fquantity"], this._data);
                args.GetNewPrice = false;
                args.IsCopyRow = true;
                DetailPropertyChanged(args);

                // Freight, insurance and commission are then replayed with row 0's current values,
                // each through the full DetailPropertyChanged path including its leading
                // PriceCalculate.
                args = new DetailPropertyChangedArgs("ffreight", 0, GetDetailTablename(), detailView[0]["ffreight"], this._data);
                DetailPropertyChanged(args);

                args = new DetailPropertyChangedArgs("finsurance", 0, GetDetailTablename(), detailView[0]["finsurance"], this._data);
                DetailPropertyChanged(args);
                
                args = new DetailPropertyChangedArgs("fcommoney", 0, GetDetailTablename(), detailView[0]["fcommoney"], this._data);
                DetailPropertyChanged(args);

            }
            // Base processing runs after the quotation-specific recalculation.
            base.AfterCopyLine();
        }

        protected override void AfterRemoveDetail()
        {
            if (detailView.Count >= 1)
            {
                // CalculateSummoney is passed straight to PriceCalculate with a null value, and
                // only while at least one detail row remains.
                DetailPropertyChangedArgs arg = new DetailPropertyChangedArgs("CalculateSummoney", 0, GetDetailTablename(), null, this._data);
                arg.GetNewPrice = false;
                this.PriceCalculate(arg);
            }
            base.AfterRemoveDetail();
        }

        public override string GetVoucherCodeFieldName()
        {
            return "ccode";
        }

        #endregion

        #region ColumnChanged

        private void quotationHeader_ColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Header column events are dispatched by column name; unlisted columns do nothing
            // here.
            switch (e.ColumnName)
            {
                case "caportenglish":
                case "csportenglish":
                    SetIncotermRemark(e.ColumnName);
                    break;
                case "fexchrate":
                    // A new exchange rate reprices the amounts, recomputes commission at header
                    // level and refreshes statistics. Row index -1 marks a header-level commission
                    // call, as for every header column in this class.
                    PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, 0, e.ProposedValue, _data));
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    CalculateStatisticMoney();
                    break;
                case "fgeneralcomrate":
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    SetFoBMoney();
                    // fgeneralcomrate also refreshes the incoterm remarks, after the FOB money.
                    SetIncotermRemark(e.ColumnName);
                    break;
                case "ccuscode":
                    // These cases only raise the matching private event; any work lives in the
                    // QuotationController_… handler subscribed in the constructor.
                    this.OnQuotationHeaderCusCodeChanged(e);
                    break;
                case "ddate":
                    this.OnQuotationHeaderBusDateChanged(e);
                    break;
                case "dinvaliddate":
                    this.OnQuotationHeaderInValidDateChanged(e);
                    break;
                case "dvaliddate":
                    this.OnQuotationHeaderValidDateChanged(e);
                    break;
                case "cdepname":
                    this.OnQuotationHeaderDepartmentNameChanged(e);
                    break;
                case "cpersonname":
                    this.OnQuotationHeaderPersonNameChanged(e);
                    break;
                case "cpayname":
                    this.OnQuotationHeaderPayConditionNameChanged(e);
                    break;
                case "cscname":
                    this.OnQuotationHeaderOTypeNameChanged(e);
                    break;
                case "cshipvenname":
                    this.OnQuotationHeaderShipVendorNameChanged(e);
                    break;
                case "csvenname":
                    this.OnQuotationHeaderVendorNameChanged(e);
                    break;
                case "fsummoney":
                    this.OnQuotationHeaderSumMoneyChanged(e);
                    break;
                case "cexch_name":
                    // A currency change first goes through CurrencyChanged, then the Chinese and
                    // English amount-in-words are rebuilt from fsummoney. The English text uses
                    // whatever cexch_code the row holds at this moment.
                    CurrencyChanged(e.ColumnName, e.ProposedValue);
                    quotation.quotationHeader.cchinesesummoney = UpperCaseConvert.ConvertToChinese(e.Row["fsummoney"].ToString());
                    quotation.quotationHeader.cenglishsummoney = UpperCaseConvert.ConvertToEnglish(e.Row["fsummoney"].ToString(), e.Row["cexch_code"].ToString());
                    break;
                case "cexch_code":
                    // An empty proposed currency code leaves cenglishsummoney unchanged; otherwise
                    // it is written directly into the row using the proposed code.
                    if (e.ProposedValue.ToString() != string.Empty)
                    {
                        e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish(e.Row["fsummoney"].ToString(), e.ProposedValue.ToString());
                    }
                    break;
                case "fgeneraloverflowrange":
                    CarryOverFlowRange();
                    break;
                default:
                    break;
            }
                
        }

        private void quotationDetail_ColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // index stays 0 unless a case computes it from the row.
            int index = 0;
            switch (e.ColumnName)
            {
                case "ffreight":
                case "finsurance":
                case "fcost":
                case "fnatcommoney":
                    index = GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                    // These amounts are recalculated with the value already stored in the row,
                    // e.Row[e.ColumnName], rather than ProposedValue.
                    PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, index, QuotationDetail.DefaultTableName, e.Row[e.ColumnName], _dataSet));
                    break;
                case "icomruleid":
                    // The numeric rule id is looked up in the ex_comrule enum to fill the ccomrule
                    // text. DBNull leaves ccomrule untouched, and a value that does not parse as a
                    // short throws.
                    if (e.Row["icomruleid"] != DBNull.Value)
                        e.Row["ccomrule"] = GetEnumDataValue("ex_comrule", short.Parse(e.Row["icomruleid"].ToString()));
                    break;
                case "fchangrate":
                    index = GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                    // Both unit conversion and commission receive the table index from
                    // GetRowIndex, not a view position.
                    ComUnitConvert(index, e.ColumnName, e.ProposedValue);
                    ComissionCalculate(index, e.ColumnName, e.ProposedValue);
                    break;
                case "iconfigstatusid":
                    // Same enum lookup as icomruleid, filling cconfigstatus from ex_configstatus.
                    if (e.Row["iconfigstatusid"] != DBNull.Value)
                        e.Row["cconfigstatus"] = GetEnumDataValue("ex_configstatus", short.Parse(e.Row["iconfigstatusid"].ToString()));
                    break;
                // ccomrule, ftaxmoney and ffobmoney share one commission recalculation for the
                // edited row.
                case "ccomrule":
                case "ftaxmoney":
                case "ffobmoney":
                    //ffobmoney改变时重算扣率
                    ComissionCalculate(GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                    break;
                case "cinvcode":
                    this.OnQuotationDetailInvCodeChanged(e);
                    break;
                case "ccomunitcode":
                    this.OnQuotationDetailComUnitCodeChanged(e);
                    break;
                case "fquantity":
                    this.OnQuotationDetailQuantityChanged(e);
                    break;
                case "csacomunitcode":
                    this.OnQuotationDetailSaComUnitCodeChanged(e);
                    break;
                case "csacomunitname":
                    this.OnQuotationDetailComUnitNameChanged(e);
                    break;
                case "fpackqty":
                    // A pack quantity change updates pack parameters first, then volume for the
                    // same row.
                    CalculatePackParameter(e.Row, e.ColumnName, e.ProposedValue);
                    VolumeCalculate(GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                    break;
                case "ftaxrate":
                    //重算表头应税金额外币和本币
                    PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), QuotationDetail.DefaultTableName, e.ProposedValue, _data));
                    break;
                default:
                    break;
            }
        }


        private void quotationDetail_ColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // While the recorder is undoing, restored values skip validation, so an undo cannot be
            // blocked by these checks.
            if (recorder.Undoing)
                return;
            // The negative check runs before the null test, so null or DBNull proposals still
            // reach CheckBodyNegative.
            this.CheckBodyNegative(GetDetailTablename(), e.ColumnName, e.ProposedValue);

            if (e.ProposedValue == null || e.ProposedValue is DBNull)
                return;
            switch (e.ColumnName)
            {
                case "ffobmoney":
                    // ffobmoney must be non-negative only when binvtype is set and not 1. With
                    // binvtype 1, or DBNull, the check is skipped.
                    if (e.Row["binvtype"] != DBNull.Value && Convert.ToInt32(e.Row["binvtype"]) != 1)
                    {
                        CommonRule.CheckNumNoSmallThanZero(GetDetailTablename(), e.ColumnName, e.ProposedValue);
                    }
                    break;
                default:
                    break;
            }
        }

        protected override Hashtable GetNumCheckFields()
        {
            // Each column maps to one NumControlType. Rates, conversion factors, dimensions,
            // freight, insurance and commission use GreaterZero; quantities, weights, prices, tax
            // rates and several money columns use NoSmallZero. Keys must stay unique, since
            // Hashtable.Add throws on a repeat.
            Hashtable ht = new Hashtable();
            ht.Add("fexchrate", NumControlType.GreaterZero);
            ht.Add("fpackqty", NumControlType.GreaterZero);
            ht.Add("fcomcoefficient", NumControlType.GreaterZero);
            ht.Add("ffreight", NumControlType.GreaterZero);
            ht.Add("finsurance", NumControlType.GreaterZero);
            ht.Add("fcost", NumControlType.GreaterZero);
            ht.Add("ffreightsum", NumControlType.GreaterZero);
            ht.Add("finsurancesum", NumControlType.GreaterZero);
            ht.Add("fcommoney", NumControlType.GreaterZero);
            ht.Add("fgeneralcommoney", NumControlType.GreaterZero);
            ht.Add("fgeneralcomrate", NumControlType.NoSmallZero);
            ht.Add("fgeneraltaxrate", NumControlType.NoSmallZero);
            ht.Add("fquantity", NumControlType.NoSmallZero);
            ht.Add("foverflowrange", NumControlType.NoSmallZero);
            ht.Add("fnweight", NumControlType.NoSmallZero);
            ht.Add("fnweights", NumControlType.NoSmallZero);
            ht.Add("fgweight", NumControlType.NoSmallZero);
            ht.Add("fgweights", NumControlType.NoSmallZero);
            ht.Add("fquotedprice", NumControlType.NoSmallZero);
            ht.Add("ftaxprice", NumControlType.NoSmallZero);
            ht.Add("fprice", NumControlType.NoSmallZero);
            ht.Add("fvolume", NumControlType.NoSmallZero);
            ht.Add("ftaxrate", NumControlType.NoSmallZero);
            ht.Add("kl", NumControlType.GreaterZero);
            ht.Add("kl2", NumControlType.GreaterZero);
            ht.Add("fchangrate", NumControlType.GreaterZero);
            ht.Add("flength", NumControlType.GreaterZero);
            ht.Add("fwidth", NumControlType.GreaterZero);
            ht.Add("fheight", NumControlType.GreaterZero);
            ht.Add("fsaleincome", NumControlType.NoSmallZero);
            ht.Add("fnatcargocost", NumControlType.NoSmallZero);
            ht.Add("fdrawback", NumControlType.NoSmallZero);
            return ht;
        }

        private void quotationHeader_ColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // Same undo bypass as in the detail handler.
            if (recorder.Undoing)
                return;

            // Here null and DBNull proposals return before the negative check, unlike in the
            // detail handler.
            if (e.ProposedValue == null || e.ProposedValue is DBNull)
                return;

            CheckHeaderNegative(GetHeaderTableName(), e.ColumnName, e.ProposedValue);
        }
        

        #endregion

        #region Event
        public delegate void QuotationDetailInvCodeChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationDetailInvCodeChangedEventHandler QuotationDetailInvCodeChanged;
        /// <summary>
        /// Each On… method raises its event only if a handler is attached; the constructor attaches
        /// one to every event declared in this region.
        /// </summary>
        protected void OnQuotationDetailInvCodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationDetailInvCodeChanged != null)
                QuotationDetailInvCodeChanged(this, e);
        }
        public delegate void QuotationDetailComUnitCodeChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationDetailComUnitCodeChangedEventHandler QuotationDetailComUnitCodeChanged;
        protected void OnQuotationDetailComUnitCodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationDetailComUnitCodeChanged != null)
                QuotationDetailComUnitCodeChanged(this, e);
        }
        public delegate void QuotationDetailComUnitNameChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationDetailComUnitNameChangedEventHandler QuotationDetailComUnitNameChanged;
        protected void OnQuotationDetailComUnitNameChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationDetailComUnitNameChanged != null)
                QuotationDetailComUnitNameChanged(this, e);
        }
        public delegate void QuotationDetailQuantityChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationDetailQuantityChangedEventHandler QuotationDetailQuantityChanged;
        protected void OnQuotationDetailQuantityChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationDetailQuantityChanged != null)
                QuotationDetailQuantityChanged(this, e);
        }
        public delegate void QuotationDetailPackInfoChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationDetailPackInfoChangedEventHandler QuotationDetailPackInfoChanged;
        protected void OnQuotationDetailPackInfoChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationDetailPackInfoChanged != null)
                QuotationDetailPackInfoChanged(this, e);
        }
        public delegate void QuotationHeaderCusCodeChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationHeaderCusCodeChangedEventHandler QuotationHeaderCusCodeChanged;
        protected void OnQuotationHeaderCusCodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderCusCodeChanged != null)
                QuotationHeaderCusCodeChanged(this, e);
        }
        public delegate void QuotationHeaderBusDateChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationHeaderBusDateChangedEventHandler QuotationHeaderBusDateChanged;
        protected void OnQuotationHeaderBusDateChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderBusDateChanged != null)
                QuotationHeaderBusDateChanged(this, e);
        }
        public delegate void QuotationDetailSaComUnitCodeChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationDetailSaComUnitCodeChangedEventHandler QuotationDetailSaComUnitCodeChanged;
        protected void OnQuotationDetailSaComUnitCodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationDetailSaComUnitCodeChanged != null)
                QuotationDetailSaComUnitCodeChanged(this, e);
        }
        public delegate void QuotationDetailShippingDateChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationDetailShippingDateChangedEventHandler QuotationDetailShippingDateChanged;
        protected void OnQuotationDetailShippingDateChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationDetailShippingDateChanged != null)
                QuotationDetailShippingDateChanged(this, e);
        }
        public delegate void QuantityChangingEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuantityChangingEventHandler QuantityChanging;
        protected void OnQuantityChanging(UFDataColumnChangeEventArgs e)
        {
            if (QuantityChanging != null)
                QuantityChanging(this, e);
        }
        public delegate void PriceChangingEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event PriceChangingEventHandler PriceChanging;
        protected void OnPriceChanging(UFDataColumnChangeEventArgs e)
        {
            if (PriceChanging != null)
                PriceChanging(this, e);
        }
        public delegate void QuotationHeaderValidDateChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationHeaderValidDateChangedEventHandler QuotationHeaderValidDateChanged;
        protected void OnQuotationHeaderValidDateChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderValidDateChanged != null)
                QuotationHeaderValidDateChanged(this, e);
        }
        public delegate void QuotationHeaderInValidDateChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        private event QuotationHeaderInValidDateChangedEventHandler QuotationHeaderInValidDateChanged;
        protected void OnQuotationHeaderInValidDateChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderInValidDateChanged != null)
                QuotationHeaderInValidDateChanged(this, e);
        }
        public delegate void QuotationHeaderPersonNameChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        private event QuotationHeaderPersonNameChangedEventHandler QuotationHeaderPersonNameChanged;
        protected void OnQuotationHeaderPersonNameChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderPersonNameChanged != null)
                QuotationHeaderPersonNameChanged(this, e);
        }
        public delegate void QuotationHeaderDepartmentNameChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        private event QuotationHeaderDepartmentNameChangedEventHandler QuotationHeaderDepartmentNameChanged;
        protected void OnQuotationHeaderDepartmentNameChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderDepartmentNameChanged != null)
                QuotationHeaderDepartmentNameChanged(this, e);
        }
        public delegate void QuotationHeaderPayConditionNameChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        private event QuotationHeaderPayConditionNameChangedEventHandler QuotationHeaderPayConditionNameChanged;
        protected void OnQuotationHeaderPayConditionNameChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderPayConditionNameChanged != null)
                QuotationHeaderPayConditionNameChanged(this, e);
        }
        public delegate void QuotationHeaderOTypeNameChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        private event QuotationHeaderOTypeNameChangedEventHandler QuotationHeaderOTypeNameChanged;
        protected void OnQuotationHeaderOTypeNameChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderOTypeNameChanged != null)
                QuotationHeaderOTypeNameChanged(this, e);
        }
        public delegate void QuotationHeaderVendorNameChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        private event QuotationHeaderVendorNameChangedEventHandler QuotationHeaderVendorNameChanged;
        protected void OnQuotationHeaderVendorNameChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderVendorNameChanged != null)
                QuotationHeaderVendorNameChanged(this, e);
        }
        public delegate void QuotationHeaderShipVendorNameChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        private event QuotationHeaderShipVendorNameChangedEventHandler QuotationHeaderShipVendorNameChanged;
        protected void OnQuotationHeaderShipVendorNameChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderShipVendorNameChanged != null)
                QuotationHeaderShipVendorNameChanged(this, e);
        }
        /// <summary>
        /// RateChanging and QuotationHeaderSumMoneyChanged are internal, so other types in the
        /// assembly can subscribe; the other events are private to this class.
        /// </summary>
        internal delegate void RateChangingEventHandler(Object sender, UFDataColumnChangeEventArgs e);
        internal event RateChangingEventHandler RateChanging;
        protected void OnRateChanging(UFDataColumnChangeEventArgs e)
        {
            if (RateChanging != null)
                RateChanging(this, e);
        }
        internal delegate void QuotationHeaderSumMoneyChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        internal event QuotationHeaderSumMoneyChangedEventHandler QuotationHeaderSumMoneyChanged;
        protected void OnQuotationHeaderSumMoneyChanged(UFDataColumnChangeEventArgs e)
        {
            if (QuotationHeaderSumMoneyChanged != null)
                QuotationHeaderSumMoneyChanged(this, e);
        }
        #endregion

        #region 二级联动
        void QuotationController_QuotationDetailComUnitCodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }

        void QuotationController_QuotationDetailComUnitNameChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }

        void QuotationController_QuotationDetailInvCodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {

        }

        void ChangedCustomerInventory(UFDataRow row, int rowIndex)
        {
            // Customer inventory is cleared, and no lookup runs, when the row has no inventory
            // name or the header has no customer name.
            if (row["cinvname"].ToString().Trim() == string.Empty || quotation.quotationHeader.ccusname == UFNull.StringEmptyValue)
            {
                ClearCusInvInfo(row);
                return;
            }
            // A fixed marker value is passed as the field value, so Reference runs the ccusinvcode
            // lookup for this row with the shared login.
            string fieldValue = "!@!";
            FieldInfo field = new FieldInfo(QuotationDetail.DefaultTableName, "ccusinvcode", rowIndex, fieldValue);
            try
            {
                Reference(login, _data, field, 1);
            }
            catch (NoMatchingContentException)
            {
                // On no match or on a business error, the customer inventory columns are blanked;
                // other exception types propagate to the caller.
                field.FieldValue = string.Empty;
                ClearCusInvInfo(row);
            }
            catch (UFBizException)
            {
                field.FieldValue = string.Empty;
                ClearCusInvInfo(row);
            }
        }

        private void ClearCusInvInfo(UFDataRow row)
        {
            // Both code and name are set to empty strings, not DBNull.
            row["ccusinvcode"] = string.Empty;
            row["ccusinvname"] = string.Empty;
        }

        #endregion
        void QuotationController_QuotationDetailSaComUnitCodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }
        void QuotationController_QuotationDetailQuantityChanged(object sender, UFDataColumnChangeEventArgs e)
        {

        }

        void QuotationController_QuotationDetailShippingDateChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // A cleared shipping date (DBNull) is accepted without comparison.
            if (e.ProposedValue == DBNull.Value)
                return;
            // A shipping date earlier than the header business date throws; an equal date passes,
            // because Compare must be below zero to fail.
            if (DateTime.Compare(Convert.ToDateTime(e.ProposedValue), quotation.quotationHeader.ddate) < 0)
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.QuotationDetail.ShippingDateFail");
            }
        }

        void QuotationController_QuotationDetailPackInfoChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Pack parameters are recomputed by PackParameter over the edited row with the called
            // context.
            PackParameter pp = new PackParameter(e.Row, LoginProductContext.ProductContext.calledContext);
            pp.PackParameterChanged(e.ColumnName, e.ProposedValue);
        }

        void QuotationController_QuotationHeaderBusDateChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // A new business date goes through CurrencyChanged with the ddate column name, as
            // HeaderPropertyChanged also does for ddate.
            CurrencyChanged(e.ColumnName, e.ProposedValue);
        }

        void QuotationController_QuotationHeaderCusCodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }

        void QuotationController_QuantityChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            try
            {
                // DBNull passes; any other value is converted to decimal and checked by the
                // quantity rule.
                if (e.ProposedValue == DBNull.Value)
                    return;
                CommonRule.QuantityCanntLessThanZero(Convert.ToDecimal(e.ProposedValue));
                return;
            }
            catch (UFBizException ex)
            {
                // On a rule failure, the row's edit is cancelled before the exception is rethrown.
                // A value that Convert.ToDecimal cannot read throws a non-UFBizException, so no
                // CancelEdit happens in that case.
                e.Row.CancelEdit();
                throw ex;
            }
        }

        void QuotationController_PriceChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            try
            {
                if (e.ProposedValue == DBNull.Value)
                    return;
                // Same pattern as the quantity check, applied to prices.
                CommonRule.PriceCanntLessThanZero(Convert.ToDecimal(e.ProposedValue));
                return;
            }
            catch (UFBizException ex)
            {
                e.Row.CancelEdit();
                throw ex;
            }
        }

        void QuotationController_QuotationHeaderValidDateChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            try
            {
                // Both dates are read from the row whichever one was edited, so the pair is
                // compared after this change; on failure the edit is cancelled and the exception
                // rethrown.
                DateTime validDate = CommonRule.ConvertValidDate(e.Row["dvaliddate"]);
                DateTime invalidDate = CommonRule.ConvertInValidDate(e.Row["dinvaliddate"]);
                CommonRule.ValidMustSmallThanInvalid(validDate, invalidDate);
            }
            catch (UFBizException ex)
            {
                e.Row.CancelEdit();
                throw ex;
            }
        }

        void QuotationController_QuotationHeaderInValidDateChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            try
            {
                // Identical to the valid-date handler, but attached to the invalid-date event.
                DateTime validDate = CommonRule.ConvertValidDate(e.Row["dvaliddate"]);
                DateTime invalidDate = CommonRule.ConvertInValidDate(e.Row["dinvaliddate"]);
                CommonRule.ValidMustSmallThanInvalid(validDate, invalidDate);
            }
            catch (UFBizException ex)
            {
                e.Row.CancelEdit();
                throw ex;
            }
        }
        #region Foreigner Function
        void QuotationController_QuotationHeaderPersonNameChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }

        void QuotationController_QuotationHeaderDepartmentNameChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }
        void QuotationController_QuotationHeaderPayConditionNameChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }
        void QuotationController_QuotationHeaderOTypeNameChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }
        void QuotationController_QuotationHeaderVendorNameChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }
        void QuotationController_QuotationHeaderShipVendorNameChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }
        void QuotationController_RateChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // DBNull passes. Unlike the quantity and price handlers, a failure here does not
            // cancel the row edit.
            if (e.ProposedValue == DBNull.Value)
                return;
            CommonRule.RateBetweenZeroAndHundred(Convert.ToDecimal(e.ProposedValue));
        }
        /// <summary>
        /// 表头合计外币改变
        /// </summary>
        void QuotationController_QuotationHeaderSumMoneyChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Amount-in-words, header commission and FOB money are refreshed only for a non-null
            // total. The PriceCalculate and CalculateStatisticMoney calls below run even when the
            // total is DBNull.
            if (e.ProposedValue != DBNull.Value)
            {
                // The English amount uses the row's current cexch_code together with the proposed
                // total.
                quotation.quotationHeader.cchinesesummoney = UpperCaseConvert.ConvertToChinese(e.ProposedValue.ToString());
                quotation.quotationHeader.cenglishsummoney = UpperCaseConvert.ConvertToEnglish(e.ProposedValue.ToString(), e.Row["cexch_code"].ToString());

                //重算表头佣金
                ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                //重算外币离岸价
                SetFoBMoney();
            }

            //重算表头类包括（外币合计，外币税额，外币应税金额，本币合计，本币税额，本币应税金额，总应税金额）
            //影响国贸的汇总计费用和本月计费用
            PriceCalculate(-1, e.ColumnName, e.ProposedValue);
            //重算统计信息
            CalculateStatisticMoney();
        }
        #endregion

        #region 取内外销报价

        /// <summary>
        /// 取内销存货国际价
        /// </summary>
        protected void SetInventoryPrice(UFDataRow current, int row)
        {
            // Builds a price query from header values (incoterm, currency, rate, date, customer,
            // version) and the row's inventory, unit and guid columns, so a change to any of these
            // calls for a new lookup.
            VoucherInfo voucher = new VoucherInfo();
            voucher.Incoterm = quotation.quotationHeader.cincotermcode;
            voucher.ExchName = quotation.quotationHeader.cexch_name;
            voucher.ExchRate = quotation.quotationHeader.fexchrate;
            voucher.BusinessDate = quotation.quotationHeader.ddate;
            voucher.CustomerCode = quotation.quotationHeader.ccuscode;
            voucher.InventoryCode = current["cinvcode"].ToString();
            voucher.MainComUnitCode = current["ccomunitcode"].ToString();
            voucher.SaleComUnitCode = current["csacomunitcode"].ToString();
            voucher.Guid = current["guids"].ToString();
            voucher.Version = quotation.quotationHeader.iversion;
            PriceQueryHandler.SetFreeItemsInfoVoucherInfo(voucher, current);
            // A DBNull quantity is queried as zero.
            if (current["fquantity"] == DBNull.Value)
            {
                voucher.Quantity = decimal.Zero;
            }
            else
            {
                voucher.Quantity = Convert.ToDecimal(current["fquantity"]);
            }
            PriceQueryResult result = PriceQueryHandler.GetInventoryPrice(voucher);
            // When no price is found the row is left unchanged. Otherwise fquotedprice is written
            // and amounts are recomputed from it for the same row index.
            if (!result.IsNull)
            {
                current["fquotedprice"] = result.Price;
                PriceCalculate(new DetailPropertyChangedArgs("fquotedprice", row, result.Price, _data));
            }
        }
        #endregion

        /// <summary>
        /// 在取单据单元格状态前先调用
        /// </summary>
        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
           
            // A detail row with any non-empty clinecloser is read-only for every column, ahead of
            // any column rule.
            if (section == QuotationDetail.DefaultTableName)
            {
                if (!string.IsNullOrEmpty(quotation.quotationDetail[row].clinecloser))//行关闭状态
                {
                    state = CellEditState.Readonly;
                    return;
                }
            }
            ICellEditState wrule;
            // Each listed column builds the rule object that owns its edit state, and that rule
            // then adjusts the state passed in by ref.
            switch (columnname)
            {
                case "fstatsummoney":
                    //价格计算
                    wrule = new SelsaRo.U8.EX.Framework.Rule.PriceCalculate(headerTable,
                    detailTable,
                    LoginProductContext.ProductContext.calledContext);
                    break;
                case "fexchrate":
                    //币种汇率
                    wrule = new ForeignCurrency(headerTable,
                        LoginProductContext.ProductContext.calledContext,GetForeignCurrencyIBF());
                    break;
                case "fgeneralcommoney":
                case "ccomrule":
                case "fcomrate":
                case "fcomcoefficient":
                case "fcommoney":
                    //佣金
                    wrule = new Commission(headerTable,
                          detailTable,
                          LoginProductContext.ProductContext.calledContext);
                    break;
                case "csvenname":
                //运输供应商
                case "cinsurancevenname":
                case "ffreightsum":
                case "finsurancesum":
                case "bfreighttofare":
                case "binsurancetofare":
                case "finsurance":
                case "ffreight":
                    wrule = new Incoterm(headerTable,
                          detailTable,
                           LoginProductContext.ProductContext.calledContext);
                    break;
                case "cinvcode":
                case "cinvname":
                case "csacomunitname":
                case "fchangrate":
                case "cfree1":
                case "cfree2":
                case "cfree3":
                case "cfree4":
                case "cfree5":
                case "cfree6":
                case "cfree7":
                case "cfree8":
                case "cfree9":
                case "cfree10":
                case "fquantity":
                case "fnum":
                case "fquotedprice":
                case "fprice":
                case "ftaxprice":
                case "foverflowrange":
                case "fpackqty":
                    wrule = new Inventory(headerTable,
                                    detailTable,
                                    LoginProductContext.ProductContext.calledContext,GetInventoryIBF());
                    break;
                case "ccusinvcode":
                    // ccusinvcode needs no rule: it is editable only when the header has a
                    // customer name.
                    if (quotation.quotationHeader.ccusname == UFNull.StringEmptyValue)
                    {
                        state = CellEditState.Readonly;
                        return;
                    }
                    else
                    {
                        state = CellEditState.CanModify;
                        return;
                    }
                default:
                    // Columns not listed keep the state the caller passed in.
                    return;
            }
            // Every case that reaches this point has assigned wrule, so the rule always gets to
            // set the state.
            if (wrule != null)
                wrule.GetCellEditState(row, columnname, ref state);
        }

    }
}
