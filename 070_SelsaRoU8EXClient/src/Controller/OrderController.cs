/*
 * Drives client-side editing of an order document (object ID EX23), which has a header row, detail
 * lines, profit and charge tables, mark tables and an assistant table, on top of
 * ComplexVoucherControllerBase. Methods marked with the Task attribute are the entry points the UI
 * invokes. Each reads its inputs from the task, changes the shared _data/_dataSet through business
 * facades or rule classes, and writes output or errors into TaskResult; most of them return OK
 * even after catching an error. Column changed and changing events on the header and detail
 * tables, together with the property-changed overrides, fan each edit out into price, commission,
 * FOB, volume and quotation-price recalculation. The class also supplies cell edit rules,
 * reference lookups and the column maps used when an order is generated from a source voucher.
 * Event handlers must be detached around bulk or facade-driven changes and attached again
 * afterwards, which several task methods do in a finally block.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Xml;
using U8Login;

using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Client.Controller;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common.PriceManagement;

namespace SelsaRo.U8.EX.Client.Controller
{
    // OrderController
    // 订单DataModel：Order
    // 订单主表：OrderHeader
    // 订单明细表：OrderDetail
    // 订单BF:OrderBF
    //
    public class OrderController : ComplexVoucherControllerBase
    {
        #region 成员属性
        /// <summary>
        /// Overwritten on every read of profitHandler, so it always refers to the handler built
        /// most recently.
        /// </summary>
        private ProfitHandler _profitHandler;
        /// <summary>
        /// The handler whose events BindingEvents left attached. UnBindingEvents detaches it and
        /// sets this back to null, so the same handler is detached at most once.
        /// </summary>
        private ProfitHandler _boundProfitHandler;
        /// <summary>
        /// Cache for ReferenceFields, filled on first read and reused for the lifetime of the
        /// controller.
        /// </summary>
        protected FieldInfoList _referenceFields;
        /// <summary>
        /// Cache for the xmlNM namespace manager, which the two rowset import tasks use to query
        /// their XML.
        /// </summary>
        private XmlNamespaceManager _xmlNM;

        #region OnXXXX事件handler
        // 事件处理表格DataColumnChange对应的handler
        private UFDataColumnChangeEventHandler detailColumnChanged;
        private UFDataColumnChangeEventHandler headerColumnChanged;
        // 事件处理表格DataColumnChanging对应的changing
        private UFDataColumnChangeEventHandler detailColumnChanging;
        private UFDataColumnChangeEventHandler headerColumnChanging;
        #endregion

        #endregion

        #region 构造函数
        ///<summary>
        /// 构造函数
        ///</summary>
        public OrderController()
            : base()
        {
            // The delegates are created once and kept in fields, so BindingEvents and
            // UnBindingEvents add and remove the very same instances on the header and detail
            // tables.
            this.detailColumnChanged = new UFDataColumnChangeEventHandler(this.OnDetailColumnChanged);
            this.headerColumnChanged = new UFDataColumnChangeEventHandler(this.OnHeaderColumnChanged);
            this.detailColumnChanging = new UFDataColumnChangeEventHandler(this.OnDetailColumnChanging);
            this.headerColumnChanging = new UFDataColumnChangeEventHandler(this.OnHeaderColumnChanging);
        }
        #endregion

        #region 业务属性
        // 订单控制器Controller服务的订单
        private Order order
        {
            get
            {
                // This is an as cast, so it yields null when _data holds anything other than an
                // Order. Every member that goes through order, orderheader, orderdetail or
                // orderAssistant would then fail with a null reference.
                return this._data as Order;
            }
        }
        /// <summary>
        /// Builds a fresh ProfitHandler on every read, over the order seen as IProfit and the
        /// current header ddate. UpdateProfit therefore creates three separate handlers, one per
        /// calculation, and BindingEvents keeps only the one it read.
        /// </summary>
        protected ProfitHandler profitHandler
        {
            get
            {
                // The explicit IProfit cast throws InvalidCastException if _data does not
                // implement that interface. ddate is read at this moment, so a later date change
                // is seen only by handlers built afterwards.
                _profitHandler = new ProfitHandler((IProfit)this._data, order.orderHeader.ddate);
                return _profitHandler;
            }
        }
        // 订单主表数据对象
        private OrderHeader orderheader
        {
            get
            {
                return this.order.orderHeader;
            }
        }

        // 订单明细数据对象
        private OrderDetail orderdetail
        {
            get
            {
                return this.order.orderDetail;
            }
        }

        // 辅助表数据对象
        private OrderAssistant orderAssistant
        {
            get
            {
                return this.order.orderAssistant;
            }
        }
        #endregion


        #region 合并下来的
        protected override void AfterMultiRerutnData()
        {
            // Calls the base SetDataToResult directly. After a multi-return only the base results
            // are written, and the order-specific entries added by the override below (assistant,
            // marks, profit XML, draft errors) are left out.
            base.SetDataToResult(this._data);
        }
        #endregion

        // 重载基类的Reference,处理余额方式或处理实时存货/客户存货
        public override string Reference(clsLogin login, UFDataSet _data, FieldInfo f, int style)
        {
            // Only refer tasks on the inventory code or inventory name column take the custom
            // path. Every other field, and every task that is not a refer task, goes to the base
            // Reference with the caller's style unchanged.
            if (Task.Contains("refer"))
            {

                if (f.FieldName == "cinvcode" || f.FieldName == "cinvname")
                {
                    try
                    {

                        // 余额方式需增加返回参照存货ID     此处需2次取得存货名称和编码
                        BizFields bizFields = new BizFields();
                        // The lookup runs in two passes. The first is a price reference with style
                        // 5, one output business field and the value 10. The second is a plain
                        // reference on cinvcode with style 1.
                        bizFields.Add(new OutBizFieldInfo(1));
                        style = 5;
                        // A new EXReferenceWrapper over the same login and data set is assigned
                        // before each pass; the wrapper assigned last is the one whose EXReference
                        // call follows.
                        this.Refer = new EXReferenceWrapper(login, _data);

                        Refer.EXPriceReference(ref f, style, bizFields, 10);

                        this.Refer = new EXReferenceWrapper(login, _data);

                        style = 1;

                        this.Refer = new EXReferenceWrapper(login, _data);

                        // The second pass always looks up by inventory code, even when the user
                        // edited cinvname. The field is renamed and its value is reloaded from the
                        // cinvcode cell of detail row f.Row after the first pass.
                        f.FieldName = "cinvcode";
                        f.FieldValue = _data.Tables["OrderDetail"].PrimaryView[f.Row]["cinvcode"].ToString();

                        Refer.EXReference(ref f, style);

                        // Pushes the changed cells to the UI and reports success without calling
                        // the base Reference.
                        this.NotifyCellChange(_data);
                        return "OK";

                    }
                    catch (NoMatchingContentException ex)
                    {
                        // A lookup with no match is rethrown as a UFBizException that carries the
                        // ReferenceFail resource key and keeps the original as its inner
                        // exception. Any other exception passes through unchanged.
                        UFBizException be = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes",
                            string.Empty, "SelsaRo.U8.EX.Common.ReferenceFail", ex);
                        throw be;
                    }
                }
            }
            return base.Reference(login, _data, f, style);
        }
        protected override void AfterCreate()
        {
            // A newly created order starts with its incoterm remark computed from the
            // cincotermcode column.
            SetIncotermRemark("cincotermcode");
        }

        protected override System.Collections.Hashtable GetNumCheckFields()
        {
            // Each key is a numeric column paired with the NumControlType rule the base class
            // checks it against; GreaterZero and NoSmallZero split the columns into two groups. A
            // column missing from this table gets no such check. Adding the same name twice makes
            // Hashtable.Add throw ArgumentException.
            Hashtable fieldsAndTypes = new Hashtable();
            fieldsAndTypes.Add("fexchrate", NumControlType.GreaterZero);
            fieldsAndTypes.Add("iprearriveday", NumControlType.GreaterZero);
            fieldsAndTypes.Add("fpackqty", NumControlType.GreaterZero);
            fieldsAndTypes.Add("fcomcoefficient", NumControlType.GreaterZero);
            fieldsAndTypes.Add("ffreight", NumControlType.GreaterZero);
            fieldsAndTypes.Add("finsurance", NumControlType.GreaterZero);
            fieldsAndTypes.Add("fcost", NumControlType.GreaterZero);
            fieldsAndTypes.Add("fcommoney", NumControlType.GreaterZero);
            fieldsAndTypes.Add("ffreightsum", NumControlType.GreaterZero);
            fieldsAndTypes.Add("finsurancesum", NumControlType.GreaterZero);
            fieldsAndTypes.Add("fgeneralcommoney", NumControlType.GreaterZero);
            fieldsAndTypes.Add("fvolume", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("kl", NumControlType.GreaterZero);
            fieldsAndTypes.Add("kl2", NumControlType.GreaterZero);
            fieldsAndTypes.Add("flength", NumControlType.GreaterZero);
            fieldsAndTypes.Add("fwidth", NumControlType.GreaterZero);
            fieldsAndTypes.Add("fheight", NumControlType.GreaterZero);

            fieldsAndTypes.Add("fgeneralcomrate", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("fgeneraltaxrate", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("fquantity", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("foverflowrange", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("fnweight", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("fnweights", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("fgweight", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("fgweights", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("fquotedprice", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("ftaxprice", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("fprice", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("ftaxrate", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("fnum", NumControlType.NoSmallZero);
            fieldsAndTypes.Add("fchangrate", NumControlType.NoSmallZero);

            return fieldsAndTypes;
        }

        protected override void SetChargeDefaultData()
        {
            // AccInformation is optional on the task; when it is absent, an empty string is passed
            // on.
            string accInformation = string.Empty;
            if (task.Contains("AccInformation"))
            { accInformation = task.GetProperty("AccInformation").ToString(); }

            // The query BF is obtained with as, so the handler receives null if the facade does
            // not implement IProfitQueryBF. The handler comes from a fresh profitHandler read.
            IProfitQueryBF bf = this.CreateQueryBF() as IProfitQueryBF;
            profitHandler.SetOrderDefaultData(bf, accInformation);
        }

        private bool IsExcuteByIMorPU()
        {
            // Scans current detail rows with a DataTable filter in which null counts as zero. Any
            // line with a non-zero fpuqty, fimqty or fpunum makes the order count as already
            // executed. Example: a row with fpuqty null and fimqty 3 matches, so this returns
            // true.
            DataRow[] rows = (((_data.InnerDataSet) as DataSet).Tables[this.GetDetailTablename()].Select("isnull(fpuqty,0)<>0 or isnull(fimqty,0)<>0 or isnull(fpunum,0)<>0", "", DataViewRowState.CurrentRows));
            if (rows.Length > 0)
            {
                return true;
            }
            return false;
        }
        protected override void PreSetCellState()
        {
            // 根据订单的状态修改
            if (status == VoucherStatus.Browse)
            {
                // In Browse status the listed header cells are locked no matter which version the
                // order is on.
                this.headerView[0].SetCellEditState("ccusname", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("ccusabbname", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("ccusenname", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("ccuscode", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("ctmcode", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("ctmname", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("cincotermcode", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("cbustype", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("cexch_name", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("cprocesscode", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("ccode", CellEditState.Readonly);
            }
            // 根据订单的状态修改
            if (status == VoucherStatus.Edit || status == VoucherStatus.Change)
            {
                // In Edit or Change status the same header cells, plus cstname, stay editable only
                // on the first version: iversion 1 gives CanModify, and iversion 2 or higher gives
                // Readonly. int.Parse throws if iversion is empty or not an integer.
                CellEditState cellState = CellEditState.CanModify;

                if (int.Parse(this.headerView[0]["iversion"].ToString()) > 1)
                {
                    cellState = CellEditState.Readonly;
                }

                this.headerView[0].SetCellEditState("ccusname", cellState);
                this.headerView[0].SetCellEditState("ccusabbname", cellState);
                this.headerView[0].SetCellEditState("ccusenname", cellState);
                this.headerView[0].SetCellEditState("ccuscode", cellState);
                this.headerView[0].SetCellEditState("ctmname", cellState);
                this.headerView[0].SetCellEditState("ctmcode", cellState);
                this.headerView[0].SetCellEditState("cincotermcode", cellState);
                this.headerView[0].SetCellEditState("cstname", cellState);
                this.headerView[0].SetCellEditState("cbustype", cellState);
                this.headerView[0].SetCellEditState("cexch_name", cellState);
                this.headerView[0].SetCellEditState("cprocesscode", cellState);
                // Only in Edit status is the order code also locked, once IsExcuteByIMorPU finds a
                // line with downstream quantities. In Change status this branch does not touch
                // ccode.
                if (status == VoucherStatus.Edit)
                {
                    if (IsExcuteByIMorPU())
                    {
                        this.headerView[0].SetCellEditState("ccode", CellEditState.Readonly);
                    }
                }
            }
        }


        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
            // Closed detail lines (non-empty clinecloser) are fully read-only and skip every other
            // rule. The check reads the order's own detail view, so for the detail section row
            // must be an index into that view.
            if (section == "OrderDetail"
                    && this.order.orderDetail.PrimaryView[row]["clinecloser"].ToString() != string.Empty)
            {
                state = CellEditState.Readonly;
                return;
            }
            // Column names are compared in lower case. Most groups hand the decision to a rule
            // object built over the current tables, which sets state through the ref parameter,
            // and then return. Columns that match no case fall through to CanModify.
            switch (columnname.ToLower())
            {
                case "fstatsummoney":
                    ICellEditState summaryCellState = new PriceCalculate(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext);
                    summaryCellState.GetCellEditState(row, columnname, ref state);
                    return;
                case "bcanchangeprice":
                case "icanchangepriceid":
                    // Once header cquotationcodes is non-empty the price-change flag columns are
                    // locked. Otherwise the break leads to the CanModify default below.
                    if (order.orderHeader.cquotationcodes != "")//存货是否已经引用报价单
                    {
                        state = CellEditState.Readonly;
                        return;
                    }
                    break;
                case "cfarecontroltype":
                    ICellEditState cellState = new FareControl(this.headerTable, LoginProductContext.ProductContext.calledContext);
                    cellState.GetCellEditState(row, columnname, ref state);
                    return;
                case "fexchrate":
                    ICellEditState exchangeCellState = new ForeignCurrency(this.headerTable,
                        LoginProductContext.ProductContext.calledContext, GetForeignCurrencyIBF());
                    exchangeCellState.GetCellEditState(row, columnname, ref state);
                    return;
                case "fgeneralcommoney":
                case "ccomrule":
                case "fcomrate":
                case "fcomcoefficient":
                case "fcommoney":
                    ICellEditState commisionCellState = new Commission(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext);
                    commisionCellState.GetCellEditState(row, columnname, ref state);
                    return;
                case "csvenname":
                case "cinsurancevenname":
                case "ffreightsum":
                case "bfreighttofare":
                case "finsurancesum":
                case "binsurancetofare":
                case "finsurance":
                case "ffreight":
                    ICellEditState incotermCellState = new Incoterm(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext);
                    incotermCellState.GetCellEditState(row, columnname, ref state);
                    return;
                case "cinvcode":
                case "cinvname":
                case "cinvaddcode":
                case "irowno":
                    {
                        // Inventory identity and row number freeze as soon as the line has a
                        // non-zero fpuqty, fimqty or fprekeepprtqty; DBNull counts as zero. The
                        // Inventory rule decides only when all three are zero.
                        if ((this.detailView[row]["fpuqty"] != System.DBNull.Value && System.Convert.ToDecimal(this.detailView[row]["fpuqty"]) != 0)
                            || ((this.detailView[row]["fimqty"] != System.DBNull.Value && System.Convert.ToDecimal(this.detailView[row]["fimqty"]) != 0)
                            || (this.detailView[row]["fprekeepprtqty"] != System.DBNull.Value && System.Convert.ToDecimal(this.detailView[row]["fprekeepprtqty"]) != 0)))
                        {
                            state = CellEditState.Readonly;
                            return;
                        }
                        ICellEditState invCellState = new Inventory(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext, GetInventoryIBF());
                        invCellState.GetCellEditState(row, columnname, ref state);
                        return;
                    }
                case "csacomunitname":
                case "csacomunitcode":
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
                    {
                        // Free items cfree1 to cfree10 are locked only by a non-zero
                        // fprekeepprtqty. The other columns in this group, and free items that are
                        // not locked, are left to the Inventory rule.
                        if (columnname.ToLower().StartsWith("cfree")
                            && (this.detailView[row]["fprekeepprtqty"] != System.DBNull.Value
                            && System.Convert.ToDecimal(this.detailView[row]["fprekeepprtqty"]) != 0))
                        {
                            state = CellEditState.Readonly;
                            return;
                        }
                        ICellEditState invCellState2 = new Inventory(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext, GetInventoryIBF());
                        invCellState2.GetCellEditState(row, columnname, ref state);
                        return;

                    }
                case "ccusinvcode":
                    {
                        // The customer inventory code cannot be edited until the header has a
                        // customer name. This matches the cell state HeaderPropertyChanged sets on
                        // every line when ccusname changes.
                        if (this.order.orderHeader.ccusname == UFNull.StringEmptyValue)
                        {
                            state = CellEditState.Readonly;
                            return;
                        }
                        ICellEditState invCellState3 = new Inventory(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext, GetInventoryIBF());
                        invCellState3.GetCellEditState(row, columnname, ref state);
                        return;
                    }
            }
            // Default for columns that no case handled: editable.
            state = CellEditState.CanModify;
        }
        // 创建订单BF对象
        public override object CreateBF()
        {
            // Each call builds a new OrderBF and applies the login and product context to it.
            // Nothing is cached, so two callers never share an instance.
            LogInfo.Log("efficiency test-OrderControllor.CreateBF begin");
            OrderBF bf = new OrderBF();
            LoginProductContext.SetContext(bf);
            LogInfo.Log("efficiency test-OrderControllor.CreateBF end");
            return bf;

        }

        // 创建订单Query BF对象
        public override object CreateQueryBF()
        {
            LogInfo.Log("efficiency test-OrderControllor.CreateQueryBF begin");
            // Same pattern as CreateBF but for the query facade. SetChargeDefaultData casts the
            // result to IProfitQueryBF, and CreatePriceCheckBF builds the same type separately.
            OrderQueryBF bf = new OrderQueryBF();
            LoginProductContext.SetContext(bf);
            LogInfo.Log("efficiency test-OrderControllor.CreateQueryBF end");
            return bf;
        }

        // 返回订单对象ID
        public override string GetObjectID()
        {
            // Object ID of the order voucher. AddRows lower-cases this value to pick irowno as its
            // line-number column.
            return "EX23";
        }

        public override IProfitBF CreateProfitBF()
        {
            // Profit operations are served by a fresh OrderBF on each call; the profit task
            // methods call this once per task.
            OrderBF bf = new OrderBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        public override IMarkBF CreateMarkBF()
        {
            // Mark operations also get their own new OrderBF with context applied.
            OrderBF bf = new OrderBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        #region IController 接口方法实现
        protected override void SetDataToResult(UFDataSet data)
        {
            LogInfo.Log("efficiency test-OrderController.SetDataToResult begin");
            // Base results are written first; the entries below are added after them, each under a
            // fixed upper-case key.
            base.SetDataToResult(data);

            // 将订单辅助信息xml字符串从控制器返回到winUI备图像显示
            if (data != null
                && data.Tables["OrderAssistant"] != null)
            {
                // The assistant table is sent as display XML. When there is no data set or no such
                // table, an empty string is sent instead, so the ORDERASSISTANT key is present in
                // both cases.
                TaskResult.Add("ORDERASSISTANT", ConvertDataForDisplay(data.Tables["OrderAssistant"]));
            }
            else
            {
                TaskResult.Add("ORDERASSISTANT", string.Empty);
            }

            // Each XML string defaults to empty, so all five keys are added even when the data set
            // or a table is missing. Mark tables are tested by a non-null indexer result, and
            // profit tables by Tables.Contains.
            string faceReelBackMayXML = string.Empty;
            string sideReelBackMayXML = string.Empty;
            string foreignProfitXML = string.Empty;
            string localProfitXML = string.Empty;
            string profitMainXML = string.Empty;
            if (data != null
                && data.Tables["FaceMark"] != null)
            {
                faceReelBackMayXML = ConvertDataForDisplay(data.Tables["FaceMark"]);
            }

            if (data != null
                && data.Tables["SideMark"] != null)
            {
                sideReelBackMayXML = ConvertDataForDisplay(data.Tables["SideMark"]);
            }

            if (data != null
                && data.Tables.Contains("ProfitMain"))
            {
                profitMainXML = ConvertDataForDisplay(data.Tables["ProfitMain"]);
            }
            if (data != null
                && data.Tables.Contains("ForeignProfit"))
            {
                foreignProfitXML = ConvertDataForDisplay(data.Tables["ForeignProfit"]);
            }
            if (data != null
                && data.Tables.Contains("LocalProfit"))
            {
                localProfitXML = ConvertDataForDisplay(data.Tables["LocalProfit"]);
            }

            TaskResult.Add("PROFITMAINXML", profitMainXML);
            TaskResult.Add("FACEMARKXML", faceReelBackMayXML);
            TaskResult.Add("SIDEMARKXML", sideReelBackMayXML);
            TaskResult.Add("FOREIGNPROFITXML", foreignProfitXML);
            TaskResult.Add("LOCALPROFITXML", localProfitXML);
            // Draft errors are appended last, after all display XML.
            this.SetDraftErrToResult();
            LogInfo.Log("efficiency test-OrderController.SetDataToResult end");
        }

        protected override string GetHeaderTableName()
        {
            // The names returned here and by GetDetailTablename serve as table keys throughout
            // this class and as keys in GetDataSourceName.
            return "OrderHeader";
        }

        protected override string GetDetailTablename()
        {
            return "OrderDetail";
        }

        protected override void UpdateProfit()
        {
            // The foreign and local totals are recomputed before the combined total and rate. Each
            // line reads profitHandler and so works on its own newly built handler.
            this.profitHandler.CaculateTotalForeignProfit();
            this.profitHandler.CaculateTotalLocalProfit();
            this.profitHandler.CaculateTotalProfitAndRate();
        }
        #endregion

        #region IMatrixController接口方法实现
        // IMatrixController接口方法

        //行列数据发生变化，方法体需要重载为具体业务
        protected override void HeaderPropertyChanged(HeaderPropertyChangedArgs arg)
        {
            // The negativity check runs before anything else, so if it throws, neither the base
            // handler nor any recalculation sees the value.
            CheckHeaderNegative(GetHeaderTableName(), arg.PropertyName, arg.NewValue);
            base.HeaderPropertyChanged(arg);
            // Each case below runs its follow-ups after the base handling; SetFoBMoney runs after
            // the switch whichever case matched.
            switch (arg.PropertyName)
            {
                case "bfarecontrol":
                    // Fare control changes are handed to SetFareControl with the field name and
                    // its new value.
                    this.SetFareControl(arg.PropertyName, arg.NewValue);
                    break;
                case "fgeneralcommoney":
                    // A change to the general commission amount refreshes the incoterm remark,
                    // re-prices every line, and then recomputes commission at header level, which
                    // row -1 selects.
                    this.SetIncotermRemark(arg.PropertyName);
                    SetDetailInventoryPrice();
                    this.ComissionCalculate(-1, arg.PropertyName, arg.NewValue);
                    break;
                case "ffreightsum":
                case "finsurancesum":
                    // Total freight and insurance changes go straight to price recalculation with
                    // the original arguments.
                    this.PriceCalculate(arg);
                    break;
                case "cincotermcode":
                    // A new incoterm updates the remark and re-prices all lines, since the price
                    // query includes the incoterm.
                    this.SetIncotermRemark(arg.PropertyName);
                    SetDetailInventoryPrice();
                    break;
                case "ddate"://订单日期影响价格
                    // A date change is validated against the header and detail dates first.
                    // Currency data is then refreshed for the new date, lines are re-priced, and
                    // statistic amounts are recalculated, in that order.
                    SelsaRo.U8.EX.Framework.Rule.OrderCommonRule.DateCheck(headerTable, detailTable, "ddate");

                    CurrencyChanged(arg.PropertyName, arg.NewValue);
                    SetDetailInventoryPrice();
                    CalculateStatisticMoney();
                    break;

                case "ccusname":
                case "ccusabbname":
                    // Changing the customer touches every detail row. The customer inventory cell
                    // is locked when the new name is blank, the customer inventory code is looked
                    // up again or cleared, and the line is re-priced because the price query
                    // includes the customer code.
                    for (int index = 0; index < _data.Tables[GetDetailTablename()].Rows.Count; index++)
                    {
                        UFDataRow row = _data.Tables[GetDetailTablename()].Rows[index];
                        row.SetCellEditState("ccusinvcode", GetCusInvCellEditState(arg.NewValue.ToString()));
                        ChangedCustomerInventory(row, index);
                        SetInventoryPrice(order.orderDetail.PrimaryView[index].Row, index);
                    }
                    break;
            }
            SetFoBMoney();
        }

        private void SetDetailInventoryPrice()
        {
            // Re-prices every detail line by index. SetInventoryPrice itself skips lines taken
            // from a source voucher while price changes are not allowed.
            for (int index = 0; index < order.orderDetail.Count; index++)
            {
                this.SetInventoryPrice(order.orderDetail.PrimaryView[index].Row, index);
            }
        }

        private CellEditState GetCusInvCellEditState(string fieldValue)
        {
            // A blank or whitespace-only customer name gives Readonly; any other value gives
            // CanModify. A null value would throw on Trim.
            if (string.Empty == fieldValue.Trim())
            {
                return CellEditState.Readonly;
            }
            return CellEditState.CanModify;      
        }

        //行列数据发生变化，方法体需要重载为具体业务
        protected override void DetailPropertyChanged(DetailPropertyChangedArgs arg)
        {
            // Only changes in the header or detail section are handled. Changes from any other
            // section, such as profit or mark tables, are ignored entirely, including by the base
            // handler.
            if (arg.Section == GetHeaderTableName() || arg.Section == GetDetailTablename())
            {
                LogInfo.Log("OrderDetailPropertyChanged:CheckBodyNegativeStart" + System.DateTime.Now.ToString());
                this.CheckBodyNegative(GetDetailTablename(), arg.PropertyName, arg.NewValue);
                LogInfo.Log("OrderDetailPropertyChanged:CheckBodyNegativeEnd" + System.DateTime.Now.ToString());
                LogInfo.Log("OrderDetailPropertyChanged:PriceCalculateStart" + System.DateTime.Now.ToString());
                // The general price recalculation runs for every property before the specific case
                // below. The ffreight, finsurance and fcost case calls it once more with the same
                // arguments.
                this.PriceCalculate(arg);
                LogInfo.Log("OrderDetailPropertyChanged:PriceCalculateEnd" + System.DateTime.Now.ToString());
                switch (arg.PropertyName)
                {
                    case "irowno":
                        // A row number edit is checked against the other lines' irowno values.
                        this.CheckRowNo(arg.Row, "irowno");
                        break;
                    case "cinvcode":
                    case "cinvname":
                        // For an inventory change, the customer inventory code is refreshed first
                        // when a customer is set. Then the inventory data is applied, quantities
                        // are cleared, and finally the line is re-priced with whatever quantity
                        // remains.
                        if (order.orderHeader.ccusname != UFNull.StringEmptyValue)
                        {
                            UFDataRow row = _data.Tables[GetDetailTablename()].PrimaryView[arg.Row].Row;
                            this.ChangedCustomerInventory(row, arg.Row);
                        }                        
                        this.SetInventory(arg.Row, arg.PropertyName, arg.NewValue);
                        this.ClearQtyWhenInvCodeChanged(arg.Row);
                        this.SetInventoryPrice(order.orderDetail.PrimaryView[arg.Row].Row, arg.Row);
                        break;
                    case "flength":
                    case "fwidth":
                    case "fheight":
                    case "fvolume":
                    case "cvolumes":
                        // Dimension and volume edits are handed to VolumeCalculate with the row,
                        // field and new value.
                        this.VolumeCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                        break;
                    case "fcommoney":
                    case "ccomrule":
                    case "fcomcoefficient":
                    case "fcomrate":
                    case "ccomcriterion":
                        // Commission inputs recompute only this line's commission.
                        this.ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                        break;
                    case "ffreight":
                    case "finsurance":
                    case "fcost":
                        this.PriceCalculate(arg);
                        break;
                    case "fquantity":
                        // Quantity edits convert units and recompute commission. A new price is
                        // fetched only when the caller asks for one through GetNewPrice;
                        // AfterCopyLine sets it to false.
                        this.ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);
                        this.ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                        if (arg.GetNewPrice)
                        {
                            this.SetInventoryPrice(order.orderDetail.PrimaryView[arg.Row].Row, arg.Row);
                        }
                        break;
                    case "fnum":
                        this.ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);
                        this.ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                        // A line carried over from a source voucher (objectid_source set) keeps
                        // its price while header icanchangepriceid is 0, and only its amounts are
                        // recomputed from the current fquantity. Otherwise a new price may be
                        // fetched first. The fquantity passed in is read after ComUnitConvert has
                        // run, so the amounts use any quantity that call wrote.
                        if (order.orderDetail.PrimaryView[arg.Row].Row["objectid_source"].ToString() != string.Empty && order.orderHeader.icanchangepriceid == 0)
                        {
                            this.PriceCalculate(new DetailPropertyChangedArgs("fquantity", arg.Row,
                                        GetDetailTablename(), order.orderDetail.PrimaryView[arg.Row]["fquantity"], _dataSet));//数量改变后重新计算金额及主框币金额

                        }
                        else
                        {
                            if (arg.GetNewPrice)
                            {
                                this.SetInventoryPrice(order.orderDetail.PrimaryView[arg.Row].Row, arg.Row);
                            }
                            this.PriceCalculate(new DetailPropertyChangedArgs("fquantity", arg.Row,
                                        GetDetailTablename(), order.orderDetail.PrimaryView[arg.Row]["fquantity"], _dataSet));//数量改变后重新计算金额及主框币金额
                        }
                        break;
                    case "fchangrate":
                        // Same source-line rule as for fnum. Unit conversion and commission for
                        // fchangrate are done in OnDetailColumnChanged rather than here.
                        if (order.orderDetail.PrimaryView[arg.Row].Row["objectid_source"].ToString() != string.Empty && order.orderHeader.icanchangepriceid == 0)
                        {
                            this.PriceCalculate(new DetailPropertyChangedArgs("fquantity", arg.Row,
                                        GetDetailTablename(), order.orderDetail.PrimaryView[arg.Row]["fquantity"], _dataSet));//数量改变后重新计算金额及主框币金额

                        }
                        else
                        {
                            if (arg.GetNewPrice)
                            {
                                this.SetInventoryPrice(order.orderDetail.PrimaryView[arg.Row].Row, arg.Row);
                            }
                            this.PriceCalculate(new DetailPropertyChangedArgs("fquantity", arg.Row,
                                        GetDetailTablename(), order.orderDetail.PrimaryView[arg.Row]["fquantity"], _dataSet));//数量改变后重新计算金额及主框币金额
                        }
                        break;
                    // 品类和品类的分类
                    case "citem_class":
                    case "citem_cname":
                        // Item class and class name edits are handed to ItemClassChanged.
                        this.ItemClassChanged(arg.Row, arg.PropertyName, arg.NewValue);
                        break;
                    // 完工日期、发货日期限制
                    case "dcompletedate":
                    case "dshippingdate":
                        // The view row is translated back to a detail table row index before the
                        // date check, because arg.Row counts positions in the view.
                        this.CheckComplateDate(this.GetRowIndex(detailTable, this.detailView[arg.Row].Row, VoucherSectionType.Detail));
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
                        // Any free-item change re-prices the line, because SetInventoryPrice
                        // copies the free items into the price query.
                        this.SetInventoryPrice(order.orderDetail.PrimaryView[arg.Row].Row, arg.Row);
                        break;
                    case "fgweights":
                    case "fnweights":
                    case "fnweight":
                    case "fgweight":
                        // Weight edits recalculate the pack parameters from the underlying table
                        // row of the view position.
                        this.CalculatePackParameter(this.detailView[arg.Row].Row, arg.PropertyName, arg.NewValue);
                        break;
                    default:
                        // Only properties with no case above reach the base handler; every listed
                        // case replaces it.
                        base.DetailPropertyChanged(arg);
                        break;
                }
                LogInfo.Log("OrderDetailPropertyChanged:SetFoBMoneyStart" + System.DateTime.Now.ToString());
                // FOB amounts are refreshed after every detail change handled here.
                SetFoBMoney();
                LogInfo.Log("OrderDetailPropertyChanged:SetSetFoBMoneyEnd" + System.DateTime.Now.ToString());
            }
        }

        private void ChangedCustomerInventory(UFDataRow row, int rowIndex)
        {
            // Without an inventory name or a customer there is nothing to look up, so both
            // customer inventory columns are cleared and the method returns.
            if (((object)row["cinvname"]).ToString().Trim() == String.Empty || order.orderHeader.ccusname == UFNull.StringEmptyValue)
            {
                ClearCusInvInfo(row);
                return;
            }

            string separator = "!@!";
            // ccusinvcode is not one of the two inventory fields that Reference handles itself, so
            // the call below goes to base.Reference with style 1.
            FieldInfo f = new FieldInfo("OrderDetail", "ccusinvcode", rowIndex, separator);
            try
            {
                this.Reference(login, this._data, f, 1);
            }
            catch (NoMatchingContentException)
            {
                f.FieldValue = string.Empty;
                ClearCusInvInfo(row);
            }
            catch (UFBizException)
            {
                f.FieldValue = string.Empty;
                ClearCusInvInfo(row);
            }
        }

        private void ClearCusInvInfo(UFDataRow row)
        {
            row["ccusinvcode"] = string.Empty;
            row["ccusinvname"] = string.Empty;
        }

        protected override FieldInfoList ReferenceFields
        {
            get
            {

                // Built on first read and cached. The list names the header, detail and profit
                // fields whose text-changed edits go through Reference instead of a direct value
                // write.
                if (this._referenceFields == null)
                {
                    _referenceFields = new FieldInfoList();
                    // 加入参照字段
                    // 表头

                    _referenceFields.Add(new FieldInfo("OrderHeader", "cgatheringplan"));                   //付款计划
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cgatheringplanname"));               //付款计划名称      
                    _referenceFields.Add(new FieldInfo("OrderHeader", "ccusname"));                         //客户名称
                    _referenceFields.Add(new FieldInfo("OrderHeader", "caportname"));                       //卸货港
                    _referenceFields.Add(new FieldInfo("OrderHeader", "ccusabbname"));                      //客户简称
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cexch_name"));                       //币种
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cincotermcode"));                    //价格条款
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cpayname"));                         //付款方式
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cpersonname"));                      //经手人
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cscname"));                          //发运方式
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cstname"));                          //销售方式
                    _referenceFields.Add(new FieldInfo("OrderHeader", "csvenname"));                        //运输公司
                    _referenceFields.Add(new FieldInfo("OrderHeader", "ctmname"));                          //贸易方式
                    _referenceFields.Add(new FieldInfo("OrderHeader", "ctportname"));                       //中转口岸
                    _referenceFields.Add(new FieldInfo("OrderHeader", "csportname"));                       //装运港
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cssname"));                          //结算方式
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cdepname"));                         //部门名称
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cshipvenname"));                     //船公司
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cprocesscode"));                     //来料委外加工方
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cprocessname"));                     //加工方名称
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cprocessdepname"));                  //加工方部门名称
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cprocesspersonname"));               //加工方人员名称
                    _referenceFields.Add(new FieldInfo("OrderHeader", "ccomvenname"));                      //船级社名称
                    _referenceFields.Add(new FieldInfo("OrderHeader", "cinsurancevenname"));                //保险公司名称  
                    _referenceFields.Add(new FieldInfo("OrderHeader", "creceivecompany"));                  //收货单位
                    // 表体 
                    _referenceFields.Add(new FieldInfo("OrderDetail", "ccusinvcode"));                      //客户存货编码
                    _referenceFields.Add(new FieldInfo("OrderDetail", "cinvcode"));                         //存货编码
                    _referenceFields.Add(new FieldInfo("OrderDetail", "cinvname"));                         //存货名称
                    _referenceFields.Add(new FieldInfo("OrderDetail", "citem_class"));                      //品类
                    _referenceFields.Add(new FieldInfo("OrderDetail", "citem_cname"));                      //品类分类
                    _referenceFields.Add(new FieldInfo("OrderDetail", "csacomunitname"));                   //销售计量单位
                    _referenceFields.Add(new FieldInfo("OrderDetail", "cvcomunitname"));                    //辅计量单位
                    _referenceFields.Add(new FieldInfo("OrderDetail", "cwcomunitname"));                    //包装单位
				    _referenceFields.Add(new FieldInfo("OrderDetail", "cvencode"));                         //销应供商编码
				    _referenceFields.Add(new FieldInfo("OrderDetail", "cvenname"));                         //供应商名称

					_referenceFields.Add(new FieldInfo("ForeignProfit", "cexpname"));                       //外币费用名称
                    _referenceFields.Add(new FieldInfo("ForeignProfit", "cexch_name"));                   //币种名称
                    _referenceFields.Add(new FieldInfo("ForeignProfit", "cexpcname"));                      //外币费用大类名称

                    _referenceFields.Add(new FieldInfo("LocalProfit", "cexpname"));                         //本位币费用名称
                    _referenceFields.Add(new FieldInfo("LocalProfit", "cexpcname"));                        //本位币费用大类名称
                }
                return _referenceFields;
            }

        }

        protected override void AfterCopyLine()
        {
            // After a line is copied, the new last row is recalculated as if its quantity had
            // changed, with GetNewPrice false so the copied price is kept and IsCopyRow true.
            // Freight, insurance and commission are then replayed through DetailPropertyChanged
            // using the values of row 0.
            if (detailView.Count >= 1)
            {
                DetailPropertyChangedArgs args = new DetailPropertyChangedArgs("fquantity", detailView.Count - 1,
                                                   GetDetailTablename(), detailView[detailView.Count - 1]["fquantity"], _data);//数量改变后重新计算金额及主框币金额;
                args.GetNewPrice = false;
                args.IsCopyRow = true;
                DetailPropertyChanged(args);
                args = new DetailPropertyChangedArgs("ffreight", 0, GetDetailTablename(),
                                                        detailView[0]["ffreight"], _data);
                DetailPropertyChanged(args);
                args = new DetailPropertyChangedArgs("finsurance", 0, GetDetailTablename(), detailView[0]["finsurance"], _data);
                DetailPropertyChanged(args);
                args = new DetailPropertyChangedArgs("fcommoney", 0, GetDetailTablename(), detailView[0]["fcommoney"], _data);
                DetailPropertyChanged(args);

            }
            // Base processing runs after the recalculation, whether or not any lines exist.
            base.AfterCopyLine();
        }

        protected override void AfterRemoveDetail()
        {
            // If lines remain, amounts are recalculated with the pseudo property
            // CalculateSummoney, the last row and no value. When no lines are left this step is
            // skipped.
            if (detailView.Count >= 1)
            {
                DetailPropertyChangedArgs args = new DetailPropertyChangedArgs("CalculateSummoney", detailView.Count - 1,
                                                  GetDetailTablename(), null, _data);//数量改变后重新计算金额及主框币金额;
                args.GetNewPrice = false;
                this.PriceCalculate(args);
            }
            // The header list of referenced quotation codes is rebuilt from the remaining lines on
            // every removal, so removing the last line that carried a code drops that code.
            headerView[0]["cquotationcodes"] = GetGeneralSourceVoucherCode("cquotationcode");
            base.AfterRemoveDetail();
        }

        public override string GetVoucherCodeFieldName()
        {
            return "ccode";
        }
        #endregion

        /// <summary>
        /// 运单的表头
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.Task("FareOut")]
        public string FareOut()
        {
            try
            {
                // The result carries the object ID "order" and the header and detail tables
                // themselves for the caller of FareOut.
                this.taskResult.Add("objectId", "order");
                this.taskResult.Add("FareHeader", this.headerTable);

                this.taskResult.Add("FareDetail", this.detailTable);

                return "OK";
            }
            catch (System.Exception e)
            {
                // A failure is reported under ERROR with the FareOutErr resource. The method still
                // returns OK, so callers must look at the result errors.
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ue = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException(
                     "SelsaRo.U8.EX.CommonErrNameRes"
                    , "", "SelsaRo.U8.EX.Order.FareOutErr", e);

                this.TaskResult.AddError("ERROR", ue.Message);

                return "OK";
            }
        }

        protected override void AfterRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            int index = 0;
            // Every detail row is re-priced in view order after a reference, with index matching
            // its view position.
            foreach (UFDataRowView rowview in this.detailView)
            {
                SetInventoryPrice(rowview.Row, index);
                index++;
            }
            // The header quotation code list is rebuilt from the current lines before the base
            // post-processing runs.
            headerView[0]["cquotationcodes"] = GetGeneralQuotationCode();
            base.AfterRefer(SourceObjectID, DestObjectID, sourceId);
        }

        private string GetGeneralQuotationCode()
        {
            // The separator comes from the system options of the calling context.
            string separator = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).cSeparator;
            // The hashtable records codes already appended, so each non-empty code appears once,
            // in the order first seen. Example: lines Q1, Q2, Q1 and empty, with separator ",",
            // give "Q1,Q2". The separator is written before every code except the first.
            Hashtable hash = new Hashtable();
            StringBuilder code = new StringBuilder();
            foreach (UFDataRowView rowview in this.detailView)
            {
                string str = rowview["cquotationcode"].ToString();
                if (str != "" && !hash.Contains(str))
                {
                    if (hash.Count > 0)
                    {
                        code.Append(separator);
                    }
                    code.Append(str);
                    hash.Add(str, str);
                }
            }
            return code.ToString();
        }

        protected override void BeforeRefer(string SourceObjectID, string DestObjectID)
        {
        }

        protected override string GetVoucherCodeField(string SourceObjectID, string DestObjectID)
        {
            // The header column that holds the referenced source codes. AfterRefer and
            // AfterRemoveDetail write it, and OnHeaderColumnChanged validates changes to it.
            return "cquotationcodes";
        }

        #region 获取目标主表generate字段
        /// <summary>
        /// 获取目标主表的generate列
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        /// <returns></returns>
        protected override System.Collections.Hashtable GetHeaderGenerateFields(string SourceObjectID, string DestObjectID)
        {
            // Keys are order header columns and values are the source columns they are filled
            // from; in this header map each pair uses the same name on both sides.
            Hashtable headerGenerateFields = new Hashtable();

            // When m_bFillHeader is false, no header column is copied and the empty table is
            // returned.
            if (!m_bFillHeader)
                return headerGenerateFields;

            // Hashtable.Add throws ArgumentException on a repeated key, so a column may appear
            // only once across these direct adds and all the group helpers below.
            headerGenerateFields.Add("cprocesscode", "cprocesscode");
            headerGenerateFields.Add("processguid", "processguid");
            headerGenerateFields.Add("cprocessname", "cprocessname");
            headerGenerateFields.Add("fstatsummoney", "fstatsummoney");
            headerGenerateFields.Add("dlastedshippingdate", "dlastedshippingdate");
            headerGenerateFields.Add("cmemos", "cmemos");
            headerGenerateFields.Add("cinvgeneraldesc", "cinvgeneraldesc");
            headerGenerateFields.Add("ioutaftercreditid", "ioutaftercreditid");
            headerGenerateFields.Add("coutaftercredit", "coutaftercredit");
            headerGenerateFields.Add("fgeneraltaxrate", "fgeneraltaxrate");
            headerGenerateFields.Add("bcanchangeprice", "bcanchangeprice");
            headerGenerateFields.Add("icanchangepriceid", "icanchangepriceid");
            headerGenerateFields.Add("ffobsummoney", "ffobsummoney");
            headerGenerateFields.Add("fnatfobsummoney", "fnatfobsummoney");
            headerGenerateFields.Add("ccomvencode", "ccomvencode");
            headerGenerateFields.Add("ccomvenname", "ccomvenname");
            headerGenerateFields.Add("ffreightsum", "ffreightsum");
            headerGenerateFields.Add("fnatfreightsum", "fnatfreightsum");
            headerGenerateFields.Add("bfreighttofare", "bfreighttofare");
            headerGenerateFields.Add("finsurancesum", "finsurancesum");
            headerGenerateFields.Add("fnatinsurancesum", "fnatinsurancesum");
            headerGenerateFields.Add("binsurancetofare", "binsurancetofare");
            headerGenerateFields.Add("cinsurancevencode", "cinsurancevencode");
            headerGenerateFields.Add("cinsurancevenname", "cinsurancevenname");
            headerGenerateFields.Add("bcommisiontofare", "bcommisiontofare");
            headerGenerateFields.Add("bcommisiontype", "bcommisiontype");

            // 收货单
            SetReceiveFields(headerGenerateFields);
            // 部门
            SetDepartFields(headerGenerateFields);
            // 业务员
            SetPersonFields(headerGenerateFields);
            // 贸易方式
            SetTradeModeFields(headerGenerateFields);
            // 销售类型
            SetBusTypeFields(headerGenerateFields);
            // 销售方式
            SetSaleStyleFields(headerGenerateFields);
            // 客户
            SetCustomerFields(headerGenerateFields);
            // 价格条款
            SetIncotermFields(headerGenerateFields);
            // 币种
            SetExchangeFields(headerGenerateFields);
            // 结算方式
            SetSettleStyleFields(headerGenerateFields);
            // 付款方式
            SetPayStyleFields(headerGenerateFields);
            // 启运方式
            SetShippingChoiceFields(headerGenerateFields);
            // 装货口岸
            SetShipPortFields(headerGenerateFields);
            // 卸货地

            SetArrivePortFields(headerGenerateFields);

            // 中转口岸
            SetTransPortFields(headerGenerateFields);

            // 运输公司
            SetShipVendorFields(headerGenerateFields);

            // 船公司
            SetShipCompanyFields(headerGenerateFields);

            // 佣金
            SetCommisionFields(headerGenerateFields);

            // 公司信息
            SetCompanyFields(headerGenerateFields);

            // 货柜
            SetContainerFields(headerGenerateFields);

            // 总体超额完成规则
            SetGernalOverFlowFields(headerGenerateFields);
            // 订单自定义
            SetHeaderDefineFields(headerGenerateFields);
            // The map is complete only after every group helper has added its columns.
            return headerGenerateFields;
        }

        private void SetReceiveFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("creceiveaddress", "creceiveaddress");
            headerGenerateFields.Add("creceivecompany", "creceivecompany");
            headerGenerateFields.Add("creceiveperson", "creceiveperson");
            // Receiving data also carries the container quantity.
            headerGenerateFields.Add("fcontainerqty", "fcontainerqty");
        }

        private void SetDepartFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cdepcode", "cdepcode");
            headerGenerateFields.Add("cdepname", "cdepname");
        }

        private void SetPersonFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cpersoncode", "cpersoncode");
            headerGenerateFields.Add("cpersonname", "cpersonname");
        }

        private void SetTradeModeFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("ctmcode", "ctmcode");
            headerGenerateFields.Add("ctmname", "ctmname");
            // Trade mode is carried by code, name and id.
            headerGenerateFields.Add("itmid", "itmid");
        }

        private void SetBusTypeFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cbustype", "cbustype");
            headerGenerateFields.Add("ibustypeid", "ibustypeid");
        }

        private void SetSaleStyleFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cstname", "cstname");
            headerGenerateFields.Add("cstcode", "cstcode");
        }

        private void SetCustomerFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("ccuscode", "ccuscode");
            headerGenerateFields.Add("ccusname", "ccusname");
            headerGenerateFields.Add("ccusabbname", "ccusabbname");
            headerGenerateFields.Add("ccusenname", "ccusenname");
            headerGenerateFields.Add("ccusperson", "ccusperson");
            headerGenerateFields.Add("ccusaddress", "ccusaddress");
            headerGenerateFields.Add("ccusenaddr1", "ccusenaddr1");
            headerGenerateFields.Add("ccusenaddr2", "ccusenaddr2");
            headerGenerateFields.Add("ccusenaddr3", "ccusenaddr3");
            headerGenerateFields.Add("ccusenaddr4", "ccusenaddr4");
            headerGenerateFields.Add("ccusdefine1", "ccusdefine1");
            headerGenerateFields.Add("ccusdefine2", "ccusdefine2");
            headerGenerateFields.Add("ccusdefine3", "ccusdefine3");
            headerGenerateFields.Add("ccusdefine4", "ccusdefine4");
            headerGenerateFields.Add("ccusdefine5", "ccusdefine5");
            headerGenerateFields.Add("ccusdefine6", "ccusdefine6");
            headerGenerateFields.Add("ccusdefine7", "ccusdefine7");
            headerGenerateFields.Add("ccusdefine8", "ccusdefine8");
            headerGenerateFields.Add("ccusdefine9", "ccusdefine9");
            headerGenerateFields.Add("ccusdefine10", "ccusdefine10");
            headerGenerateFields.Add("ccusdefine11", "ccusdefine11");
            headerGenerateFields.Add("ccusdefine12", "ccusdefine12");
            headerGenerateFields.Add("ccusdefine13", "ccusdefine13");
            headerGenerateFields.Add("ccusdefine14", "ccusdefine14");
            headerGenerateFields.Add("ccusdefine15", "ccusdefine15");
            // All sixteen customer define columns are copied along with the customer names and
            // addresses.
            headerGenerateFields.Add("ccusdefine16", "ccusdefine16");
        }

        private void SetIncotermFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cincotermcode", "cincotermcode");
            headerGenerateFields.Add("cincotermremark", "cincotermremark");
            // The incoterm remark is copied as it stands; SetIncotermRemark recomputes it only
            // when related fields change later.
            headerGenerateFields.Add("iincotermid", "iincotermid");
        }

        private void SetExchangeFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cexch_code", "cexch_code");
            headerGenerateFields.Add("cexch_name", "cexch_name");
        }

        private void SetSettleStyleFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csscode", "csscode");
            headerGenerateFields.Add("cssname", "cssname");
        }

        private void SetPayStyleFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cpaycode", "cpaycode");
            headerGenerateFields.Add("cpayname", "cpayname");
        }

        private void SetShippingChoiceFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csccode", "csccode");
            headerGenerateFields.Add("cscname", "cscname");
            headerGenerateFields.Add("itransportid", "itransportid");
            headerGenerateFields.Add("ctransport", "ctransport");
            headerGenerateFields.Add("ibatchshippingid", "ibatchshippingid");
            headerGenerateFields.Add("cbatchshipping", "cbatchshipping");
            // The customer address column is grouped with the shipping choice fields.
            headerGenerateFields.Add("ccusoaddress", "ccusoaddress");
        }

        private void SetShipPortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csportcode", "csportcode");
            headerGenerateFields.Add("csportname", "csportname");
            headerGenerateFields.Add("csportenglish", "csportenglish");
            headerGenerateFields.Add("isportid", "isportid");
        }

        private void SetArrivePortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("caportcode", "caportcode");
            headerGenerateFields.Add("caportname", "caportname");
            headerGenerateFields.Add("caportenglish", "caportenglish");
            headerGenerateFields.Add("iaportid", "iaportid");
        }

        private void SetTransPortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("ctportcode", "ctportcode");
            headerGenerateFields.Add("ctportname", "ctportname");
            headerGenerateFields.Add("ctportenglish", "ctportenglish");
            headerGenerateFields.Add("itportid", "itportid");
        }

        private void SetShipVendorFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csvencode", "csvencode");
            headerGenerateFields.Add("csvenname", "csvenname");
        }

        private void SetShipCompanyFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cshipvencode", "cshipvencode");
            headerGenerateFields.Add("cshipvenname", "cshipvenname");
        }

        private void SetCommisionFields(Hashtable headerGenerateFields)
        {
            // Header commission fields: general amount, native amount, rate and remark.
            headerGenerateFields.Add("fgeneralcommoney", "fgeneralcommoney");
            headerGenerateFields.Add("fnatgeneralcommoney", "fnatgeneralcommoney");
            headerGenerateFields.Add("fgeneralcomrate", "fgeneralcomrate");
            headerGenerateFields.Add("fgeneralcomremark", "fgeneralcomremark");
        }

        private void SetCompanyFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cunitenglish", "cunitenglish");
            headerGenerateFields.Add("cengaddress1", "cengaddress1");
            headerGenerateFields.Add("cengaddress2", "cengaddress2");
            headerGenerateFields.Add("cengaddress3", "cengaddress3");
            headerGenerateFields.Add("cengaddress4", "cengaddress4");
            headerGenerateFields.Add("cunittel", "cunittel");
        }

        private void SetContainerFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("ccontainersize", "ccontainersize");
        }

        private void SetGernalOverFlowFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("fgeneraloverflowrange", "fgeneraloverflowrange");
            // Both the general overflow range and its item column are copied.
            headerGenerateFields.Add("fgeneraloverflowitem", "fgeneraloverflowitem");
        }

        private void SetHeaderDefineFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cdefine1", "cdefine1");
            headerGenerateFields.Add("cdefine2", "cdefine2");
            headerGenerateFields.Add("cdefine3", "cdefine3");
            headerGenerateFields.Add("cdefine4", "cdefine4");
            headerGenerateFields.Add("cdefine5", "cdefine5");
            headerGenerateFields.Add("cdefine6", "cdefine6");
            headerGenerateFields.Add("cdefine7", "cdefine7");
            headerGenerateFields.Add("cdefine8", "cdefine8");
            headerGenerateFields.Add("cdefine9", "cdefine9");
            headerGenerateFields.Add("cdefine10", "cdefine10");
            headerGenerateFields.Add("cdefine11", "cdefine11");
            headerGenerateFields.Add("cdefine12", "cdefine12");
            headerGenerateFields.Add("cdefine13", "cdefine13");
            headerGenerateFields.Add("cdefine14", "cdefine14");
            headerGenerateFields.Add("cdefine15", "cdefine15");
            // Header define columns run from cdefine1 to cdefine16.
            headerGenerateFields.Add("cdefine16", "cdefine16");
        }

        private void SetDetailDefineFields(Hashtable detailGenerateFields)
        {
            // Detail define columns run from cdefine22 to cdefine37; GetDetailGenerateFields adds
            // them.
            detailGenerateFields.Add("cdefine22", "cdefine22");
            detailGenerateFields.Add("cdefine23", "cdefine23");
            detailGenerateFields.Add("cdefine24", "cdefine24");
            detailGenerateFields.Add("cdefine25", "cdefine25");
            detailGenerateFields.Add("cdefine26", "cdefine26");
            detailGenerateFields.Add("cdefine27", "cdefine27");
            detailGenerateFields.Add("cdefine28", "cdefine28");
            detailGenerateFields.Add("cdefine29", "cdefine29");
            detailGenerateFields.Add("cdefine30", "cdefine30");
            detailGenerateFields.Add("cdefine31", "cdefine31");
            detailGenerateFields.Add("cdefine32", "cdefine32");
            detailGenerateFields.Add("cdefine33", "cdefine33");
            detailGenerateFields.Add("cdefine34", "cdefine34");
            detailGenerateFields.Add("cdefine35", "cdefine35");
            detailGenerateFields.Add("cdefine36", "cdefine36");
            detailGenerateFields.Add("cdefine37", "cdefine37");
        }

        #endregion

        #region 获取目标明细档generate字段
        /// <summary>
        /// 获取目标明细档的generate字段
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        /// <returns></returns>
        protected override System.Collections.Hashtable GetDetailGenerateFields(string SourceObjectID, string DestObjectID,Task task)
        {
            // Keys are order detail columns and values are source columns, and most pairs use the
            // same name. Here dcompletedate is also filled from the source dshippingdate, so both
            // dates start out equal.
            Hashtable detailGenerateFields = new Hashtable();
            detailGenerateFields.Add("cmemo", "cmemo");
            detailGenerateFields.Add("dshippingdate", "dshippingdate");
            detailGenerateFields.Add("dcompletedate", "dshippingdate");
            detailGenerateFields.Add("fcost", "fcost");
            detailGenerateFields.Add("fgrossrate", "fgrossrate");
            detailGenerateFields.Add("cvencode", "cvencode");
            detailGenerateFields.Add("cvenname", "cvenname");
            detailGenerateFields.Add("centerprise", "centerprise");
            detailGenerateFields.Add("fbacktaxrate", "fbacktaxrate");
            // 订单明细档
            SetOrderDetailData(detailGenerateFields);
            //客户存货
            SetCustomInventoryData(detailGenerateFields);
            //存货
            SetInventoryData(detailGenerateFields);
            //操作单位
            SetComUnitData(detailGenerateFields);
            //销售单位
            SetSaleComUnitData(detailGenerateFields);
            //数量
            SetQuantifyData(detailGenerateFields);
            //包装
            SetPackageData(detailGenerateFields);
            //价格折扣项目
            SetPriceData(detailGenerateFields);
            //佣金
            SetCommisionData(detailGenerateFields);
            //变动项目
            SetChangeData(detailGenerateFields);
            //FOB项目
            SetFobData(detailGenerateFields);
            //品类项目
            SetItemData(detailGenerateFields);
            //来源类单据关联(参照中明细档的关联字段)
            SetReferRelation(detailGenerateFields);
            //订单自定义字段
            SetDetailDefineFields(detailGenerateFields);

            // The configuration fields are added last. As with the header map, a repeated key
            // anywhere in these helpers makes Hashtable.Add throw.
            SetAtoFields(detailGenerateFields);          
            return detailGenerateFields;
        }

        private void SetAtoFields(Hashtable detailGenerateFields)
        {
            // Configuration status, customer BOM and part sequence columns are copied unchanged.
            detailGenerateFields.Add("iconfigstatusid", "iconfigstatusid");
            detailGenerateFields.Add("cconfigstatus", "cconfigstatus");
            detailGenerateFields.Add("icusbomid", "icusbomid");
            detailGenerateFields.Add("ippartseqid", "ippartseqid");
            detailGenerateFields.Add("fppartqty", "fppartqty");
        }

        private void SetOrderDetailData(Hashtable detailGenerateFields)
        {
            // The source voucher's own code ccode lands in the line's cquotationcode, which
            // GetGeneralQuotationCode later collects into the header.
            detailGenerateFields.Add("cquotationcode", "ccode");
        }

        private void SetCustomInventoryData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ccusinvcode", "ccusinvcode");
            detailGenerateFields.Add("ccusinvname", "ccusinvname");
        }

        private void SetInventoryData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("cinvcode", "cinvcode");
            detailGenerateFields.Add("cinvaddcode", "cinvaddcode");
            detailGenerateFields.Add("cinvname", "cinvname");
            detailGenerateFields.Add("cenglishname", "cenglishname");
            detailGenerateFields.Add("igrouptype", "igrouptype");
            // The inventory id, the ten free items and the sixteen inventory define columns are
            // copied with the inventory code and name.
            detailGenerateFields.Add("iid", "iid");
            detailGenerateFields.Add("cinvstd", "cinvstd");
            detailGenerateFields.Add("cfree1", "cfree1");
            detailGenerateFields.Add("cfree2", "cfree2");
            detailGenerateFields.Add("cfree3", "cfree3");
            detailGenerateFields.Add("cfree4", "cfree4");
            detailGenerateFields.Add("cfree5", "cfree5");
            detailGenerateFields.Add("cfree6", "cfree6");
            detailGenerateFields.Add("cfree7", "cfree7");
            detailGenerateFields.Add("cfree8", "cfree8");
            detailGenerateFields.Add("cfree9", "cfree9");
            detailGenerateFields.Add("cfree10", "cfree10");
            detailGenerateFields.Add("cinvdefine1", "cinvdefine1");
            detailGenerateFields.Add("cinvdefine2", "cinvdefine2");
            detailGenerateFields.Add("cinvdefine3", "cinvdefine3");
            detailGenerateFields.Add("cinvdefine4", "cinvdefine4");
            detailGenerateFields.Add("cinvdefine5", "cinvdefine5");
            detailGenerateFields.Add("cinvdefine6", "cinvdefine6");
            detailGenerateFields.Add("cinvdefine7", "cinvdefine7");
            detailGenerateFields.Add("cinvdefine8", "cinvdefine8");
            detailGenerateFields.Add("cinvdefine9", "cinvdefine9");
            detailGenerateFields.Add("cinvdefine10", "cinvdefine10");
            detailGenerateFields.Add("cinvdefine11", "cinvdefine11");
            detailGenerateFields.Add("cinvdefine12", "cinvdefine12");
            detailGenerateFields.Add("cinvdefine13", "cinvdefine13");
            detailGenerateFields.Add("cinvdefine14", "cinvdefine14");
            detailGenerateFields.Add("cinvdefine15", "cinvdefine15");
            detailGenerateFields.Add("cinvdefine16", "cinvdefine16");
            detailGenerateFields.Add("cciqcode", "cciqcode");
            detailGenerateFields.Add("flength", "flength");
            detailGenerateFields.Add("fwidth", "fwidth");
            detailGenerateFields.Add("fheight", "fheight");
            detailGenerateFields.Add("binvmodel", "binvmodel");
            detailGenerateFields.Add("binvtype", "binvtype");
            detailGenerateFields.Add("bservice", "bservice");
        }

        private void SetComUnitData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ccomunitname", "ccomunitname");
            detailGenerateFields.Add("ccomunitcode", "ccomunitcode");
            detailGenerateFields.Add("censingular", "censingular");
            detailGenerateFields.Add("cenplural", "cenplural");
        }

        private void SetSaleComUnitData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("csacomunitcode", "csacomunitcode");
            detailGenerateFields.Add("csacomunitname", "csacomunitname");
            detailGenerateFields.Add("csaensingular", "csaensingular");
            detailGenerateFields.Add("csaenplural", "csaenplural");

        }

        private void SetQuantifyData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("foverflowrange", "foverflowrange");
            detailGenerateFields.Add("fquantity", "fquantity");
            detailGenerateFields.Add("fchangrate", "fchangrate");
            // Quantity, conversion rate and number are copied together, so the copied values are
            // taken over as they are.
            detailGenerateFields.Add("fnum", "fnum");
        }

        private void SetPackageData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("cpackinfo", "cpackinfo");
            detailGenerateFields.Add("fpackqty", "fpackqty");
            detailGenerateFields.Add("cwcomunitcode", "cwcomunitcode");
            detailGenerateFields.Add("cwcomunitname", "cwcomunitname");
            detailGenerateFields.Add("cwensigular", "cwensigular");
            detailGenerateFields.Add("cwenplural", "cwenplural");
            detailGenerateFields.Add("fnweight", "fnweight");
            detailGenerateFields.Add("fgweight", "fgweight");
            detailGenerateFields.Add("fnweights", "fnweights");
            detailGenerateFields.Add("fgweights", "fgweights");
            detailGenerateFields.Add("cvcomunitcode", "cvcomunitcode");
            detailGenerateFields.Add("cvcomunitname", "cvcomunitname");
            detailGenerateFields.Add("cvensigular", "cvensigular");
            detailGenerateFields.Add("cvenplural", "cvenplural");
            detailGenerateFields.Add("fvolume", "fvolume");
            detailGenerateFields.Add("cvolumes", "cvolumes");
            detailGenerateFields.Add("cmaterialsize", "cmaterialsize");
            detailGenerateFields.Add("cpacksize", "cpacksize");
        }

        private void SetPriceData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("fquotedprice", "fquotedprice");
            detailGenerateFields.Add("ftaxprice", "ftaxprice");
            detailGenerateFields.Add("ftaxmoney", "ftaxmoney");
            detailGenerateFields.Add("fprice", "fprice");
            detailGenerateFields.Add("fmoney", "fmoney");
            detailGenerateFields.Add("ftax", "ftax");
            detailGenerateFields.Add("fnattaxprice", "fnattaxprice");
            detailGenerateFields.Add("fnattaxmoney", "fnattaxmoney");
            detailGenerateFields.Add("fnatprice", "fnatprice");
            detailGenerateFields.Add("fnatmoney", "fnatmoney");
            detailGenerateFields.Add("fnattax", "fnattax");
            detailGenerateFields.Add("ftaxrate", "ftaxrate");
            detailGenerateFields.Add("kl", "kl");
            detailGenerateFields.Add("kl2", "kl2");
            detailGenerateFields.Add("dk", "dk");
            detailGenerateFields.Add("dk2", "dk2");
            detailGenerateFields.Add("fdiscount", "fdiscount");
            detailGenerateFields.Add("fnatdiscount", "fnatdiscount");
            // Price, amount, tax and discount columns are copied in both transaction and native
            // currency, together with the flag bpricecontailtax.
            detailGenerateFields.Add("bpricecontailtax", "bpricecontailtax");
        }

        private void SetCommisionData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ccomcriterion", "ccomcriterion");
            detailGenerateFields.Add("ccomrule", "ccomrule");
            detailGenerateFields.Add("fcomrate", "fcomrate");
            detailGenerateFields.Add("fcommoney", "fcommoney");
            detailGenerateFields.Add("fnatcommoney", "fnatcommoney");
            detailGenerateFields.Add("icomcriterionid", "icomcriterionid");
            // Commission criterion, rule, rate, coefficient and amounts come over as a group.
            detailGenerateFields.Add("fcomcoefficient", "fcomcoefficient");
        }

        private void SetChangeData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("finsurance", "finsurance");
            detailGenerateFields.Add("fnatinsurance", "fnatinsurance");
            detailGenerateFields.Add("fnatfreight", "fnatfreight");
            detailGenerateFields.Add("ffreight", "ffreight");
        }

        private void SetFobData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ffobmoney", "ffobmoney");
            detailGenerateFields.Add("fnatfobmoney", "fnatfobmoney");
        }

        private void SetItemData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("citem_class", "citem_class");
            detailGenerateFields.Add("citem_cname", "citem_cname");
            detailGenerateFields.Add("citemcode", "citemcode");
            detailGenerateFields.Add("citemname", "citemname");
        }

        private void SetReferRelation(Hashtable detailGenerateFields)
        {
            // Link columns store the source row's guids, cvouchtype and ufts. A non-empty
            // objectid_source is what SetInventoryPrice and DetailPropertyChanged use to treat a
            // line as sourced.
            detailGenerateFields.Add("guid_source", "guids");
            detailGenerateFields.Add("objectid_source", "cvouchtype");
            detailGenerateFields.Add("ufts_source", "ufts");
        }
        #endregion

        // 根据报价单价格策略获取存货报价，均安参照
        protected void SetInventoryPrice(UFDataRow current, int row)
        {
            // Sourced lines (objectid_source set) keep their price while header icanchangepriceid
            // is 0. Only manually entered lines, or all lines when price changes are allowed, are
            // re-priced.
            if (current["objectid_source"].ToString() != string.Empty && orderheader.icanchangepriceid == 0
                )
            {
                return;
            }
            // The query key combines header terms (incoterm, currency, rate, date, customer,
            // version) with the line's inventory, units, guid and free items.
            VoucherInfo voucherInfo = new VoucherInfo();
            voucherInfo.Incoterm = orderheader.cincotermcode;
            voucherInfo.ExchName = orderheader.cexch_name;
            voucherInfo.ExchRate = orderheader.fexchrate;
            voucherInfo.BusinessDate = orderheader.ddate;
            voucherInfo.CustomerCode = orderheader.ccuscode;
            voucherInfo.Version = orderheader.iversion;
            voucherInfo.InventoryCode = current["cinvcode"].ToString();
            voucherInfo.MainComUnitCode = current["ccomunitcode"].ToString();
            voucherInfo.SaleComUnitCode = current["csacomunitcode"].ToString();
            voucherInfo.Guid = current["guids"].ToString();
            PriceQueryHandler.SetFreeItemsInfoVoucherInfo(voucherInfo, current);

            // A missing quantity is queried as 0 instead of failing the conversion.
            if (current["fquantity"] == System.DBNull.Value)
            {
                voucherInfo.Quantity = 0;
            }
            else
            {
                voucherInfo.Quantity = System.Convert.ToDecimal(current["fquantity"]);
            }

            PriceQueryResult priceResult = PriceQueryHandler.GetInventoryPrice(voucherInfo);
            // When no price is found the line is left untouched. A found price is written to
            // fquotedprice, and the dependent amounts are recalculated from it for the same row.
            if (!priceResult.IsNull)
            {
                current["fquotedprice"] = priceResult.Price;
                PriceCalculate(new DetailPropertyChangedArgs("fquotedprice", row,
                                        priceResult.Price, _data));

            }
        }

        [SelsaRo.U8.Framework.UIProcess.Task("PriceCheck")]
        public string PriceCheck()
        {
            // The facade is created outside the try block, so a failure while creating it is not
            // caught here.
            IPriceCheckBF priceCheckBF = this.CreatePriceCheckBF();

            try
            {
                // Handlers are detached while the facade checks the order, so values it writes do
                // not trigger recalculation. The finally block attaches them again on every path.
                this.UnBindingEvents();
                priceCheckBF.PriceCheck(this.order);
                return OK;
            }
            catch (UFBizException ube)
            {
                // A business error is stored in errState as well as reported. Other exceptions are
                // not caught; they propagate after the finally block rebinds the events.
                errState = ube;
                TaskResult.AddError("ERROR", ube.Message);
                return OK;
            }
            finally
            {
                this.BindingEvents();
            }
        }

        protected IPriceCheckBF CreatePriceCheckBF()
        {
            // Price checking is served by the query facade, not by OrderBF.
            OrderQueryBF bf = new OrderQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        [SelsaRo.U8.Framework.UIProcess.Task("LocalProfitTextChanged")]
        #region 本位币费用文本框变化处理

        public string LocalProfitTextChanged()
        {
            try
            {

                // FIELDINFO names the edited field and carries its value. Reference fields go
                // through a lookup; all other fields are written directly into the local profit
                // data.
                FieldInfo fieldInfo = this.Task.GetProperty("FIELDINFO") as FieldInfo;
                if (ReferenceFields.Contains(fieldInfo))
                {
                    this.Reference(login, this._data, fieldInfo, 1);
                }
                else
                {
                    ConvertItemData.SetValue(order.localProfit, fieldInfo);
                }
                // After a successful change the UI is notified and the recorder takes an undo
                // point. On any failure, Undo rolls the change back instead and the error is
                // attached to the result.
                this.NotifyCellChange(order);
                this.recorder.Record();
                return OK;
            }
            catch (UFBizException ubx)
            {
                this.Undo();
                SetErrorToTaskResult(ubx);
                return OK;
            }
            catch (ApplicationException axe)
            {
                this.Undo();
                this.WriteErrorLog(axe);
                // An ApplicationException is logged as an error and wrapped with the LocalProfit
                // PropertyChangedFail resource. Any other exception is logged as fatal and wrapped
                // the same way.
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.PropertyChangedFail", axe));
                return OK;
            }
            catch (Exception e)
            {
                this.Undo();
                this.WriteFatalLog(e);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.PropertyChangedFail", e));
                return OK;
            }
        }
        #endregion

        /// <summary>
        /// 外币费用文本框变化处理
        /// </summary>
        /// <returns></returns>

        [SelsaRo.U8.Framework.UIProcess.Task("ForeignProfitTextChanged")]
        public string ForeignProfitTextChanged()
        {
            try
            {
                // Same flow as LocalProfitTextChanged, but it targets the foreign profit data and
                // uses the ForeignProfit error resources.
                FieldInfo fieldInfo = this.Task.GetProperty("FIELDINFO") as FieldInfo;
                if (ReferenceFields.Contains(fieldInfo))
                {
                    this.Reference(login, this._data, fieldInfo, 1);
                }
                else
                {
                    ConvertItemData.SetValue(order.foreignProfit, fieldInfo);
                }
                NotifyCellChange(order);
                this.recorder.Record();
                return OK;
            }
            catch (UFBizException ubx)
            {
                this.Undo();
                SetErrorToTaskResult(ubx);
                return OK;
            }
            catch (ApplicationException axe)
            {
                this.Undo();
                this.WriteErrorLog(axe);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.PropertyChangedFail", axe));
                return OK;
            }
            catch (Exception e)
            {
                this.Undo();
                this.WriteFatalLog(e);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.PropertyChangedFail", e));
                return OK;
            }
        }

        // 非抛异常的操作需进行Do Undo处理
        [SelsaRo.U8.Framework.UIProcess.Task("ProfitMainTextChanged")]
        public string ProfitMainTextChanged()
        {
            try
            {
                FieldInfo fieldInfo = this.Task.GetProperty("FIELDINFO") as FieldInfo;
                // Profit main fields are never looked up; the value is written straight into
                // profitMain.
                ConvertItemData.SetValue(order.profitMain, fieldInfo);
                NotifyCellChange(order);
                this.recorder.Record();
                return OK;
            }
            catch (UFBizException ubx)
            {
                this.Undo();
                SetErrorToTaskResult(ubx);
                return OK;
            }
            catch (ApplicationException axe)
            {
                this.Undo();
                this.WriteErrorLog(axe);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ProfitMain.PropertyChangedFail", axe));
                return OK;
            }
            catch (Exception e)
            {
                this.Undo();
                this.WriteFatalLog(e);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ProfitMain.PropertyChangedFail", e));
                return OK;
            }
        }

        [SelsaRo.U8.Framework.UIProcess.Task("ForeignProfitAddDetail")]
        public string ForeignProfitAddDetail()
        {
            try
            {
                // The numbered log lines trace progress: .0 to .4 mark the success path, and .6 to
                // .8 mark the three failure branches.
                LogInfo.Log("OrderControl ForeignProfitAddDetail.0");
                // Events are detached while the facade adds a foreign charge row to _dataSet by
                // reference. The finally block attaches them again on every path, after any Undo.
                UnBindingEvents();
                LogInfo.Log("OrderControl ForeignProfitAddDetail.1");
                this.CreateProfitBF().AddForeignProfitDetail(ref _dataSet);
                LogInfo.Log("OrderControl ForeignProfitAddDetail.2");
                this.NotifyCellChange(_data);
                LogInfo.Log("OrderControl ForeignProfitAddDetail.3");
                this.recorder.Record();
                LogInfo.Log("OrderControl ForeignProfitAddDetail.4");
                return OK;
            }
            catch (UFBizException ubx)
            {
                LogInfo.Log("OrderControl ForeignProfitAddDetail.6");
                this.Undo();
                SetErrorToTaskResult(ubx);
                return OK;
            }
            catch (ApplicationException axe)
            {
                LogInfo.Log("OrderControl ForeignProfitAddDetail.7");
                this.Undo();
                this.WriteErrorLog(axe);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.AddDetailFail", axe));
                return OK;
            }
            catch (Exception e)
            {
                LogInfo.Log("OrderControl ForeignProfitAddDetail.8");
                this.Undo();
                this.WriteFatalLog(e);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.AddDetailFail", e));
                return OK;
            }
            finally
            {
                this.BindingEvents();
            }
        }

        [SelsaRo.U8.Framework.UIProcess.Task("LocalProfitAddDetail")]
        public string LocalProfitAddDetail()
        {
            try
            {
                this.UnBindingEvents();
                // Same sequence as ForeignProfitAddDetail for the local charge table, without the
                // trace logging.
                this.CreateProfitBF().AddLocalProfitDetail(ref _dataSet);
                this.NotifyCellChange(_data);
                this.recorder.Record();
                return OK;
            }
            catch (UFBizException ubx)
            {
                this.Undo();
                SetErrorToTaskResult(ubx);
                return OK;
            }
            catch (ApplicationException axe)
            {
                this.Undo();
                this.WriteErrorLog(axe);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.AddDetailFail", axe));
                return OK;
            }
            catch (Exception e)
            {
                this.Undo();
                this.WriteFatalLog(e);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.AddDetailFail", e));
                return OK;
            }
            finally
            {
                this.BindingEvents();
            }
        }

        [SelsaRo.U8.Framework.UIProcess.Task("RemoveForeignProfitLine")]
        public string RemoveForeignProfitLine()
        {
            try
            {
                // ROW is read from the task viewed as NamedValue. A value that is not a boxed int
                // throws on the cast, and the generic catch below handles that with Undo.
                int row = (int)((NamedValue)this.Task)["ROW"];
                // Unlike the add tasks, the event handlers stay attached while the line is
                // removed. The foreign total is then recomputed by a newly built handler.
                this.CreateProfitBF().RemoveForeignProfitLine(ref _dataSet, row);
                this.profitHandler.CaculateTotalForeignProfit();
                this.NotifyCellChange(order);
                this.recorder.Record();

                return OK;
            }
            catch (UFBizException ubx)
            {
                this.Undo();
                SetErrorToTaskResult(ubx);
                return OK;
            }
            catch (ApplicationException axe)
            {
                this.Undo();
                this.WriteErrorLog(axe);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.RemoveLineFail", axe));
                return OK;
            }
            catch (Exception e)
            {
                this.Undo();
                this.WriteFatalLog(e);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.RemoveLineFail", e));
                return OK;
            }
        }

        [SelsaRo.U8.Framework.UIProcess.Task("RemoveLocalProfitLine")]
        public string RemoveLocalProfitLine()
        {
            try
            {
                int row = (int)((NamedValue)this.Task)["ROW"];
                // The local counterpart: remove the row through the facade, then recompute only
                // the local total.
                this.CreateProfitBF().RemoveLocalProfitLine(ref _dataSet, row);
                this.profitHandler.CaculateTotalLocalProfit();
                this.NotifyCellChange(order);
                this.recorder.Record();
                return OK;
            }
            catch (UFBizException ubx)
            {
                this.Undo();
                SetErrorToTaskResult(ubx);
                return OK;
            }
            catch (ApplicationException axe)
            {
                this.Undo();
                this.WriteErrorLog(axe);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.RemoveLineFail", axe));
                return OK;
            }
            catch (Exception e)
            {
                this.Undo();
                this.WriteFatalLog(e);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.RemoveLineFail", e));
                return OK;
            }
        }

        [SelsaRo.U8.Framework.UIProcess.Task("SetFasionDomToOrder")]
        public string SetFasionDomToOrder()
        {
            try
            {
                // Handlers are detached first; AddRows detaches them again, and the finally block
                // attaches them again.
                UnBindingEvents();
                // Without xmlData nothing changes, but the current data is still returned to the
                // UI.
                if (task.Contains("xmlData"))
                {
                    string xmlData = task.GetProperty("xmlData").ToString();


                    // All existing detail lines are deleted, walking from the end so that deleting
                    // a row does not shift the indexes still to be visited.
                    int rowcnt = this.detailTable.PrimaryView.Count;
                    for (int i = rowcnt - 1; i > -1; i--)
                    {
                        this.detailTable.PrimaryView[i].Delete();
                    }
                    XmlDocument detailDom = new XmlDocument();
                    // With XmlResolver set to null, external resources referenced by the document
                    // are not resolved while it loads.
                    detailDom.XmlResolver = null;
                    detailDom.LoadXml(xmlData);
                    // Rows are z:row elements of rowset XML, matched through the prefixes
                    // registered in xmlNM.
                    XmlNodeList nodeList = detailDom.SelectNodes("//z:row", xmlNM);
                    int count = nodeList.Count;
                    if (count > 0)
                    {
                        // AddRows appends count lines in one go and returns the index of the first
                        // one.
                        int startRow = AddRows(count);
                        for (int i = 0; i < count; i++)
                        {
                            OrderDetailItem detailItem = order.orderDetail[startRow++];
                            for (int j = 0; j < nodeList[i].Attributes.Count; j++)
                            {
                                // Every attribute is copied except autoid and guids, which keep
                                // the values AddRows gave them; attributes with no matching detail
                                // column are skipped. Values are written through
                                // ConvertItemData.SetValue at index i of the detail table.
                                if (nodeList[i].Attributes.Item(j).Name != "autoid" && nodeList[i].Attributes.Item(j).Name != "guids" && (this.detailTable.InnerTable as DataTable).Columns.Contains(nodeList[i].Attributes.Item(j).Name))
                                {
                                    ConvertItemData.SetValue(_data.Tables[GetDetailTablename()], i, nodeList[i].Attributes.Item(j).Name, nodeList[i].Attributes.GetNamedItem(nodeList[i].Attributes.Item(j).Name).Value);
                                }
                            }
                        }
                        // Changed cells are accepted once, after the whole import.
                        detailTable.AcceptChangedCells();
                    }
                }
                base.SetDataToResult(this._data);
                return OK;
            }
            catch (Exception ue)
            {
                // Any failure, including malformed XML, is reported under ERROR and the task still
                // returns OK. No Undo runs here, so lines deleted above stay deleted.
                this.TaskResult.AddError("ERROR", ue.Message);
                return OK;
            }
            finally
            {
                this.BindingEvents();
            }
        }

        private XmlNamespaceManager xmlNM
        {
            get
            {
                if (this._xmlNM == null)
                {
                    // Only the reader's NameTable is used, to seed the namespace manager. The four
                    // prefixes registered below are the ones rowset XML uses, with z for row
                    // elements.
                    XmlTextReader xmlReadernew = new XmlTextReader("myfile.xml");
                    this._xmlNM = new XmlNamespaceManager(xmlReadernew.NameTable);

                    this._xmlNM.AddNamespace("s", "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
                    this._xmlNM.AddNamespace("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
                    this._xmlNM.AddNamespace("rs", "urn:schemas-microsoft-com:rowset");
                    this._xmlNM.AddNamespace("z", "#RowsetSchema");
                }
                return _xmlNM;
            }
        }

        private int AddRows(int rowCount)
        {
            // The facade adds one detail line and returns its index. That line's cells are
            // accepted and the line then serves as the template for the rest.
            ICommonVoucherBF bf = GetCommonVoucherBF();
            int startRow = bf.AddDetail(ref this._dataSet);
            _data.Tables[GetDetailTablename()].PrimaryView[startRow].AcceptChangedCells();
            UnBindingEvents();
            // Both this controller's handlers and the data set's inner events are detached before
            // raw DataRows are added, so the copies go straight into the inner DataTable without
            // any change handling.
            this._dataSet.UnBindInnerEvents();
            DataRow rowtemp = this._dataSet.Tables[this.GetDetailTablename()].PrimaryView[startRow].Row.InnerRow as DataRow;
            string guidColumn = "guids";
            string numberColumn = string.Empty;
            int number = 1;
            // The numbering column depends on the object ID: ex23 uses irowno, ex24 and ex25 use
            // iconsignmentrowno, and any other ID gets no numbering. This controller returns EX23,
            // so irowno applies.
            switch (GetObjectID().ToLower())
            {
                case "ex23":
                    numberColumn = "irowno";
                    break;
                case "ex24":
                case "ex25":
                    numberColumn = "iconsignmentrowno";
                    break;
            }

            if (numberColumn != string.Empty)
            {
                // Numbering continues from the template's own value; int.Parse throws if that
                // value is empty.
                number = int.Parse(rowtemp[numberColumn].ToString());
            }

            DataTable dataTable = this._dataSet.Tables[this.GetDetailTablename()].InnerTable as DataTable;

            // rowCount - 1 copies are added because the template is already the first row.
            // Example: rowCount 3 with template irowno 5 adds two rows numbered 6 and 7, each with
            // a new guid and otherwise the same values. rowCount 1 adds nothing.
            for (int i = 0; i < (rowCount - 1); i++)
            {
                DataRow row = dataTable.NewRow();
                row.ItemArray = rowtemp.ItemArray;
                row[guidColumn] = System.Guid.NewGuid().ToString();

                if (numberColumn != string.Empty)
                {
                    row[numberColumn] = ++number;
                }
                dataTable.Rows.Add(row);
            }
            // Events are left detached on return; both callers attach them again in their finally
            // blocks.
            UnBindingEvents();
            this._data.UnBindInnerEvents();
            return startRow;
        }

        [SelsaRo.U8.Framework.UIProcess.Task("SetFasionRetDomToOrder")]
        public string SetFasionRetDomToOrder()
        {
            try
            {
                UnBindingEvents();
                if (task.Contains("xmlData"))
                {
                    string xmlData = task.GetProperty("xmlData").ToString();

                    XmlDocument detailDom = new XmlDocument();
                    detailDom.XmlResolver = null;
                    detailDom.LoadXml(xmlData);
                    // This variant selects unprefixed row elements, so it reads XML without the
                    // rowset namespace.
                    XmlNodeList nodeList = detailDom.SelectNodes("//row", xmlNM);
                    int count = nodeList.Count;


                    if (count > 0)
                    {
                        int startRow = AddRows(count);
                        // i runs from 1 to count, and node i - 1 fills the next new line, starting
                        // at startRow.
                        for (int i = 1; i < count + 1; i++)
                        {
                            OrderDetailItem detailItem = order.orderDetail[startRow++];
                            // cinvcode and all ten free items must exist as attributes.
                            // GetNamedItem returns null for a missing one, the Value access then
                            // throws, and the generic catch reports the failure.
                            detailItem.cinvcode = nodeList[i - 1].Attributes.GetNamedItem("cinvcode").Value;
                            detailItem.cfree1 = nodeList[i - 1].Attributes.GetNamedItem("cfree1").Value;
                            detailItem.cfree2 = nodeList[i - 1].Attributes.GetNamedItem("cfree2").Value;
                            detailItem.cfree3 = nodeList[i - 1].Attributes.GetNamedItem("cfree3").Value;
                            detailItem.cfree4 = nodeList[i - 1].Attributes.GetNamedItem("cfree4").Value;
                            detailItem.cfree5 = nodeList[i - 1].Attributes.GetNamedItem("cfree5").Value;
                            detailItem.cfree6 = nodeList[i - 1].Attributes.GetNamedItem("cfree6").Value;
                            detailItem.cfree7 = nodeList[i - 1].Attributes.GetNamedItem("cfree7").Value;
                            detailItem.cfree8 = nodeList[i - 1].Attributes.GetNamedItem("cfree8").Value;
                            detailItem.cfree9 = nodeList[i - 1].Attributes.GetNamedItem("cfree9").Value;
                            detailItem.cfree10 = nodeList[i - 1].Attributes.GetNamedItem("cfree10").Value;
                            // ftaxprice must exist as an attribute, but an empty value keeps the
                            // line's current price. fquantity must hold a decimal string, or
                            // Convert.ToDecimal throws.
                            if (nodeList[i - 1].Attributes.GetNamedItem("ftaxprice").Value.ToString() != string.Empty)
                            {
                                detailItem.ftaxprice = Convert.ToDecimal(nodeList[i - 1].Attributes.GetNamedItem("ftaxprice").Value);
                            }
                            detailItem.fquantity = Convert.ToDecimal(nodeList[i - 1].Attributes.GetNamedItem("fquantity").Value);
                        }
                    }
                    // Unlike SetFasionDomToOrder, existing lines are kept and the imported ones
                    // are appended. AcceptChangedCells runs even when no rows were found.
                    detailTable.AcceptChangedCells();
                }
                base.SetDataToResult(this._data);
                return OK;
            }
            catch (Exception ue)
            {
                this.TaskResult.AddError("ERROR", ue.Message);
                return OK;
            }
            finally
            {
                this.BindingEvents();
            }
        }

        protected override string GetCategoryID()
        {
            // Fixed category ID of this voucher type, handed to the base class as it stands.
            return "06a166a4-9166-4ba8-b214-763f8792f5fb";
        }

        protected override Hashtable GetDataSourceName()
        {
            // Maps each logical table name used by this controller to its data source name. The
            // keys match the tables read in SetDataToResult, plus OrderList.
            Hashtable hashname = new Hashtable();
            hashname.Add(GetHeaderTableName(), "v_ex_order");
            hashname.Add(GetDetailTablename(), "v_ex_orderdetail");
            hashname.Add("FaceMark", "v_ex_mark_face");
            hashname.Add("SideMark", "v_ex_mark_side");
            hashname.Add("ProfitMain", "v_ex_profit");
            hashname.Add("ForeignProfit", "v_ex_profit_charge_f");
            hashname.Add("LocalProfit", "v_ex_profit_charge");                     //本位币费用
            hashname.Add("OrderAssistant", "v_ex_orderassistant");

            hashname.Add("OrderList", "v_ex_orderlist");

            return hashname;
        }

        protected override void BindingEvents()
        {
            // Unbinding first keeps each handler attached at most once, even when BindingEvents is
            // called several times in a row.
            UnBindingEvents();
            if (this.headerTable != null)
            {
                this.headerTable.ColumnChanged += this.headerColumnChanged;
                this.headerTable.ColumnChanging += this.headerColumnChanging;
            }
            if (this.detailTable != null)
            {
                this.detailTable.ColumnChanged += this.detailColumnChanged;
                this.detailTable.ColumnChanging += this.detailColumnChanging;
            }

            // A new ProfitHandler binds its events when it is built; it is kept to unbind them.
            this._boundProfitHandler = this.profitHandler;
            base.BindingEvents();
        }

        protected override void UnBindingEvents()
        {
            if (this.headerTable != null)
            {
                this.headerTable.ColumnChanged -= this.headerColumnChanged;
                this.headerTable.ColumnChanging -= this.headerColumnChanging;
            }
            if (this.detailTable != null)
            {
                this.detailTable.ColumnChanged -= this.detailColumnChanged;
                this.detailTable.ColumnChanging -= this.detailColumnChanging;
            }

            // Only the handler captured at binding time is detached; handlers created by later
            // profitHandler reads are not tracked here.
            if (this._boundProfitHandler != null)
            {
                this._boundProfitHandler.UnBindingEvents();
                this._boundProfitHandler = null;
            }
            base.UnBindingEvents();
        }

        /// <summary>
        /// Runs after a header column changes. The new value is read from ProposedValue, and
        /// dependent columns are written straight into e.Row.
        /// </summary>
        protected virtual void OnHeaderColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {

            switch (e.ColumnName)
            {
                case "ifarecontrolid":
                    {
                        // A fare-control change resets the type id to 0 and writes the matching
                        // ex_farecontroltype enum text.
                        e.Row["ifarecontroltypeid"] = 0;
                        e.Row["cfarecontroltype"] = GetEnumDataValue("ex_farecontroltype", short.Parse(e.Row["ifarecontroltypeid"].ToString()));
                        break;
                    }
                // 此2个字段change后修改价格条款备注
                case "caportenglish":
                case "csportenglish":
                    {
                        // Changes to the port English names refresh the incoterm remark for that
                        // column.
                        SetIncotermRemark(e.ColumnName);
                        break;
                    }
                case "fsummoney":
                    {

                        // The total amount is spelled out in Chinese and in English, and the
                        // English form uses the row's cexch_code. Commission, FOB, price and
                        // statistic amounts are then recomputed in that order, at header level
                        // (row -1).
                        e.Row["cchinesesummoney"] = UpperCaseConvert.ConvertToChinese((e.ProposedValue).ToString());
                        e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish((e.ProposedValue).ToString(), e.Row["cexch_code"].ToString());
                        this.ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                        this.SetFoBMoney();
                        this.PriceCalculate(-1, e.ColumnName, e.ProposedValue);
                        CalculateStatisticMoney();
                        break;

                    }
                case "fexchrate":
                    {
                        // An exchange-rate change recalculates prices with row 0, then commission
                        // at header level, then statistics.
                        this.PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, 0, e.ProposedValue, this._data));
                        this.ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                        CalculateStatisticMoney();
                        break;
                    }

                case "fgeneralcomrate":
                    {
                        // A general commission rate change recomputes commission and FOB before
                        // refreshing the incoterm remark.
                        this.ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                        this.SetFoBMoney();
                        SetIncotermRemark(e.ColumnName);
                        break;
                    }
                case "cexch_name":
                    {
                        // A currency name change refreshes currency data, re-prices every line
                        // (the price query includes the currency name) and recalculates
                        // statistics.
                        CurrencyChanged(e.ColumnName, e.ProposedValue);                    
                        SetDetailInventoryPrice();                       
                        CalculateStatisticMoney();
                        break;
                    }
                case "cexch_code":
                    {
                        // An empty currency code leaves the English amount as it is; otherwise the
                        // amount is spelled out again from the current fsummoney in the new
                        // currency.
                        if ((e.ProposedValue).ToString() != string.Empty)
                        {
                            e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish(e.Row["fsummoney"].ToString(), (e.ProposedValue).ToString()); //币种参照时计算合计英文大写
                        }
                        break;
                    }
                case "cquotationcodes":
                    {
                        // A change to the quotation code list is checked against the lines'
                        // cquotationcode values.
                        CheckReferSourceCode("cquotationcodes",e.ProposedValue,"cquotationcode");
                    }
                    break;
                case "fgeneraloverflowrange":
                    {
                        // A new general overflow range is carried over by CarryOverFlowRange.
                        CarryOverFlowRange();
                        break;
                    }

            }
        }

        /// <summary>
        /// Runs after a detail column changes. e.Row is a table row, so cases that need a row index
        /// get it from GetRowIndex first.
        /// </summary>
        protected virtual void OnDetailColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            int row;
            switch (e.ColumnName)
            {
                // 此4个字段影响订单明细表的行金额 主框币行金额及金额合计、主框币金额合计
                case "ffreight":
                case "finsurance":
                case "fcost":
                case "fnatcommoney":
                    {
                        row = this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                        // Freight, insurance, cost and native commission edits recalculate the
                        // line's price, passing the current cell value, the section label
                        // QuotationDetail and _dataSet.
                        this.PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, row, "QuotationDetail", e.Row[e.ColumnName], this._dataSet));
                        break;
                    }
                case "icomruleid":
                    {
                        // The rule text is filled only when a rule id is present; a DBNull id
                        // leaves ccomrule unchanged.
                        if (e.Row["icomruleid"] != System.DBNull.Value)
                        {
                            e.Row["ccomrule"] = GetEnumDataValue("ex_comrule", short.Parse(e.Row["icomruleid"].ToString()));
                        }
                        break;
                    }
                case "fchangrate":
                    {
                        row = this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                        //行换算率变动主计量单位数量改变
                        this.ComUnitConvert(row, e.ColumnName, e.ProposedValue);
                        this.ComissionCalculate(row, e.ColumnName, e.ProposedValue);
                        break;
                    }
                case "iconfigstatusid":
                    if (e.Row["iconfigstatusid"] != System.DBNull.Value)
                    {
                        // The configuration status text follows its id through the ex_configstatus
                        // enum, but only when the id is not DBNull.
                        e.Row["cconfigstatus"] = GetEnumDataValue("ex_configstatus", short.Parse(e.Row["iconfigstatusid"].ToString()));
                    }
                    break;
                case "ccomrule": //佣金规则重算
                    {
                        this.ComissionCalculate(this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                        break;
                    }
                case "fpackqty":
                    {
                        // Pack quantity drives both the pack parameters and the volume, in that
                        // order.
                        this.CalculatePackParameter(e.Row, e.ColumnName, e.ProposedValue);
                        this.VolumeCalculate(this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                        break;
                    }
                case "ftaxmoney":
                case "ffobmoney":
                    {
                        // 修改行金额需重算该条记录的佣金
                        this.ComissionCalculate(this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                        break;
                    }
                case "ftaxrate":
                    {
                        // A tax rate edit recalculates prices for the row's table index with the
                        // proposed rate.
                        this.PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail),
                            GetDetailTablename(), e.ProposedValue, this._data));
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs before a header column changes; an exception thrown here propagates to whatever
        /// code is setting the value.
        /// </summary>
        protected virtual void OnHeaderColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // Changes replayed by Undo skip validation, so restoring an earlier value is never
            // blocked by these checks.
            if (recorder.Undoing)
                return;
            // Clearing a header value to null or DBNull is not checked for negativity.
            if (e.ProposedValue == null || e.ProposedValue is DBNull)
            {
                return;
            }
            CheckHeaderNegative(GetHeaderTableName(), e.ColumnName, e.ProposedValue);
        }

        protected virtual void OnDetailColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // Undo replays skip all detail checks. Otherwise the negativity check runs first, then
            // the pre-keep lock, then the column-specific checks, and any of them may throw.
            if (recorder.Undoing)
                return;
            // Unlike the header handler, null and DBNull values are still passed to the negativity
            // check here.
            CheckBodyNegative(GetDetailTablename(), e.ColumnName, e.ProposedValue);
            PreKeepEditCheck(e);
            switch (e.ColumnName)
            {
                case "ftaxprice":
                case "fprice":
                    {
                        // Edits to either price column are checked against the user's price-change
                        // permission for that row.
                        this.CheckChangPriceAuth(this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                        break;
                    }
                case "ffobmoney":
                    {
                        // A FOB amount goes through CheckNumNoSmallThanZero unless binvtype is 1,
                        // and a DBNull binvtype also skips the check. Example: binvtype 0 with -5
                        // is checked, while binvtype 1 with -5 is not.
                        if (e.Row["binvtype"] != DBNull.Value
                            && Convert.ToInt32(e.Row["binvtype"]) != 1)//订单明细增加“货物类型”后，货物类型为“赠品时”订单允许FOB金额为负
                        {
                            CommonRule.CheckNumNoSmallThanZero(GetDetailTablename(), e.ColumnName, e.ProposedValue);
                        }
                        break;
                    }
            }
        }


        protected virtual void PreKeepEditCheck(UFDataColumnChangeEventArgs e)
        {
            // Lines with a positive fprekeepchdqty cannot change their inventory at all. They also
            // cannot change a free item that IsConfigFreeItem reports as a configuration item;
            // other free items stay editable.
            switch (e.ColumnName)
            {
                case "cinvcode":
                case "cinvname":
                    if (this.IsPreKeep(e))
                    {
                        throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.CannotEditForPreKeep");
                    }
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
                    if (this.IsPreKeep(e)
                        && this.IsConfigFreeItem(e))
                    {
                        throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.CannotEditForPreKeep");
                    }
                    break;
                default:
                    break;
            }
        }

        private bool IsPreKeep(UFDataColumnChangeEventArgs e)
        {
            // DBNull or zero means the line is not pre-kept; only a positive fprekeepchdqty
            // counts.
            object fPreKeepChdqty = e.Row["fprekeepchdqty"];
            if (fPreKeepChdqty != System.DBNull.Value
                && System.Convert.ToDecimal(fPreKeepChdqty) > 0)
            {
                return true;
            }
            return false;
        }

        private bool IsConfigFreeItem(UFDataColumnChangeEventArgs e)
        {
            string code = e.Row["cinvcode"].ToString();
            string str = "cfree";
            // The free-item number is the text after "cfree": cfree3 gives 3 and cfree10 gives 10.
            // The Inventory rule then answers for the row's current inventory code.
            int index = int.Parse(e.ColumnName.Substring(str.Length));
            IConfigFreeItem configFree = new Inventory(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext, GetInventoryIBF());
            return configFree.IsConfigFreeItem(code, index);
        }
        #region ILockableController 接口实现
        [SelsaRo.U8.Framework.UIProcess.Task("Lock")]
        public virtual string Lock()
        {
            try
            {
                LogInfo.Log("efficiency test-SimpleVoucherControllorBase.Save begin");
                ILockableBF migrativeBF = this.CreateBF() as ILockableBF;
                // The lock arguments carry the header id, code, ufts and current user.
                LockArgs larges = this.GetLockArgs(true);

                // Events are detached only around the facade call; they are attached again before
                // clocker and ufts are written below.
                this.UnBindingEvents();
                try
                {
                    migrativeBF.LockVoucher(ref larges, this._dataSet);
                }
                finally
                {
                    this.BindingEvents();
                }
                // On success the header records the lock holder and the ufts returned by the
                // facade.
                this._dataSet.Tables[this.GetHeaderTableName()].Rows[0]["clocker"] = larges.UserName;
                //锁单也会刷新客户端缓冲 需赋ufts值
                this._dataSet.Tables[this.GetHeaderTableName()].Rows[0]["ufts"] = larges.ufts;
                // NotifyCellChange receives Tables[0], the first table of the data set.
                NotifyCellChange(this._dataSet.Tables[0]);
                return OK;
            }
            catch (UFBizException ufe)
            {
                // Business errors are reported with their own message; any other failure is
                // wrapped with the LOCKFAIL resource. The task returns OK in every case.
                base.TaskResult.AddError("ERROR", ufe.Message);
                return OK;
            }
            catch (Exception e)
            {
                UFBizException ue = new UFBizException(
                    "SelsaRo.U8.EX.CommonErrNameRes"
                    , "", "SELSARO.U8.IM.COMMON.LOCKFAIL", e);
                base.TaskResult.AddError("ERROR", ue.Message);
                return OK;
            }
        }

        [SelsaRo.U8.Framework.UIProcess.Task("UnLock")]
        public virtual string UnLock()
        {
            try
            {
                LogInfo.Log("efficiency test-SimpleVoucherControllorBase.Save begin");
                ILockableBF migrativeBF = this.CreateBF() as ILockableBF;
                LockArgs larges = this.GetLockArgs(false);

                this.UnBindingEvents();
                try
                {
                    migrativeBF.UnLockVoucher(ref larges, this._dataSet);
                }
                finally
                {
                    this.BindingEvents();
                }
                // Unlocking clears clocker and stores the ufts returned by the facade.
                this._dataSet.Tables[this.GetHeaderTableName()].Rows[0]["clocker"] = "";
                this._dataSet.Tables[this.GetHeaderTableName()].Rows[0]["ufts"] = larges.ufts;
                NotifyCellChange(this._dataSet.Tables[0]);
                return OK;
            }
            catch (UFBizException ufe)
            {
                base.TaskResult.AddError("ERROR", ufe.Message);
                return OK;
            }
            catch (Exception e)
            {
                UFBizException ue = new UFBizException(
                    "SelsaRo.U8.EX.CommonErrNameRes"
                    , "", "SELSARO.U8.IM.COMMON.UNLOCKFAIL", e);
                // Failures other than business errors are wrapped with the UNLOCKFAIL resource and
                // reported under ERROR.
                base.TaskResult.AddError("ERROR", ue.Message);
                return OK;
            }
        }

        protected virtual void LockValidate(bool bLock)
        {
        }

        private LockArgs GetLockArgs(bool bAudit)
        {
            LockArgs larges = new LockArgs();
            // All values come from header row 0; Convert.ToInt32 throws if id is DBNull.
            larges.ID = System.Convert.ToInt32(_data.Tables[GetHeaderTableName()].Rows[0]["id"]);
            larges.cCode = _data.Tables[GetHeaderTableName()].Rows[0]["ccode"].ToString();
            larges.ufts = _data.Tables[GetHeaderTableName()].Rows[0]["ufts"].ToString();
            // login is cast to _clsLogin to read the user name.
            larges.UserName = ((_clsLogin)login).cUserName;
            return larges;
        }
        #endregion

        public override object CreateFS()
        {
            // The filter string object is built over a LoginService for the calling context, and a
            // new one is created on each call.
            LoginService loginsvr = new LoginService(
                LoginProductContext.ProductContext.calledContext);

            OrderFilterString filter = new OrderFilterString(loginsvr);

            return filter;
        }
    }
}
