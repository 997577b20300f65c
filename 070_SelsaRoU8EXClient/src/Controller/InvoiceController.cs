/*
 * Client-side controller for an invoice voucher: it sits between UI task calls and the server
 * business facades and keeps the invoice header and detail tables consistent while they are
 * edited. Column changing and changed handlers are hooked onto both tables, so edits trigger
 * checks and recalculations of price, commission, unit conversion, packing, volume and gathering
 * plan; the hooks are removed around bulk work such as creating or price-checking and then put
 * back. Per-cell editability is decided here, with a stricter path when icompensate is 1. It also
 * supplies the column maps used to fill a new invoice from a source voucher by reference: one set
 * for source "EX23" into "EX26", another for every other pair. Task methods report failures as
 * "ERROR" entries in TaskResult and still return "OK".
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.ServerInterface;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.CommonArchives.BF;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Common.Args;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 发票控制器
    /// </summary>
    public class InvoiceController : CommonVoucherControllerBase
    {
        #region 构造函数及字段
        /// <summary>
        /// The four handler delegates are created once and kept in fields, so BindingEvents and
        /// UnBindingEvents add and remove the very same delegates and repeated binding cannot stack
        /// duplicate subscriptions.
        /// </summary>
        private UFDataColumnChangeEventHandler detailColumnchangedEvent;
        private UFDataColumnChangeEventHandler headerColumnchangedEvent;
        private UFDataColumnChangeEventHandler detailColumnchangingEvent;
        private UFDataColumnChangeEventHandler headerColumnchangingEvent;
        /// <summary>
        /// 构造函数
        /// </summary>
        public InvoiceController()
        {
            // Changing handlers run before a proposed value is stored and hold the negative-value
            // and price-permission checks. Changed handlers run after the value is stored and
            // drive the follow-on recalculations.
            detailColumnchangedEvent = invoiceDetail_ColumnChanged;
            headerColumnchangedEvent = invoiceHeader_ColumnChanged;
            detailColumnchangingEvent = invoiceDetail_ColumnChanging;
            headerColumnchangingEvent = invoiceHeader_ColumnChanging;
        }
        #endregion 构造函数及字段

        #region 属性
        /// <summary>
        /// Backing field for BF. It is overwritten on every read of the property and only holds the
        /// most recently created facade.
        /// </summary>
        InvoiceBF _invoiceBF;
        /// <summary>
        /// 操作发票单据管理对象
        /// </summary>
        public InvoiceBF BF
        {
            get
            {
                // A new InvoiceBF is built and given the login context on every access, so two
                // reads of BF return two different objects. CreateBF and CreateMarkBF both go
                // through here.
                _invoiceBF = new InvoiceBF();
                LoginProductContext.SetContext(_invoiceBF);
                return this._invoiceBF;
            }
        }
        /// <summary>
        /// Backing field for QueryBF, replaced on every read just like _invoiceBF.
        /// </summary>
        InvoiceQueryBF _queryBF;

        /// <summary>
        /// 实例化单据查询接口对象
        /// </summary>
        public InvoiceQueryBF QueryBF
        {
            get
            {
                // A fresh query facade with the login context set is created per access; Create
                // uses it through CreateQueryBF to obtain an empty invoice.
                _queryBF = new InvoiceQueryBF();
                LoginProductContext.SetContext(_queryBF);
                return _queryBF;
            }
        }
        
        /// <summary>
        /// 单据项目号
        /// </summary>
        public string ObjectID
        {
            // Same literal that GetObjectID returns and that the reference maps compare
            // destination IDs against; all of them must change together.
            get { return "EX26"; }
        }
        /// <summary>
        /// 单据数据对象
        /// </summary>
        public Invoice Invoice
        {
            // The "as" cast gives null when _data is null or is not an Invoice. Most members below
            // dereference Invoice.invoiceHeader without checking, so they expect loaded invoice
            // data.
            get { return _data as Invoice; }
        }
        #endregion 属性
        #region 重写抽象方法
        /// <summary>
        /// 实例化单据管理接口对象
        /// </summary>
        /// <returns>单据管理接口对象</returns>
        public override object CreateBF()
        {
            // Returns a newly created InvoiceBF through the BF property, with its context already
            // set.
            return this.BF;
        }
        /// <summary>
        /// 实例化单据查询接口对象
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            // Returns a new InvoiceQueryBF each call; Create casts the result to IQueryBF.
            return this.QueryBF;
        }
        /// <summary>
        /// 实例化单据打印管理对象
        /// </summary>
        /// <returns></returns>
        public override IMarkBF CreateMarkBF()
        {
            // The invoice facade also serves as the mark (print) facade, so InvoiceBF must
            // implement IMarkBF.
            return this.BF;
        }

        /// <summary>
        /// 单据项目号
        /// </summary>
        /// <returns>单据项目号</returns>
        public override string GetObjectID()
        {
            // Must match ObjectID; GatheringPlanRule is also constructed with this value.
            return "EX26";
        }
        /// <summary>
        /// 获取单据表体表名
        /// </summary>
        /// <returns>表名</returns>
        protected override string GetDetailTablename()
        {
            // Table name used as the key into _data.Tables for the detail handlers and as the
            // section name compared in GetCellEditState1 and in the detail field maps.
            return "InvoiceDetail";
        }

        /// <summary>
        /// 获取单据表头表名
        /// </summary>
        /// <returns>表名</returns>
        protected override string GetHeaderTableName()
        {
            // Header table name. BindingEvents looks the table up with the same literal, so both
            // must match the data set.
            return "InvoiceHeader";
        }
        /// <summary>
        /// 绑定事件
        /// </summary>
        protected override void BindingEvents()
        {
            // Nothing to hook when no voucher is loaded.
            if (_data == null)
                return;
            //单据数据对象不为空，需要绑定联动计算事件
            //防止重复绑定，首先取消以前绑定的事件，然后再绑定事件。
            this.UnBindingEvents();
            // Header handlers are attached only when the typed header exists. The table itself is
            // looked up by name in the underlying data set.
            if (Invoice.invoiceHeader !=null)
            {
                // Both changed and changing handlers go on the same table, so a header edit runs
                // the changing check first and the changed recalculation afterwards.
                _data.Tables["InvoiceHeader"].ColumnChanged +=headerColumnchangedEvent;
                _data.Tables["InvoiceHeader"].ColumnChanging += headerColumnchangingEvent;
            }
            
            // Detail handlers are attached independently of the header, so a voucher without a
            // typed detail collection gets header handling only.
            if (Invoice.invoiceDetail != null)
            {
                _data.Tables["InvoiceDetail"].ColumnChanged += detailColumnchangedEvent;
                _data.Tables["InvoiceDetail"].ColumnChanging += detailColumnchangingEvent;
            }

            // The base class binds its own events after the invoice-specific ones.
            base.BindingEvents();

        }
        /// <summary>
        /// 去除绑定事件
        /// </summary>
        protected override void UnBindingEvents()
        {
            // With no data there is nothing to detach; this also makes the call in Create safe
            // before the first load.
            if (_data == null)
                return;
            //释放单据对象包括绑定事件的取消等
            if (Invoice.invoiceHeader !=null)
            {
                // Removal has to use the same table names as BindingEvents, otherwise handlers
                // stay attached and fire twice after the next bind.
                _data.Tables["InvoiceHeader"].ColumnChanged -= headerColumnchangedEvent;
                _data.Tables["InvoiceHeader"].ColumnChanging -= headerColumnchangingEvent;

            }
            
            if (Invoice.invoiceDetail != null)
            {
                // Written with method groups instead of the stored fields; delegate equality
                // compares target and method, so these remove the delegates added from
                // detailColumnchangedEvent and detailColumnchangingEvent.
                _data.Tables["InvoiceDetail"].ColumnChanged -= invoiceDetail_ColumnChanged;
                _data.Tables["InvoiceDetail"].ColumnChanging -= invoiceDetail_ColumnChanging;
            }

            // Base events are detached after the invoice-specific handlers, the reverse of the
            // binding order.
            base.UnBindingEvents();
        }
        /// <summary>
        /// 编辑格式控制
        /// </summary>
        /// <param name="section">数据表名称</param>
        /// <param name="row">行号</param>
        /// <param name="columnname">字段名Entirety</param>
        /// <param name="state">是否可编辑</param>
        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
            // For compensation invoices (icompensate == 1) GetCellEditState1 decides first, and a
            // return of 1 ends the method. Example: section "InvoiceDetail", column "fmoney" gives
            // CanModify; column "fquantity" in the detail gives Readonly; header column
            // "cordercode" gives Readonly; header column "cmemos" returns 0 and falls through to
            // the switch below.
            if (Invoice.invoiceHeader.icompensate == 1 && 1 == GetCellEditState1(section, row, columnname, ref state))
                return;

            // Columns not listed keep whatever state the caller passed in. Several groups hand the
            // decision to a freshly built rule object that receives the tables and the login
            // context.
            switch (columnname)
            {
                // The order-code column is editable only on compensation invoices; otherwise it is
                // forced read-only.
                case "cgeneralordercode":
                    if (Invoice.invoiceHeader.icompensate == 1)
                    {
                        state = CellEditState.CanModify;
                        break;
                    }           
                     state = CellEditState.Readonly;   
                    break;
                // Mirror of the case above: the consignment code is read-only on compensation
                // invoices and editable otherwise.
                case "cconsignmentcode" :
                    if (Invoice.invoiceHeader.icompensate == 1)
                    {
                        state = CellEditState.Readonly;
                        break;
                    }
                    state = CellEditState.CanModify;
                    break;
                case "coutwhcode":                               //增加"服务行"和辅项
                case "coutwhname":
                    // The warehouse is locked when the header business type id is 5 or when the
                    // row is a service row or has binvtype set. The flags are compared through
                    // their string form "True", so DBNull or false leave the state unchanged.
                    if (Invoice.invoiceHeader.ibustypeid == 5 || detailView[row]["bservice"].ToString() == "True" || detailView[row]["binvtype"].ToString() == "True")
                        state = CellEditState.Readonly;
                    break;
                case "fstatsummoney":                                //核算金额计算
                    // The statistic amount's edit state is left to PriceCalculate, which sees both
                    // tables.
                    new PriceCalculate(headerTable, detailTable, LoginProductContext.ProductContext.calledContext)
                        .GetCellEditState(row, columnname, ref state);
                    break;
                case "fexchrate":                                     //外币核算
                    // Exchange-rate editability depends only on header data and the
                    // foreign-currency interface returned by GetForeignCurrencyIBF.
                    new ForeignCurrency(headerTable, LoginProductContext.ProductContext.calledContext, GetForeignCurrencyIBF())
                            .GetCellEditState(row, columnname, ref state);
                    break;
                case "fgeneralcommoney":                               //佣金核算
                case "ccomrule":
                case "fcomrate":
                case "fcomcoefficient":
                case "fcommoney":
                     // All five commission columns share one rule object, which decides per column
                     // and row.
                     new Commission(headerTable, detailTable, LoginProductContext.ProductContext.calledContext)
                        .GetCellEditState(row, columnname, ref state);
                    break;
                case "csvenname":
                case "cinsurancevenname":
                case "ffreightsum":
                case "finsurancesum":
                case "bfreighttofare":
                case "binsurancetofare":
                case "finsurance":
                case "ffreight":
                    // Freight, insurance and shipping-vendor columns are judged by the Incoterm
                    // rule against header and detail data.
                    new Incoterm(headerTable, detailTable, LoginProductContext.ProductContext.calledContext)
                        .GetCellEditState(row, columnname, ref state);
                    break;
                case "cinvcode" :                             //辅计量单位
                case "csacomunitname":
                case "fchangrate":
                case "cbatch":
                case "cincode":
                case "fnum":
                case "dprodate":
                case "dvdate":
                case "fquantity":
                case "fquotedprice":
                case "fprice":
                case "ftaxprice":
                case "foverflowrange":
                case "fpackqty":
                    // Inventory, unit, batch, date, quantity and price columns are handed to the
                    // Inventory rule along with the inventory interface from GetInventoryIBF.
                    new Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext, GetInventoryIBF())
                        .GetCellEditState(row, columnname, ref state);
                    break;
                case "cgatheringplan":
                case "cgatheringplanname":                //收款计划分期内容
                case "dcreditstart":
                case "icreditdays":
                case "dgatheringdate":
                    // The gathering plan rule is built from the object ID and the whole data set;
                    // here it only rules on editability.
                    new GatheringPlanRule(GetObjectID(), _dataSet)
                        .GetCellEditState(row, columnname, ref state);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns 1 when the edit state has been decided and 0 when the caller should continue. In
        /// the detail section every column is decided: only fmoney, ftaxmoney, ftaxrate and ftax
        /// stay editable. Any other section name goes to the header list, where listed columns
        /// become read-only and the rest return 0.
        /// </summary>
        private int GetCellEditState1(string section, int row, string columnname, ref CellEditState state)
        {
            // This list is consulted only for sections other than "InvoiceDetail", so a detail
            // column name in it has effect only when the section passed in is the header.
            string[] headerField = { "cprocesscode", "cordercode", "irowno", "cordercuscode", "cordercusname", "cordercusabbname", "ctmcode", "ctmname", "cincotermcode", "cbustype","cstcode", "cstname", "cexch_code", "cexch_name", "cinvcode", "cinvaddcode", "cinvname", "fprice", "ftaxprice", "fquantity" };
            string[] detailField = { "fmoney", "ftaxmoney", "ftaxrate", "ftax" };
            if (section == "InvoiceDetail")
            {
                for (int i = 0; i < detailField.Length; i++)
                {
                    if (columnname == detailField[i])
                    {
                        state = CellEditState.CanModify;
                        return 1;
                    }
                }
                // Any detail column not matched above is locked, which is why the whole detail
                // grid of a compensation invoice is read-only apart from the four amount and tax
                // columns.
                state = CellEditState.Readonly;
                return 1;
            }
            
            for (int i = 0; i < headerField.Length; i++)
            {
                if (columnname == headerField[i])
                {
                    state = CellEditState.Readonly;
                    return 1;
                }
            }
            // Header columns outside the list are left for the normal switch in GetCellEditState.
            return 0;
        }
        /// <summary>
        /// 发票参照完成后调用的函数，处理参照完成后的实现
        /// </summary>
        /// <param name="SourceObjectID">源单据号</param>
        /// <param name="DestObjectID">目标单据号</param>
        /// <param name="sourceId">源单据表头id</param>
        protected override void AfterRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            // Base reference handling runs first, so the header row already holds the referred
            // values when bcredit and cgatheringplan are read below.
            base.AfterRefer(SourceObjectID, DestObjectID, sourceId);

            // A credit flag of "1" arriving from the source is reset to 0 with its matching
            // display text. Otherwise, a non-empty gathering plan sets the flag to 1 and
            // recomputes the plan details. Example: bcredit "1" gives 0; bcredit "0" with plan
            // "P1" gives 1 and applies P1.
            if ("1".Equals(headerView[0]["bcredit"].ToString()))
            {
                headerView[0]["bcredit"] = 0;
                headerView[0]["ccredit"] = enumdata.GetEnumDataValue("ex_boolean", 0);
            }
            else if (headerView[0]["cgatheringplan"].ToString() != string.Empty)
            {
                headerView[0]["bcredit"] = 1;
                headerView[0]["ccredit"] = GetEnumDataValue("ex_boolean", 1);
                // The gathering plan facade needs the login context before GatheringPlanRule uses
                // it.
                GatheringPlanBF gpBF = new GatheringPlanBF();
                LoginProductContext.SetContext(gpBF);
                GatheringPlanRule gpr = new GatheringPlanRule(GetObjectID(), _dataSet, LoginProductContext.ProductContext.calledContext, gpBF, enumdata);
                // Writes the plan's schedule data into the voucher as if the cgatheringplan column
                // had just been set to its current value.
                gpr.SetGatheringInfoToVoucher("cgatheringplan", headerView[0]["cgatheringplan"].ToString());
            }
        }
        /// <summary>
        /// 发票参照申请的字段信息
        /// </summary>
        /// <returns>字段信息集合</returns>
        protected override FieldInfoList GetReferenceFields()
        {
            // Header and detail columns handed to the base reference machinery as a FieldInfoList,
            // each tagged with the table it belongs to.
            FieldInfoList fieldList = new FieldInfoList();

            #region 表头
            fieldList.Add(new FieldInfo("InvoiceHeader", "cgatheringplan"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cgatheringplanname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cinsurancevenname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cpersonname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cdepname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "ccusabbname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "ccusname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cscname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cpayname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "csportname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "caportname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "ctportname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "csvenname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cshipvenname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cshippersonname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cshippersoncode"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "ccbvenname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "ccbvencode"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cstatexch_name"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cfreightvenname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "ccomvenname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cprocessname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cprocessdepname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cprocesspersonname"));
            fieldList.Add(new FieldInfo("InvoiceHeader", "cssname"));
            #endregion 表头

            #region 表体
            fieldList.Add(new FieldInfo("InvoiceDetail", "csacomunitname"));
            fieldList.Add(new FieldInfo("InvoiceDetail", "cwcomunitname"));
            fieldList.Add(new FieldInfo("InvoiceDetail", "cvcomunitname"));
            fieldList.Add(new FieldInfo("InvoiceDetail", "citem_cname"));
            fieldList.Add(new FieldInfo("InvoiceDetail", "cpackinfo"));
            fieldList.Add(new FieldInfo("InvoiceDetail", "coutwhname"));
            fieldList.Add(new FieldInfo("InvoiceDetail", "coutwhcode"));
            #endregion 表体
            return fieldList;
        }

        /// <summary>
        /// 获取发票单据的数据源名称列表
        /// </summary>
        /// <returns>数据源名称列表</returns>
        protected override Hashtable GetDataSourceName()
        {
            // Maps each section name to the view it is read from; the FaceMark and SideMark keys
            // match the tables that SetDataToResult converts to XML.
            Hashtable dataSourceName = new Hashtable();
            dataSourceName.Add("InvoiceHeader", "v_ex_invoice");
            dataSourceName.Add("InvoiceDetail", "v_ex_invoicedetail");
            dataSourceName.Add("FaceMark", "v_ex_mark_face");
            dataSourceName.Add("SideMark", "v_ex_mark_side");
            dataSourceName.Add("InvoiceList", "v_ex_invoicelist");
            return dataSourceName;
        }
        /// <summary>
        /// 发票类别
        /// </summary>
        /// <returns>发票类别</returns>
        protected override string GetCategoryID()
        {
            // Fixed category identifier returned to the base class; it must stay as written.
            return "91e34093-48c6-43a2-bc40-40d8975dd4c7";
        }
        /// <summary>
        /// 需要判断类型数值的字段列表
        /// </summary>
        protected override Hashtable GetNumCheckFields()
        {
            // Column name to NumControlType. Hashtable.Add throws on a duplicate key, so every
            // name may appear only once.
            Hashtable numCheckFields = new Hashtable();
            numCheckFields.Add("fexchrate", NumControlType.GreaterZero);
            numCheckFields.Add("fgeneralcomrate", NumControlType.NoSmallZero);
            numCheckFields.Add("fgeneraltaxrate", NumControlType.NoSmallZero);
            numCheckFields.Add("fcomcoefficient", NumControlType.GreaterZero);
            numCheckFields.Add("ffreight", NumControlType.GreaterZero);
            numCheckFields.Add("finsurance", NumControlType.GreaterZero);
            numCheckFields.Add("ffreightsum", NumControlType.GreaterZero);
            numCheckFields.Add("finsurancesum", NumControlType.GreaterZero);
            
            numCheckFields.Add("fcommoney", NumControlType.GreaterZero);
            numCheckFields.Add("fgeneralcommoney", NumControlType.GreaterZero);
            numCheckFields.Add("foverflowrange", NumControlType.NoSmallZero);
            numCheckFields.Add("fnweight", NumControlType.NoSmallZero);
            numCheckFields.Add("fnweights", NumControlType.NoSmallZero);
            numCheckFields.Add("fgweight", NumControlType.NoSmallZero);
            numCheckFields.Add("fgweights", NumControlType.NoSmallZero);
            numCheckFields.Add("fvolume", NumControlType.NoSmallZero);
            numCheckFields.Add("ftaxrate", NumControlType.NoSmallZero);
            
            numCheckFields.Add("kl", NumControlType.GreaterZero);
            numCheckFields.Add("kl2", NumControlType.GreaterZero);

            numCheckFields.Add("fchangrate", NumControlType.GreaterZero);
            numCheckFields.Add("fcomrate", NumControlType.NoSmallZero);
            numCheckFields.Add("flength", NumControlType.GreaterZero);
            numCheckFields.Add("fwidth", NumControlType.GreaterZero);
            numCheckFields.Add("fheight", NumControlType.GreaterZero);
            return numCheckFields;
        }
        /// <summary>
        /// 表头字段属性变化
        /// </summary>
        /// <param name="arg">属性变化参数</param>
        protected override void HeaderPropertyChanged(HeaderPropertyChangedArgs arg)
        {
            // Base handling runs before the invoice-specific cases. SetFoBMoney runs after the
            // switch for every property, unless a case threw.
            base.HeaderPropertyChanged(arg);
            switch (arg.PropertyName)
            {
                case "ffreightsum":
                case "finsurancesum":
                    // Header freight or insurance totals are passed on to the price calculation
                    // with the original arguments.
                    PriceCalculate(arg);
                    break;
                case "cincotermcode":
                    SetIncotermRemark(arg.PropertyName);
                    break;
                case "ddate":
                case "cexch_name":
                    // Both the invoice date and the currency name go through CurrencyChanged,
                    // which receives the property name and its new value.
                    CurrencyChanged(arg.PropertyName, arg.NewValue);
                    break;
                case "cgeneralordercode":
                case "cconsignmentcode":
                    // Setting either voucher code through this path is rejected by throwing
                    // VoucherCodeErr for the section and property; SetFoBMoney below is then
                    // skipped.
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Common.VoucherCodeErr", arg.Section, arg.PropertyName);//新增订单请输入单据编号
                case  "dgatheringdate":
                case "dcreditstart":
                    // A change to either gathering date triggers the account-date check.
                    CheckAccDate();
                    break;
            }
            // Recomputes the FOB amounts after any header change handled above.
            SetFoBMoney();
        }
        /// <summary>
        /// 表体字段属性变化
        /// </summary>
        /// <param name="arg">属性变化参数</param>
        protected override void DetailPropertyChanged(DetailPropertyChangedArgs arg)
        {
            // Every detail change goes through the price calculation before the switch, so
            // ffreight and finsurance are calculated twice, once here and once in their own case.
            PriceCalculate(arg);
            switch (arg.PropertyName)
            {
                case "irowno":
                    // The row number is checked against the other rows by CheckRowNo.
                    CheckRowNo(arg.Row, "irowno");  //检查行号是否重复
                    break;
                case "fcommoney":
                case "ccomrule":
                case "fcomcoefficient":
                case "ccomcriterion":
                case "fcomrate":
                    // Each commission input recalculates the row's commission, receiving the
                    // changed property and its new value.
                    ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue); //佣金核算
                    break;
                case "ffreight":
                case "finsurance":
                    PriceCalculate(arg);
                    break;
                case "fquantity":
                    // Quantity first converts to the auxiliary unit and then recomputes
                    // commission, in that order.
                    ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);
                    ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                    break;
                case "fnum":
                    ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);//辅计量单位换算
                    ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                    // After fnum changes, the price is recalculated as if fquantity had changed,
                    // using the row's fquantity as it stands after ComUnitConvert has run.
                    PriceCalculate(new DetailPropertyChangedArgs("fquantity", arg.Row, "InvoiceDetail", detailView[arg.Row]["fquantity"], _dataSet));
                    break;
                //商品分类变化触发
                case "citem_class":
                case "citem_cname":
                    // Item class or item class name changes go to ItemClassChanged for the same
                    // row.
                    ItemClassChanged(arg.Row, arg.PropertyName, arg.NewValue);
                    break;
                //发货日期变化触发，用于是否完成变化
                case "dshippingdate":
                    // The view row's underlying DataRow is mapped back to its index in the detail
                    // table, because view and table order may differ.
                    CheckComplateDate(GetRowIndex(detailTable, detailView[arg.Row].Row, VoucherSectionType.Detail));
                    break;
                //包装物参数变化时触发
                case "fnweight":
                case "fgweight":
                case "fgweights":
                case "fnweights":
                    // Pack weights are recalculated from the DataRow itself, not from a view
                    // index.
                    CalculatePackParameter(detailView[arg.Row].Row, arg.PropertyName, arg.NewValue);
                    break;
                case "flength":
                case "fwidth":
                case "fheight":
                case "fvolume":
                case "cvolumes":
                    // Dimension, volume and volume-unit changes recalculate the row's volume.
                    VolumeCalculate(arg.Row, arg.PropertyName, arg.NewValue);   //体积计算
                    break;
                default:
                    // Only properties not matched above reach the base class, so invoice-specific
                    // cases replace the base handling for those columns.
                    base.DetailPropertyChanged(arg);
                    break;
            }

            // FOB amounts are refreshed after every detail change that did not throw.
            SetFoBMoney();
        }

        #endregion 重写抽象方法
        /// <summary>
        /// After the base class fills TaskResult, the face and side mark tables are converted to
        /// display XML. A missing table or null data yields an empty string, so both keys are added
        /// either way.
        /// </summary>
        protected override void SetDataToResult(UFDataSet data)
        {
            base.SetDataToResult(data);

            //打印唛头
            string resXmlFace = string.Empty,resXmlSide =string.Empty;
            if (data != null && data.Tables["FaceMark"] != null)
            {
                resXmlFace = ConvertDataForDisplay(data.Tables["FaceMark"]);
            }

            if (data != null && data.Tables["SideMark"] != null)
            {
                resXmlSide = ConvertDataForDisplay(data.Tables["SideMark"]);
            }
            // Key names consumed by the caller to print the marks.
            TaskResult.Add("FACEMARKXML", resXmlFace);
            TaskResult.Add("SIDEMARKXML", resXmlSide);

        }

        void invoiceDetail_ColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // While the undo recorder is replaying, checks are skipped so restored values are not
            // rejected.
            if (recorder.Undoing)
                return;
            //非负的检查
            CheckBodyNegative(GetDetailTablename(), e.ColumnName, e.ProposedValue);
            //价格是否可修改检查
            switch (e.ColumnName)
            {
                case "ftaxprice":
                case "fprice":
                    // Compensation invoices bypass the price-change permission check.
                    if (((Invoice)_data).invoiceHeader.icompensate == 1)
                        break;
                    // The DataRow is mapped to its table index before the permission check
                    // receives the column and the proposed price.
                    CheckChangPriceAuth(GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                    break;
                case "ffobmoney":
                    // The FOB amount must not be negative only on non-compensation invoices whose
                    // binvtype is set and converts to a value other than 1; rows with binvtype
                    // DBNull or 1 are not checked.
                    if (((Invoice)_data).invoiceHeader.icompensate != 1 && e.Row["binvtype"] != System.DBNull.Value && Convert.ToInt32(e.Row["binvtype"])!= 1)
                        SelsaRo.U8.EX.Framework.Rule.CommonRule.CheckNumNoSmallThanZero("InvoiceDetail", e.ColumnName, e.ProposedValue);
                    break;
                default :
                    break;
            }
        }

        void invoiceHeader_ColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            if( recorder.Undoing)
                return ;
            // Unlike the detail handler, null and DBNull header values return before the negative
            // check runs.
            if (e.ProposedValue == null || e.ProposedValue is System.DBNull)
                return;
            // Header columns are checked with the header table name.
            CheckBodyNegative(GetHeaderTableName(), e.ColumnName, e.ProposedValue);
        }

        void invoiceDetail_ColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            int iRowIndex;
            switch (e.ColumnName)
            {
                case "ffreight":
                case "finsurance":
                    // ColumnChanged supplies a DataRow, so its table index is looked up before
                    // building the price arguments.
                    iRowIndex = GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                    // Price arguments are built from the value just stored in the row.
                    PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, iRowIndex, "InvoiceDetail", e.Row[e.ColumnName], _dataSet));
                    break;
                case "icomruleid":
                    {
                        // A cleared rule id leaves ccomrule as it was.
                        if (e.Row["icomruleid"] == System.DBNull.Value)
                            break;
                        // The display text comes from enum "ex_comrule" keyed by the id.
                        // short.Parse goes through the string form, so an id outside the short
                        // range throws.
                        e.Row["ccomrule"] = GetEnumDataValue("ex_comrule", short.Parse(e.Row["icomruleid"].ToString()));
                    }
                    break;
                case "fchangrate":
                    iRowIndex = GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                    // Changing the conversion rate reconverts units, then recomputes commission,
                    // then reprices from the row's current fquantity.
                    ComUnitConvert(iRowIndex, e.ColumnName, e.ProposedValue); //辅计量单位换算
                    ComissionCalculate(iRowIndex, e.ColumnName, e.ProposedValue);
                    PriceCalculate(new DetailPropertyChangedArgs("fquantity", iRowIndex, "InvoiceDetail", e.Row["fquantity"], _dataSet));
                    break;
                case "iconfigstatusid":
                    {
                        if (e.Row["iconfigstatusid"] == System.DBNull.Value)
                            break;
                        // Same pattern as icomruleid: the status id is turned into display text
                        // via enum "ex_configstatus", and DBNull leaves the text unchanged.
                        e.Row["cconfigstatus"] = GetEnumDataValue("ex_configstatus", short.Parse(e.Row["iconfigstatusid"].ToString()));
                    }
                    break;
                case "ccomrule":
                case "ffobmoney":
                case "ftaxmoney":
                    // Changes to the commission rule, FOB amount or tax-inclusive amount refresh
                    // the row's commission.
                    ComissionCalculate(GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue); //佣金核算)
                    break;
                case "fpackqty":
                    // Pack quantity drives both the pack parameters on the DataRow and the volume
                    // for the same row.
                    CalculatePackParameter(e.Row, e.ColumnName, e.ProposedValue);   //包装参数计算
                    VolumeCalculate(GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);

                    break;

            }
        }
        void invoiceHeader_ColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            //当收付款条件方案发生变更时汇总更新收付款信息
            //收付款条件内容
 
            if (GatheringPlanRule.BelongingToAccountingBaseLineDate(e.ColumnName))
            {
                // Columns belonging to the accounting baseline date recompute the gathering
                // schedule. A column that is also in the first case below is recomputed twice.
                GatheringPlanBF gpBF = new GatheringPlanBF();
                LoginProductContext.SetContext(gpBF);
                GatheringPlanRule gpr = new GatheringPlanRule(GetObjectID(), _dataSet, LoginProductContext.ProductContext.calledContext, gpBF, enumdata);
                gpr.SetGatheringInfoToVoucher(e.ColumnName, e.ProposedValue);
            }
            switch (e.ColumnName)
            {
                case "cgatheringplan":                //收款计划分期内容
                case "cgatheringplanname":
                case "dcreditstart":
                case "icreditdays":
                    // Plan and credit columns rebuild the gathering schedule with a freshly
                    // contexted facade.
                    GatheringPlanBF gpBF = new GatheringPlanBF();
                    LoginProductContext.SetContext(gpBF);
                    GatheringPlanRule gpr = new GatheringPlanRule(GetObjectID(), _dataSet, LoginProductContext.ProductContext.calledContext, gpBF, enumdata);
                    gpr.SetGatheringInfoToVoucher(e.ColumnName, e.ProposedValue);
                    break;

                case "caportenglish":
                case "csportenglish":
                    // Port English names feed the incoterm remark.
                    SetIncotermRemark(e.ColumnName);
                    break;
                case "fsummoney" :                        //佣金核算
                    // The total amount is spelled out in Chinese and in English, the English form
                    // using the row's cexch_code; then commission, FOB, price and statistic money
                    // follow in that order.
                    e.Row["cchinesesummoney"] = UpperCaseConvert.ConvertToChinese(e.ProposedValue.ToString());
                    e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish(e.ProposedValue.ToString(), e.Row["cexch_code"].ToString());
                    // Row index -1 marks a header-level recalculation.
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    SetFoBMoney();  //FOB估计额用到发票的财务税额
                    PriceCalculate(-1, e.ColumnName, e.ProposedValue);
                    CalculateStatisticMoney();      //计算统计金额
                    break;
                case "cexch_code" :
                    // English amount text is refreshed only for a non-empty currency code, so
                    // clearing the currency keeps the old text.
                    if (e.ProposedValue.ToString() != string.Empty)
                        e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish(e.Row["fsummoney"].ToString(), e.ProposedValue.ToString());
                    break;
                case "fexchrate":
                    // Uses a different DetailPropertyChangedArgs constructor: row 0, the new value
                    // and the whole data object.
                    PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, 0, e.ProposedValue, _data));
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    CalculateStatisticMoney();      //计算统计金额
                    break;
                case "ddate":
                    CurrencyChanged(e.ColumnName, e.ProposedValue);
                    break;
                case "fgeneralcomrate":                                 //佣金核算
                    // General commission rate drives commission, then FOB, then the incoterm
                    // remark.
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    SetFoBMoney();  //FOB估计额用到发票的财务税额
                    SetIncotermRemark(e.ColumnName);
                    break;
                case "fgeneralcommoney" :                                 //佣金核算
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    SetFoBMoney();
                    break;
                case "fgeneraloverflowrange":
                    // The header overflow range is pushed down by CarryOverFlowRange.
                    CarryOverFlowRange();
                    break;
            }
        }
        #region 服务管理类外部调用部分
        /// <summary>
        /// 此函数用于从其它单据参照生成发票单据数据，参照的来源单据。
        /// 其它单据参照发票特别处理，这里是表示哪个字段生成哪个字段，本单据无默认值的字段需明确说明什么值
        /// </summary>
        /// <returns>调用逻辑，OK为正常</returns>
        [Task("FillVoucherFromRefer")]
        public override string FillVoucherFromRefer()
        {
            // Exposed as a task; behaviour is the base class's, and it calls back into the
            // field-map overrides below.
            return base.FillVoucherFromRefer();
        }

        /// <summary>
        /// 根据单据项目号获取单据编号的字段名称
        /// </summary>
        /// <param name="SourceObjectID">参照源单据</param>
        /// <param name="DestObjectID">参照生成单据</param>
        /// <returns>字段名称</returns>
        protected override string GetVoucherCodeField(string SourceObjectID, string DestObjectID)
        {
            // Comparison is case-insensitive through ToUpper. Example: ("ex23","EX26") gives
            // cgeneralordercode, while ("EX23","EX99") or any other pair gives cconsignmentcode.
            if (SourceObjectID.ToUpper() == "EX23" && DestObjectID.ToUpper() == "EX26")
                return "cgeneralordercode";
            return "cconsignmentcode";
        }

        /// <summary>
        /// 根据单据项目号获取重算价格
        /// </summary>
        /// <param name="task">参照传递参数</param>
        /// <param name="sourceData">参照生成单据的源数据</param>
        protected override void ReCaculatePrice(Task task, UFDataView sourceData)
        {
            // bOutQty defaults to false when the task lacks the property; the same flag picks the
            // quantity source in SetQuantifyData.
            bool bOutQty = false;
            if (task.Contains("bOutQty"))
                bOutQty = Convert.ToBoolean(task.GetProperty("bOutQty"));
            bool bCaculateCommission = false;
            // Commission is recalculated unless bcommisiontype is exactly 1; per the existing
            // note, null and 0 both count.
            if(((Invoice)_data).invoiceHeader.bcommisiontype != 1)
                bCaculateCommission = true;//null,0都算非单据填写
            LogInfo.Log("bCaculateCommission=" + bCaculateCommission.ToString());
            GenerateInvoiceRule generateRule = new GenerateInvoiceRule(_data, sourceData, LoginProductContext.ProductContext.calledContext);
            // The quantity is set before the price is recalculated with the same flags.
            generateRule.SetInvoiceQuantity(bOutQty);
            generateRule.ReCaculateInvoicePrice(bOutQty, bCaculateCommission);
        }

        /// <summary>
        /// Receive address, company, person and container quantity are copied under their own names
        /// for non-"EX23" sources.
        /// </summary>
        private void SetReceiveFields(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("creceiveaddress", "creceiveaddress");
            headerGenerateFields.Add("creceivecompany", "creceivecompany");
            headerGenerateFields.Add("creceiveperson", "creceiveperson");
            headerGenerateFields.Add("fcontainerqty", "fcontainerqty");
        }

        /// <summary>
        /// 根据单据项目号获取表头字段传递内容
        /// </summary>
        /// <param name="SourceObjectID">参照源单据</param>
        /// <param name="DestObjectID">参照生成的单据</param>
        /// <returns>传递内容</returns>
        protected override Hashtable GetHeaderGenerateFields(string SourceObjectID, string DestObjectID)
        {
            // Keys are invoice columns and values are source columns, for example
            // cgeneralordercode from the order's ccode. Hashtable.Add throws on duplicates, so the
            // inline entries and the helper lists must never name the same invoice column twice.
            Hashtable headerGenerateFields = new Hashtable();
            if (SourceObjectID.ToUpper() == "EX23" && DestObjectID.ToUpper() == "EX26")
            {

                // The order's own code becomes the invoice's general order code.
                headerGenerateFields.Add("cgeneralordercode", "ccode");
                headerGenerateFields.Add("ccusordercode", "ccusordercode");
                headerGenerateFields.Add("iprearriveday", "iprearriveday");

                headerGenerateFields.Add("cprocesscode", "cprocesscode");
                headerGenerateFields.Add("cprocessname", "cprocessname");
                headerGenerateFields.Add("processguid", "processguid");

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


                // Order-specific helpers; SetOrderCustomerFieldsFromOrder maps differently from
                // its non-order twin, and no commission or commission-vendor fields are added on
                // this path.
                SetDepartFieldsFromOrder(headerGenerateFields);
                SetPersonFieldsFromOrder(headerGenerateFields);
                SetTradeModeFieldsFromOrder(headerGenerateFields);
                SetBusTypeFieldsFromOrder(headerGenerateFields);
                SetSaleStyleFieldsFromOrder(headerGenerateFields);
                SetCustomerFieldsFromOrder(headerGenerateFields);
                SetOrderCustomerFieldsFromOrder(headerGenerateFields);
                SetIncotermFieldsFromOrder(headerGenerateFields);
                SetExchangeFieldsFromOrder(headerGenerateFields);
                SetSettleStyleFieldsFromOrder(headerGenerateFields);
                SetPayStyleFieldsFromOrder(headerGenerateFields);
                SetShippingChoiceFieldsFromOrder(headerGenerateFields);
                SetShipPortFieldsFromOrder(headerGenerateFields);
                SetArrivePortFieldsFromOrder(headerGenerateFields);
                SetTransPortFieldsFromOrder(headerGenerateFields);
                SetShipVendorFieldsFromOrder(headerGenerateFields);
                SetShipCompanyFieldsFromOrder(headerGenerateFields);
                SetCompanyFieldsFromOrder(headerGenerateFields);
                SetContainerFieldsFromOrder(headerGenerateFields);
                SetGernalOverFlowFieldsFromOrder(headerGenerateFields);
                SetHeaderDefineFieldsFromOrder(headerGenerateFields);
                SetReceiveFieldsFromOrder(headerGenerateFields);
            }
            else
            {
                // Every other source also carries gathering plan, credit, bill-of-lading, broker,
                // freight, insurance and commission-type fields, which the "EX23" branch does not.
                headerGenerateFields.Add("dbldate", "dbldate");
                headerGenerateFields.Add("cgatheringplan", "cgatheringplan");
                headerGenerateFields.Add("cgatheringplanname", "cgatheringplanname");
                headerGenerateFields.Add("bcredit", "bcredit");
                headerGenerateFields.Add("ccredit", "ccredit");
                headerGenerateFields.Add("dcreditstart", "dcreditstart");
                headerGenerateFields.Add("icreditdays", "icreditdays");
                headerGenerateFields.Add("dgatheringdate", "dgatheringdate");

                headerGenerateFields.Add("cgeneralordercode", "cgeneralordercode");
                headerGenerateFields.Add("ccusordercode", "ccusordercode");
                headerGenerateFields.Add("iprearriveday", "iprearriveday");

                headerGenerateFields.Add("cprocesscode", "cprocesscode");
                headerGenerateFields.Add("cprocessname", "cprocessname");
                headerGenerateFields.Add("processguid", "processguid");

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

                headerGenerateFields.Add("ccbvencode", "ccbvencode");
                headerGenerateFields.Add("ccbvenname", "ccbvenname");
                headerGenerateFields.Add("dendbrokerdate", "dendbrokerdate");

                headerGenerateFields.Add("csono", "csono");
                headerGenerateFields.Add("cblno", "cblno");
                //运保费相关字段
                headerGenerateFields.Add("ffreightsum", "ffreightsum");
                // Natural-currency freight and insurance totals travel with their foreign-currency
                // counterparts.
                headerGenerateFields.Add("fnatfreightsum", "fnatfreightsum");
                headerGenerateFields.Add("bfreighttofare", "bfreighttofare");
                headerGenerateFields.Add("finsurancesum", "finsurancesum");
                headerGenerateFields.Add("fnatinsurancesum", "fnatinsurancesum");
                headerGenerateFields.Add("binsurancetofare", "binsurancetofare");
                headerGenerateFields.Add("cinsurancevencode", "cinsurancevencode");
                headerGenerateFields.Add("cinsurancevenname", "cinsurancevenname");
                headerGenerateFields.Add("bcommisiontofare", "bcommisiontofare");
                headerGenerateFields.Add("bcommisiontype", "bcommisiontype");
                
                SetDepartFields(headerGenerateFields);
                SetPersonFields(headerGenerateFields);
                SetTradeModeFields(headerGenerateFields);
                SetBusTypeFields(headerGenerateFields);
                SetSaleStyleFields(headerGenerateFields);
                SetCustomerFields(headerGenerateFields);
                SetOrderCustomerFields(headerGenerateFields);
                SetIncotermFields(headerGenerateFields);
                SetExchangeFields(headerGenerateFields);
                SetSettleStyleFields(headerGenerateFields);
                SetPayStyleFields(headerGenerateFields);
                SetShippingChoiceFields(headerGenerateFields);
                SetShipPortFields(headerGenerateFields);
                SetArrivePortFields(headerGenerateFields);
                SetTransPortFields(headerGenerateFields);
                SetShipVendorFields(headerGenerateFields);
                SetShipCompanyFields(headerGenerateFields);
                // Commission header fields exist only on this path; SetComVenFields below adds the
                // commission vendor.
                SetCommisionFields(headerGenerateFields);
                SetCompanyFields(headerGenerateFields);
                SetContainerFields(headerGenerateFields);
                SetGernalOverFlowFields(headerGenerateFields);
                SetHeaderDefineFields(headerGenerateFields);
                SetReceiveFields(headerGenerateFields);
                SetComVenFields(headerGenerateFields);
            }
            
            return headerGenerateFields;
        }

        /// <summary>
        /// Commission vendor name and code are copied under the same names.
        /// </summary>
        private void SetComVenFields(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("ccomvenname", "ccomvenname");
            headerGenerateFields.Add("ccomvencode", "ccomvencode");
        }

        /// <summary>
        /// Department code and name are copied as-is; most helpers from here on map each column to
        /// the same name in the source.
        /// </summary>
        private void SetDepartFields(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cdepcode", "cdepcode");
            headerGenerateFields.Add("cdepname", "cdepname");
        }

        private void SetPersonFields(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cpersoncode", "cpersoncode");
            headerGenerateFields.Add("cpersonname", "cpersonname");
        }

        private void SetTradeModeFields(System.Collections.Hashtable headerGenerateFields)
        {
            // Trade mode is copied as code, name and id together.
            headerGenerateFields.Add("ctmcode", "ctmcode");
            headerGenerateFields.Add("ctmname", "ctmname");
            headerGenerateFields.Add("itmid", "itmid");
        }

        private void SetBusTypeFields(System.Collections.Hashtable headerGenerateFields)
        {
            // The business type id is used in GetCellEditState, where id 5 locks the warehouse.
            headerGenerateFields.Add("cbustype", "cbustype");
            headerGenerateFields.Add("ibustypeid", "ibustypeid");
        }

        private void SetSaleStyleFields(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cstname", "cstname");
            headerGenerateFields.Add("cstcode", "cstcode");
        }

        private void SetCustomerFields(System.Collections.Hashtable headerGenerateFields)
        {
            // Customer identity, English addresses and sixteen customer-defined columns are copied
            // one to one.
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
            headerGenerateFields.Add("ccusdefine16", "ccusdefine16");
        }

        private void SetOrderCustomerFields(System.Collections.Hashtable headerGenerateFields)
        {
            // For non-order sources the order customer is copied from the source's own
            // order-customer columns.
            headerGenerateFields.Add("cordercuscode", "cordercuscode");
            headerGenerateFields.Add("cordercusabbname", "cordercusabbname");
            headerGenerateFields.Add("cordercusenname", "cordercusenname");
            headerGenerateFields.Add("cordercusname", "cordercusname");
        }

        private void SetIncotermFields(System.Collections.Hashtable headerGenerateFields)
        {
            // Incoterm code, remark and id are copied together.
            headerGenerateFields.Add("cincotermcode", "cincotermcode");
            headerGenerateFields.Add("cincotermremark", "cincotermremark");
            headerGenerateFields.Add("iincotermid", "iincotermid");
        }

        private void SetExchangeFields(System.Collections.Hashtable headerGenerateFields)
        {
            // Currency code and name; cexch_code feeds the English amount text.
            headerGenerateFields.Add("cexch_code", "cexch_code");
            headerGenerateFields.Add("cexch_name", "cexch_name");
        }

        private void SetSettleStyleFields(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csscode", "csscode");
            headerGenerateFields.Add("cssname", "cssname");
        }

        private void SetPayStyleFields(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cpaycode", "cpaycode");
            headerGenerateFields.Add("cpayname", "cpayname");
        }

        private void SetShippingChoiceFields(System.Collections.Hashtable headerGenerateFields)
        {
            // Shipping choice, transport, batch shipping and delivery address are copied together.
            headerGenerateFields.Add("csccode", "csccode");
            headerGenerateFields.Add("cscname", "cscname");
            headerGenerateFields.Add("itransportid", "itransportid");
            headerGenerateFields.Add("ctransport", "ctransport");
            headerGenerateFields.Add("ibatchshippingid", "ibatchshippingid");
            headerGenerateFields.Add("cbatchshipping", "cbatchshipping");
            headerGenerateFields.Add("ccusoaddress", "ccusoaddress");
        }

        private void SetShipPortFields(System.Collections.Hashtable headerGenerateFields)
        {
            // Shipment, arrival and transit ports each copy id, code, name and English name.
            headerGenerateFields.Add("isportid", "isportid");
            headerGenerateFields.Add("csportcode", "csportcode");
            headerGenerateFields.Add("csportname", "csportname");
            headerGenerateFields.Add("csportenglish", "csportenglish");
        }

        private void SetArrivePortFields(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("iaportid", "iaportid");
            headerGenerateFields.Add("caportcode", "caportcode");
            headerGenerateFields.Add("caportname", "caportname");
            headerGenerateFields.Add("caportenglish", "caportenglish");
        }

        private void SetTransPortFields(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("itportid", "itportid");
            headerGenerateFields.Add("ctportcode", "ctportcode");
            headerGenerateFields.Add("ctportname", "ctportname");
            headerGenerateFields.Add("ctportenglish", "ctportenglish");
        }

        private void SetShipVendorFields(System.Collections.Hashtable headerGenerateFields)
        {
            // Shipping-vendor code and name.
            headerGenerateFields.Add("csvencode", "csvencode");
            headerGenerateFields.Add("csvenname", "csvenname");
        }

        private void SetShipCompanyFields(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cshipvencode", "cshipvencode");
            headerGenerateFields.Add("cshipvenname", "cshipvenname");
        }

        private void SetCommisionFields(System.Collections.Hashtable headerGenerateFields)
        {
            // General commission amount, rate and remark.
            headerGenerateFields.Add("fgeneralcommoney", "fgeneralcommoney");
            headerGenerateFields.Add("fgeneralcomrate", "fgeneralcomrate");
            headerGenerateFields.Add("fgeneralcomremark", "fgeneralcomremark");
        }

        private void SetCompanyFields(System.Collections.Hashtable headerGenerateFields)
        {
            // Own-company English name, four English address lines and telephone.
            headerGenerateFields.Add("cunitenglish", "cunitenglish");
            headerGenerateFields.Add("cengaddress1", "cengaddress1");
            headerGenerateFields.Add("cengaddress2", "cengaddress2");
            headerGenerateFields.Add("cengaddress3", "cengaddress3");
            headerGenerateFields.Add("cengaddress4", "cengaddress4");
            headerGenerateFields.Add("cunittel", "cunittel");
        }

        private void SetContainerFields(System.Collections.Hashtable headerGenerateFields)
        {
            // Container size and container; the order version copies the size only.
            headerGenerateFields.Add("ccontainersize", "ccontainersize");
            headerGenerateFields.Add("ccontainer", "ccontainer");
        }

        private void SetGernalOverFlowFields(System.Collections.Hashtable headerGenerateFields)
        {
            // General overflow range and item.
            headerGenerateFields.Add("fgeneraloverflowrange", "fgeneraloverflowrange");
            headerGenerateFields.Add("fgeneraloverflowitem", "fgeneraloverflowitem");
        }
        private void SetHeaderDefineFields(Hashtable headerGenerateFields)
        {
            // Header define columns 1 to 16 copied one to one.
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
            headerGenerateFields.Add("cdefine16", "cdefine16");

        }

        private void SetDepartFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            // Order-path twins of the helpers above, copying the same columns under the same names
            // unless noted.
            headerGenerateFields.Add("cdepcode", "cdepcode");
            headerGenerateFields.Add("cdepname", "cdepname");

        }
        private void SetPersonFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cpersoncode", "cpersoncode");
            headerGenerateFields.Add("cpersonname", "cpersonname");
        }

        private void SetTradeModeFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("ctmcode", "ctmcode");
            headerGenerateFields.Add("ctmname", "ctmname");
            headerGenerateFields.Add("itmid", "itmid");
        }

        private void SetBusTypeFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cbustype", "cbustype");
            headerGenerateFields.Add("ibustypeid", "ibustypeid");
        }

        private void SetSaleStyleFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cstname", "cstname");
            headerGenerateFields.Add("cstcode", "cstcode");
        }

        private void SetCustomerFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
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
            headerGenerateFields.Add("ccusdefine16", "ccusdefine16");
        }

        private void SetOrderCustomerFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            // The only renaming helper on the order path: the order's customer columns become the
            // invoice's order-customer columns, for example cordercuscode from ccuscode.
            headerGenerateFields.Add("cordercuscode", "ccuscode");
            headerGenerateFields.Add("cordercusabbname", "ccusabbname");
            headerGenerateFields.Add("cordercusenname", "ccusenname");
            headerGenerateFields.Add("cordercusname", "ccusname");
        }

        private void SetIncotermFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cincotermcode", "cincotermcode");
            headerGenerateFields.Add("cincotermremark", "cincotermremark");
            headerGenerateFields.Add("iincotermid", "iincotermid");
        }

        private void SetExchangeFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cexch_code", "cexch_code");
            headerGenerateFields.Add("cexch_name", "cexch_name");
        }

        private void SetSettleStyleFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csscode", "csscode");
            headerGenerateFields.Add("cssname", "cssname");
        }

        private void SetPayStyleFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cpaycode", "cpaycode");
            headerGenerateFields.Add("cpayname", "cpayname");
        }

        private void SetShippingChoiceFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csccode", "csccode");
            headerGenerateFields.Add("cscname", "cscname");
            headerGenerateFields.Add("itransportid", "itransportid");
            headerGenerateFields.Add("ctransport", "ctransport");
            headerGenerateFields.Add("ibatchshippingid", "ibatchshippingid");
            headerGenerateFields.Add("cbatchshipping", "cbatchshipping");
            headerGenerateFields.Add("ccusoaddress", "ccusoaddress");
        }

        private void SetShipPortFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("isportid", "isportid");
            headerGenerateFields.Add("csportcode", "csportcode");
            headerGenerateFields.Add("csportname", "csportname");
            headerGenerateFields.Add("csportenglish", "csportenglish");
        }

        private void SetArrivePortFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("iaportid", "iaportid");
            headerGenerateFields.Add("caportcode", "caportcode");
            headerGenerateFields.Add("caportname", "caportname");
            headerGenerateFields.Add("caportenglish", "caportenglish");
        }

        private void SetTransPortFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("itportid", "itportid");
            headerGenerateFields.Add("ctportcode", "ctportcode");
            headerGenerateFields.Add("ctportname", "ctportname");
            headerGenerateFields.Add("ctportenglish", "ctportenglish");
        }

        private void SetShipVendorFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csvencode", "csvencode");
            headerGenerateFields.Add("csvenname", "csvenname");
        }

        private void SetShipCompanyFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cshipvencode", "cshipvencode");
            headerGenerateFields.Add("cshipvenname", "cshipvenname");
        }

        private void SetCompanyFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cunitenglish", "cunitenglish");
            headerGenerateFields.Add("cengaddress1", "cengaddress1");
            headerGenerateFields.Add("cengaddress2", "cengaddress2");
            headerGenerateFields.Add("cengaddress3", "cengaddress3");
            headerGenerateFields.Add("cengaddress4", "cengaddress4");
            headerGenerateFields.Add("cunittel", "cunittel");
        }

        private void SetContainerFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            // Only the container size comes from an order; ccontainer is not copied on this path.
            headerGenerateFields.Add("ccontainersize", "ccontainersize");
        }

        private void SetGernalOverFlowFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("fgeneraloverflowrange", "fgeneraloverflowrange");
            headerGenerateFields.Add("fgeneraloverflowitem", "fgeneraloverflowitem");
        }
        private void SetHeaderDefineFieldsFromOrder(Hashtable headerGenerateFields)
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
            headerGenerateFields.Add("cdefine16", "cdefine16");
        }

        private void SetReceiveFieldsFromOrder(System.Collections.Hashtable headerGenerateFields)
        {
            // Same four receive columns as SetReceiveFields.
            headerGenerateFields.Add("creceiveaddress", "creceiveaddress");
            headerGenerateFields.Add("creceivecompany", "creceivecompany");
            headerGenerateFields.Add("creceiveperson", "creceiveperson");
            headerGenerateFields.Add("fcontainerqty", "fcontainerqty");
        }
        /// <summary>
        /// 根据单据项目号获取表体字段传递内容
        /// </summary>
        /// <param name="SourceObjectID">参照源单据</param>
        /// <param name="DestObjectID">参照生成的单据</param>
        /// <returns>表体字段传递内容</returns>
        protected override Hashtable GetDetailGenerateFields(string SourceObjectID, string DestObjectID, Task task)
        {
            // Detail map with the same key-is-invoice-column convention and the same no-duplicate
            // rule as the header map. The task is needed only on the non-"EX23" path to choose the
            // quantity source.
            Hashtable detailGenerateFields = new Hashtable();
            if (SourceObjectID.ToUpper() == "EX23" && DestObjectID.ToUpper() == "EX26")
            {
                // The "EX23" path copies row identity, inventory, units, defines and items but no
                // price, package, quantity or ATO columns.
                detailGenerateFields.Add("cmemo", "cmemo");                  
                SetOrderDetailDataFromOrder(detailGenerateFields);
                SetInventoryDataFromOrder(detailGenerateFields);
                SetComUnitData(detailGenerateFields);
                SetSaleComUnitData(detailGenerateFields);
                SetDetailDefineFieldsFromOrder(detailGenerateFields);

                SetItemDataFromOrder(detailGenerateFields);
            }
            else
            {
                detailGenerateFields.Add("cmemo", "cmemo");
                detailGenerateFields.Add("dshippingdate", "dshippingdate");
                detailGenerateFields.Add("irowno", "irowno");
                detailGenerateFields.Add("cordercode", "cordercode");
                detailGenerateFields.Add("ccusinvcode", "ccusinvcode");
                detailGenerateFields.Add("ccusinvname", "ccusinvname");
                SetInventoryData(detailGenerateFields);
                detailGenerateFields.Add("coutwhcode", "coutwhcode");
                detailGenerateFields.Add("coutwhname", "coutwhname");      //修改发货仓库中的单据传递问题
                detailGenerateFields.Add("cbatch", "cbatch");
                detailGenerateFields.Add("dprodate", "dprodate");
                detailGenerateFields.Add("imassdate", "imassdate");
                detailGenerateFields.Add("cmassunit", "cmassunit");
                detailGenerateFields.Add("imassunitid", "imassunitid");
                detailGenerateFields.Add("dvdate", "dvdate");
                detailGenerateFields.Add("cincode", "cincode");

                SetComUnitData(detailGenerateFields);
                SetSaleComUnitData(detailGenerateFields);
                // The quantity column depends on the task's bOutQty flag.
                SetQuantifyData(detailGenerateFields, task);
                SetPackageData(detailGenerateFields);
                SetPriceData(detailGenerateFields);

                // Commission criterion, rule, rate and amounts, in foreign and natural currency.
                detailGenerateFields.Add("icomcriterionid", "icomcriterionid");
                detailGenerateFields.Add("ccomcriterion", "ccomcriterion");
                detailGenerateFields.Add("ccomrule", "ccomrule");
                detailGenerateFields.Add("fcomrate", "fcomrate");
                detailGenerateFields.Add("fcommoney", "fcommoney");
                detailGenerateFields.Add("fnatcommoney", "fnatcommoney");

                // Row freight and insurance in both currencies.
                detailGenerateFields.Add("finsurance", "finsurance");
                detailGenerateFields.Add("fnatinsurance", "fnatinsurance");
                detailGenerateFields.Add("fnatfreight", "fnatfreight");
                detailGenerateFields.Add("ffreight", "ffreight");

                detailGenerateFields.Add("ffobmoney", "ffobmoney");
                detailGenerateFields.Add("fnatfobmoney", "fnatfobmoney");

                // Item class and item, matching SetItemDataFromOrder.
                detailGenerateFields.Add("citem_class", "citem_class");
                detailGenerateFields.Add("citem_cname", "citem_cname");
                detailGenerateFields.Add("citemcode", "citemcode");
                detailGenerateFields.Add("citemname", "citemname");

                //追溯字段处理

                detailGenerateFields.Add("guid_source", "guids");
                // guid_source is later read by _refer_SetExtentedFilter and by the WHInfo branch
                // of DetailPropertyChanged to match rows back to their source.
                detailGenerateFields.Add("objectid_source", "cvouchtype");
                // The source row's timestamp travels only on this path; the order path sets no
                // ufts_source.
                detailGenerateFields.Add("ufts_source", "ufts");

                //ATO Fields
                SetAtoFields(detailGenerateFields);
                // Detail define columns 22 to 37 follow the ATO fields.
                SetDetailDefineFields(detailGenerateFields);
            }
            
            return detailGenerateFields;
        }

        private void SetDetailDefineFields(Hashtable detailGenerateFields)
        {
            // Detail define columns 22 to 37 copied one to one.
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

        private void SetInventoryData(Hashtable detailGenerateFields)
        {
            // Inventory identity, free items, inventory defines, inspection code and dimensions;
            // bservice and binvtype here feed the cell-state and FOB checks.
            detailGenerateFields.Add("cinvcode", "cinvcode");
            detailGenerateFields.Add("cinvaddcode", "cinvaddcode");
            detailGenerateFields.Add("cinvname", "cinvname");
            detailGenerateFields.Add("cenglishname", "cenglishname");
            detailGenerateFields.Add("igrouptype", "igrouptype");
            detailGenerateFields.Add("binvtype", "binvtype");
            detailGenerateFields.Add("bservice", "bservice");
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
        }

        private void SetComUnitData(Hashtable detailGenerateFields)
        {
            // Base unit name, code and English singular and plural forms.
            detailGenerateFields.Add("ccomunitname", "ccomunitname");
            detailGenerateFields.Add("ccomunitcode", "ccomunitcode");
            detailGenerateFields.Add("censingular", "censingular");
            detailGenerateFields.Add("cenplural", "cenplural");
        }

        private void SetSaleComUnitData(Hashtable detailGenerateFields)
        {
            // Sales unit columns, used by both paths.
            detailGenerateFields.Add("csacomunitcode", "csacomunitcode");
            detailGenerateFields.Add("csacomunitname", "csacomunitname");
            detailGenerateFields.Add("csaensingular", "csaensingular");
            detailGenerateFields.Add("csaenplural", "csaenplural");
        }

        private void SetQuantifyData(Hashtable detailGenerateFields, Task task)
        {
            // Chooses where the invoice quantity comes from. Example: bOutQty true maps fquantity
            // from foutqty; absent or false maps it from fsumuninvoiceqty.
            detailGenerateFields.Add("foverflowrange", "foverflowrange");
            bool bOutQty = false;
            if (task.Contains("bOutQty"))
                bOutQty = Convert.ToBoolean(task.GetProperty("bOutQty"));
            // The resolved flag is written to the log before choosing the column.
            LogInfo.Log("bOutQty=" + bOutQty.ToString());
            if (bOutQty)
                detailGenerateFields.Add("fquantity", "foutqty");
            else
                detailGenerateFields.Add("fquantity", "fsumuninvoiceqty"); //发出仓库转单后不参照装箱数,参照的是未开票数
            detailGenerateFields.Add("fchangrate", "fchangrate");
            detailGenerateFields.Add("fnum", "fnum");
        }

        private void SetPackageData(Hashtable detailGenerateFields)
        {
            // Packing info, pack quantity, weight and volume units and totals, and material size.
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
        }

        private void SetAtoFields(Hashtable detailGenerateFields)
        {
            // Configuration status, customer BOM and part sequence and quantity.
            detailGenerateFields.Add("iconfigstatusid", "iconfigstatusid");
            detailGenerateFields.Add("cconfigstatus", "cconfigstatus");
            detailGenerateFields.Add("icusbomid", "icusbomid");
            detailGenerateFields.Add("ippartseqid", "ippartseqid");
            detailGenerateFields.Add("fppartqty", "fppartqty");
        }

        private void SetPriceData(Hashtable detailGenerateFields)
        {
            // Quoted, tax-inclusive and net prices and amounts in foreign and natural currency,
            // tax rate, discounts and the price-includes-tax flag.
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
            detailGenerateFields.Add("bpricecontailtax", "bpricecontailtax");
        }


        private void SetOrderDetailDataFromOrder(Hashtable detailGenerateFields)
        {
            // Order path: the invoice's cordercode comes from the order's ccode, and the source
            // guid and voucher type are kept for tracing.
            detailGenerateFields.Add("irowno", "irowno");
            detailGenerateFields.Add("cordercode", "ccode");
            detailGenerateFields.Add("guid_source", "guids");
            detailGenerateFields.Add("objectid_source", "cvouchtype");
        }

        private void SetInventoryDataFromOrder(Hashtable detailGenerateFields)
        {
            // Identical to SetInventoryData except that the cciqcode and dimension columns are not
            // copied.
            detailGenerateFields.Add("cinvcode", "cinvcode");
            detailGenerateFields.Add("cinvaddcode", "cinvaddcode");
            detailGenerateFields.Add("cinvname", "cinvname");
            detailGenerateFields.Add("cenglishname", "cenglishname");
            detailGenerateFields.Add("igrouptype", "igrouptype");
            detailGenerateFields.Add("binvtype", "binvtype");
            detailGenerateFields.Add("bservice", "bservice");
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
        }

        private void SetDetailDefineFieldsFromOrder(Hashtable detailGenerateFields)
        {
            // Same define range 22 to 37 as SetDetailDefineFields.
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

        private void SetItemDataFromOrder(Hashtable detailGenerateFields)
        {
            // Item class and item columns copied one to one.
            detailGenerateFields.Add("citem_class", "citem_class");
            detailGenerateFields.Add("citem_cname", "citem_cname");
            detailGenerateFields.Add("citemcode", "citemcode");
            detailGenerateFields.Add("citemname", "citemname");
        }

        /// <summary>
        /// 向Web服务器取出该发票做转单提供
        /// </summary>
        /// <returns>调用逻辑，OK为正常</returns>
        [Task("FareOut")]
        public string FareOut()
        {
            try
            {
                // Adds the object name and the header and detail table objects to TaskResult for
                // the conversion caller.
                TaskResult.Add("objectId", "invoice");
                TaskResult.Add("FareHeader", headerTable);
                TaskResult.Add("FareDetail", detailTable);
                return "OK";
            }
            catch (Exception e)
            {
                // Any exception while filling the result is wrapped as FareOutErr and reported as
                // an error, yet "OK" is still returned.
                UFBizException ex = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Order.FareOutErr", e); //取数据到转单对象失败
                base.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
        }

        [Task("PriceCheck")]
        public string PriceCheck()
        {
            // The facade is created before the try, so a failure here escapes without unbinding or
            // rebinding.
            IPriceCheckBF checkBF = CreatePriceCheckBF();
            try
            {
                // Handlers are detached during the check and reattached in finally, even when an
                // exception other than UFBizException escapes.
                UnBindingEvents();
                checkBF.PriceCheck(this.Invoice);
                return "OK";
            }
            catch (UFBizException ex)
            {
                // Business errors are stored in errState and in TaskResult, and the task still
                // reports "OK".
                errState = ex;
                base.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            finally
            {
                BindingEvents();
            }
        }

        protected IPriceCheckBF CreatePriceCheckBF()
        {
            // The fully qualified server-side InvoiceQueryBF is used as the price checker, so it
            // must implement IPriceCheckBF.
            SelsaRo.U8.EX.Server.BusinessFacade.InvoiceQueryBF _invoiceQueryBF =
                new SelsaRo.U8.EX.Server.BusinessFacade.InvoiceQueryBF();
            LoginProductContext.SetContext(_invoiceQueryBF);
            return _invoiceQueryBF;
        }

        [Task("Create")]
        public override string Create()
        {
            try
            {
                // The "as" cast gives null if the query facade does not implement IQueryBF; the
                // call below then throws and is reported as CreateFail.
                IQueryBF queryBF = this.CreateQueryBF() as IQueryBF;
                //释放单据对象包括绑定事件的取消等
                this.UnBindingEvents();
                try
                {
                    LogInfo.Log("efficiency test-bf.Create begin");
                    // Handlers were detached from the old data before _data is replaced here,
                    // because UnBindingEvents looks tables up through _data.
                    this._data = queryBF.Create();

                    // The compensation flag comes from the task. A non-numeric value makes
                    // int.Parse throw, which ends up reported as CreateFail.
                    string p = task.GetProperty("icompensate").ToString();
                    Invoice.invoiceHeader.icompensate = int.Parse(p);
                    // Display text for the flag from enum "ex_boolean".
                    Invoice.invoiceHeader.ccompensate = GetEnumDataValue("ex_boolean", (short)Invoice.invoiceHeader.icompensate);

                    LogInfo.Log("efficiency test-bf.Create end");
                }
                finally
                {
                    // Rebinding in finally attaches handlers to the new data even when setting the
                    // flag failed.
                    this.BindingEvents();
                }
                LogInfo.Log("efficiency test-AfterCreate begin");
                
                // AfterCreate runs with handlers bound, so the defaults it sets trigger the usual
                // recalculations.
                AfterCreate();
                LogInfo.Log("efficiency test-AfterCreate end");

                SetDataToResult(this._data);
                // The edit status is set only after a successful create and result fill.
                this.status = VoucherStatus.Edit;
                return "OK";
            }
            catch (UFBizException uex)
            {
                base.TaskResult.AddError("ERROR", uex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException uex = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.CreateFail", ex);//发票生单失败
                base.TaskResult.AddError("ERROR", uex.Message);
                return "OK";
            }
        }

        protected override void _refer_SetExtentedFilter(SetExtentedFilterArg e)
        {
            // The base filter is built first; the invoice adds a restriction only for customer
            // name lookups.
            base._refer_SetExtentedFilter(e);

            if (e.fieldInfo.FieldName == "ccusabbname" || e.fieldInfo.FieldName == "ccusname")
            {
                #region
                // With no detail rows there is no source to restrict by, so the base filter
                // stands.
                if (Invoice.invoiceDetail.Rows.Count == 0)
                    return;

                //需要出现被开票单位的配置项 当为空单据且反参订单或发出仓库的情况
                string Head_Guid=Invoice.invoiceDetail.Rows[0]["guid_source"].ToString().Replace("'", "''");
                // The first detail row's guid_source, with single quotes doubled, is embedded as
                // an SQL string literal; for example O'K becomes O''K.
                string strWhere = string.Empty;
                // Compensation invoices look the source customer up through ex_order and
                // ex_orderdetail, others through ex_consignment and ex_consignmentdetail. The
                // customer offered is either the source customer or an invoice company listed for
                // it in sa_invoicecustomers.
                if (Invoice.invoiceHeader.icompensate == 1)
                    strWhere = "(ccuscode in(select cinvoicecompany from  sa_invoicecustomers where ccuscode in (select ccuscode from ex_order M where id in(select id from ex_orderdetail D where guids = '" + Head_Guid + "')))Or ccuscode = (select ccuscode from ex_order M where id in(select id from ex_orderdetail D where guids = '" + Head_Guid + "')))";
                else
                    strWhere = "(ccuscode in(select cinvoicecompany from  sa_invoicecustomers where ccuscode in (select ccuscode from ex_consignment M where id in(select id from ex_consignmentdetail D where guids = '" + Head_Guid + "')))Or ccuscode = (select ccuscode from ex_consignment M where id in(select id from ex_consignmentdetail D where guids = '" + Head_Guid + "')))";
                // An existing filter is kept and joined with " and ".
                if(e.extentedFilter.Length==0)
                    e.extentedFilter = strWhere;
                else
                    e.extentedFilter = e.extentedFilter + " and " + strWhere;
                #endregion
            }
        }

        protected override void AfterRemoveDetail()
        {
            // After base removal, only compensation invoices rebuild the header order code.
            base.AfterRemoveDetail();
            if (Invoice.invoiceHeader.icompensate == 1)
                this.ChangeHeaderOrderCreditCode();
        }

        /// <summary>
        /// 当生成类型为负单，且删除明细记录后，修改表头订单号/委托代销单字段
        /// </summary>
        private void ChangeHeaderOrderCreditCode()
        {
            // Builds the header order code from the remaining rows' cordercode values joined by
            // the separator, skipping values already in the string. Example with ";": rows A, B, A
            // give "A;B;", trimmed to "A;B". With no rows the header is cleared to an empty
            // string.
            string strCode = string.Empty;
            //当生成类型为负单，且删除明细记录后，修改表头订单号/委托代销单字段
            if (Invoice.invoiceDetail.Count > 0)
            {
                //分隔符
                string strSpearator = GetCodeSpearator();
                foreach(InvoiceDetailItem item in Invoice.invoiceDetail)
                {
                    string strItem = item.cordercode;
                    if (strCode.IndexOf(strItem) < 0)
                    {
                        //表头记录不含该编码 增加
                        strCode = strCode + strItem + strSpearator;
                    }
                }
                //split字符最后一个
                if (strCode.Length > 0)
                {
                    // Removes the trailing separator, whatever its length.
                    strCode = strCode.Substring(0, strCode.Length - strSpearator.Length);
                }
            }
            Invoice.invoiceHeader.cgeneralordercode = strCode;
        }

        private string GetCodeSpearator()
        {//设置系统选项--分隔符取得
            // The result is replaced by the cSeparator system option read with the login context.
            string strSpearator = ";";
            strSpearator = EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).cSeparator;
            return strSpearator;
        }

        //取消后重新调DetailPropertyChanged task中返回相关信息处理
        [Task("DetailPropertyChanged")]
        public override string DetailPropertyChanged()
        {
            // Without WHInfo this behaves exactly like the base task.
            if (!base.Task.Contains("WHInfo"))
            {
                return base.DetailPropertyChanged();
            }

            try
            {
                // WHInfo is a flat array scanned from index 1. When an element equals a row's
                // guid_source, the next two elements are written as warehouse code and name.
                // Example: [x,"g1","W01","Main"] gives the row with guid "g1" code "W01" and name
                // "Main". Table index 1 is taken as the detail table.
                object[] obj = task.GetProperty("WHInfo") as object[];
                for (int i = 0; i < _data.Tables[1].Rows.Count; i++)
                {
                    string cCode = _data.Tables[1].Rows[i]["guid_source"].ToString();
                    for (int j = 1; j < obj.Length; j++)
                    {
                        if (obj[j].ToString() == cCode)
                        {
                            _data.Tables[1].Rows[i]["coutwhcode"] = obj[j+1].ToString();
                            _data.Tables[1].Rows[i]["coutwhname"] = obj[j+2].ToString();
                            // Pushes j past the end to stop scanning once the row has its
                            // warehouse.
                            j = obj.Length + 1;
                        }
                    }
                }
                // Rows with no match keep their warehouse.
                return "OK";
            }
            catch (Exception ex)
            {
                // Any exception, including a malformed array, is reported as an error while the
                // task returns "OK".
                UFBizException err = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.CommonErrNameRes", ex);
                base.TaskResult.AddError("ERROR", err.Message);
                return "OK";
            }
        }
        #endregion 服务管理类外部调用部分
        protected override void AuditValidate(bool bAudit)
        {
            // bAudit is not consulted: whenever the header exists, a non-empty carverifier in row
            // 0 of the first table raises AuditByAR and blocks the operation.
            if (Invoice.invoiceHeader != null)
            {
                string carverifier = (Invoice.InnerDataSet as DataSet).Tables[0].Rows[0]["carverifier"].ToString().Trim();
                if (carverifier != "")
                {
                    UFBizException err = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Invoice.AuditByAR");//发票已被AR审核
                    err.Raise();
                }
            }
        }
        public override object CreateFS()
        {
            // The filter-string object is built around a LoginService for the current context and
            // returned to the caller.
            LoginService l = new LoginService(LoginProductContext.ProductContext.calledContext);
            InvoiceFilterString filter = new InvoiceFilterString(l);
            return filter;
        }
    }
}
