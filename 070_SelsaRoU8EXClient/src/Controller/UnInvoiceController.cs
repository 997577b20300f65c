/*
 * Drives the client side of one invoice voucher type: it reacts to edits in the header and detail
 * tables, decides which cells may be edited, and supplies the shared voucher base class with this
 * voucher's services, tables, views, number checks and copied fields. The constructor builds four
 * column event handlers once. BindingEvents hooks them onto the header and detail tables of _data,
 * and UnBindingEvents removes them. ColumnChanging handlers check a value before it is stored,
 * while the ColumnChanged handlers and the PropertyChanged overrides recompute price, commission,
 * FOB and gathering plan data from the new value. When this voucher is generated from a source
 * voucher, the GetVoucherCodeField and Get…GenerateFields overrides name the columns to fill, and
 * AfterRefer then adjusts the credit and gathering plan fields.
 */
using System;

using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.Rule;
using Rule = SelsaRo.U8.EX.Framework.Rule;

using SelsaRo.U8.EX.Server.BusinessFacade;


namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// Gets its voucher workflow from CommonVoucherControllerBase, which calls the overrides below.
    /// The members _data, _dataSet, headerView, detailView, headerTable, detailTable, taskResult,
    /// recorder and enumdata are used here but not declared in this class, so they come from that
    /// base.
    /// </summary>
    public class UnInvoiceController : CommonVoucherControllerBase
    {
        #region 数据变化事件绑定
        /// <summary>
        /// The four handlers are kept in fields so that UnBindingEvents can detach the same
        /// delegates that BindingEvents attached. A ColumnChanged handler runs after a value is
        /// stored and recomputes dependent columns. A ColumnChanging handler runs before the value
        /// is stored, and an exception thrown there stops the edit.
        /// </summary>
        private UFDataColumnChangeEventHandler detailColumnchangedEvent;
        private UFDataColumnChangeEventHandler headerColumnchangedEvent;

        private UFDataColumnChangeEventHandler detailColumnchangingEvent;
        private UFDataColumnChangeEventHandler headerColumnchangingEvent;
        #endregion

        #region 方法
        /// <summary>
        /// 构造器
        /// </summary>
        public UnInvoiceController()
        {
            // Each handler is created once per controller, and every later bind and unbind reuses
            // these instances. Assigning new delegates between a bind and an unbind would leave
            // the old subscriptions attached to the tables.
            detailColumnchangedEvent = new UFDataColumnChangeEventHandler(unInvoiceDetail_ColumnChanged);
            headerColumnchangedEvent = new UFDataColumnChangeEventHandler(unInvoiceHeader_ColumnChanged);

            detailColumnchangingEvent = new UFDataColumnChangeEventHandler(unInvoiceDetail_ColumnChanging);
            headerColumnchangingEvent = new UFDataColumnChangeEventHandler(unInvoiceHeader_ColumnChanging);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 销售发票单据服务类服务类
        /// </summary>
        public UnInvoiceBF BF
        {
            // Each read creates a new UnInvoiceBF, gives it the login context and stores it in
            // _unInvoiceBF. The field therefore holds only the instance from the latest read.
            // CreateBF and CreateMarkBF both read this property, so each call gets its own service
            // object.
            get
            {
                _unInvoiceBF = new UnInvoiceBF();
                LoginProductContext.SetContext(_unInvoiceBF);
                return _unInvoiceBF;
            }

        }

        /// <summary>
        /// 销售发票单据查询
        /// </summary>
        public UnInvoiceQueryBF QueryBF
        {
            // Works like BF: every read creates a new UnInvoiceQueryBF, sets its login context,
            // stores it in _queryBF and returns it. CreateQueryBF returns this property.
            get
            {
                _queryBF = new UnInvoiceQueryBF();
                LoginProductContext.SetContext(_queryBF);
                return _queryBF;
            }
        }

        /// <summary>
        /// 销售发票单据id
        /// </summary>
        public string ObjectID
        {
            // Returns the same code as GetObjectID. GetObjectID is the value passed into
            // GatheringPlanRule, so if the code changes, both places need the same new value.
            get
            {
                return "EX27";
            }
        }


        /// <summary>
        /// 销售发票单
        /// </summary>
        public UnInvoice UnInvoice
        {
            get
            {
                // The 'as' cast gives null when _data is not an UnInvoice. BindingEvents and
                // UnBindingEvents read UnInvoice.unInvoiceHeader right after checking only that
                // _data is not null, so they need _data to be of this type.
                return (_data as UnInvoice);
            }
        }
        #endregion

        #region 变量
        /// <summary>
        /// Written only by the BF and QueryBF getters. Each getter overwrites its field with a new
        /// instance on every read.
        /// </summary>
        private UnInvoiceBF _unInvoiceBF;
        private UnInvoiceQueryBF _queryBF;
        #endregion

        #region 重载方法部分

        /// <summary>
        /// Runs after this voucher has been filled from a source voucher, and fixes up the credit
        /// fields in the first header row. Both ccredit assignments look up text from the
        /// ex_boolean enumeration, so the display column matches the flag. Example: a copied header
        /// with bcredit 1 ends with bcredit 0 and the False text. A header with bcredit 0 and plan
        /// code "P1" ends with bcredit 1, the True text and the details of plan P1.
        /// </summary>
        protected override void AfterRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            // The base copy runs first, so headerView[0] already holds the copied values when the
            // checks below read them.
            base.AfterRefer(SourceObjectID, DestObjectID, sourceId);

            // The flag is compared as text, so only a stored value whose string form is "1" takes
            // this branch. When it does, the gathering plan branch is skipped even if a plan code
            // is present.
            if (headerView[0]["bcredit"].ToString() == "1")
            {
                headerView[0]["bcredit"] = 0;
                headerView[0]["ccredit"] = enumdata.GetEnumDataValue("ex_boolean", Convert.ToInt16(EnumEXBoolean.False));
            }
            else if (headerView[0]["cgatheringplan"].ToString() != String.Empty)
            {
                // Reached only when bcredit is not "1" and the plan code is not empty. An empty
                // plan code leaves both credit columns as they were copied.
                headerView[0]["bcredit"] = 1;
                headerView[0]["ccredit"] = GetEnumDataValue("ex_boolean", Convert.ToInt16(EnumEXBoolean.True));

                //设置单据中的收款信息
                Framework.CommonArchives.BF.GatheringPlanBF gatheringService = new SelsaRo.U8.EX.Framework.CommonArchives.BF.GatheringPlanBF();
                // As everywhere in this file, a service built with new receives the login context
                // before any rule uses it.
                LoginProductContext.SetContext(gatheringService);
                Framework.Rule.GatheringPlanRule gatheringRule = new SelsaRo.U8.EX.Framework.Rule.GatheringPlanRule(this.GetObjectID(), _dataSet,
                      LoginProductContext.ProductContext.calledContext, gatheringService, this.enumdata);
                // Passes the column name with the plan code that is now in the header, so the rule
                // can fill the voucher's gathering fields for that plan.
                gatheringRule.SetGatheringInfoToVoucher("cgatheringplan", headerView[0]["cgatheringplan"].ToString());

            }
        }

        /// <summary>
        /// The base class uses this to get the voucher's service object. The result is the same
        /// kind of object as CreateMarkBF returns, but a separate instance, because each read of BF
        /// creates one.
        /// </summary>
        public override object CreateBF()
        {
            return BF;
        }

        /// <summary>
        /// Returns a new query service, set up with the login context, on each call.
        /// </summary>
        public override object CreateQueryBF()
        {
            return QueryBF;
        }

        /// <summary>
        /// UnInvoiceBF is returned where IMarkBF is declared, so the invoice service also acts as
        /// this voucher's mark service.
        /// </summary>
        public override SelsaRo.U8.EX.ServerInterface.BF.IMarkBF CreateMarkBF()
        {
            return BF;
        }

        /// <summary>
        /// The voucher code that GatheringPlanRule receives in AfterRefer, in GetCellEditState and
        /// in the header ColumnChanged handler. ObjectID returns the same literal.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX27";
        }

        /// <summary>
        /// This name is the key BindingEvents and UnBindingEvents use in _data.Tables for the
        /// detail table. It is also the first key in GetDataSourceName.
        /// </summary>
        protected override string GetDetailTablename()
        {
            return UnInvoiceDetail.DETAIL_TABLE_NAME;
        }

        /// <summary>
        /// Header table name, used the same way as the detail name for event binding and data
        /// source lookup.
        /// </summary>
        protected override string GetHeaderTableName()
        {
            return UnInvoiceHeader.HEADER_TABLE_NAME;
        }

        /// <summary>
        /// Attaches the four handlers, then lets the base class bind its own. With no data loaded
        /// it does nothing. A table's handlers are attached only when the matching UnInvoice
        /// section is not null.
        /// </summary>
        protected override void BindingEvents()
        {
            if (_data == null) return;

            // Detaching first means repeated calls to BindingEvents leave exactly one subscription
            // per handler. Without it, each handler would run once for every bind, and
            // recalculations would repeat.
            this.UnBindingEvents();

            if (this.UnInvoice.unInvoiceHeader != null)
            {

                // ColumnChanged drives recalculation and ColumnChanging drives validation. Both
                // are attached, so a header edit is checked before it is stored and recalculated
                // after.
                _data.Tables[UnInvoiceHeader.HEADER_TABLE_NAME].ColumnChanged += headerColumnchangedEvent;
                _data.Tables[UnInvoiceHeader.HEADER_TABLE_NAME].ColumnChanging += headerColumnchangingEvent;

            }

            if (this.UnInvoice.unInvoiceDetail != null)
            {
                _data.Tables[UnInvoiceDetail.DETAIL_TABLE_NAME].ColumnChanged += detailColumnchangedEvent;
                _data.Tables[UnInvoiceDetail.DETAIL_TABLE_NAME].ColumnChanging += detailColumnchangingEvent;
            }

            // The base binding runs after this class's own handlers are attached.
            base.BindingEvents();
        }

        /// <summary>
        /// Mirrors BindingEvents with the same null checks, so it removes only the subscriptions
        /// BindingEvents could have made. Removing a handler that is not attached has no effect on
        /// a .NET event, so calling this before any bind is harmless.
        /// </summary>
        protected override void UnBindingEvents()
        {
            if (_data == null) return;


            if (this.UnInvoice.unInvoiceHeader != null)
            {

                _data.Tables[UnInvoiceHeader.HEADER_TABLE_NAME].ColumnChanged -= headerColumnchangedEvent;
                _data.Tables[UnInvoiceHeader.HEADER_TABLE_NAME].ColumnChanging -= headerColumnchangingEvent;

            }

            if (this.UnInvoice.unInvoiceDetail != null)
            {
                _data.Tables[UnInvoiceDetail.DETAIL_TABLE_NAME].ColumnChanged -= detailColumnchangedEvent;
                _data.Tables[UnInvoiceDetail.DETAIL_TABLE_NAME].ColumnChanging -= detailColumnchangingEvent;
            }
            base.UnBindingEvents();
        }


        /// <summary>
        /// Called with the source data when prices have to be rebuilt. It reads an optional bOutQty
        /// flag from the task, which is false when the task does not carry it, and hands _data and
        /// the source view to GenerateInvoiceRule.
        /// </summary>
        protected override void ReCaculatePrice(SelsaRo.U8.Framework.UIProcess.Task task, UFDataView sourceData)
        {
            bool OutQty = false;
            // SetQuantifyData reads the same task flag to choose which source column fills
            // fquantity, so both steps treat the quantity the same way.
            if (task.Contains("bOutQty"))
                OutQty = Convert.ToBoolean(task.GetProperty("bOutQty"));

            Rule.GenerateInvoiceRule rule = new Rule.GenerateInvoiceRule(_data, sourceData, LoginProductContext.ProductContext.calledContext);
            // Quantities are written before prices are recalculated, so the price step runs on the
            // quantities just set.
            rule.SetUnInvoiceQuantity(OutQty);
            rule.ReCaculateUnInvoicePrice(OutQty);

        }

        /// <summary>
        /// Picks a rule object for the edited column and lets it set the edit state. Columns not
        /// listed in the switch return without touching state, so they keep the value the caller
        /// passed in. Every listed case either returns early or assigns editState before the final
        /// call.
        /// </summary>
        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
            Rule.ICellEditState editState = null;
            switch (columnname)
            {
                //不能修改的数据
                case "coutwhcode":
                // Warehouse columns and the statistic total share the PriceCalculate rule, built
                // from both tables.
                case "coutwhname":
                //表尾的金额，由单据表头的金额带出，不能进行修改
                case "fstatsummoney":
                    {
                        //不能修改的数据
                        editState = new Rule.PriceCalculate(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext);
                        break;
                    }
                // Whether the exchange rate cell is editable is decided by the ForeignCurrency
                // rule, which receives the header table and the foreign currency service.
                case "fexchrate":
                    {
                        //根据规则判断是否可以修改汇级
                        editState = new Rule.ForeignCurrency(this.headerTable, LoginProductContext.ProductContext.calledContext, this.GetForeignCurrencyIBF());
                        break;
                    }
                // Commission columns are decided by the Commission rule from both header and
                // detail data.
                case "fgeneralcommoney":
                case "ccomrule":
                case "fcomrate":
                case "fcomcoefficient":
                case "fcommoney":

                    {
                        //判断佣金相关项是否可以修改
                        editState = new Rule.Commission(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext);
                        break;
                    }
                // Shipping company, insurance vendor, freight and insurance columns, both totals
                // and per-row values, go to the Incoterm rule.
                case "csvenname":
                case "cinsurancevenname":
                case "ffreightsum":
                case "finsurancesum":
                case "bfreighttofare":
                case "binsurancetofare":
                case "finsurance":
                case "ffreight":
                    {
                        //判断是否可以修改
                        editState = new Rule.Incoterm(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext);
                        break;
                    }
                // This group locks some rows outright before the inventory rule is consulted.
                // Order matters: the header type check comes first, then the row's bservice and
                // binvtype flags.
                case "cinvcode":
                case "csacomunitname":
                case "fchangrate":
                case "cbatch":
                    {
                        // A header whose ibustypeid equals 5 makes these four columns read-only on
                        // every row, without consulting any rule. Example: with ibustypeid 5,
                        // editing cinvcode on any row gets Readonly.
                        if ((this as UnInvoiceController).UnInvoice.unInvoiceHeader.ibustypeid == 5)
                        {
                            //如果为费用发票，则表体未到库数量，未到库件数不可以修改
                            state = CellEditState.Readonly;
                            return;
                        }
                        else if (detailView[row]["bservice"].ToString() == "True"
                            || detailView[row]["binvtype"].ToString() == "True")
                        {
                            //如果为费用品或者是折让品
                            //则表体未到库数量，未到库件数，换算率不可以修改
                            state = CellEditState.Readonly;
                            // The two row flags are compared against the text "True", which is how
                            // a boolean cell converts to a string. A row with either flag set is
                            // locked.
                            return;
                        }

                        // Any other row is left to the inventory rule, as in the group below.
                        editState = new Rule.Inventory(this.headerTable, this.detailTable,
                            LoginProductContext.ProductContext.calledContext,
                            this.GetInventoryIBF());
                        // Rows that pass both checks get the same Inventory rule as the next
                        // group.
                        break;
                    }

                // Inventory-related columns such as quantity, prices, dates and overflow range are
                // decided by the Inventory rule with the inventory service.
                case "cincode":
                case "fnum":
                case "dprodate":
                case "dvdate":
                case "fquantity":
                case "fquotedprice":
                case "fprice":
                case "ftaxprice":
                case "foverflowrange":
                    {
                        //货物操作类，主要涉及到币种，汇率等价格数据
                        editState = new Rule.Inventory(this.headerTable, this.detailTable,
                            LoginProductContext.ProductContext.calledContext,
                            this.GetInventoryIBF());
                        break;
                    }
                // Gathering columns use the two-argument GatheringPlanRule constructor, with only
                // the voucher code and _dataSet. The other places in this file also pass the
                // context, a gathering service and the enum data.
                case "cgatheringplan":
                case "cgatheringplanname":
                case "dcreditstart":
                case "icreditdays":
                case "dgatheringdate":
                    {
                        //收款相关操作类，主要是带出相应的收款计划于收款协议相关信息
                        editState = new Rule.GatheringPlanRule(GetObjectID(), _dataSet);
                        break;

                    }
                // Any column not named above is left to whatever state the caller supplied.
                default:
                    return;
            }

            // Each case assigns editState before reaching this call; the read-only group above
            // returns early for locked rows and hands the other rows to the inventory rule.
            editState.GetCellEditState(row, columnname, ref state);
        }

        /// <summary>
        /// Lists the header and detail fields that the base class handles as reference fields,
        /// mostly name columns of looked-up entries such as customer, department, person, ports and
        /// vendors. Each entry pairs a table name with a column name.
        /// </summary>
        protected override SelsaRo.U8.EX.Common.ChangedItems.FieldInfoList
            GetReferenceFields()
        {
            // The list is filled in order. All header entries come first, then two detail entries.
            SelsaRo.U8.EX.Common.ChangedItems.FieldInfoList fieldList = new SelsaRo.U8.EX.Common.ChangedItems.FieldInfoList();

            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CGATHERINGPLAN));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CGATHERINGPLANNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CINSURANCEVENNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CPERSONNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CDEPNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CCUSNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CSSNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CSCNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CPAYNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CSPORTNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CAPORTNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CSVENNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CCUSPERSON));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CSHIPVENNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CSHIPPERSONNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CFREIGHTVENNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CCBVENNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CSTATEXCH_NAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CPROCESSNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CPROCESSDEPNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CPROCESSPERSONNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceHeader.HEADER_TABLE_NAME, UnInvoiceHeader.HEADER_FIELD_CCOMVENNAME));

            // Only the sales unit name and item class name are registered on the detail side.
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceDetail.DETAIL_TABLE_NAME, UnInvoiceDetail.DETAIL_FIELD_CSACOMUNITNAME));
            fieldList.Add(new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(UnInvoiceDetail.DETAIL_TABLE_NAME, UnInvoiceDetail.DETAIL_FIELD_CITEM_CNAME));
            return fieldList;
        }

        /// <summary>
        /// Maps each table key to the database view it is read from. Header and detail use the
        /// table name constants as keys. The other three keys are plain strings.
        /// </summary>
        protected override Hashtable GetDataSourceName()
        {
            Hashtable dataSources = new Hashtable();
            dataSources.Add(UnInvoiceHeader.HEADER_TABLE_NAME, "v_ex_uninvoice");
            dataSources.Add(UnInvoiceDetail.DETAIL_TABLE_NAME, "v_ex_uninvoicedetail");
            // These two keys are the table names SetDataToResult looks up to build the mark XML,
            // so renaming one here also requires the change there.
            dataSources.Add("FaceMark", "v_ex_mark_face");
            dataSources.Add("SideMark", "v_ex_mark_side");
            dataSources.Add("UnInvoiceList", "v_ex_uninvoicelist");
            return dataSources;
        }

        /// <summary>
        /// Maps column names to a NumControlType category for the base class's number checks. A
        /// column missing from this table gets no such check from this map. Both ColumnChanging
        /// handlers call CheckBodyNegative with the table and column of every edit.
        /// </summary>
        protected override Hashtable GetNumCheckFields()
        {
            Hashtable numControlFieldTypeHT = new Hashtable();
            // Exchange rate and commission coefficient use GreaterZero, while the commission rate
            // and header tax rate use NoSmallZero. The two categories are kept apart here.
            numControlFieldTypeHT.Add("fexchrate", NumControlType.GreaterZero);//汇率
            numControlFieldTypeHT.Add("fgeneralcomrate", NumControlType.NoSmallZero);//佣金比例
            numControlFieldTypeHT.Add("fgeneraltaxrate", NumControlType.NoSmallZero);//表头税率
            numControlFieldTypeHT.Add("fcomcoefficient", NumControlType.GreaterZero);//佣金系数

            // Freight, insurance and commission amounts, both per row and as totals, all share the
            // SmallZero category.
            numControlFieldTypeHT.Add("ffreight", NumControlType.SmallZero);//运费
            numControlFieldTypeHT.Add("finsurance", NumControlType.SmallZero);//单价保险
            numControlFieldTypeHT.Add("ffreightsum", NumControlType.SmallZero);//总运费
            numControlFieldTypeHT.Add("finsurancesum", NumControlType.SmallZero);//总保险
            numControlFieldTypeHT.Add("fcommoney", NumControlType.SmallZero);//佣金
            numControlFieldTypeHT.Add("fgeneralcommoney", NumControlType.SmallZero);//佣金

            // Quantity is the only column given NoGreaterZero in this map.
            numControlFieldTypeHT.Add("fquantity", NumControlType.NoGreaterZero);//数量
            numControlFieldTypeHT.Add("foverflowrange", NumControlType.NoSmallZero);//溢装百分比
            numControlFieldTypeHT.Add("ftaxrate", NumControlType.NoSmallZero);//表体税率

            // Both discount rates and the packing rate use GreaterZero, like the exchange rate.
            numControlFieldTypeHT.Add("kl", NumControlType.GreaterZero);//折扣率
            numControlFieldTypeHT.Add("kl2", NumControlType.GreaterZero);//折扣率
            numControlFieldTypeHT.Add("fchangrate", NumControlType.GreaterZero);//箱装量
            return numControlFieldTypeHT;
        }

        /// <summary>
        /// Handles a detail property change in three steps. Price is recalculated first for every
        /// property. Then a property-specific step runs, with unlisted properties passed to the
        /// base class. Finally SetFoBMoney runs for every property, including those the base class
        /// handled.
        /// </summary>
        protected override void DetailPropertyChanged(SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs arg)
        {
            // Runs before the switch, so every detail edit recalculates price, whatever the
            // property.
            PriceCalculate(arg);

            switch (arg.PropertyName)
            {
                // Row numbers are checked with CheckRowNo on the changed row.
                case "irowno":
                    CheckRowNo(arg.Row, "irowno");
                    break;
                case "fcommoney":
                case "ccomrule":
                case "fcomcoefficient":
                case "ccomcriterion":
                case "fcomrate":
                    // Each commission input recomputes that row's commission with the new value.
                    ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                    break;
                case "ffreight":
                case "finsurance":
                    PriceCalculate(arg);
                    break;
                // Quantity changes convert units first and then recompute commission, so
                // commission sees the converted figures.
                case "fquantity":
                    ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);
                    ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                    break;
                // A change in the number of packages converts units first, which can change
                // fquantity, then recomputes commission.
                case "fnum":
                    ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);
                    ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);

                    // Price is then recalculated as if fquantity had changed, using the quantity
                    // now in detailView after the conversion. Example: a change to fnum leads to a
                    // price run keyed on fquantity with whatever quantity ComUnitConvert left in
                    // that row.
                    PriceCalculate(new SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs("fquantity", arg.Row, UnInvoiceDetail.DETAIL_TABLE_NAME, detailView[arg.Row]["fquantity"], _dataSet));
                    break;
                // Both the item class and the item name go through ItemClassChanged with the new
                // value.
                case "citem_class":
                case "citem_cname":
                    ItemClassChanged(arg.Row, arg.PropertyName, arg.NewValue);
                    break;
                // The shipping date check takes the row's index in detailTable, found from the
                // view row's underlying DataRow. The view index and the table index can differ
                // when the view is sorted or filtered.
                case "dshippingdate":
                    CheckComplateDate(GetRowIndex(detailTable,
                    detailView[arg.Row].Row,
                    VoucherSectionType.Detail));
                    break;
                default:
                    // Only properties not handled above reach the base class handling.
                    base.DetailPropertyChanged(arg);
                    break;
            }

            // Runs after every branch, so the FOB money stays in step with whatever the switch
            // changed.
            this.SetFoBMoney();
        }

        /// <summary>
        /// Handles header property changes. Freight and insurance totals recalculate price, the
        /// voucher date updates the currency, an edit of the voucher code throws, credit dates
        /// recheck the accounting date, and everything else goes to the base class.
        /// </summary>
        protected override void HeaderPropertyChanged(SelsaRo.U8.EX.Common.Args.HeaderPropertyChangedArgs arg)
        {
            switch (arg.PropertyName)
            {
                case "ffreightsum":
                case "finsurancesum":
                    {
                        this.PriceCalculate(arg);
                        break;

                    }
                // A new voucher date is passed to CurrencyChanged. The header ColumnChanged
                // handler makes the same call for ddate when the column itself changes.
                case "ddate":
                    {
                        this.CurrencyChanged(arg.PropertyName, arg.NewValue);
                        break;

                    }
                // A change to cunconsignmentcode always throws a UFBizException with the
                // VoucherCodeErr key, the section and the property name. No voucher code edit gets
                // past this handler.
                case "cunconsignmentcode":
                    {
                        throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "",
                            "SelsaRo.U8.EX.Common.VoucherCodeErr", arg.Section, arg.PropertyName);
                    }
                // Either credit date triggers CheckAccDate, which takes no arguments.
                case "dgatheringdate":
                case "dcreditstart":
                    {
                        this.CheckAccDate();
                        break;

                    }
                default:
                    {
                        base.HeaderPropertyChanged(arg);
                        break;

                    }
            }
        }
        /// <summary>
        /// Adds two display strings to the task result after the base class has filled it. A
        /// missing or null data set, or a missing mark table, gives an empty string for that key
        /// instead of an error.
        /// </summary>
        protected override void SetDataToResult(UFDataSet data)
        {
            base.SetDataToResult(data);
            // Both strings start empty, so the two Add calls below run even when no mark data
            // exists.
            string FACEMARKXML = String.Empty, SIDEMARKXML = String.Empty;

            // Tables["FaceMark"] gives null for a missing table, which is why each mark table is
            // tested before conversion.
            if (data != null && data.Tables["FaceMark"] != null)
            {
                FACEMARKXML = ConvertDataForDisplay(data.Tables["FaceMark"]);
            }
            if (data != null && data.Tables["SideMark"] != null)
            {
                SIDEMARKXML = ConvertDataForDisplay(data.Tables["SideMark"]);
            }

            // Both keys are added on every call, with the mark XML or an empty string.
            taskResult.Add("SIDEMARKXML", SIDEMARKXML);
            taskResult.Add("FACEMARKXML", FACEMARKXML);
        }


        /// <summary>
        /// Returns a fixed identifier string that the base class requests through this override.
        /// </summary>
        protected override string GetCategoryID()
        {
            return "b56e3e4a-a1d5-42a8-9cae-521931d52a00";
        }
        #endregion

        #region 事件绑定的方法

        /// <summary>
        /// Runs after a header column is stored. First, a column that GatheringPlanRule counts
        /// toward the accounting baseline date refreshes the gathering info. Then the switch reacts
        /// to specific columns. Writes to other columns of e.Row inside this handler raise
        /// ColumnChanged again for those columns, and the columns written here fall to the default
        /// case.
        /// </summary>
        private void unInvoiceHeader_ColumnChanged(object sender, SelsaRo.U8.Framework.DataModel.UFDataColumnChangeEventArgs e)
        {
            // Runs before the switch. A column that passes this test and is also listed in the
            // first case below has the gathering info set by both blocks.
            if (SelsaRo.U8.EX.Framework.Rule.GatheringPlanRule.BelongingToAccountingBaseLineDate(e.ColumnName))
            {
                //设置单据中的收款信息
                SelsaRo.U8.EX.Framework.CommonArchives.BF.GatheringPlanBF gatheringService = new SelsaRo.U8.EX.Framework.CommonArchives.BF.GatheringPlanBF();
                LoginProductContext.SetContext(gatheringService);
                Framework.Rule.GatheringPlanRule gatheringRule = new SelsaRo.U8.EX.Framework.Rule.GatheringPlanRule(this.GetObjectID(), _dataSet,
                      LoginProductContext.ProductContext.calledContext, gatheringService, this.enumdata);
                gatheringRule.SetGatheringInfoToVoucher(e.ColumnName, e.ProposedValue);
            }

            // e.ProposedValue carries the value just stored, so each case works from the new
            // value.
            switch (e.ColumnName)
            {
                case "cgatheringplan":
                case "cgatheringplanname":
                case "dcreditstart":
                case "icreditdays":
                    {
                        //设置单据中的收款信息
                        SelsaRo.U8.EX.Framework.CommonArchives.BF.GatheringPlanBF gatheringService = new SelsaRo.U8.EX.Framework.CommonArchives.BF.GatheringPlanBF();
                        LoginProductContext.SetContext(gatheringService);
                        Framework.Rule.GatheringPlanRule gatheringRule = new SelsaRo.U8.EX.Framework.Rule.GatheringPlanRule(this.GetObjectID(), _dataSet,
                              LoginProductContext.ProductContext.calledContext, gatheringService, this.enumdata);
                        gatheringRule.SetGatheringInfoToVoucher(e.ColumnName, e.ProposedValue);
                        break;
                    }
                // Changing either port's English name rebuilds the incoterm remark for that
                // column.
                case "caportenglish":
                case "csportenglish":
                    {
                        this.SetIncotermRemark(e.ColumnName);
                        break;
                    }
                // A new total rewrites the Chinese and English amount-in-words columns. The
                // English text also takes the row's currency code. Then it recomputes header
                // commission, FOB money, price and the statistic money, in that order. Row -1
                // marks these calls as header-level rather than tied to a detail row.
                case "fsummoney":
                    //总合计
                    e.Row["cchinesesummoney"] = UpperCaseConvert.ConvertToChinese(e.ProposedValue.ToString());
                    // The English text needs the currency code, so the cexch_code case rebuilds it
                    // when the currency changes.
                    e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish(e.ProposedValue.ToString(), e.Row["cexch_code"].ToString());

                    // Commission is recomputed before SetFoBMoney, and PriceCalculate runs after
                    // it, so each step reads the figures the step before it wrote.
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    this.SetFoBMoney();
                    this.PriceCalculate(-1, e.ColumnName, e.ProposedValue);
                    CalculateStatisticMoney();
                    break;
                // An empty currency code leaves the English amount text unchanged. A non-empty one
                // rebuilds it from the stored fsummoney.
                case "cexch_code":
                    if (e.ProposedValue.ToString() != string.Empty)
                    {
                        e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish(e.Row["fsummoney"].ToString(), e.ProposedValue.ToString());
                    }
                    break;

                case "fexchrate":
                    // The exchange rate goes to PriceCalculate through a DetailPropertyChangedArgs
                    // with row 0 and _data. Header commission and statistic money are then
                    // recomputed with the new rate.
                    this.PriceCalculate(new SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs(e.ColumnName, 0, e.ProposedValue, _data));
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    CalculateStatisticMoney();
                    break;
                // Same CurrencyChanged call as the ddate case in HeaderPropertyChanged.
                case "ddate":
                    this.CurrencyChanged(e.ColumnName, e.ProposedValue);
                    break;
                // A header commission amount recomputes commission and then FOB money.
                case "fgeneralcommoney":
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    this.SetFoBMoney();
                    break;
                // A header commission rate does the same as the amount and also refreshes the
                // incoterm remark.
                case "fgeneralcomrate":
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    this.SetFoBMoney();
                    this.SetIncotermRemark(e.ColumnName);
                    break;
                // The overall overflow range is passed on with CarryOverFlowRange, which takes no
                // arguments.
                case "fgeneraloverflowrange":
                    this.CarryOverFlowRange();
                    break;
               
                   
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs before a detail value is stored. An exception thrown by any check here keeps the
        /// old value. Checks are skipped while the recorder is undoing, so restoring an earlier
        /// value cannot be refused. Null and DBNull proposals are also skipped, so clearing a cell
        /// is never checked here.
        /// </summary>
        private void unInvoiceDetail_ColumnChanging(object sender, SelsaRo.U8.Framework.DataModel.UFDataColumnChangeEventArgs e)
        {
            //撤销重做中不检查
            if (this.recorder.Undoing) return;

            //空格和空值不检查
            if (e.ProposedValue == null || e.ProposedValue == System.DBNull.Value) return;

            // Every non-empty detail edit is checked with the detail table name and column.
            // GetNumCheckFields supplies the table of column categories.
            this.CheckBodyNegative(this.GetDetailTablename(), e.ColumnName, e.ProposedValue);

            switch (e.ColumnName)
            {
                // Price edits also check the change-price permission for the row, found by its
                // index in detailTable.
                case "ftaxprice":
                case "fprice":
                    this.CheckChangPriceAuth(this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                    break;

                // The FOB check runs only when binvtype has a value that does not convert to 1.
                // Rows with binvtype 1, or with no binvtype value, accept any FOB value here.
                case "ffobmoney":
                    //FOB总价 不等于0
                    if (e.Row["binvtype"] != System.DBNull.Value && Convert.ToInt32(e.Row["binvtype"]) != 1)
                        SelsaRo.U8.EX.Framework.Rule.CommonRule.CheckNumNoGreaterThanZero(this.GetDetailTablename(), e.ColumnName, e.ProposedValue);
                    break;
            }
        }

        /// <summary>
        /// Runs after a detail value is stored. It recomputes price, commission and unit figures
        /// for the changed row. Rows are located by their index in detailTable, because the
        /// calculation helpers take an index rather than a DataRow.
        /// </summary>
        private void unInvoiceDetail_ColumnChanged(object sender, SelsaRo.U8.Framework.DataModel.UFDataColumnChangeEventArgs e)
        {
            int row;
            switch (e.ColumnName)
            {
                case "ffreight":
                case "finsurance":
                    row = GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                    // The price call gets the stored cell value, read back from e.Row, and a fixed
                    // section name string.
                    this.PriceCalculate(new SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs(e.ColumnName, row, "QuotationDetail", e.Row[e.ColumnName], _dataSet));
                    break;
                case "icomruleid": //佣金类型
                    // A null id leaves ccomrule as it was. Otherwise the id is parsed as a short
                    // and turned into its text from the ex_comrule enumeration. Writing ccomrule
                    // raises this handler again, and that call reaches the ccomrule case, which
                    // recomputes the row's commission.
                    if (e.Row["icomruleid"] != System.DBNull.Value)
                        e.Row["ccomrule"] = GetEnumDataValue("ex_comrule", short.Parse(e.Row["icomruleid"].ToString()));
                    break;
                // A new packing rate converts units, recomputes commission and then reprices as if
                // fquantity had changed. This follows the same order as the fnum case in
                // DetailPropertyChanged.
                case "fchangrate":
                    row = GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                    ComUnitConvert(row, e.ColumnName, e.ProposedValue);
                    ComissionCalculate(row, e.ColumnName, e.ProposedValue);
                    this.PriceCalculate(new SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs("fquantity", row, UnInvoiceDetail.DETAIL_TABLE_NAME, e.Row["fquantity"], _dataSet));
                    break;
                // Same pattern as icomruleid, using the ex_configstatus enumeration. The
                // cconfigstatus write falls to the default case, so nothing further runs.
                case "iconfigstatusid"://配置属性
                    if (e.Row["iconfigstatusid"] != System.DBNull.Value)
                    {
                        e.Row["cconfigstatus"] = GetEnumDataValue("ex_configstatus", short.Parse(e.Row["iconfigstatusid"].ToString()));
                    }
                    break;
                // Commission rule, FOB total and tax-included money all recompute the row's
                // commission. ccomrule also arrives here indirectly, after an icomruleid change.
                case "ccomrule":
                case "ffobmoney"://FOB总价
                case "ftaxmoney"://含税
                    ComissionCalculate(GetRowIndex(detailTable, e.Row,
                        VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Header counterpart of the detail ColumnChanging handler. It has the same undo and
        /// empty-value guards and runs only the general number check with the header table name.
        /// </summary>
        private void unInvoiceHeader_ColumnChanging(object sender, SelsaRo.U8.Framework.DataModel.UFDataColumnChangeEventArgs e)
        {
            //撤销重做中不检查
            if (this.recorder.Undoing) return;

            //空格和空值不检查
            if (e.ProposedValue == null || e.ProposedValue == System.DBNull.Value) return;

            // Any exception from this check stops the header edit before the value is stored.
            this.CheckBodyNegative(this.GetHeaderTableName(), e.ColumnName, e.ProposedValue);
        }


        /// <summary>
        /// Adds the receiving address, company, contact and container count to the header copy map.
        /// Hashtable.Add throws on a repeated key, so none of these keys may also be added by
        /// another helper that GetHeaderGenerateFields calls.
        /// </summary>
        private void SetReceiveFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CRECEIVEADDRESS, UnInvoiceHeader.HEADER_FIELD_CRECEIVEADDRESS);//收货地址
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CRECEIVECOMPANY, UnInvoiceHeader.HEADER_FIELD_CRECEIVECOMPANY);//发货单位
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CRECEIVEPERSON, UnInvoiceHeader.HEADER_FIELD_CRECEIVEPERSON);//收货联系人
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FCONTAINERQTY, UnInvoiceHeader.HEADER_FIELD_FCONTAINERQTY);//柜数

        }
        /// <summary>
        /// 获取生成单据时要生成的单据号字段
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        /// <returns></returns>
        protected override string GetVoucherCodeField(string SourceObjectID, string DestObjectID)
        {
            // When this voucher is generated from another one, cunconsignmentcode is the field the
            // base class fills with the new voucher number. An edit to that field through
            // HeaderPropertyChanged is rejected.
            return UnInvoiceHeader.HEADER_FIELD_CUNCONSIGNMENTCODE;
        }

        /// <summary>
        /// 获取生成单据时表头要生成的字段
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        /// <returns></returns>
        protected override Hashtable GetHeaderGenerateFields(string SourceObjectID, string DestObjectID)
        {
            // Builds the header copy map from the basic fields below plus the helper groups. Each
            // entry maps a field name to itself. Keys must be unique across all groups, because
            // Hashtable.Add throws ArgumentException on a duplicate and generation would then
            // fail.
            Hashtable headerGenerateFields = new Hashtable();
            #region 表头基本字段
            // The gathering plan and credit fields are copied as they are, and AfterRefer then
            // adjusts bcredit and ccredit.
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CGATHERINGPLAN, UnInvoiceHeader.HEADER_FIELD_CGATHERINGPLAN);//收款计划编号
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CGATHERINGPLANNAME, UnInvoiceHeader.HEADER_FIELD_CGATHERINGPLANNAME);//收款计划名称
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_BCREDIT, UnInvoiceHeader.HEADER_FIELD_BCREDIT);//授信
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCREDIT, UnInvoiceHeader.HEADER_FIELD_CCREDIT);//授信
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_DCREDITSTART, UnInvoiceHeader.HEADER_FIELD_DCREDITSTART);//授信开始
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_DGATHERINGDATE, UnInvoiceHeader.HEADER_FIELD_DGATHERINGDATE);//收款日期
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_DBLDATE, UnInvoiceHeader.HEADER_FIELD_DBLDATE);//提单日期
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_ICREDITDAYS, UnInvoiceHeader.HEADER_FIELD_ICREDITDAYS);

            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CGENERALORDERCODE, UnInvoiceHeader.HEADER_FIELD_CGENERALORDERCODE);//总订单号
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSORDERCODE, UnInvoiceHeader.HEADER_FIELD_CCUSORDERCODE);//客户订单

            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CINVGENERALDESC, UnInvoiceHeader.HEADER_FIELD_CINVGENERALDESC);//商品总体描述
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_DLASTEDSHIPPINGDATE, UnInvoiceHeader.HEADER_FIELD_DLASTEDSHIPPINGDATE);//最晚装期
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CMEMOS, UnInvoiceHeader.HEADER_FIELD_CMEMOS);//备注
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FSTATSUMMONEY, UnInvoiceHeader.HEADER_FIELD_FSTATSUMMONEY);//统计总金额

            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FGENERALTAXRATE, UnInvoiceHeader.HEADER_FIELD_FGENERALTAXRATE);//表头税率
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CPROCESSCODE, UnInvoiceHeader.HEADER_FIELD_CPROCESSCODE);//流程编号
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CPROCESSNAME, UnInvoiceHeader.HEADER_FIELD_CPROCESSNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_PROCESSGUID, UnInvoiceHeader.HEADER_FIELD_PROCESSGUID);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_BCANCHANGEPRICE, UnInvoiceHeader.HEADER_FIELD_BCANCHANGEPRICE);//可改价
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_ICANCHANGEPRICEID, UnInvoiceHeader.HEADER_FIELD_ICANCHANGEPRICEID);

            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FFOBSUMMONEY, UnInvoiceHeader.HEADER_FIELD_FFOBSUMMONEY);//FOB总价
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FNATFOBSUMMONEY, UnInvoiceHeader.HEADER_FIELD_FNATFOBSUMMONEY);//FOB总价本币
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCOMVENCODE, UnInvoiceHeader.HEADER_FIELD_CCOMVENCODE);//佣金供应商编号
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCOMVENNAME, UnInvoiceHeader.HEADER_FIELD_CCOMVENNAME);//佣金供应商名称
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSONO, UnInvoiceHeader.HEADER_FIELD_CSONO);//S/O NO
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CAPPROVALNO, UnInvoiceHeader.HEADER_FIELD_CAPPROVALNO);//核可(签证)号

            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CBOXDESC, UnInvoiceHeader.HEADER_FIELD_CBOXDESC);//箱数表述
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCBVENCODE, UnInvoiceHeader.HEADER_FIELD_CCBVENCODE);//商检供应商编号
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCBVENNAME, UnInvoiceHeader.HEADER_FIELD_CCBVENNAME);//商检供应商名称
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCANCELNO, UnInvoiceHeader.HEADER_FIELD_CCANCELNO);//商检证编号
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CBLNO, UnInvoiceHeader.HEADER_FIELD_CBLNO);//提单号
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FFREIGHTSUM, UnInvoiceHeader.HEADER_FIELD_FFREIGHTSUM);//总运费
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FNATFREIGHTSUM, UnInvoiceHeader.HEADER_FIELD_FNATFREIGHTSUM);//总运费本币
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_BFREIGHTTOFARE, UnInvoiceHeader.HEADER_FIELD_BFREIGHTTOFARE);

            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FINSURANCESUM, UnInvoiceHeader.HEADER_FIELD_FINSURANCESUM);//总保险
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FNATINSURANCESUM, UnInvoiceHeader.HEADER_FIELD_FNATINSURANCESUM);//总保险本币
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_BINSURANCETOFARE, UnInvoiceHeader.HEADER_FIELD_BINSURANCETOFARE);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CINSURANCEVENCODE, UnInvoiceHeader.HEADER_FIELD_CINSURANCEVENCODE);//保险供应商编号
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CINSURANCEVENNAME, UnInvoiceHeader.HEADER_FIELD_CINSURANCEVENNAME);//保险供应商名称
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_BCOMMISIONTOFARE, UnInvoiceHeader.HEADER_FIELD_BCOMMISIONTOFARE);//佣金计入金额
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_BCOMMISIONTYPE, UnInvoiceHeader.HEADER_FIELD_BCOMMISIONTYPE);//佣金计算方式
            #endregion

            // Each helper adds one related group of code and name columns. The order does not
            // matter to a Hashtable, but a key added twice across helpers throws.
            SetStateExchFields(headerGenerateFields);//汇率类型
            SetFreightVenFields(headerGenerateFields);//运输供应商
            SetShipFields(headerGenerateFields);//船运公司
            SetHeaderDefineFields(headerGenerateFields);//表头自定义项
            SetDepartFields(headerGenerateFields);//部门
            SetPersonFields(headerGenerateFields);//业务员
            SetTradeModeFields(headerGenerateFields);//贸易方式
            SetBusTypeFields(headerGenerateFields);//单据类型
            SetSaleStyleFields(headerGenerateFields);//销售类型
            SetCustomerFields(headerGenerateFields);//客户
            SetOrderCustomerFields(headerGenerateFields);//订单客户
            SetIncotermFields(headerGenerateFields);//价格术语
            SetExchangeFields(headerGenerateFields);//币种
            SetSettleStyleFields(headerGenerateFields);//结算方式
            SetPayStyleFields(headerGenerateFields);//付款方式
            SetShippingChoiceFields(headerGenerateFields);//装运方式
            SetShipPortFields(headerGenerateFields);//装运港
            SetArrivePortFields(headerGenerateFields);//到达港
            SetTransPortFields(headerGenerateFields);//转运港
            SetShipVendorFields(headerGenerateFields);//船运供应商
            SetShipCompanyFields(headerGenerateFields);//船运公司
            SetContainerFields(headerGenerateFields);//集装箱
            SetGernalOverFlowFields(headerGenerateFields);//总体溢装
            SetCommisionFields(headerGenerateFields);//佣金
            SetCompanyFields(headerGenerateFields);//本单位信息
            // SetReceiveFields is called last. Its keys must still not repeat any key added above.
            SetReceiveFields(headerGenerateFields);//新增收货地址、发货单位、收货联系人、柜数
            return headerGenerateFields;
        }

        /// <summary>
        /// Adds the statistic exchange type code and name.
        /// </summary>
        private void SetStateExchFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSTATEXCH_CODE, UnInvoiceHeader.HEADER_FIELD_CSTATEXCH_CODE);//汇率类型
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSTATEXCH_NAME, UnInvoiceHeader.HEADER_FIELD_CSTATEXCH_NAME);
        }
        /// <summary>
        /// Adds the freight vendor code and name.
        /// </summary>
        private void SetFreightVenFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CFREIGHTVENCODE, UnInvoiceHeader.HEADER_FIELD_CFREIGHTVENCODE);//运输供应商
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CFREIGHTVENNAME, UnInvoiceHeader.HEADER_FIELD_CFREIGHTVENNAME);
        }
        /// <summary>
        /// Adds the ship number and the shipping contact's code and name. SetShipCompanyFields adds
        /// different keys for the shipping company vendor, so both can be called.
        /// </summary>
        private void SetShipFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSHIPNO, UnInvoiceHeader.HEADER_FIELD_CSHIPNO);//船运公司
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSHIPPERSONCODE, UnInvoiceHeader.HEADER_FIELD_CSHIPPERSONCODE);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSHIPPERSONNAME, UnInvoiceHeader.HEADER_FIELD_CSHIPPERSONNAME);
        }
        /// <summary>
        /// Adds the department code and name.
        /// </summary>
        private void SetDepartFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEPCODE, UnInvoiceHeader.HEADER_FIELD_CDEPCODE);//部门
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEPNAME, UnInvoiceHeader.HEADER_FIELD_CDEPNAME);
        }
        /// <summary>
        /// Adds the salesperson code and name.
        /// </summary>
        private void SetPersonFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CPERSONCODE, UnInvoiceHeader.HEADER_FIELD_CPERSONCODE);//业务员
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CPERSONNAME, UnInvoiceHeader.HEADER_FIELD_CPERSONNAME);
        }
        /// <summary>
        /// Adds the trade mode code, name and id.
        /// </summary>
        private void SetTradeModeFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CTMCODE, UnInvoiceHeader.HEADER_FIELD_CTMCODE);//贸易方式
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CTMNAME, UnInvoiceHeader.HEADER_FIELD_CTMNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_ITMID, UnInvoiceHeader.HEADER_FIELD_ITMID);
        }
        /// <summary>
        /// Adds the business type text and id. The id copied here is the ibustypeid that
        /// GetCellEditState later compares with 5.
        /// </summary>
        private void SetBusTypeFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CBUSTYPE, UnInvoiceHeader.HEADER_FIELD_CBUSTYPE);//单据类型
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_IBUSTYPEID, UnInvoiceHeader.HEADER_FIELD_IBUSTYPEID);
        }
        private void SetSaleStyleFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSTNAME, UnInvoiceHeader.HEADER_FIELD_CSTNAME);//销售类型
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSTCODE, UnInvoiceHeader.HEADER_FIELD_CSTCODE);
        }
        /// <summary>
        /// Adds the customer code, names, contact, address lines and the sixteen customer-defined
        /// fields. Each key is added once.
        /// </summary>
        private void SetCustomerFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSCODE, UnInvoiceHeader.HEADER_FIELD_CCUSCODE);//客户
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSNAME, UnInvoiceHeader.HEADER_FIELD_CCUSNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSABBNAME, UnInvoiceHeader.HEADER_FIELD_CCUSABBNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSENNAME, UnInvoiceHeader.HEADER_FIELD_CCUSENNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSPERSON, UnInvoiceHeader.HEADER_FIELD_CCUSPERSON);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSADDRESS, UnInvoiceHeader.HEADER_FIELD_CCUSADDRESS);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSENADDR1, UnInvoiceHeader.HEADER_FIELD_CCUSENADDR1);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSENADDR2, UnInvoiceHeader.HEADER_FIELD_CCUSENADDR2);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSENADDR3, UnInvoiceHeader.HEADER_FIELD_CCUSENADDR3);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSENADDR4, UnInvoiceHeader.HEADER_FIELD_CCUSENADDR4);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE1, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE1);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE2, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE2);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE3, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE3);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE4, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE4);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE5, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE5);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE6, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE6);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE7, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE7);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE8, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE8);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE9, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE9);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE10, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE10);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE11, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE11);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE12, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE12);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE13, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE13);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE14, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE14);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE15, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE15);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE16, UnInvoiceHeader.HEADER_FIELD_CCUSDEFINE16);
        }
        /// <summary>
        /// Adds the order customer's code and names, kept separate from the invoice customer fields
        /// above.
        /// </summary>
        private void SetOrderCustomerFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CORDERCUSCODE, UnInvoiceHeader.HEADER_FIELD_CORDERCUSCODE);//订单客户
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CORDERCUSABBNAME, UnInvoiceHeader.HEADER_FIELD_CORDERCUSABBNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CORDERCUSENNAME, UnInvoiceHeader.HEADER_FIELD_CORDERCUSENNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CORDERCUSNAME, UnInvoiceHeader.HEADER_FIELD_CORDERCUSNAME);
        }
        /// <summary>
        /// Adds the incoterm code, remark and id. The remark is later rebuilt by SetIncotermRemark
        /// when port names or the commission rate change.
        /// </summary>
        private void SetIncotermFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CINCOTERMCODE, UnInvoiceHeader.HEADER_FIELD_CINCOTERMCODE);//价格术语
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CINCOTERMREMARK, UnInvoiceHeader.HEADER_FIELD_CINCOTERMREMARK);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_IINCOTERMID, UnInvoiceHeader.HEADER_FIELD_IINCOTERMID);
        }
        /// <summary>
        /// Adds the currency code and name. The copied currency code is what the English amount
        /// text uses.
        /// </summary>
        private void SetExchangeFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CEXCH_CODE, UnInvoiceHeader.HEADER_FIELD_CEXCH_CODE);//币种
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CEXCH_NAME, UnInvoiceHeader.HEADER_FIELD_CEXCH_NAME);
        }
        /// <summary>
        /// Adds the settlement style code and name.
        /// </summary>
        private void SetSettleStyleFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSSCODE, UnInvoiceHeader.HEADER_FIELD_CSSCODE);//结算方式
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSSNAME, UnInvoiceHeader.HEADER_FIELD_CSSNAME);
        }
        /// <summary>
        /// Adds the payment style code and name.
        /// </summary>
        private void SetPayStyleFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CPAYCODE, UnInvoiceHeader.HEADER_FIELD_CPAYCODE);//付款方式
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CPAYNAME, UnInvoiceHeader.HEADER_FIELD_CPAYNAME);
        }
        /// <summary>
        /// Adds the shipping choice code and name, the transport id and text, the batch shipping id
        /// and text, and the overseas address.
        /// </summary>
        private void SetShippingChoiceFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSCCODE, UnInvoiceHeader.HEADER_FIELD_CSCCODE);//装运方式
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSCNAME, UnInvoiceHeader.HEADER_FIELD_CSCNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_ITRANSPORTID, UnInvoiceHeader.HEADER_FIELD_ITRANSPORTID);//转运方式
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CTRANSPORT, UnInvoiceHeader.HEADER_FIELD_CTRANSPORT);

            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_IBATCHSHIPPINGID, UnInvoiceHeader.HEADER_FIELD_IBATCHSHIPPINGID);//分批装运
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CBATCHSHIPPING, UnInvoiceHeader.HEADER_FIELD_CBATCHSHIPPING);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCUSOADDRESS, UnInvoiceHeader.HEADER_FIELD_CCUSOADDRESS);//外销地址
        }
        /// <summary>
        /// Adds the four shipping port fields: id, code, name and English name.
        /// </summary>
        private void SetShipPortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_ISPORTID, UnInvoiceHeader.HEADER_FIELD_ISPORTID);//装运港
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSPORTCODE, UnInvoiceHeader.HEADER_FIELD_CSPORTCODE);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSPORTNAME, UnInvoiceHeader.HEADER_FIELD_CSPORTNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSPORTENGLISH, UnInvoiceHeader.HEADER_FIELD_CSPORTENGLISH);

        }
        /// <summary>
        /// Adds the arrival port fields in the same four-field pattern as the shipping port.
        /// </summary>
        private void SetArrivePortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_IAPORTID, UnInvoiceHeader.HEADER_FIELD_IAPORTID);//到达港
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CAPORTCODE, UnInvoiceHeader.HEADER_FIELD_CAPORTCODE);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CAPORTNAME, UnInvoiceHeader.HEADER_FIELD_CAPORTNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CAPORTENGLISH, UnInvoiceHeader.HEADER_FIELD_CAPORTENGLISH);
        }
        /// <summary>
        /// Adds the transfer port fields in the same four-field pattern.
        /// </summary>
        private void SetTransPortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_ITPORTID, UnInvoiceHeader.HEADER_FIELD_ITPORTID);//转运港
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CTPORTCODE, UnInvoiceHeader.HEADER_FIELD_CTPORTCODE);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CTPORTNAME, UnInvoiceHeader.HEADER_FIELD_CTPORTNAME);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CTPORTENGLISH, UnInvoiceHeader.HEADER_FIELD_CTPORTENGLISH);
        }
        /// <summary>
        /// Adds the ship vendor code and name.
        /// </summary>
        private void SetShipVendorFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSHIPVENCODE, UnInvoiceHeader.HEADER_FIELD_CSHIPVENCODE);//船运供应商
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSHIPVENNAME, UnInvoiceHeader.HEADER_FIELD_CSHIPVENNAME);
        }

        /// <summary>
        /// Adds the shipping company vendor code and name, the csvenname column that
        /// GetCellEditState sends to the Incoterm rule.
        /// </summary>
        private void SetShipCompanyFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSVENCODE, UnInvoiceHeader.HEADER_FIELD_CSVENCODE);//船运公司
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CSVENNAME, UnInvoiceHeader.HEADER_FIELD_CSVENNAME);
        }

        /// <summary>
        /// Adds the header commission amount, rate and remark. These are the fields the header
        /// ColumnChanged handler recomputes on change.
        /// </summary>
        private void SetCommisionFields(Hashtable headerGenerateFields)
        {
            //佣金
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FGENERALCOMMONEY, UnInvoiceHeader.HEADER_FIELD_FGENERALCOMMONEY);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FGENERALCOMRATE, UnInvoiceHeader.HEADER_FIELD_FGENERALCOMRATE);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FGENERALCOMREMARK, UnInvoiceHeader.HEADER_FIELD_FGENERALCOMREMARK);
        }
        /// <summary>
        /// Adds this company's English name, four English address lines and phone.
        /// </summary>
        private void SetCompanyFields(Hashtable headerGenerateFields)
        {
            //本单位信息
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CUNITENGLISH, UnInvoiceHeader.HEADER_FIELD_CUNITENGLISH);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CENGADDRESS1, UnInvoiceHeader.HEADER_FIELD_CENGADDRESS1);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CENGADDRESS2, UnInvoiceHeader.HEADER_FIELD_CENGADDRESS2);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CENGADDRESS3, UnInvoiceHeader.HEADER_FIELD_CENGADDRESS3);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CENGADDRESS4, UnInvoiceHeader.HEADER_FIELD_CENGADDRESS4);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CUNITTEL, UnInvoiceHeader.HEADER_FIELD_CUNITTEL);
        }
        /// <summary>
        /// Adds the container size and container text. SetReceiveFields adds the container count
        /// separately.
        /// </summary>
        private void SetContainerFields(Hashtable headerGenerateFields)
        {
            //集装箱
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCONTAINERSIZE, UnInvoiceHeader.HEADER_FIELD_CCONTAINERSIZE);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CCONTAINER, UnInvoiceHeader.HEADER_FIELD_CCONTAINER);
        }
        /// <summary>
        /// Adds the overall overflow range and item. A later change to the range is passed on by
        /// CarryOverFlowRange.
        /// </summary>
        private void SetGernalOverFlowFields(Hashtable headerGenerateFields)
        {
            //总体溢装
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FGENERALOVERFLOWRANGE, UnInvoiceHeader.HEADER_FIELD_FGENERALOVERFLOWRANGE);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_FGENERALOVERFLOWITEM, UnInvoiceHeader.HEADER_FIELD_FGENERALOVERFLOWITEM);
        }

        /// <summary>
        /// Adds the sixteen header-defined fields, each mapped to itself.
        /// </summary>
        private void SetHeaderDefineFields(Hashtable headerGenerateFields)
        {
            #region 表头自定义项

            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE1, UnInvoiceHeader.HEADER_FIELD_CDEFINE1);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE2, UnInvoiceHeader.HEADER_FIELD_CDEFINE2);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE3, UnInvoiceHeader.HEADER_FIELD_CDEFINE3);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE4, UnInvoiceHeader.HEADER_FIELD_CDEFINE4);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE5, UnInvoiceHeader.HEADER_FIELD_CDEFINE5);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE6, UnInvoiceHeader.HEADER_FIELD_CDEFINE6);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE7, UnInvoiceHeader.HEADER_FIELD_CDEFINE7);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE8, UnInvoiceHeader.HEADER_FIELD_CDEFINE8);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE9, UnInvoiceHeader.HEADER_FIELD_CDEFINE9);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE10, UnInvoiceHeader.HEADER_FIELD_CDEFINE10);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE11, UnInvoiceHeader.HEADER_FIELD_CDEFINE11);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE12, UnInvoiceHeader.HEADER_FIELD_CDEFINE12);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE13, UnInvoiceHeader.HEADER_FIELD_CDEFINE13);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE14, UnInvoiceHeader.HEADER_FIELD_CDEFINE14);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE15, UnInvoiceHeader.HEADER_FIELD_CDEFINE15);
            headerGenerateFields.Add(UnInvoiceHeader.HEADER_FIELD_CDEFINE16, UnInvoiceHeader.HEADER_FIELD_CDEFINE16);
            #endregion
        }

        /// <summary>
        /// 获取生成单据时表体要生成的字段
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <returns></returns>
        protected override Hashtable GetDetailGenerateFields(string SourceObjectID, string DestObjectID,
            SelsaRo.U8.Framework.UIProcess.Task task)
        {
            // Builds the detail copy map in the same way as the header map, one helper per group.
            // SetQuantifyData is the only helper whose mapping depends on the task.
            // SetReferRelation is the only one that maps to differently named columns.
            Hashtable detailGenerateFields = new Hashtable();

            SetCustomInventoryData(detailGenerateFields);//客户货物信息
            SetOrderDetailData(detailGenerateFields);//订单信息
            SetInventoryData(detailGenerateFields);//货物信息
            SetOutWhareData(detailGenerateFields);//出库仓库
            SetWhareInformationData(detailGenerateFields);//仓库信息
            SetComUnitData(detailGenerateFields);//计量单位
            SetSaleComUnitData(detailGenerateFields);//销售计量单位
            // The task decides which source column fills fquantity, so this helper is the one that
            // needs it.
            SetQuantifyData(detailGenerateFields, task);//数量
            SetPriceData(detailGenerateFields);//价格信息
            SetCommisionData(detailGenerateFields);//佣金
            SetChangeData(detailGenerateFields);//运费，保险
            SetFobData(detailGenerateFields);//Fob总价
            SetItemData(detailGenerateFields);//项目
            // Adds the links back to the source row, so each generated row keeps the source guid,
            // voucher type and timestamp.
            SetReferRelation(detailGenerateFields);
            SetAtoFields(detailGenerateFields);//ATO
            // SetDetailDefine adds cdefine22 to cdefine37. SetDetailDefineFields adds the same
            // keys, so only one of the two may be applied to a given map.
            SetDetailDefine(detailGenerateFields);//表体自定义项
            return detailGenerateFields;
        }
        #region
        /// <summary>
        /// Adds the row number and the order code.
        /// </summary>
        private void SetOrderDetailData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_IROWNO, UnInvoiceDetail.DETAIL_FIELD_IROWNO);//行号
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CORDERCODE, UnInvoiceDetail.DETAIL_FIELD_CORDERCODE);//订单编号
        }
        /// <summary>
        /// Adds the customer's own inventory code and name.
        /// </summary>
        private void SetCustomInventoryData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CCUSINVCODE, UnInvoiceDetail.DETAIL_FIELD_CCUSINVCODE);//客户货物编号
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CCUSINVNAME, UnInvoiceDetail.DETAIL_FIELD_CCUSINVNAME);

        }
        /// <summary>
        /// Adds the inventory code, names and spec, the binvtype and bservice flags that
        /// GetCellEditState reads, ten free fields, sixteen inventory-defined fields, the group
        /// type and the inspection code.
        /// </summary>
        private void SetInventoryData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVCODE, UnInvoiceDetail.DETAIL_FIELD_CINVCODE);//货物编码
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVADDCODE, UnInvoiceDetail.DETAIL_FIELD_CINVADDCODE);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVNAME, UnInvoiceDetail.DETAIL_FIELD_CINVNAME);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CENGLISHNAME, UnInvoiceDetail.DETAIL_FIELD_CENGLISHNAME);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVSTD, UnInvoiceDetail.DETAIL_FIELD_CINVSTD);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_BINVTYPE, UnInvoiceDetail.DETAIL_FIELD_BINVTYPE);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_BSERVICE, UnInvoiceDetail.DETAIL_FIELD_BSERVICE);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CFREE1, UnInvoiceDetail.DETAIL_FIELD_CFREE1);

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CFREE2, UnInvoiceDetail.DETAIL_FIELD_CFREE2);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CFREE3, UnInvoiceDetail.DETAIL_FIELD_CFREE3);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CFREE4, UnInvoiceDetail.DETAIL_FIELD_CFREE4);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CFREE5, UnInvoiceDetail.DETAIL_FIELD_CFREE5);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CFREE6, UnInvoiceDetail.DETAIL_FIELD_CFREE6);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CFREE7, UnInvoiceDetail.DETAIL_FIELD_CFREE7);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CFREE8, UnInvoiceDetail.DETAIL_FIELD_CFREE8);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CFREE9, UnInvoiceDetail.DETAIL_FIELD_CFREE9);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CFREE10, UnInvoiceDetail.DETAIL_FIELD_CFREE10);

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE1, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE1);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE2, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE2);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE3, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE3);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE4, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE4);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE5, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE5);

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE6, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE6);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE7, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE7);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE8, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE8);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE9, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE9);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE10, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE10);

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE11, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE11);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE12, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE12);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE13, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE13);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE14, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE14);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE15, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE15);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE16, UnInvoiceDetail.DETAIL_FIELD_CINVDEFINE16);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_IGROUPTYPE, UnInvoiceDetail.DETAIL_FIELD_IGROUPTYPE);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CCIQCODE, UnInvoiceDetail.DETAIL_FIELD_CCIQCODE);

        }
        /// <summary>
        /// Adds the outgoing warehouse code and name. GetCellEditState routes both to the
        /// PriceCalculate rule.
        /// </summary>
        private void SetOutWhareData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_COUTWHCODE, UnInvoiceDetail.DETAIL_FIELD_COUTWHCODE);//出库仓库编号
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_COUTWHNAME, UnInvoiceDetail.DETAIL_FIELD_COUTWHNAME);
        }
        /// <summary>
        /// Adds the batch, production date, shelf-life days, unit and unit id, expiry date and
        /// incoming warehouse code.
        /// </summary>
        private void SetWhareInformationData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CBATCH, UnInvoiceDetail.DETAIL_FIELD_CBATCH);//批号
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_DPRODATE, UnInvoiceDetail.DETAIL_FIELD_DPRODATE);//生产日期
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_IMASSDATE, UnInvoiceDetail.DETAIL_FIELD_IMASSDATE);//保质期天数
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CMASSUNIT, UnInvoiceDetail.DETAIL_FIELD_CMASSUNIT);//保质期单位
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_IMASSUNITID, UnInvoiceDetail.DETAIL_FIELD_IMASSUNITID);

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_DVDATE, UnInvoiceDetail.DETAIL_FIELD_DVDATE);//失效日期
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CINCODE, UnInvoiceDetail.DETAIL_FIELD_CINCODE);//入库仓库编号
        }
        /// <summary>
        /// Adds the same cdefine22 to cdefine37 keys as SetDetailDefine. Applying both to one
        /// Hashtable would throw on the first repeated key.
        /// </summary>
        private void SetDetailDefineFields(Hashtable detailGenerateFields)
        {
            #region  表体自定义项

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE22, UnInvoiceDetail.DETAIL_FIELD_CDEFINE22);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE23, UnInvoiceDetail.DETAIL_FIELD_CDEFINE23);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE24, UnInvoiceDetail.DETAIL_FIELD_CDEFINE24);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE25, UnInvoiceDetail.DETAIL_FIELD_CDEFINE25);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE26, UnInvoiceDetail.DETAIL_FIELD_CDEFINE26);

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE27, UnInvoiceDetail.DETAIL_FIELD_CDEFINE27);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE28, UnInvoiceDetail.DETAIL_FIELD_CDEFINE28);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE29, UnInvoiceDetail.DETAIL_FIELD_CDEFINE29);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE30, UnInvoiceDetail.DETAIL_FIELD_CDEFINE30);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE31, UnInvoiceDetail.DETAIL_FIELD_CDEFINE31);

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE32, UnInvoiceDetail.DETAIL_FIELD_CDEFINE32);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE33, UnInvoiceDetail.DETAIL_FIELD_CDEFINE33);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE34, UnInvoiceDetail.DETAIL_FIELD_CDEFINE34);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE35, UnInvoiceDetail.DETAIL_FIELD_CDEFINE35);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE36, UnInvoiceDetail.DETAIL_FIELD_CDEFINE36);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE37, UnInvoiceDetail.DETAIL_FIELD_CDEFINE37);
            #endregion

        }
        /// <summary>
        /// Adds the base unit name and code with its English singular and plural.
        /// </summary>
        private void SetComUnitData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CCOMUNITNAME, UnInvoiceDetail.DETAIL_FIELD_CCOMUNITNAME);//计量单位名称
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CCOMUNITCODE, UnInvoiceDetail.DETAIL_FIELD_CCOMUNITCODE);//计量单位编号
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CENSINGULAR, UnInvoiceDetail.DETAIL_FIELD_CENSINGULAR);//计量单位
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CENPLURAL, UnInvoiceDetail.DETAIL_FIELD_CENPLURAL);
        }

        /// <summary>
        /// ATO相关字段
        /// </summary>
        /// <param name="detailGenerateFields"></param>
        private void SetAtoFields(Hashtable detailGenerateFields)
        {
            // Adds the configuration status id and text, the customer BOM id, and the parent part
            // sequence and quantity. cconfigstatus is also rebuilt from the id whenever
            // iconfigstatusid changes on a row.
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_ICONFIGSTATUSID, UnInvoiceDetail.DETAIL_FIELD_ICONFIGSTATUSID);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CCONFIGSTATUS, UnInvoiceDetail.DETAIL_FIELD_CCONFIGSTATUS);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_ICUSBOMID, UnInvoiceDetail.DETAIL_FIELD_ICUSBOMID);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_IPPARTSEQID, UnInvoiceDetail.DETAIL_FIELD_IPPARTSEQID);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FPPARTQTY, UnInvoiceDetail.DETAIL_FIELD_FPPARTQTY);
        }
        /// <summary>
        /// Adds the sales unit code, name and English singular and plural. csacomunitname is also
        /// listed in GetReferenceFields and handled in GetCellEditState.
        /// </summary>
        private void SetSaleComUnitData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CSACOMUNITCODE, UnInvoiceDetail.DETAIL_FIELD_CSACOMUNITCODE);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CSACOMUNITNAME, UnInvoiceDetail.DETAIL_FIELD_CSACOMUNITNAME);

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CSAENSINGULAR, UnInvoiceDetail.DETAIL_FIELD_CSAENSINGULAR);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CSAENPLURAL, UnInvoiceDetail.DETAIL_FIELD_CSAENPLURAL);
        }
        /// <summary>
        /// Decides where the invoice quantity comes from. The key is the same in both branches and
        /// only the value changes, so the value names the source quantity column.
        /// </summary>
        private void SetQuantifyData(Hashtable detailGenerateFields, SelsaRo.U8.Framework.UIProcess.Task task)
        {
            bool OutQty = false;
            // The flag is false unless the task carries bOutQty. This is the same rule
            // ReCaculatePrice uses.
            if (task.Contains("bOutQty"))
                OutQty = Convert.ToBoolean(task.GetProperty("bOutQty"));
            // Example: bOutQty true maps fquantity to the not-yet-out quantity column, and false
            // or absent maps it to fsumuninvoiceqty. Overflow range, packing rate and package
            // count are then copied as they are.
            if (OutQty)
                detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FQUANTITY, UnInvoiceDetail.DETAIL_FIELD_FUNOUTQTY);
            else
                detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FQUANTITY, "fsumuninvoiceqty");

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FOVERFLOWRANGE, UnInvoiceDetail.DETAIL_FIELD_FOVERFLOWRANGE);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FCHANGRATE, UnInvoiceDetail.DETAIL_FIELD_FCHANGRATE);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FNUM, UnInvoiceDetail.DETAIL_FIELD_FNUM);
        }
        /// <summary>
        /// This is the define-field helper GetDetailGenerateFields calls, adding cdefine22 to
        /// cdefine37 each mapped to itself.
        /// </summary>
        private void SetDetailDefine(Hashtable detailGenerateFields)
        {
            #region  表体自定义项

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE22, UnInvoiceDetail.DETAIL_FIELD_CDEFINE22);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE23, UnInvoiceDetail.DETAIL_FIELD_CDEFINE23);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE24, UnInvoiceDetail.DETAIL_FIELD_CDEFINE24);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE25, UnInvoiceDetail.DETAIL_FIELD_CDEFINE25);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE26, UnInvoiceDetail.DETAIL_FIELD_CDEFINE26);

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE27, UnInvoiceDetail.DETAIL_FIELD_CDEFINE27);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE28, UnInvoiceDetail.DETAIL_FIELD_CDEFINE28);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE29, UnInvoiceDetail.DETAIL_FIELD_CDEFINE29);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE30, UnInvoiceDetail.DETAIL_FIELD_CDEFINE30);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE31, UnInvoiceDetail.DETAIL_FIELD_CDEFINE31);

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE32, UnInvoiceDetail.DETAIL_FIELD_CDEFINE32);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE33, UnInvoiceDetail.DETAIL_FIELD_CDEFINE33);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE34, UnInvoiceDetail.DETAIL_FIELD_CDEFINE34);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE35, UnInvoiceDetail.DETAIL_FIELD_CDEFINE35);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE36, UnInvoiceDetail.DETAIL_FIELD_CDEFINE36);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CDEFINE37, UnInvoiceDetail.DETAIL_FIELD_CDEFINE37);
            #endregion

        }
        /// <summary>
        /// Adds the foreign and local currency prices, amounts and taxes, the tax rate, both
        /// discount rates, the discount amounts and the tax-included price flag.
        /// </summary>
        private void SetPriceData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FQUOTEDPRICE, UnInvoiceDetail.DETAIL_FIELD_FQUOTEDPRICE);//报价
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FTAXPRICE, UnInvoiceDetail.DETAIL_FIELD_FTAXPRICE);//含税单价
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FTAXMONEY, UnInvoiceDetail.DETAIL_FIELD_FTAXMONEY);//含税金额
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FPRICE, UnInvoiceDetail.DETAIL_FIELD_FPRICE);//单价
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FMONEY, UnInvoiceDetail.DETAIL_FIELD_FMONEY);//金额

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FTAX, UnInvoiceDetail.DETAIL_FIELD_FTAX);//税额
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FNATTAXPRICE, UnInvoiceDetail.DETAIL_FIELD_FNATTAXPRICE);//本币含税单价
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FNATTAXMONEY, UnInvoiceDetail.DETAIL_FIELD_FNATTAXMONEY);//本币含税金额
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FNATPRICE, UnInvoiceDetail.DETAIL_FIELD_FNATPRICE);//本币单价
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FNATMONEY, UnInvoiceDetail.DETAIL_FIELD_FNATMONEY);//本币金额

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FNATTAX, UnInvoiceDetail.DETAIL_FIELD_FNATTAX);//本币税额
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FTAXRATE, UnInvoiceDetail.DETAIL_FIELD_FTAXRATE);//税率
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_KL, UnInvoiceDetail.DETAIL_FIELD_KL);//折扣率
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_KL2, UnInvoiceDetail.DETAIL_FIELD_KL2);//折扣率
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_DK, UnInvoiceDetail.DETAIL_FIELD_DK);//折扣额

            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_DK2, UnInvoiceDetail.DETAIL_FIELD_DK2);//折扣额
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FDISCOUNT, UnInvoiceDetail.DETAIL_FIELD_FDISCOUNT);//折扣额
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FNATDISCOUNT, UnInvoiceDetail.DETAIL_FIELD_FNATDISCOUNT);//本币折扣额
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_BPRICECONTAILTAX, UnInvoiceDetail.DETAIL_FIELD_BPRICECONTAILTAX);//含税价
        }
        /// <summary>
        /// Adds the commission criterion id and text, the rule, the rate and the commission in
        /// foreign and local currency.
        /// </summary>
        private void SetCommisionData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_ICOMCRITERIONID, UnInvoiceDetail.DETAIL_FIELD_ICOMCRITERIONID);//佣金
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CCOMCRITERION, UnInvoiceDetail.DETAIL_FIELD_CCOMCRITERION);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CCOMRULE, UnInvoiceDetail.DETAIL_FIELD_CCOMRULE);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FCOMRATE, UnInvoiceDetail.DETAIL_FIELD_FCOMRATE);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FCOMMONEY, UnInvoiceDetail.DETAIL_FIELD_FCOMMONEY);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FNATCOMMONEY, UnInvoiceDetail.DETAIL_FIELD_FNATCOMMONEY);
        }
        /// <summary>
        /// Adds per-row insurance and freight with their local currency amounts. The insurance keys
        /// are written as literal strings, while the freight keys use the detail constants.
        /// </summary>
        private void SetChangeData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("finsurance", "finsurance");//保险
            detailGenerateFields.Add("fnatinsurance", "fnatinsurance");
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FNATFREIGHT, UnInvoiceDetail.DETAIL_FIELD_FNATFREIGHT);//本币运费
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FFREIGHT, UnInvoiceDetail.DETAIL_FIELD_FFREIGHT);//运费
        }
        private void SetFobData(Hashtable detailGenerateFields)
        {
            // Adds the row FOB total in foreign and local currency. The foreign value is checked
            // in the detail ColumnChanging handler.
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FFOBMONEY, UnInvoiceDetail.DETAIL_FIELD_FFOBMONEY);//Fob总价
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_FNATFOBMONEY, UnInvoiceDetail.DETAIL_FIELD_FNATFOBMONEY);//Fob总价本币
        }
        private void SetItemData(Hashtable detailGenerateFields)
        {
            // Adds the item class, class name, item code and item name.
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CITEM_CLASS, UnInvoiceDetail.DETAIL_FIELD_CITEM_CLASS);//项目
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CITEM_CNAME, UnInvoiceDetail.DETAIL_FIELD_CITEM_CNAME);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CITEMCODE, UnInvoiceDetail.DETAIL_FIELD_CITEMCODE);
            detailGenerateFields.Add(UnInvoiceDetail.DETAIL_FIELD_CITEMNAME, UnInvoiceDetail.DETAIL_FIELD_CITEMNAME);
        }
        /// <summary>
        /// Unlike the other helpers, these keys differ from their values. Each _source column takes
        /// the value of a differently named source column, which ties the generated row to the row
        /// it came from.
        /// </summary>
        private void SetReferRelation(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("guid_source", "guids");
            detailGenerateFields.Add("objectid_source", "cvouchtype");
            detailGenerateFields.Add("ufts_source", "ufts");
        }
        #endregion

        /// <summary>
        /// A task entry point named FareOut. It places the object id "uninvoice" and the current
        /// header and detail tables into taskResult, so the caller can build a freight voucher from
        /// them.
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("FareOut")]
        public string FareOut()
        {
            // The result is "OK" in both paths. A failure shows up only as an ERROR entry in
            // TaskResult, so callers have to check that rather than the return value.
            try
            {
                taskResult.Add("objectId", "uninvoice");
                taskResult.Add("FareHeader", headerTable);
                taskResult.Add("FareDetail", detailTable);
                return "OK";
            }
            catch (Exception ex)
            {
                // The caught exception is wrapped in a UFBizException with a resource key, and
                // only its Message goes into the task result.
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bufErr = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes",
                 "", "SelsaRo.U8.EX.Order.FareOutErr", ex);
                this.TaskResult.AddError("ERROR", bufErr.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Builds the filter object for this voucher. It creates a LoginService from the login
        /// context and passes it to UnInvoiceFilterString, which the base class receives as a plain
        /// object.
        /// </summary>
        public override object CreateFS()
        {
            SelsaRo.U8.EX.Common.LoginService loginService = new SelsaRo.U8.EX.Common.LoginService(LoginProductContext.ProductContext.calledContext);
            Rule.UnInvoiceFilterString customFilter = new SelsaRo.U8.EX.Framework.Rule.UnInvoiceFilterString(loginService);
            return customFilter;
        }
        #endregion
    }
}
