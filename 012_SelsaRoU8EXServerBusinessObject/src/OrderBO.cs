/*
 * Server-side business logic for one export order and its related tables: building a new order
 * with defaults, copying, saving with validation, deleting, auditing and un-auditing (singly and
 * in batches), change versions, closing and opening rows, drafts, locks, and import through EAI.
 * The whole order lives in the single `Order` dataset `_data`, and the `header`, `detail` and
 * `assistant` properties read through it; storage goes through a lazily created `OrderPersist`.
 * Profit and mark tables are taken out of `_data`, handed to a `ProfitBO` or `MarkBO`, worked on,
 * and put back in `finally` blocks, so the order holds them again even when the work fails.
 * Operations that need the stock service open the shared `ADOCnn` when it is closed and close it
 * in `finally`. A normal save runs these steps in order: checks, commission recalculation, inner
 * data, base save, EAS, the related inspection step, persistence, profit, marks, then the receipt
 * code.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Collections;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

using Operation = SelsaRo.U8.EX.Server.BusinessObject.Operation;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.Server.BusinessObject.Archives;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.EX.Server.EAS;
using SelsaRo.U8.EX.Server.CurrentStockServer;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// 出口订单
    /// </summary>
    public class OrderBO : VoucherBOBase, IAuditableBO, IChangeableBO, ICloseableBO, IDraftableBO, ILockableBO,
        IVoucherBO, IVoucherReferBO, IBO, IProfitBO, IMarkableBO, IEaiBO
    {
        #region 字段

        /// <summary>
        /// The order being worked on. `header`, `detail` and `assistant` read straight through it,
        /// so any member that uses them needs it set first, by the second constructor, `Create`,
        /// `GetData`, `Change` or the `data` setter. While a `ProfitBO` or `MarkBO` is at work, the
        /// profit or mark tables are missing from it.
        /// </summary>
        private Order _data;
        /// <summary>
        /// Header list cache filled by `GetAuditRowByID` on its first call. Later audit calls on
        /// the same instance reuse it, and no shown code reloads it.
        /// </summary>
        private UFDataSet _auditheader;
        private OrderPersist _persist;
        /// <summary>
        /// Built on first read of `HeaderNotNullFields`, then reused for the life of the instance.
        /// </summary>
        private ArrayList _headerNotNullFields;
        private ArrayList _detailNotNullFields;
        private AlterManagerBO _altermanager;
        /// <summary>
        /// Holds the `ProfitBO` that currently owns the order's profit tables. `SetProfitIntoOrder`
        /// moves the tables back and resets this to null, so the next profit operation builds a
        /// fresh one from the order's current rows.
        /// </summary>
        private ProfitBO profitBO;

        /// <summary>
        /// Lazily created alter manager that shares this object's login and `persist`.
        /// `ChangeAuditOne` and `DoClose` use it for the linked-order steps.
        /// </summary>
        private AlterManagerBO alterManager
        {
            get
            {
                if (_altermanager == null)
                {
                    _altermanager = new AlterManagerBO(login, persist);
                }
                return _altermanager;
            }
        }

        #endregion

        #region 属性
        /// <summary>
        /// 获得表头表名称
        /// </summary>
        protected override string HeaderTableName
        {
            get { return OrderConst.OrderHeader; }
        }

        /// <summary>
        /// 获得表体表名
        /// </summary>
        protected override string DetailTableName
        {
            get { return OrderConst.OrderDetail; }
        }

        /// <summary>
        /// 表头非空字段
        /// </summary>
        protected ArrayList HeaderNotNullFields
        {
            get
            {
                if (_headerNotNullFields == null)
                {
                    GetHeaderNotNullFields();
                }
                return _headerNotNullFields;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        protected OrderPersist persist
        {
            // Lazy creation is needed because the constructor that takes an existing order does
            // not build `persist`. The other constructor creates it up front.
            get
            {
                if (_persist == null)
                {
                    _persist = new OrderPersist(login);
                }
                return _persist;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private OrderHeader header
        {
            get { return _data.orderHeader; }
        }

        /// <summary>
        /// 
        /// </summary>
        private OrderDetail detail
        {
            get { return _data.orderDetail; }
        }

        /// <summary>
        /// 
        /// </summary>
        private OrderAssistant assistant
        {
            get { return _data.orderAssistant ; }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 
        /// </summary>
        /// <param name="login"></param>
        public OrderBO(LoginService login)
            : base(login)
        {
            // `persist` is created eagerly here, but `_data` stays null until `Create`, `GetData`,
            // `Change` or the `data` setter fills it.
            _persist = new OrderPersist(this.login);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="login"></param>
        /// <param name="data"></param>
        public OrderBO(LoginService login, Order data)
            : base(login)
        {
            // Wraps an order that was already loaded or built. `persist` is left to the lazy
            // getter.
            _data = data;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 表头非空字段
        /// </summary>
        protected void GetHeaderNotNullFields()
        {
            // `ccode`, `ddate`, the department, trade mode, business type and customer fields,
            // incoterm, currency, the two shipping options and the maker must all be filled.
            // `NullCheck` passes this list to `CommonBO.NullCheck` for the header.
            _headerNotNullFields = new ArrayList();
            _headerNotNullFields.Add(OrderConst.ccode);
            _headerNotNullFields.Add(OrderConst.ddate);
            _headerNotNullFields.Add(OrderConst.cdepcode);
            _headerNotNullFields.Add(OrderConst.ctmcode);
            _headerNotNullFields.Add(OrderConst.cbustype);
            _headerNotNullFields.Add(OrderConst.cstcode);
            _headerNotNullFields.Add(OrderConst.ccuscode);
            _headerNotNullFields.Add(OrderConst.cincotermcode);
            _headerNotNullFields.Add(OrderConst.cexch_name);
            _headerNotNullFields.Add(OrderConst.cbatchshipping);
            _headerNotNullFields.Add(OrderConst.ctransport);
            _headerNotNullFields.Add(OrderConst.cmaker);
        }

        /// <summary>
        /// Overrides the base hook that supplies the required columns for one detail row. Every row
        /// needs inventory, unit, row number and both dates. The second group depends on the row's
        /// kind.
        /// </summary>
        protected override ArrayList GetDetailNotNullFields(UFDataRowView row)
        {
            ArrayList dNotNullFields = new ArrayList(20);
            dNotNullFields = new ArrayList();
            dNotNullFields.Add(OrderConst.cinvcode);
            dNotNullFields.Add(OrderConst.ccomunitcode);
            dNotNullFields.Add(OrderConst.irowno);
            dNotNullFields.Add(OrderConst.dcompletedate);
            dNotNullFields.Add(OrderConst.dshippingdate);
            // `ToString` of a true boolean cell gives "True", and a DBNull cell gives an empty
            // string, which counts as false. So a row with `binvtype` true needs the four money
            // fields. A row with both flags false or null needs only `fquantity`.
            if (row[OrderConst.binvtype].ToString() == "True" ||
                row[OrderConst.bservice].ToString() == "True")
            {
                dNotNullFields.Add(OrderConst.ftaxmoney);
                dNotNullFields.Add(OrderConst.fnattaxmoney);
                dNotNullFields.Add(OrderConst.fmoney);
                dNotNullFields.Add(OrderConst.fnatmoney);
            }
            else
            {
                dNotNullFields.Add(OrderConst.fquantity);
            }
            return dNotNullFields;
        }

        /// <summary>
        /// 
        /// </summary>
        private void SetClue()
        {
            // Stamps the current server time and the login's accounting year on the header.
            // `SaveCheck` calls it before validation. `int.Parse` throws if the login's year
            // string is not numeric.
            header.dtime = DateTime.Now;
            header.iyear = int.Parse(login.UserInfo.iYear);    //首次保存为当年，其它为制单年(隐藏)
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            // Object ID of this document type. Data authorization, EAS, stock checks and the
            // receipt code are keyed by it. Several methods pass the same literal directly instead
            // of calling this method.
            return "EX23";
        }

        /// <summary>
        /// 清除累计执行信息
        /// </summary>
        private void ClearExecuteInfo(System.Data.DataRow r)
        {
            // Resets every accumulated execution figure on a detail row so a copied row starts
            // with no downstream history. `BeforeCopyVoucher` uses it for each detail row and
            // `BeforeCopyLine` for the cloned row.
            r[OrderConst.fprekeepchdnum] = DBNull.Value;
            r[OrderConst.fprekeepchdqty] = DBNull.Value;
            r[OrderConst.fprekeepprtnum] = DBNull.Value;
            r[OrderConst.fprekeepprtqty] = DBNull.Value;
            r[OrderConst.fpuqty] = DBNull.Value;
            r[OrderConst.fpunum] = DBNull.Value;
            r[OrderConst.fmoqty] = DBNull.Value;
            r[OrderConst.fmonum] = DBNull.Value;
            r[OrderConst.fsaleqty] = DBNull.Value;
            r[OrderConst.fsalenum] = DBNull.Value;
            r[OrderConst.funsaleqty] = DBNull.Value;
            r[OrderConst.funsalenum] = DBNull.Value;
            r[OrderConst.fstockupqty] = DBNull.Value;
            r[OrderConst.foutqty] = DBNull.Value;
            r[OrderConst.foutnum] = DBNull.Value;
            r[OrderConst.finvoiceqty] = DBNull.Value;
            r[OrderConst.Finvoicenum] = DBNull.Value;
            r[OrderConst.funoutqty] = DBNull.Value;
            r[OrderConst.funoutnum] = DBNull.Value;
            r[OrderConst.funinvoiceqty] = DBNull.Value;
            r[OrderConst.Funinvoicenum] = DBNull.Value;
            r[OrderConst.fgatheringqty] = DBNull.Value;
            r[OrderConst.fpayqty] = DBNull.Value;
            r[OrderConst.fsalemoney] = DBNull.Value;
            r[OrderConst.funsalemoney] = DBNull.Value;
            r[OrderConst.finvoicemoney] = DBNull.Value;
            r[OrderConst.funinvoicemoney] = DBNull.Value;
            r[OrderConst.fgatheringmoney] = DBNull.Value;
            r[OrderConst.fpaymoney] = DBNull.Value;
            r[OrderConst.fnatsalemoney] = DBNull.Value;
            r[OrderConst.fnatunsalemoney] = DBNull.Value;
            r[OrderConst.fnatinvoicemoney] = DBNull.Value;
            r[OrderConst.fnatuninvoicemoney] = DBNull.Value;
            r[OrderConst.fnatgatheringmoney] = DBNull.Value;
            r[OrderConst.fnatpaymoney] = DBNull.Value;
            r[OrderConst.fimqty] = DBNull.Value;
            r[OrderConst.fcompensatemoney] = DBNull.Value;
            r[OrderConst.fnatcompensatemoney] = DBNull.Value;
            r[OrderConst.fautoprekeepprtqty] = DBNull.Value;
            r[OrderConst.fautoprekeepprtnum] = DBNull.Value;


            // After clearing, the unsold totals equal the row itself. Example: `fquantity` 100 and
            // `ftaxmoney` 5000 give `fsumunsaleqty` 100, `fsumunsalemoney` 5000 and `fsumsaleqty`
            // null.
            r[OrderConst.fsumunsaleqty] = r[OrderConst.fquantity];
            r[OrderConst.fsumsaleqty] = DBNull.Value;
            r[OrderConst.fsumunsalemoney] = r[OrderConst.ftaxmoney];

        }
         
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected override UFDataSet BeforeCopyVoucher()
        {
            // Prepares a copy of the loaded order for saving as a new one. Data authorization is
            // checked first against the source order. The order is then cloned and its identity,
            // audit, close, lock, print and version fields are cleared. Events stay unbound while
            // fields change, and are bound again before the copy is returned.
            DataAuthManager.ApplyDataAuth(login, data, "EX23", UFBizOperationTypeEnum.CopyVoucher);

            LogInfo.Log2("OrderBO-BeforeCopyVoucher-Begin");
            // After this assignment `o` and `_data` are the same clone. Later code reaches its
            // profit and mark tables through `o` and its header through `_data`, and both refer to
            // one object.
            Order o = _data.Colone();
            _data = o;
            _data.UnBindInnerEvents();
            LogInfo.Log2("OrderBO-BeforeCopyVoucher-Colone And UnBindInnerEvents");

            //表头
            header.ccode = string.Empty;
            header.id = 0;
            header.guid = Guid.NewGuid().ToString();
            header.ccloser = string.Empty;
            header.calter = string.Empty;
            header.clocker = string.Empty;
            header.cmaker = base.UserName;
            header.cprinter = string.Empty;
            header.cverifier = string.Empty;
            header.dmodifydate = UFNull.DateValue;
            header.cmodifier = string.Empty;
            header.dmodifysystime = UFNull.DateValue;
            header.dverifysystime = UFNull.DateValue;
            header.dcreatesystime = UFNull.DateValue;

            header.dalterdate = UFNull.DateValue;
            header.dclosedate = UFNull.DateValue;
            // The copy is dated the login's operating date, not the source date. The detail loop
            // below compares shipping dates against this value.
            header.ddate = DateTime.Parse(login.UserInfo.operDate);
            header.dprintdate = UFNull.DateValue;
            header.dverifierdate = UFNull.DateValue;
            header.dtime = DateTime.Now.ToLocalTime();
            header.iprinttime = 0;
            header.iversion = 1;
            header.iyear = int.Parse(login.UserInfo.iYear);
            header.ufts = String.Empty;
            header.cquotationcodes = String.Empty;
            //审核状态默认为未审核
            EnumDataBO ed = new EnumDataBO(login);
            EnumDataItem eitem = ed.GetEnumValueById("ex_verifystate", 0);
            header.iverifystate = eitem.Id;
            header.cverifystate = eitem.Value;

            //裝船期
            header.dplanbegin = UFNull.DateValue;
            header.dplanend = UFNull.DateValue;
            header.iplanperiod = UFNull.IntValue;
            header.dactualbegin = UFNull.DateValue;
            header.dactualend = UFNull.DateValue;
            header.iactualperiod = UFNull.IntValue;
            header.cquotationcodes = string.Empty;
            //订单流程状态
            header.iflowstate = 0;

            //审核流程扩展字段
            header.ireturncount = 0;
            //表体
            DataTable detailTable = (_data.InnerDataSet as DataSet).Tables[OrderConst.OrderDetail];
            LogInfo.Log2("OrderBO-BeforeCopyVoucher-After Copy Head");
            // Each detail row gets new identity fields and loses its quotation, source links and
            // line-close marks. Rows are edited on the raw `DataTable` because inner events are
            // unbound at this point.
            foreach (DataRow r in detailTable.Rows)
            {
                r["id"] = 0;
                r["autoid"] = 0;
                r["guids"] = Guid.NewGuid().ToString();
                r["clinecloser"] = String.Empty;
                r["dlineclosedate"] = DBNull.Value;
                r["cquotationcode"] = String.Empty;
                r["ufts_source"] = String.Empty;
                r["guid_source"] = String.Empty;
                r["objectid_source"] = String.Empty;
                r["iversion"] = 1;
                r["addversion"] = 1;
                // Example: `header.ddate` is the 10th and a row's `dshippingdate` is the 3rd, so
                // both the shipping and completion dates become the 10th. A later date is kept.
                // The parse relies on each copied row having a shipping date, which the detail
                // required-field rule asks for at save.
                if (DateTime.Compare(DateTime.Parse(r["dshippingdate"].ToString()), header.ddate) < 0)
                {
                    r["dshippingdate"] = header.ddate;
                    r["dcompletedate"] = header.ddate;
                }

                //清除累计信息
                ClearExecuteInfo(r);
            }
            LogInfo.Log2("OrderBO-BeforeCopyVoucher-After Copy Body");
            //订单辅助信息
            assistant.id = -1;
            assistant.iversion = 1;
            //利润计算
            ProfitMain profitMain = o.profitMain;
            profitMain.guid = Guid.NewGuid().ToString();
            profitMain.id = -1;
            profitMain.iversion = 1;
            profitMain.profitid = -1;
            // `header.id` was set to 0 above, so every profit and mark child row is tied to id 0.
            // Each child also gets autoid -1, a new GUID and version 1. `SaveProfit` later
            // overwrites the profit ids with the saved header id.
            foreach (ForeignProfitItem foreignPro in o.foreignProfit)
            {
                foreignPro.id = header.id;
                foreignPro.autoid = -1;
                foreignPro.guid = Guid.NewGuid().ToString();
                foreignPro.iversion = 1;
            }
            foreach (LocalProfitItem localPro in o.localProfit)
            {
                localPro.id = header.id;
                localPro.autoid = -1;
                localPro.guid = Guid.NewGuid().ToString();
                localPro.iversion = 1;
            }
            FaceMark faceMark = o.faceMark;
            faceMark.ID = header.id;
            foreach (FaceMarkItem faceMarkItem in faceMark)
            {
                faceMarkItem.id = header.id;
                faceMarkItem.autoid = -1;
                faceMarkItem.guid = Guid.NewGuid().ToString();
                faceMarkItem.iversion = 1;
            }
            SideMark sideMark = o.sideMark;
            sideMark.ID = header.id;
            foreach (SideMarkItem sideMarkItem in sideMark)
            {
                sideMarkItem.id = header.id;
                sideMarkItem.autoid = -1;
                sideMarkItem.guid = Guid.NewGuid().ToString();
                sideMarkItem.iversion = 1;
            }
            LogInfo.Log2("OrderBO-BeforeCopyVoucher-Copy Other");
            // Events are bound again only after every field reset, so the resets above do not
            // trigger recalculation.
            _data.BindInnerEvents();
            LogInfo.Log2("OrderBO-BeforeCopyVoucher-End");
            return _data;
        }

        #region IAuditableBO 成员
        /// <summary>
        /// Setting a value that is not an `Order` stores null, because `as` yields null on a failed
        /// cast. Everything that reads `header` or `detail` would then fail.
        /// </summary>
        public override UFDataSet data
        {
            get { return _data; }
            set { _data = value as Order; }
        }

        /// <summary>
        /// 新增(bll method) //之后进入界面对某些字段可能需要修改
        /// </summary>
        /// <returns></returns>
        public UFDataSet Create()
        {
            // Builds a new, unsaved order filled with defaults from archives and options, then
            // returns it for the client to edit. Each default is applied only when its source
            // returns something, and otherwise the template value stays.
            LogInfo.Log("efficiency test-OrderBO.Create begin");
            //一定不要使用orderPersist.GetNewData();
            _data = persist.GetData(-2) as Order;

            // Events stay unbound until the end, so default values do not trigger recalculation.
            // They are bound again just before the new order is returned.
            _data.UnBindInnerEvents();
            // The order date must be set before the currency block, because the exchange rate is
            // looked up by currency name and this date.
            header.ddate = DateTime.Parse(login.UserInfo.operDate);
            //贸易方式
            IHaveDefault iDefault = new ArcTradeModeEditBO(login);
            // A default trade mode is used only when it exists and has a real id. Its code, name,
            // business type and settlement fields are copied together, so the header fields stay
            // consistent.
            ArcTradeMode tradeMode = iDefault.GetDefault() as ArcTradeMode;
            if (tradeMode != null
                && tradeMode.arcTradeModeHeader.itmid != UFNull.IntValue)
            {
                header.itmid = tradeMode.arcTradeModeHeader.itmid;
                header.ctmcode = tradeMode.arcTradeModeHeader.ctmcode;
                header.ctmname = tradeMode.arcTradeModeHeader.ctmname;
                header.ibustypeid = tradeMode.arcTradeModeHeader.ibustype;
                header.cbustype = tradeMode.arcTradeModeHeader.cbustype;
                header.cstcode = tradeMode.arcTradeModeHeader.cstcode;
                header.cstname = tradeMode.arcTradeModeHeader.cstname;
            }
            LogInfo.Log("贸易方式...");
            //贸易术語
            iDefault = new ArcIncotermsEditBO(login);
            ArcIncoterms incoterms = iDefault.GetDefault() as ArcIncoterms;
            if (incoterms != null
                && incoterms.arcIncotermsHeader.iincotermid != UFNull.IntValue)
            {
                header.iincotermid = incoterms.arcIncotermsHeader.iincotermid;
                header.cincotermcode = incoterms.arcIncotermsHeader.cincotermcode;
                header.cincotermremark = incoterms.arcIncotermsHeader.cincotermsremark;
            }
            LogInfo.Log("贸易术语...");
            //币种
            iDefault = new ForeignCurrencyBO(login);
            // When a default currency exists, its code, name, decimals and `bcal` flag are copied,
            // and the exchange rate for that currency on `ddate` is fetched. The code assumes
            // `ExchBO` returns a rate item.
            ForeignCurrencyItem def = iDefault.GetDefault() as ForeignCurrencyItem;
            if (def != null)
            {
                header.cexch_code = def.Code;
                header.cexch_name = def.Name;
                header.idec = def.idec;
                header.bcal = def.bcal;
                //汇率
                ExchBO eBO = new ExchBO(login);
                ExchItem eItem = eBO.GetDefault(header.cexch_name, header.ddate) as ExchItem;
                header.fexchrate = eItem.Rate;
            }
            LogInfo.Log("币种...");
            //统计币种
            header.cstatexch_name = OptionRepManager.Option(login.Context).StatExchName;
            if (header.cstatexch_name != string.Empty)
            {
                def = iDefault.GetArchive(header.cstatexch_name) as ForeignCurrencyItem;
                if (def != null)
                {
                    header.cstatexch_code = def.Code;
                }
            }
            LogInfo.Log("统计币种...");

            EnumDataBO enumBO = new EnumDataBO(login);
            // Batch shipping takes entry 0 of `ex_allow`, and transport takes entry 1. Both are
            // set only when entry 0 exists.
            EnumDataItem it = enumBO.GetEnumValueById("ex_allow", 0);
            if (it != null)
            {
                header.ibatchshippingid = it.Id;
                header.cbatchshipping = it.Value;
                //将未限制装运置为缺省值
                it = enumBO.GetEnumValueById("ex_allow", 1);
                header.itransportid = it.Id;
                header.ctransport = it.Value;
            }
            LogInfo.Log("分批装运...");
            //承运单位信息
            CompanyBO companyBO = new CompanyBO(login);
            // The default company supplies the shipment port and the English unit name, addresses
            // and phone on the header.
            CompanyItem sunit = companyBO.GetDefault() as CompanyItem;
            if (sunit != null)
            {
                header.isportid = sunit.shipid;
                header.csportcode = sunit.shipPortCode;
                header.csportname = sunit.shipPortName;
                header.csportenglish = sunit.shipPortEnName;
                header.cunitname = sunit.Name;
                header.cunitenglish = sunit.enname;
                header.cengaddress1 = sunit.enaddr1;
                header.cengaddress2 = sunit.enaddr2;
                header.cengaddress3 = sunit.enaddr3;
                header.cengaddress4 = sunit.enaddr4;
                header.cunittel = sunit.unittel;
            }
            LogInfo.Log("单位信息...");

            //信用证控制状态置为缺省；原为DateModule.BoolYes
            it = enumBO.GetEnumValueById("ex_boolean", 0);     //默认为否
            header.ioutaftercreditid = it.Id;
            header.coutaftercredit = it.Value;
            LogInfo.Log("收到信用证后才能发货...");

            //是否控制费用，默认为否
            header.ifarecontrolid = it.Id;
            header.bfarecontrol = it.Value;
            LogInfo.Log("是否控制费用...");

            //是否理新折扣单价
            bool result = OptionRepManager.Option(login.Context).bCanChangePrice;
            it = enumBO.GetEnumValueById("ex_boolean", result == true ? 1 : 0);
            header.icanchangepriceid = it.Id;
            header.bcanchangeprice = it.Value;
            LogInfo.Log("后续单据是否可修改单价...");

            header.fgeneraltaxrate = 0;

            //制单人默认当前系统用户单价
            header.cmaker = this.UserName ;
            //审核状态
            it = enumBO.GetEnumValueById("ex_verifystate", 0);
            header.iverifystate = it.Id;
            header.cverifystate = it.Value;
            header.cvouchtype = this.GetObjectID();
            header.guid = Guid.NewGuid().ToString();
            header.iversion = 1;
            LogInfo.Log("制单人...");

            //相关信息
            assistant.iversion = 1;

            // Id -1 marks the header as not yet saved. `InitializeNewProfit` runs only after
            // currency, rate and version are set, because it copies them into the profit main.
            header.id = -1;
            header.iflowstate = 0;
            header.ireturncount = 0;
            InitializeNewProfit();
            _data.BindInnerEvents();
            return data;
        }
        #endregion
        #region 修改方法

        /// <summary>
        /// 修改（bll状态变更) //修改密码类型不用调用此方法
        /// </summary>
        public void Modify()
        {
            // Runs before editing an existing order. Data authorization is checked, then EAS must
            // allow the change, and its message is turned into an exception if not. Only after
            // that are the modify date and modifier stamped.
            DataAuthManager.ApplyDataAuth(login, data, "EX23", UFBizOperationTypeEnum.Modify);
            string sMsg = string.Empty;
            if (!(EASService.CanModify(this.GetObjectID(), data, ref sMsg)))
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, sMsg);
            }
            _data.orderHeader.dmodifydate = DateTime.Parse(login.UserInfo.operDate);
            _data.orderHeader.cmodifier = UserName;
        }

        #endregion

        #region 保存

        /// <summary>
        /// Each short `Save` overload ends in `Save(UFBizException, string)`. This one passes an
        /// empty attachment, so no attachment is stored.
        /// </summary>
        public override void Save(UFBizException errState)
        {
            Save(errState, string.Empty);
        }

        /// <summary>
        /// Runs the base related-inspection step for this voucher type and the detail table. Any
        /// non-empty message it returns aborts the save with that message.
        /// </summary>
        private void SaveAto()
        {
            //处理关联报检
            string msg = AtoOperate(data.Tables[OrderConst.OrderHeader].Rows[0][OrderConst.cvouchtype].ToString(), data.Tables[OrderConst.OrderDetail]);
            if (msg != "")
            {
                throw new UFBizException(string.Empty, "", msg);
            }
        }

        /// <summary>
        /// Stores the attachment under the saved header id. A false result becomes a save-failure
        /// exception.
        /// </summary>
        private void SaveAccessory(string accessory)
        {
            bool sop = SaveAccessory(accessory, header.id.ToString());
            if (!sop)
            {
                throw new UFBizException(string.Empty, "", "SelsaRo.U8.EX.Common.AccessorySaveFail");
            }
        }

        /// <summary>
        /// Releases stock reservations through the stock service, but only when the order is locked
        /// (`clocker` is non-empty). The connection is opened when it is closed and is always
        /// closed afterwards, even if the release throws.
        /// </summary>
        private void FreePreKeep()
        {
            if (data.Tables[OrderConst.OrderHeader].Rows[0][OrderConst.clocker].ToString().Length != 0)     //已锁定
            {
                try
                {
                    if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                    {
                        CommonFunction.OpenADOCnn(ADOCnn);
                    }
                    CurrentStockService styService = new CurrentStockService();
                    styService.ThrowException = true;
                    styService.FreeKeepOperation((object)this.data as Order, this.login, ADOCnn);
                }
                finally
                {
                    if (this.ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen) ADOCnn.Close();
                }
            }
        }

        /// <summary>
        /// Reports whether any deleted detail row held a reserved quantity. Deleted rows can only
        /// be read through their Original version. Example: a deleted row whose original
        /// `fprekeepchdqty` was 5 returns true, while 0 or null is skipped.
        /// </summary>
        private bool IsFreePreKeep()
        {
            DataRow[] drs = data.Tables[OrderConst.OrderDetail].InnerTable.Select("", "", DataViewRowState.Deleted);

            foreach (DataRow r in drs)
            {
                if (r[OrderConst.fprekeepchdqty, DataRowVersion.Original] != DBNull.Value && decimal.Parse(r[OrderConst.fprekeepchdqty, DataRowVersion.Original].ToString()) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 保存（bll状态变更)
        /// </summary>
        public override void Save(UFBizException errState, string accessory)
        {
            // This must run before anything that could accept or persist the deleted rows, because
            // it reads them from the dataset's pending deletions.
            bool isPreKeep = IsFreePreKeep();
            header.iswfcontrolled = this.IsWfControlled();
            // The header row state is captured before saving, because later steps may change it.
            // Only an order that was Added here gets its attachment stored at the end.
            UFDataRowState state = _data.Tables[OrderConst.OrderHeader].Rows[0].RowState;
            SaveCheck(errState, true, true);
            //计算综合佣金率
            ReCaculateGerneralComRate();
            // Save steps: validation, commission, inner data, the base save, EAS registration, the
            // inspection step, then persistence. Profit and marks are saved after
            // `persist.Persist`, and the receipt code and attachment come last.
            this.innerbo.procedureInnerData(this.GetObjectID(), Operation.OrderSave, header, detail);
            base.Save();
            this.EASService.Save(this.GetObjectID(), this.data);
            UFDataSet tmp = this.data;
            //报关单创建
            SaveAto();
            header.cprocessordercode = header.ccode;
            // When a deleted row held a reservation, the reservation is released and the header
            // `ufts` in the first table is cleared before persisting.
            if (isPreKeep)     //以原订单出口加工合同再出口来创建
            {
                FreePreKeep();
                data.Tables[0].Rows[0][OrderConst.ufts] = string.Empty;
            }
            persist.Persist(ref tmp);
            this.SetPhaseExecution();
            SaveProfit();
            SaveMark();
            this.innerbo.SaveInnerData(this.header, this.detail);
            string connString = base.login.UserInfo.ConnString;
            // Records the bill number for this object ID against the header table. If it fails,
            // the save is reported as failed after the order data was already persisted.
            bool ok = SaveReceiptCode(connString, "EX23", data.Tables[OrderConst.OrderHeader], "ex_order", "id");
            if (!ok)
            {
                throw new UFBizException(string.Empty, "", "SelsaRo.U8.EX.BillCode.SaveBillNumberFail");
            }

            // The attachment is stored only for orders that were new at the start of this save and
            // only when one was given.
            if (state == UFDataRowState.Added && accessory != String.Empty)
            {
                SaveAccessory(accessory);
            }
        }

        //综合佣金还原到单据保存时。
        protected void ReCaculateGerneralComRate()
        {
            // Recomputes the general commission rate from the current header and detail with the
            // login context. `Save` and `SaveChangedVoucher` call it after checks pass.
            Commission comm = new Commission(_data.orderHeader, _data.orderDetail, login.Context);
            comm.CalculateGeneralComrate();
        }

        /// <summary>
        /// 保存（bll状态变更)
        /// </summary>
        public override void Save()
        {
            Save(UFBizException.NullUFBizException);
        }

        public override void Save(string accessory)
        {
            Save(UFBizException.NullUFBizException, accessory);
        }

        #region 流程预置相关
        /// <summary>
        /// 订单审核生成计划
        /// </summary>
        /// <param name="ccode"></param>
        /// <param name="guid"></param>
        /// <param name="processguid"></param>
        private void CreateDefaultProcessPlan(string ccode, String guid, String processguid)
        {
            // With an empty process GUID nothing is created. The overload that takes a row passes
            // the audited header row to the plan.
            if (processguid != string.Empty)
            {
                ProcessPlanBO processplanbll = new ProcessPlanBO(login);
                processplanbll.CreateDefaultPlan(ccode, guid, processguid);
            }
        }

        private void CreateDefaultProcessPlan(string ccode, String guid, String processguid, UFDataRow rv)
        {
            if (processguid != string.Empty)
            {
                ProcessPlanBO processplanbll = new ProcessPlanBO(login);
                processplanbll.CreateDefaultPlan(ccode, guid, processguid, rv);
            }
        }


        /// <summary>
        /// 弃审时 处理预排计划
        /// </summary>
        /// <param name="processguid"></param>
        /// <param name="guid"></param>
        private void DropDefaultProcessPlan(String processguid, String guid)
        {
            // The process GUID only decides whether anything happens. The plan is deleted by the
            // order GUID.
            if (processguid != string.Empty)
            {
                ProcessPlanBO processplanbll = new ProcessPlanBO(login);
                processplanbll.Delete(guid);
            }
        }
        #endregion

        /// <summary>
        /// 订单保存时前的验证
        /// </summary>
        private void SaveCheck(UFBizException errState, bool blnLowestPriceCheck, bool blnCurrentStockCheck)
        {
            // Validation before a normal or change save. Null checks and validity checks both run,
            // and their errors go into one exception, so the user sees every failure at once. The
            // stock check runs only when both groups pass.
            LogInfo.Log("order_saveCheck_totalTime_begin");
            //创建者补充信息
            SetClue();
            //非草稿
            header.bdraft = false;

            // Each check throws its own grouped exception, and that exception is nested here
            // rather than stopping the other check.
            UFBizException err = new UFBizException();
            try
            {
                LogInfo.Log("SaveTest effective test SaveCheck Begin");

                //非空检验
                NullCheck();

                LogInfo.Log("SaveTest effective test SaveCheck End");
            }
            catch (UFBizException e)
            {
                err.AddInnerUFBizException(e);
            }

            try
            {
                LogInfo.Log("SaveTest effective test ValidCheck Begin");

                //合法检验
                ValidCheck();

                LogInfo.Log("SaveTest effective test ValidCheck End");
            }
            catch (UFBizException e)
            {
                err.AddInnerUFBizException(e);
            }
            if (err.Errors.Count > 0 || err.InnerUFBizExceptions.Count > 0)
            {
                throw err;
            }

            // The stock check is skipped for business type id 5. Otherwise it runs only when the
            // caller allows it and the stock service says this object needs it for the given error
            // state.
            if (header.ibustypeid != 5)
            {
                CurrentStockService csService = new CurrentStockService();

                //现存量检验
                LogInfo.Log("SaveTest effective test StockCheck Begin");

                if (blnCurrentStockCheck && csService.NeedStockCheck(errState, this.login.Context, "EX23"))
                {
                    csService.StockCheck(_data, login, "EX23");
                    if (err.Errors.Count > 0 || err.InnerUFBizExceptions.Count > 0)
                    {
                        throw err;
                    }
                }
                LogInfo.Log("SaveTest effective test StockCheck End");
            }

            LogInfo.Log("order_saveCheck_totalTime_end");
        }

        /// <summary>
        /// 保存命令时,进行为空性检验
        /// </summary>
        protected void NullCheck()
        {
            // Header fields are checked against `HeaderNotNullFields` and detail rows through the
            // base `DetailNullCheck`. Failures from both are nested in one exception, and it is
            // thrown only when at least one occurred.
            LogInfo.Log("efficiency test-OrderBO.NullCheck begin");
            UFBizException err = new UFBizException();
            CommonBO commonBO = new CommonBO();
            try
            {
                commonBO.NullCheck(header, HeaderNotNullFields);
            }
            catch (UFBizException e)
            {
                err.AddInnerUFBizException(e);
            }

            try
            {
                DetailNullCheck(this.detail);
            }
            catch (UFBizException e)
            {
                err.AddInnerUFBizException(e);
            }
            if (err.Errors.Count > 0 || err.InnerUFBizExceptions.Count > 0)
            {
                throw err;
            }
            LogInfo.Log("efficiency test-OrderBO.NullCheck end");
        }

        /// <summary>
        /// 保存是合法性检验
        /// </summary>
        public void ValidCheck()
        {
            // Checks that archives referenced by the order exist and are valid on the order date.
            // Errors are collected and thrown together. The inventory step may throw early with
            // the collection so far.
            LogInfo.Log("efficiency test-OrderBO.ValidCheck begin");

            UFBizException err = new UFBizException();

            IPeriodValidate iArchive;
            DateTime bizDate = header.ddate;

            #region 抬头
            ////客户验证
            //客户档案的失效日期验证复杂性说明
            //(
            // 1.在修改态从原先有效转为无效(即原先的dEndDate大于或等于BizDate,现在的dEndDate小于BizDate).
            //   1.1修改前单据为任何状态,这种情况下这张单据将固定表示对这个档案的操作.
            //      解决方案:将这张单据显示出来,禁止修改,且视它为有效;
            //   1.2修改前单据为已审状态,说明这张单据还可以继续使用,但是不能被其它允许有失效档案存在的单据再使用
            //      解决方案:登记警告信息,系统视它为有效
            //      除了1.2的方法外,还可以不重用这张单据,则为错误
            //2.在修改态将原先无效状态变为有效(即原先的dEndDate小于BizDate,现在的dEndDate大于或等于BizDate).
            //   统一视为有效
            // )


            //客户验证
            iArchive = new CustomerBO(login);
            // The customer is always checked, even when the code is empty. The department and
            // person are checked only when filled.
            ArciveCheckResult result = iArchive.InPeriodValidity(new ArchivePeriodCheckItem(header.ccuscode, bizDate));
            if (result == ArciveCheckResult.UnExist)
            {
                err.AddInnerUFBizException(new UFBizException(string.Empty, "", "SelsaRo.U8.EX.CommonArchives.NoExist", header.TableName, OrderConst.ccuscode));
            }
            else if (result == ArciveCheckResult.InvalidDate)
            {
                err.AddInnerUFBizException(new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.CommonArchives.Invalid", header.TableName, OrderConst.ccuscode));
            }
            //部门验证
            if (header.cdepcode != string.Empty)
            {
                iArchive = new DepartmentBO(login);
                result = iArchive.InPeriodValidity(new ArchivePeriodCheckItem(header.cdepcode, bizDate));
                if (result == ArciveCheckResult.UnExist)
                {
                    err.AddInnerUFBizException(new UFBizException(string.Empty, "", "SelsaRo.U8.EX.CommonArchives.NoExist", header.TableName, OrderConst.cdepcode));
                }
                else if (result == ArciveCheckResult.InvalidDate)
                {
                    err.AddInnerUFBizException(new UFBizException(string.Empty, "", "SelsaRo.U8.EX.CommonArchives.Invalid", header.TableName, OrderConst.cdepcode));
                }
            }
            //人员验证
            if (header.cpersoncode != string.Empty)
            {
                // Only a missing person is reported. An invalid date is not.
                iArchive = new PersonBO(login);
                result = iArchive.InPeriodValidity(new ArchivePeriodCheckItem(header.cpersoncode, bizDate));
                if (result == ArciveCheckResult.UnExist)
                {
                    err.AddInnerUFBizException(new UFBizException(string.Empty, "", "SelsaRo.U8.EX.CommonArchives.NoExist", header.TableName, OrderConst.cpersoncode));
                }
            }
            #endregion

            #region 检验表体的存货
            // If any inventory period error is found, `InventoryPeriodValidCheck` throws the
            // shared collector directly. The header errors gathered above leave with it, and the
            // attribute check does not run.
            InventoryValidCheck(err);
            #endregion

            if (err.Errors.Count > 0 || err.InnerUFBizExceptions.Count > 0)
            {
                throw err;
            }

            LogInfo.Log("efficiency test-OrderBO.ValidCheck end");
        }
        /// <summary>
        /// 存货档案有效性检验；存货档案属性检验
        /// </summary>
        /// <param name="ufe"></param>
        private void InventoryValidCheck(UFBizException ufe)
        {
            // Runs in two stages on one item list: the validity period first, then the archive
            // attributes for this object ID.
            ArchiveItemCollection invItems = GetInventoryItemsCollection();
            InventoryBO inventoryValidate = new InventoryBO(login);
            InventoryPeriodValidCheck(ufe, invItems, inventoryValidate);
            InventoryAttributesValidCheck(ufe, invItems, inventoryValidate);
        }

        /// <summary>
        /// 从单据中获取存货项目集合
        /// </summary>
        /// <returns></returns>
        private ArchiveItemCollection GetInventoryItemsCollection()
        {
            ArchiveItemCollection invItems = new ArchiveItemCollection();

            // When the header row is unchanged, only added or modified detail rows are checked,
            // and rows already saved are skipped. Otherwise every row with an inventory code is
            // checked. In the first branch, `irow` counts only added or modified rows.
            if (header.Rows[0].RowState == UFDataRowState.Unchanged)
            {
                int irow = 1;
                foreach (OrderDetailItem row in detail)
                {
                    if (row.Row.RowState ==
                        UFDataRowState.Added ||
                        row.Row.RowState == UFDataRowState.Modified)
                    {
                        if (row.cinvcode != string.Empty)
                        {
                            InventoryItem invItem = new
                                InventoryItem(row, header.ddate, irow);
                            invItems.Add(invItem);
                        }
                        irow++;
                    }
                }
            }
            else
            {
                int irow = 1;
                foreach (OrderDetailItem row in detail)
                {
                    if (row.cinvcode != string.Empty)
                    {
                        InventoryItem invItem = new
                            InventoryItem(row, header.ddate, irow);
                        invItems.Add(invItem);
                    }
                    irow++;
                }
            }
            return invItems;
        }

        /// <summary>
        /// 存货生效性检验
        /// </summary>
        /// <param name="ufe"></param>
        /// <param name="arcitems"></param>
        /// <param name="inventoryValidate"></param>
        /// <returns></returns>
        private void InventoryPeriodValidCheck(UFBizException ufe,
            ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            // Results come back on the items themselves. The index passed to each error is the
            // item's position in the collected list. Example: if items are collected for rows 1
            // and 3, the second error reports index 1.
            inventoryValidate.InPeriodValidity(arcitems);
            int rowIndex = 0;
            foreach (ArchivePeriodCheckItem item in arcitems)
            {
                if (item.CheckResult == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(new UFBizException(string.Empty, "", 
                        "SelsaRo.U8.EX.CommonArchives.NoExist.Detail",
                        detail.TableName, "cinvcode", rowIndex));
                }
                else if (item.CheckResult == ArciveCheckResult.InvalidDate)
                {
                    ufe.AddInnerUFBizException(new UFBizException(string.Empty, "",
                        "SelsaRo.U8.EX.CommonArchives.Invalid.Detail",
                        detail.TableName, "cinvcode", rowIndex));
                }
                rowIndex++;
            }
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// 存货属性检验
        /// </summary>
        /// <param name="ufe"></param>
        /// <param name="arcitems"></param>
        /// <param name="inventoryValidate"></param>
        /// <returns></returns>
        private void InventoryAttributesValidCheck(UFBizException ufe,
            ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            // An attribute failure is tagged with the detail table as its section and nested into
            // the collector. It is not thrown here, so `ValidCheck` throws it afterwards.
            try
            {
                inventoryValidate.CheckAttributes(GetObjectID(), arcitems);
            }
            catch (UFBizException ex)
            {
                ex.Section = detail.TableName;
                ufe.AddInnerUFBizException(ex);
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// Deletes the order. Authorization uses the Modify operation type, and EAS must allow the
        /// change. A non-draft order also has to pass the verified, closed, line-closed and
        /// executed checks below.
        /// </summary>
        public override void Delete()
        {
            LogInfo.Log2("OrderBO Delete Begin");
            DataAuthManager.ApplyDataAuth(login, data, this.GetObjectID(), UFBizOperationTypeEnum.Modify);
            LogInfo.Log2("OrderBO Delete DataAuthManager.ApplyDataAuth");
            string sMsg = string.Empty;
            if (!(EASService.CanModify(this.GetObjectID(), data, ref sMsg)))
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", sMsg);
            }
            // Draft orders skip the checks below. A non-draft order is refused when it has a
            // verifier or verify state 2, a closer, any closed line, or recorded downstream
            // executions.
            LogInfo.Log2("OrderBO Delete EASService.CanModify");
            //截断关系
            if (!header.bdraft)
            {
                //已审状态不准删除
                if (header.cverifier.Length != 0 || header.iverifystate == 2)
                {
                    throw new UFBizException(string.Empty, "", "SelsaRo.U8.EX.Order.DeleteErrForVerified", OrderConst.OrderHeader, OrderConst.cverifier);
                }

                //已关闭不准删除
                if (header.ccloser.Length != 0)
                {
                    throw new UFBizException(string.Empty, "", "SelsaRo.U8.EX.Order.DeleteErrForClosed", OrderConst.OrderHeader, OrderConst.ccloser);
                }

                // The filter looks at current and added rows and finds any with a non-empty line
                // closer.
                UFDataRow[] drs = this.data.Tables[OrderConst.OrderDetail].Select(@" isnull(clinecloser,'') <> '' "
                    , "", UFDataViewRowState.Added | UFDataViewRowState.CurrentRows);
                if (drs != null && drs.Length > 0)
                {
                    throw new UFBizException(string.Empty, "", "SelsaRo.U8.EX.Common.DeleteErrForLineClosed");
                }

                //执行状态不准删除
                LogInfo.Log2("OrderBO Delete this.innerbo.GetExecutions-Begin");
                // A first cell that is not null in the first row of the execution result means the
                // order has been executed.
                UFDataTable ut = this.innerbo.GetExecutions(header.cvouchtype, header.id);
                LogInfo.Log2("OrderBO Delete this.innerbo.GetExecutions-End");
                if (ut != null && ut.Rows.Count > 0 && ut.Rows[0][0] != DBNull.Value)
                {
                    throw new UFBizException(string.Empty, "", "SelsaRo.U8.EX.Order.DeleteForExecuted");
                }
            }
            LogInfo.Log2("OrderBO Delete 校验");

            //锁定ufts
            String ufts = header.ufts;
            // Refreshes `ufts` before deleting. The new value is written back to the header, so
            // `persist.Delete` gets the current one.
            persist.UpdateVoucherUfts(header.id, header.ccode, ref ufts);
            header.ufts = ufts;
            LogInfo.Log2("OrderBO Delete 锁定订单");
            //删除利润预览表记录
            DeleteProfit();
            LogInfo.Log2("OrderBO Delete DeleteProfit");
            DeleteMark();
            LogInfo.Log2("OrderBO Delete DeleteMark");
            //删除预留操作
            try
            {
                // Stock reservations are removed before the order row itself. The connection is
                // opened only if closed and is always closed after.
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }
                CurrentStockService styService = new CurrentStockService();
                styService.ThrowException = true;
                styService.DelKeepOperation(_data, login, ADOCnn);
            }
            finally
            {
                if (this.ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen) ADOCnn.Close();
            }
            // The stored order is deleted with id, version and `ufts`, then removed from EAS, then
            // the base delete runs.
            LogInfo.Log2("OrderBO Delete 删除预留操作");
            //删除单据
            persist.Delete(header.id, header.iversion, header.ufts);
            LogInfo.Log2("OrderBO Delete persist.Delete");
            this.EASService.Delete(this.GetObjectID(), base.data);
            LogInfo.Log2("OrderBO Delete EASService.Delete");
            base.Delete();
            LogInfo.Log2("OrderBO Delete base.Delete");
        }
        #endregion

        #region 审核
        /// <summary>
        /// 审核
        /// </summary>
        public override void Audit(AuditArgs arg)
        {
            // Audits one order. Data is loaded if absent, and the verifier is set to the current
            // user. The name may then be adjusted for workflow.
            if (data == null)
            {
                GetData(arg.ID);
            }
            arg.Verifier = UserName;
            TrimAuditArgForWFVerifyerName(arg);
            // An order that is not in EAS returns here with `bSuccessed` unchanged, before any
            // connection is opened.
            if (arg.EasAuditResult == EasAuditResultEnum.NotInEAS)
            {
                return;
            }
            try
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }
                // The temporary table collects the rows to audit. `DoAudit` inserts through
                // `persist.Audit`, and the batch calls below apply the whole table.
                string tablename = persist.CreateTemplateTable();
                DoAudit(arg, tablename);
                //检查信用额度相关参数
                if ((arg.creditArg != null && !arg.creditArg.bSuccess) ||
                    (arg.creditDateArg != null && !arg.creditDateArg.bSuccess))
                {
                    // A failed credit check stops the audit. `ufts` is refreshed so the client can
                    // retry with the current timestamp.
                    arg.bSuccessed = false;
                    arg.ufts = QueryUfts(GetObjectID(), arg.ID);
                    return;
                }
                // Applies the base audit and the stored audit for everything in the temporary
                // table, updates phase execution, and reads the resulting audit info back into
                // `arg`.
                base.Audit(tablename, false);
                persist.BatchAudit(tablename, arg.UserName);
                base.SetPhaseExecution();
                QueryAuditInfo(GetObjectID(), arg.ID, ref arg);
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                throw;
            }
            finally
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen) ADOCnn.Close();
            }
        }

        private void DoAudit(AuditArgs arg, string tablename)
        {
            try
            {
                // Audits one argument into the temporary table. The prior verify state is kept and
                // passed to `persist.Audit`. Any exception sets `bSuccessed` to false and is
                // rethrown.
                int oldState = arg.VarifyState;

                //信用额度相关参数不处理
                if (arg.creditArg == null && arg.creditDateArg == null)
                {
                    // When the argument already carries credit results, the `ufts` update is
                    // skipped.
                    persist.UpdateVoucherUfts(arg);
                }

                EASAudit(arg);

                //处理信用额度
                if (arg.VarifyState == 2
                    && OptionRepManager.Option(login.Context).bOrderCreditControl)
                {
                    // The credit check runs only for verify state 2 and only when the order credit
                    // option is on. The code that follows reads both credit results without a null
                    // check, so it expects `CreditControl` to fill both.
                    CreditManager cMgr = new CreditManager(login, this.GetObjectID(), null);
                    cMgr.CreditControl(arg.ID.ToString(), arg);
                    //信用额度设置非成功状态 直接返回
                    if (!arg.creditArg.bSuccess || !arg.creditDateArg.bSuccess)
                    {
                        return;
                    }
                }

                TrimAuditArgForWFVerifyerName(arg);
                // Writes to the temporary table only after EAS and credit checks pass. The default
                // process plan is then created, and `bSuccessed` is set.
                persist.Audit(tablename, arg, oldState);
                ProcedureProcessPlan(arg);
                arg.bSuccessed = true;
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                throw;
            }
        }

        /// <summary>
        /// 跨域前预置
        /// </summary>
        /// <param name="arg"></param>
        private void ProcedureProcessPlan(AuditArgs arg)
        {
            // A plan is created only for verify state 2 with a process GUID. The audit row is
            // dated with the login's operating date.
            if (arg.VarifyState == 2 && arg.ProcessGuid != null)
            {
                CreateDefaultProcessPlan(arg.cCode, arg.Guid.ToString(), arg.ProcessGuid.ToString(),
                    GetAuditRowByID(arg.ID,
                        Convert.ToDateTime(this.login.UserInfo.operDate)));
            }
        }

        /// <summary>
        /// Finds the header list row for `id` by a linear scan of the cached list and sets its
        /// verifier date. Dates before a fixed floor date in the code are not written. A failed
        /// write is ignored. Returns null when no row matches.
        /// </summary>
        protected UFDataRow GetAuditRowByID(int id, DateTime VerifierDate)
        {
            if (_auditheader == null)
            {
                _auditheader = persist.GetHeaderListData("");
            }
            UFDataTable udt = _auditheader.Tables[0];
            for (int i = 0; i < udt.Rows.Count; i++)
            {
                if ((int)udt.Rows[i]["id"] == id)
                {
                    try
                    {
                        if (VerifierDate >= Convert.ToDateTime("1900-1-1 0:00:00"))
                            udt.Rows[i]["dverifierdate"] = VerifierDate;
                    }
                    catch
                    {
                    }
                    return udt.Rows[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Table-based un-audit, left to the base class.
        /// </summary>
        public override void UnAudit(string tablename, bool bchangeaudit)
        {
            base.UnAudit(tablename, bchangeaudit);
        }
        #endregion


        /// <summary>
        /// 弃审
        /// </summary>
        public override void UnAudit(AuditArgs arg)
        {
            try
            {
                // Un-audits one order. `DoUnAudit` locks it and inserts it into the temporary
                // table, and `persist` decides which rows may be un-audited. EAS un-audit runs
                // only for an allowed row. The base and stored un-audit then run over the table,
                // and `ufts` is refreshed.
                string tablename = persist.CreateTemplateTable();
                DoUnAudit(arg, tablename);

                //判断审核状态
                persist.CanUnAudit(tablename, false);
                // The hashtable is keyed by order id as text. Example: id 42 is found as "42".
                Hashtable ht = persist.QueryUnAudit(tablename);
                if (ht.Contains(arg.ID.ToString()))
                {
                    EASUnAudit(persist, arg, tablename);
                }
                else
                {
                    arg.bSuccessed = false;
                }
                
                // These run even when this order was not allowed, because they work on the whole
                // temporary table.
                base.UnAudit(tablename, false);
                persist.BatchUnAudit(tablename);

                arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                throw;
            }
        }
        /// <summary>
        /// 当取消执行预留，将单据重新读到“防止由bus2到bus1时版本的丢失问题”调用 
        /// 模板Temp_EX_OrderBodyForPreKeep应该搬到事务中，这样就可以不考虑粘连问题
        /// </summary>
        /// <param name="arg"></param>
        private void PreKeepOperation(AuditArgs arg)
        {
            // Runs only for verify state 2 and tag "1". The header and detail are reloaded, and
            // the in-memory copy is marked as not verified before reservations are rebuilt. The
            // verify fields change only in memory.
            if (arg.VarifyState == 2 && arg.Tag == "1")
            {
                CurrentStockService cstService = new CurrentStockService();
                data = persist.GetHeaderDetailData(arg.ID);
                header.iverifystate = 0;
                header.cverifier = UFNull.StringEmptyValue;
                cstService.PreKeepOperation(_data, login, ADOCnn);
            }
        }

        private void DoUnAudit(AuditArgs arg, string tablename)
        {
            try
            {
                // For verify state 2 or 0, the default process plan tied to the order GUID is
                // dropped, and only when a process GUID is given.
                if (arg.VarifyState == 2
                    || arg.VarifyState == 0)
                {
                    if (arg.ProcessGuid != null)
                    {
                        DropDefaultProcessPlan(arg.ProcessGuid.ToString(), arg.Guid.ToString());
                    }
                }

                int oldState = arg.VarifyState;

                string ufts = arg.ufts;
                try
                {
                    // A `ufts` conflict is reported as an un-audit failure naming the order code,
                    // in place of the original exception.
                    persist.UpdateVoucherUfts(arg.ID, arg.cCode, ref ufts);
                }
                catch (UFBizException)
                {
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.Order.UnAuditFail", new string[] { "n1", arg.cCode }, string.Empty, string.Empty);
                }
                arg.ufts = ufts;

                PreKeepOperation(arg);
                // The current verify state is passed twice to the temporary table insert.
                persist.InsertTemplateTable(arg.ID, tablename, arg.VarifyState, arg.VarifyState);
                arg.bSuccessed = true;
            }
            catch (UFBizException)
            {
                arg.bSuccessed = false;
                throw;
            }
        }

        /// <summary>
        /// Audits many orders through one temporary table and one connection. Each argument not in
        /// EAS is skipped. A failing argument is left with `bSuccessed` false by `DoAudit`, and its
        /// error does not stop the rest.
        /// </summary>
        public void BatchAudit(AuditArgs[] args)
        {
            try
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }
                string tablename = persist.CreateTemplateTable();
                for (int i = 0; i < args.Length; ++i)
                {
                    try
                    {
                        if (args[i].EasAuditResult != EasAuditResultEnum.NotInEAS)
                        {
                            // `data` is reset to null before each argument.
                            if (data != null)
                            {
                                data = null;
                            }
                            DoAudit(args[i], tablename);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                // The whole table is audited once, under the user name of the first argument. An
                // empty array creates the table and audits nothing.
                if (args.Length > 0)
                {
                    base.Audit(tablename, false);
                    persist.BatchAudit(tablename, args[0].UserName);
                }
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            finally
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen) ADOCnn.Close();
            }
        }

        /// <summary>
        /// 批量弃审
        /// </summary>
        public void BatchUnAudit(AuditArgs[] args)
        {
            // Un-audits many orders. Unlike `BatchAudit`, any failure in `DoUnAudit` is rethrown
            // and ends the batch before the stored un-audit runs.
            try
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }
                string tablename = persist.CreateTemplateTable();
                for (int i = 0; i < args.Length; ++i)
                {
                    try
                    {
                        if (data != null)
                        {
                            data = null;
                        }
                        // `data` is reset to null before each argument. `PreKeepOperation` may
                        // reload it.
                        DoUnAudit(args[i], tablename);
                    }
                    catch (UFBizException)
                    {
                        throw;
                    }
                }

                // After all arguments are inserted, one query decides which orders may be
                // un-audited. Only those get EAS un-audit, and the others get `bSuccessed` false.
                persist.CanUnAudit(tablename, false);
                Hashtable ht = persist.QueryUnAudit(tablename);
                for (int i = 0; i < args.Length; ++i)
                {
                    if (ht.Contains(args[i].ID.ToString()))
                    {
                        EASUnAudit(persist, args[i], tablename);
                    }
                    else
                    {
                        args[i].bSuccessed = false;
                    }
                }

                base.UnAudit(tablename, false);
                persist.BatchUnAudit(tablename);
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            finally
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen) ADOCnn.Close();
            }
        }
        /// <summary>
        /// 辅助批审核/弃审方法，修改批审核/弃审传入bo的agrs状态，以保存到proxy中返回至界面
        /// </summary>
        /// <param name="args"></param>
        /// <param name="ht"></param>
        private void _setUnauditState(AuditArgs[] args, Hashtable ht)
        {
            // Sets each argument's success flag from whether its id, as text, is in the allowed
            // set.
            for (int i = 0; i < args.Length; i++)
            {
                if (ht.Contains(args[i].ID.ToString()))
                {
                    args[i].bSuccessed = true;
                }
                else
                {
                    args[i].bSuccessed = false;
                }
            }
        }

        /// <summary>
        /// Writes batch audits in two passes: arguments with verify state 2 first, then those with
        /// state 1.
        /// </summary>
        private void BatchAuditPersist(AuditArgs[] args)
        {
            //根据审核状态和修改者是否一致分类，如果此批次中审核和非审核状态混杂会产生问题，处理方案：
            //先更新所有非审核状态，再更新所有审核状态,由于UPDATE的性能要优于 INSERT ...SELECT
            //故UPDATE实际上的更新量并不会更多
            bool IsLastAudit = true;

            //先更新非审核状态
            ArrayList alAuditing = GetAuditArgsByVerifyState(IsLastAudit, args);
            if (alAuditing.Count > 0)
            {
                persist.BatchAudit(alAuditing);
            }

            //再更新审核状态
            ArrayList alUnAuditing = GetAuditArgsByVerifyState(!IsLastAudit, args);
            if (alUnAuditing.Count > 0)
            {
                persist.BatchAudit(alUnAuditing);
            }
        }

        /// <summary>
        /// 按审核状态分类
        /// </summary>
        /// <param name="IsLastAudit"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private ArrayList GetAuditArgsByVerifyState(bool IsLastAudit, AuditArgs[] args)
        {
            // Splits arguments by verify state. True selects state 2 and false selects state 1,
            // and other states appear in neither list. Example: states [2,1,0,2] give [first,
            // fourth] for true and [second] for false.
            ArrayList result = new ArrayList();
            if (IsLastAudit)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].VarifyState == 2)
                    {
                        result.Add(args[i]);
                    }
                }
                return result;
            }
            else
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].VarifyState == 1)
                    {
                        result.Add(args[i]);
                    }
                }
                return result;
            }
        }

        #region IChangeableBO 成员

        /// <summary>
        /// 沿变更态流程，取得原单
        /// </summary>
        private void SetChangeState()
        {
            // Prepares a loaded order for a change. An audited order moves to a new version with
            // its verify fields cleared. Then each detail row's key columns are locked when the
            // row cannot change.
            DataAuthManager.ApplyDataAuth(login, data, "EX23", UFBizOperationTypeEnum.Modify);
            if (header.cverifier != string.Empty)
            {
                // The new version is copied to the assistant, profit, detail and mark rows, so
                // every table saves under one version. Example: version 3 becomes 4 everywhere.
                header.iversion = header.iversion + 1;
                header.calter = this.UserName;
                header.dalterdate = DateTime.Parse(login.UserInfo.operDate);
                header.iverifystate = 0;
                header.cverifier = string.Empty;
                header.cverifystate = string.Empty;
                header.dverifierdate = UFNull.DateValue;
                header.dverifysystime = UFNull.DateValue;
                assistant.iversion = header.iversion;
                _data.profitMain.iversion = header.iversion;
                foreach (ForeignProfitItem foreignPro in _data.foreignProfit)
                {
                    foreignPro.iversion = header.iversion;
                }
                foreach (LocalProfitItem localPro in _data.localProfit)
                {
                    localPro.iversion = header.iversion;
                }
                foreach (OrderDetailItem row in detail)
                {
                    row.iversion = header.iversion;
                }
                foreach (FaceMarkItem faceMarkItem in _data.faceMark)
                {
                    faceMarkItem.iversion = header.iversion;
                }
                foreach (SideMarkItem sideMarkItem in _data.sideMark)
                {
                    sideMarkItem.iversion = header.iversion;
                }

            }
            //此处需继续为表体的的单据进行状态设置
            foreach (OrderDetailItem row in detail)
            {
                // A row is read-only when it is line-closed or has execution records. Only
                // read-only rows get their inventory, row number and free-item cells locked, and
                // editable rows are left as they are.
                CellEditState state = CellEditState.Readonly;
                if (row.clinecloser != string.Empty)
                {
                    state = CellEditState.Readonly;
                }
                else
                {
                    Hashtable htable = this.innerbo.GetExecuteStatus(this.GetObjectID(), row.guids);
                    if (htable.Count > 0)
                    {
                        state = CellEditState.Readonly;
                    }
                    else
                    {
                        state = CellEditState.CanModify;
                    }
                }
                if (state == CellEditState.Readonly)
                {
                    row.SetCellEditState("cinvcode", state);
                    row.SetCellEditState("cinvname", state);
                    row.SetCellEditState("irowno", state);
                    row.SetCellEditState("cfree1", state);
                    row.SetCellEditState("cfree2", state);
                    row.SetCellEditState("cfree3", state);
                    row.SetCellEditState("cfree4", state);
                    row.SetCellEditState("cfree5", state);
                    row.SetCellEditState("cfree6", state);
                    row.SetCellEditState("cfree7", state);
                    row.SetCellEditState("cfree8", state);
                    row.SetCellEditState("cfree9", state);
                    row.SetCellEditState("cfree10", state);
                }
            }
        }

        /// <summary>
        /// 变更取原单
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public UFDataSet Change(int ID)
        {
            // Loads the order by id, checks template data authorization with the header's template
            // id, then applies the change state.
            data = persist.GetData(ID);
            DataAuthManager.ApplyDJMBDataAuth(login, header.ivtid.ToString());
            SetChangeState();
            return data;
        }

        /// <summary>
        /// 取原单界面调用
        /// </summary>
        public void ChangeModify()
        {
            // Same as `Change` for an order that is already loaded.
            DataAuthManager.ApplyDJMBDataAuth(login, header.ivtid.ToString());
            SetChangeState();
        }

        /// <summary>
        /// 保存时判断如果是iversion == 1则视为新增直接保存表体+记录立即执行历史
        /// if iversion > 1 则视为变更保存（包括已执行和新单据）
        /// 新增保存新单据直接保存，变更要记录历史单据而且要从界面判断存货的可删除性和表体内容的可修改性
        /// （1）首先处理变更单历史数据
        ///     1.表头原先不是审核状态只记录表头，表体不进历史
        ///     2.表头原先是审核状态视情况而定
        ///       2.1表体没有执行记录表头表中表体是一条记录
        ///       2.2表体已经执行生成一条新记录然后建立这条新记录和原来表体之间的关系
        /// （2）其次生成变更单据头表头表体的更新、新建或删除执行语句
        ///     1.DataSet扩大增量清单已经无法满足要求（数据引用被跨越）/////Get
        ///     2.维持Modify状态不SaveFromChange不ExecuteAllSQL在之后对表头表体的修改记录成变更
        ///     3.用ExecuteAllSQL获得新记录状态的表头表体，重构Get方法，为变更单取历史单据建立条件
        /// </summary>
        public void SaveChangedVoucher(string Accessory)
        {
        }

        /// <summary>
        /// Saves a change. Version 1 is a first save and goes through the normal `Save`. Otherwise
        /// the change is checked and saved, and which branch runs depends on whether the original
        /// header was audited.
        /// </summary>
        public void SaveChangedVoucher(UFBizException errState, string Accessory)
        {
            if (header.iversion == 1)
            {
                Save(errState, Accessory);
                return;
            }
            SaveChangedVoucherCheck(errState);

            // The header's original view shows the values as loaded, before this change. Its
            // verifier and draft flag choose the branch below.
            UFDataView preview = header.OriginalView; //原有视图
            UFDataSet tmp = this.data;

            ReCaculateGerneralComRate();
            //报关单创建
            SaveAto();
            //取变更单也是UFDataSet,而非DataTable
            base.SaveChangedVoucher();

            header.cprocessordercode = header.ccode;

            // Audited original: registered as a change in EAS and inner data, persisted, then
            // marks and profit are saved. Unaudited original: registered as a change save, marks
            // and profit are saved, then the order is persisted.
            if ((preview[0][OrderConst.cverifier] != DBNull.Value && ((string)preview[0][OrderConst.cverifier]).Trim() != ""))
            {
                this.EASService.Save("EX23", this.data);
                innerbo.procedureInnerData(this.GetObjectID(), Operation.OrderChange, header, detail);
                this.persist.Persist(ref tmp);
                SaveMark();
                this.SaveProfit();
            }
            else if ((preview[0][OrderConst.cverifier] == DBNull.Value || ((string)preview[0][OrderConst.cverifier]).Trim() == ""))
            {
                EASService.Save("EX23", this.data);
                this.innerbo.procedureInnerData(this.GetObjectID(), Operation.OrderChangeSave, header, detail);
                // When the original was a draft, its stored draft error is deleted.
                if (preview[0][OrderConst.bdraft] != DBNull.Value && bool.Parse(preview[0][OrderConst.bdraft].ToString()))
                {
                    VoucherPersistService vps = new VoucherPersistService(login);
                    vps.DeleteDraftErr(GetObjectID(), header.id);
                }
                SaveMark();
                SaveProfit();
                persist.Persist(ref tmp);
            }


            // The attachment step runs in both branches. If storing fails, the whole call throws.
            innerbo.SaveInnerData(header, detail);
            this.SaveAccessory(Accessory);
        }

        private void SaveChangedVoucherCheck(UFBizException errState)
        {
            SaveCheck(errState, true, true);
        }

        /// <summary>
        /// Deletes the current change version and restores the previous one from history. The
        /// checks match `Delete`, but the executed check asks only about rows added in the change.
        /// </summary>
        public override void DeleteChangeVoucher()
        {
            DataAuthManager.ApplyDataAuth(login, data, this.GetObjectID(), UFBizOperationTypeEnum.Modify);
            string sMsg = string.Empty;
            if (!(EASService.CanModify(this.GetObjectID(), this.data, ref sMsg)))
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", sMsg);
            }
            //截断关系
            if (!header.bdraft)
            {
                //已审状态不准删除
                if (header.cverifier.Length != 0)
                {
                    throw new UFBizException(string.Empty, "", "SelsaRo.U8.EX.Order.DeleteErrForVerified", OrderConst.OrderHeader, OrderConst.cverifier);
                }

                //已关闭不准删除
                if (header.ccloser.Length != 0)
                {
                    throw new UFBizException(string.Empty, "", "SelsaRo.U8.EX.Order.DeleteErrForClosed", OrderConst.OrderHeader, OrderConst.ccloser);
                }

                UFBizException err = new UFBizException();
                //执行状态不准删除
                UFDataTable ut = innerbo.GetChangeNewRowExecutions(this.GetObjectID(), this.header.id);  //由存储过程产生的数据集无列名
                // Any row in this result counts as executed. The result has no column names.
                if (ut != null && ut.Rows.Count > 0)
                {
                    throw new UFBizException(string.Empty, "", "SelsaRo.U8.EX.Order.DeleteForExecuted");
                }

            }

            //删除利润预览表记录
            DeleteProfit();
            DeleteMark();
            // The current version is deleted before `RecorverFromHistory` brings back the version
            // before it, under the same header id and version.
            this.persist.Delete(this.header.id, this.header.iversion, this.header.ufts);
            innerbo.DeleteInnerData(this.GetObjectID(), Operation.OrderChangeDelete, header, detail);
            this.persist.RecorverFromHistory(header.id, header.iversion);
            this.EASService.Delete(this.GetObjectID(), base.data);
        }

        /// <summary>
        /// 从 已执行 和 档案 取出变更前的唛头
        /// </summary>
        private void RecoverMarkFromHistory()
        {
            // Rebuilds the `MarkBO` from the order, lets it restore marks from history, and puts
            // the marks back in the order even if the restore fails.
            try
            {
                markBO = GetNewMarkBO();
                markBO.RecoverFromHistory();
            }
            finally
            {
                SetMarkIntoOrder();
            }
        }

        /// <summary>
        /// 逐一操作
        /// </summary>
        /// <param name="arg"></param>
        public override void ChangeAuditOne(AuditArgs arg)
        {
            // Audits one change. EAS is checked first, then the alter manager handles linked
            // orders. Only when it returns true are inner data, ufts and the stored change audit
            // processed. Otherwise `bSuccessed` is not set here.
            try
            {
                //判断是否通过EAS审核：
                //修改和删除：最后一次（当前）后取更改单，修改单和更改单通过检查返还True,删除单和取得历史失败返还False
                EASAudit(arg);

                bool AlterLinked = false;
                // `AlterLinked` is an output of this call and reports whether a linked change was
                // made.
                bool flagAlter = alterManager.AlterLinkMOOrder(arg, ref AlterLinked);

                if (flagAlter)
                {
                    if (data == null)
                    {
                        data = persist.GetData(arg.ID);
                    }
                    innerbo.SaveInnerData(this.GetObjectID(), Operation.OrderChangeAudit, header, detail);
                    // After a linked change, `ufts` is read again before the change audit so the
                    // audit gets the current value.
                    if (AlterLinked)
                    {
                        arg.ufts = persist.QueryUfts(arg.ID, GetObjectID());
                    }
                    persist.ChangeAudit(arg);
                    arg.bSuccessed = true;
                }
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                throw;
            }
        }

        /// <summary>
        /// 逐一弃审变更单
        /// </summary>
        /// <param name="arg"></param>
        public override void ChangeUnAuditOne(AuditArgs arg)
        {
            try
            {
                // Un-audits one change. Reservations are rebuilt only for detail rows added since
                // the given version, and only when there are any.
                if (data == null)
                {
                    data = persist.GetData(arg.ID);
                }
                innerbo.SaveInnerData(this.GetObjectID(), Operation.OrderChangeUnaudit, header, detail);
                //弃审预留(订单的弃审预留不受后续单据影响)
                Order newData = persist.GetNewDetailSinceLastVersion(arg.ID, arg.Version) as Order;
                if (newData.orderDetail.Count > 0)
                {
                    CurrentStockService service = new CurrentStockService();
                    service.PreKeepOperation(newData, login, ADOCnn);
                }

                EASUnAudit(arg);
                persist.ChangedUnAudit(arg);
                arg.bSuccessed = true;
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                throw;
            }
        }

        /// <summary>
        /// 批量审核变更单DataTable
        /// </summary>
        /// <param name="arg"></param>
        public void ChangeAudit(AuditArgs[] arg)
        {
            // Runs `ChangeAuditOne` for each argument. A business failure stays on that argument's
            // `bSuccessed` flag and does not stop the loop.
            try
            {
                UFBizException err = new UFBizException();
                for (int i = 0; i < arg.Length; i++)
                {
                    try
                    {
                        ChangeAuditOne(arg[i]);
                    }
                    catch (UFBizException)
                    {
                    }
                }
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 批量弃审变更单DataTable
        /// </summary>
        /// <param name="arg"></param>
        public void ChangedUnAudit(AuditArgs[] arg)
        {
            // Same per-argument handling for change un-audit, with the connection opened once and
            // closed at the end.
            try
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }
                UFBizException err = new UFBizException();
                for (int i = 0; i < arg.Length; i++)
                {
                    try
                    {
                        ChangeUnAuditOne(arg[i]);
                    }
                    catch (UFBizException)
                    {
                    }
                }
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            finally
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen) ADOCnn.Close();
            }
        }

        #endregion

        #region ICloseableBO 成员
        /// <summary>
        /// 执行关闭或打开操作(需要保存的只是行关闭状态)
        /// </summary>
        /// <param name="arg"></param>
        public void Close(CloseArgs arg)
        {
            //lockufts
            string tablename = persist.CreateTemplateTableForClose();
            // Closes rows of one order. The order is locked by `ufts` into a close temporary
            // table, and the stored close runs only when `DoClose` succeeds. The close is dated
            // the operating date and recorded under the argument's user.
            this.persist.LockUfts(arg, tablename);

            // The auto ids passed here come from `AutoIDs.ToString()` on the argument.
            this.DoClose(arg, arg.AutoIDs.ToString(), tablename);

            if (arg.bSuccessed)
            {
                bool whole = arg.IsWhole;
                DateTime verifydate = DateTime.Parse(login.UserInfo.operDate);
                string username = arg.UserName;
                persist.BatchClose(tablename, whole, username, verifydate);

                arg.ufts = persist.QueryUfts(arg.ID, this.GetObjectID());
            }
        }

        /// <summary>
        /// List-based close and open go straight to `persist`.
        /// </summary>
        public void Close(ArrayList args)
        {
            this.persist.Close(args);
        }

        public void Open(CloseArgs arg)
        {
            // Opening works like closing, but the stored open runs without checking `bSuccessed`.
            string tableName = persist.CreateTemplateTableForClose();
            this.persist.LockUfts(arg, tableName);

            DoOpen(arg, string.Empty, tableName);

            DateTime verifydate = DateTime.Parse(login.UserInfo.operDate);
            string username = arg.UserName;
            this.persist.BatchOpen(tableName, arg.IsWhole);
        }

        public void Open(ArrayList args)
        {
            this.persist.Open(args);
        }

        /// <summary>
        /// The rows are inserted into the temporary table as a close, and linked orders are
        /// deleted. The order is then reloaded and its reservations rebuilt without the stock
        /// check. On any error, the temporary rows for this order are removed, `bSuccessed` is set
        /// false, and the error is rethrown.
        /// </summary>
        private void DoClose(CloseArgs arg, string autoids, string tablename)
        {
            persist.InsertCloseAutoidToTempTable(arg, tablename, autoids, true);
            try
            {
                // The comment in the call notes that the detail close state is also updated inside
                // `DeleteMOOrder`. `bSuccessed` is set only when it returns true.
                bool actionOk = alterManager.DeleteMOOrder(arg, autoids);     //里面也包括了更新表体的关闭状态的操作
                data = persist.GetData(arg.ID);
                CurrentStockService styService = new CurrentStockService();
                styService.PreKeepOperationNoCheck(_data, login, ADOCnn);
                if (actionOk)
                {
                    arg.bSuccessed = true;
                }
            }
            catch (Exception e)
            {

                arg.bSuccessed = false;
                persist.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw e;
            }

        }

        /// <summary>
        /// 批量操作
        /// 整单关闭但是自由项不同 是可以共存的
        /// 但现在有这种单据 行关闭 自由项1~10和自由项1~9都为字符
        /// 整单关闭自由项1 为 A
        /// 要求行关闭的自由项1 分别为 空，A，B
        /// 按照前几次V1.0的做法是将整单关闭的3行都关闭，然后再由后两条记录再把这一行关闭。
        /// 如果按现在的版本，就是会产生一条自由项1,9都为A的数据和一条自由项1~9都为空的数据。
        /// 现在是由审核人自己去花点心思，不管怎么，需求没有确定的情况下合理优先
        /// </summary>
        /// <param name="args"></param>
        public void BatchClose(CloseArgs[] args)
        {
            // Groups close arguments by order through `ClassifyCloseArgs`. Each group is locked
            // and closed using its first argument and the group's auto ids. A linked-order error
            // ends the batch, while other business errors skip only that group.
            try
            {
                UFBizException err = new UFBizException();
                Hashtable classify = ClassifyCloseArgs(args);

                string tableName = persist.CreateTemplateTableForClose();

                CloseArgs arg = null;
                foreach (object item in classify.Values)
                {
                    ArrayList ar = item as ArrayList;
                    // The first argument of a group stands in for the whole group for locking and
                    // closing. Every argument in the group is marked successful together.
                    arg = ar[0] as CloseArgs;

                    try
                    {
                        this.persist.LockUfts(arg, tableName);

                        string autoids = GetCloseAutoId(ar);

                        DoClose(arg, autoids, tableName);
                        foreach (CloseArgs c in ar)
                        {
                            c.bSuccessed = true;
                        }
                    }
                    catch (AlterManagerException)
                    {
                        // The error text of the group's first argument is passed into the message.
                        throw new UFBizException(string.Empty, "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER", new String[] { "n1", arg.ErrMessage }, string.Empty, string.Empty);
                    }
                    catch (UFBizException)
                    {
                    }

                }

                // `whole` and the user name come from the group the hashtable enumerates last, and
                // they apply to the whole temporary table.
                if (arg != null)
                {
                    bool whole = arg.IsWhole;
                    DateTime verifydate = DateTime.Parse(login.UserInfo.operDate);
                    string username = arg.UserName;

                    persist.BatchClose(tableName, whole, username, verifydate);
                }
            }
            catch (UFBizException ex)
            {

                throw ex;
            }
        }

        private void DoOpen(CloseArgs arg, string autoids, string tablename)
        {
            // Opening only records the rows in the temporary table as an open and marks success.
            // The stored open in the caller does the actual change.
            persist.InsertCloseAutoidToTempTable(arg, tablename, autoids, false);
            try
            {
                //保证行打开没有关系的时候仍能进行变量赋值
                arg.bSuccessed = true;
            }
            catch (Exception e)
            {

                arg.bSuccessed = false;
                persist.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw e;
            }
        }

        /// <summary>
        /// Groups like `BatchClose`, but records opens. A failing group is skipped, and the stored
        /// open uses the last group's `IsWhole`.
        /// </summary>
        public void BatchOpen(CloseArgs[] args)
        {
            try
            {
                UFBizException err = new UFBizException();
                Hashtable classify = ClassifyCloseArgs(args);

                string tableName = persist.CreateTemplateTableForClose();

                CloseArgs arg = null;
                foreach (object item in classify.Values)
                {
                    ArrayList ar = item as ArrayList;
                    arg = ar[0] as CloseArgs;

                    try
                    {
                        this.persist.LockUfts(arg, tableName);

                        string autoids = GetCloseAutoId(ar);

                        DoOpen(arg, autoids, tableName);
                        foreach (CloseArgs c in ar)
                        {
                            c.bSuccessed = true;
                        }
                    }
                    catch (UFBizException)
                    {
                    }

                }

                if (arg != null)
                {
                    bool whole = arg.IsWhole;

                    persist.BatchOpen(tableName, whole);
                }


            }
            catch (UFBizException ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Like `BatchClose`, except that the auto ids come from `persist` for the whole order, not
        /// from the selected rows. `ufts` is refreshed on the last group's argument.
        /// </summary>
        public void BatchMultiClose(CloseArgs[] args)
        {
            try
            {
                UFBizException err = new UFBizException();
                Hashtable classify = ClassifyCloseArgs(args);
                string tableName = persist.CreateTemplateTableForClose();
                CloseArgs arg = null;
                foreach (object item in classify.Values)
                {
                    ArrayList ar = item as ArrayList;
                    arg = ar[0] as CloseArgs;
                    try
                    {
                        this.persist.LockUfts(arg, tableName);
                        // Fetches every auto id of the order that this close can act on.
                        string autoids = persist.GetAllAutoID(arg, GetObjectID(), UFBizOperationTypeEnum.Close);
                        DoClose(arg, autoids, tableName);
                        foreach (CloseArgs c in ar)
                        {
                            c.bSuccessed = true;
                        }
                    }
                    catch (AlterManagerException)
                    {
                        throw new UFBizException(string.Empty, "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER", new String[] { "n1", arg.ErrMessage }, string.Empty, string.Empty);
                    }
                    catch (UFBizException)
                    {
                    }
                }
                if (arg != null)
                {
                    bool whole = arg.IsWhole;
                    DateTime verifydate = DateTime.Parse(login.UserInfo.operDate);
                    string username = arg.UserName;
                    persist.BatchClose(tableName, whole, username, verifydate);
                    arg.ufts = persist.QueryUfts(arg.ID, this.GetObjectID());
                }
            }
            catch (UFBizException ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Opens every openable row of each grouped order. Auto ids are fetched from `persist` per
        /// order for the Open operation.
        /// </summary>
        public void BatchMultiOpen(CloseArgs[] args)
        {
            try
            {
                UFBizException err = new UFBizException();
                Hashtable classify = ClassifyCloseArgs(args);

                string tableName = persist.CreateTemplateTableForClose();

                CloseArgs arg = null;
                foreach (object item in classify.Values)
                {
                    ArrayList ar = item as ArrayList;
                    arg = ar[0] as CloseArgs;

                    try
                    {
                        this.persist.LockUfts(arg, tableName);

                        //最多就是关闭的个数 因为不知道具体选择多少列，所以全部要讨论
                        string autoids = persist.GetAllAutoID(arg.ID, GetObjectID(), UFBizOperationTypeEnum.Open);
                        // Each group is handled by its first argument's id.
                        DoOpen(arg, autoids, tableName);
                        foreach (CloseArgs c in ar)
                        {
                            c.bSuccessed = true;
                        }
                    }
                    catch (UFBizException)
                    {
                    }

                }

                if (arg != null)
                {
                    bool whole = arg.IsWhole;

                    persist.BatchOpen(tableName, whole);
                }


            }
            catch (UFBizException ex)
            {

                throw ex;
            }
        }
        #endregion

        #region IDraftableBO 成员

        /// <summary>
        /// Saves the order as a draft even when it fails validation. Errors are collected and not
        /// thrown, and the order is persisted anyway. The collected message is then stored as the
        /// draft error.
        /// </summary>
        public void SaveAsDraft(string accessory)
        {
            header.bdraft = true;
            UFBizException err = new UFBizException();
            try
            {
                NullCheck();
            }
            catch (UFBizException e)
            {
                err.AddInnerUFBizException(e);
            }
            try
            {
                ValidCheck();
            }
            catch (UFBizException ex)
            {
                err.AddInnerUFBizException(ex);
            }

            // Inner data is processed with the same save operation as a normal save.
            this.innerbo.procedureInnerData(GetObjectID(), Operation.OrderSave, header, detail);

            UFDataSet tmp = this.data;
            this.persist.Persist(ref tmp);

            // Only nested errors replace the draft message. A message that was already set is
            // written again even when no new errors came up.
            if (err.InnerUFBizExceptions.Count > 0)
            {
                _data.cDraftMsg = err.Message;
            }

            //错误信息重写
            if (_data.cDraftMsg != null && _data.cDraftMsg.Length != 0)
            {
                // Writes the draft error under this object ID and the header id.
                VoucherPersistService vps = new VoucherPersistService(login);
                vps.UpdateDraftErr(GetObjectID(), header.id, _data.cDraftMsg);
            }

            this.innerbo.SaveInnerData(this.header, this.detail);
        }
        #endregion

        #region IVoucherBO Members
        /// <summary>
        /// 按ID取单据
        /// </summary>
        /// <param name="id"></param>
        public void GetData(int id)
        {
            // Replaces the order through the `data` setter.
            data = persist.GetData(id);
        }
        #endregion

        #region 单据锁定
        /// <summary>
        /// 单据锁定
        /// </summary>
        public void Lock(LockArgs arg)
        {
            // Locks through `persist`, then returns the fresh `ufts` on the argument so the client
            // keeps it in step.
            persist.Lock(arg);
            arg.bSuccessed = true;
            VoucherPersistService vps = new VoucherPersistService(login);
            arg.ufts = vps.QueryUfts(arg.ID, GetObjectID());
        }
        #endregion

        #region 单据解锁
        /// <summary>
        /// 单据解锁
        /// </summary>
        public void UnLock(LockArgs arg)
        {
            // Unlocks an order. A `ufts` conflict is reported as an unlock failure naming the
            // code. After that, the locker is cleared in memory, reservations are rebuilt, and the
            // stored unlock runs.
            try
            {
                if (data == null)
                {
                    GetData(arg.ID);
                }
                persist.UpdateVoucherUfts(arg);
            }
            catch (UFBizException)
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.Order.UnLockFail", new string[] { "n1", arg.cCode }, string.Empty, string.Empty);
            }

            // The locker is cleared before the reservation rebuild, so the stock service sees the
            // order as unlocked.
            header.clocker = UFNull.StringEmptyValue;
            CurrentStockService cstService = new CurrentStockService();
            cstService.PreKeepOperation(_data, login, ADOCnn);
            persist.UnLock(arg);

            VoucherPersistService vps = new VoucherPersistService(login);
            arg.ufts = vps.QueryUfts(arg.ID, GetObjectID());
            arg.bSuccessed = true;

        }
        #endregion

        #region 批量单据锁定
        /// <summary>
        /// 批量单据锁定
        /// </summary>
        public void BatchLock(LockArgs[] args)
        {
            // Locks each argument in turn. Any exception is swallowed, so a failed order keeps its
            // prior `bSuccessed` value while the rest continue.
            try
            {
                UFBizException err = new UFBizException();
                for (int i = 0; i < args.Length; ++i)
                {
                    try
                    {
                        Lock(args[i]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 批量单据解锁
        /// <summary>
        /// 批量单据解锁
        /// </summary>
        public void BatchUnLock(LockArgs[] args)
        {
            // Unlocks each argument on one shared connection. The first failure ends the batch,
            // and the connection is closed in `finally`.
            try
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }
                UFBizException err = new UFBizException();
                for (int i = 0; i < args.Length; ++i)
                {
                    UnLock(args[i]);
                }
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            finally
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen) ADOCnn.Close();
            }
        }
        #endregion

        #region 复制行、增行、删行
        /// <summary>
        /// 复制行是逐个自动行关联，参数为界面行
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        protected override int BeforeCopyLine(int row)
        {
            // Copies a detail row as a new row. The source index must be below the row count. The
            // copy gets a new row number and GUID, the current header version, an empty close
            // state and cleared execution totals.
            if (row >= detail.Count)
            {
                throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.Common.CopyLine.UnExist");//"此行为空行"
            }

            // The returned index is the last detail row, which is taken as the clone's position.
            OrderDetailItem col = detail.Colone(detail[row]);
            col.autoid = 0;
            col.irowno = GetNewRowNo(detail, "irowno");
            col.clinecloser = string.Empty;
            col.dlineclosedate = UFNull.DateValue;
            col.guids = Guid.NewGuid().ToString();
            col.addversion = header.iversion;
            col.iversion = header.iversion;

            // Works on the raw `DataRow` behind the clone, so the copy starts with no execution
            // history and unsold totals equal to its own quantity and amount.
            ClearExecuteInfo(col.Row.InnerRow as DataRow);

            return detail.Count - 1;
        }

        protected override int BeforeAddDetail()
        {
            //获得新行索引
            int row = -1;
            // Appends a detail row with defaults and returns its index, or -1 if nothing was
            // added. An `ApplicationException` is logged and rethrown as an add-row failure.
            try
            {
                //增加子集
                OrderDetailItem item = detail.NewOrderDetailItem();
                item.autoid = 0;
                item.iversion = header.iversion;
                item.addversion = header.iversion;
                item.guids = Guid.NewGuid().ToString();
                item.foverflowrange = header.fgeneraloverflowrange;
                item.ftaxrate = header.fgeneraltaxrate;
                item.bpricecontailtax = OptionRepManager.Option(login.Context).priceOpt.bHaveTax;
                if (header.fgeneraltaxrate!=UFNull.DecimalValue)
                {
                    item.ftaxrate = header.fgeneraltaxrate;
                }

                // Both discount rates start at 100.
                item.kl = 100.00M;
                item.kl2 = 100.00M;

                // Shipping date defaults to the header's latest shipping date, or to the order
                // date when that is null. The completion date copies it. Example: a null latest
                // date with an order date of the 5th gives the 5th for both.
                if (header.dlastedshippingdate != UFNull.DateValue)
                {
                    item.dshippingdate = header.dlastedshippingdate;
                }
                else
                {
                    item.dshippingdate = header.ddate;
                }
                item.dcompletedate = item.dshippingdate;
                // The row number comes from the base `GetNewRowNo` over the detail `irowno`
                // column.
                item.irowno = GetNewRowNo(detail, "irowno");  //加行时自动设置行号
                detail.AddOrderDetailItem(item);
                row = detail.Count - 1;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.OrderDetail.AddDetailFail", ex);
            }
            return row;
        }

        /// <summary>
        /// 正式接口, 删除表体
        /// </summary>
        /// <param name="row"></param>
        public void RemoveDetail(int row)
        {
            try
            {
                // A row added in this session is removed outright, because nothing is stored for
                // it yet. A stored row must have no execution records. In a changed version
                // (version above 1) it must also hold no reservation before it is marked deleted.
                if (detail.PrimaryView[row].Row.RowState == UFDataRowState.Added)
                {
                    detail.InnerTable.Rows.Remove(detail.PrimaryView[row].Row.InnerRow as DataRow);
                }
                else
                {

                    // Execution status is looked up by the row's GUID. Any entry blocks the
                    // delete.
                    Hashtable htable = innerbo.GetExecuteStatus(GetObjectID(), Convert.ToString(detail.PrimaryView[row]["guids"]));
                    if (htable != null && htable.Count > 0)
                    {
                        throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.Consignment.VoucherBeExecuted");
                    }
                    if (header.iversion > 1)
                    {
                        this.PreKeepCheck(row);
                    }
                    // The row's pending edits are accepted before deletion. `IsFreePreKeep` later
                    // reads deleted rows through their Original version.
                    detail[row].Row.AcceptChanges();
                    detail.DeleteOrderDetailItem(row);
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.OrderDetail.RomoveDetailFail", ex);
            }

        }

        private void PreKeepCheck(int row)
        {
            // Any positive reserved quantity blocks the delete. Zero or less is allowed.
            if (detail[row].fprekeepchdqty > 0)
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.Common.CannotDeleteRowForPreKeep");
            }
        }
        #endregion

        protected override void AfterRefer(string SourceObjectID, int sourceId)
        {
            // After a refer, the source voucher's profit and marks are copied into this order.
            CopyPrifit(SourceObjectID, sourceId);
            CopyMark(SourceObjectID,sourceId);
        }

        private void CopyMark(string SourceObjectID, int sourceId)
        {
            // Builds a `MarkBO` over this order's marks and copies the source marks into it.
            // Unexpected errors become a copy-mark failure. The marks return to the order in
            // `finally`.
            try
            {
                markBO = GetNewMarkBO();
                markBO.CopyMark(SourceObjectID, sourceId);
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.Order.CopyMarkFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.Order.CopyMarkFail", ex);
            }
            finally
            {
                SetMarkIntoOrder();
            }
        }

        /// <summary>
        /// 复制利润到订单进行编辑  利润需要时间，为节省时间只在修改、删除时才写DataSet
        /// </summary>
        private void CopyPrifit(string SourceObjectID, int sourceId)
        {
            // Same pattern for profit. The finally block also sets the profit voucher type to this
            // document's object ID, so the copied profit belongs to the order whatever its source.
            try
            {
                profitBO = GetNewProfitBO();
                profitBO.CopyProfit(SourceObjectID, sourceId);
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.Order.CopyProfitFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.Order.CopyProfitFail", ex);
            }
            finally
            {
                SetProfitIntoOrder();
                _data.profitMain.cvouchtype = "EX23";
            }
        }

        public int Charge()
        {
            return 0;
        }

        #region IProfitBO Members
        /// <summary>
        /// 从原来order上调出外币利润明细
        /// </summary>
        /// <param name="index"></param>
        public void RemoveForeignProfitDetail(int index)
        {
            // Each profit edit builds a new `ProfitBO` from the order's detached tables, applies
            // one change, and returns the tables to the order.
            profitBO = GetNewProfitBO();
            profitBO.RemoveForeignProfitDetail(index);
            SetProfitIntoOrder();
        }

        /// <summary>
        /// 从原来order上调出本位币利润明细
        /// </summary>
        /// <param name="index"></param>
        public void RemoveLocalProfitDetail(int index)
        {
            profitBO = GetNewProfitBO();
            profitBO.RemoveLocalProfitDetail(index);
            SetProfitIntoOrder();
        }

        /// <summary>
        /// 增加外币明细，返回AUTOID行
        /// </summary>
        /// <returns></returns>
        public int AddForeignProfitDetail()
        {
            // The returned value is what `ProfitBO.AddForeignProfitDetail` gives, and it is -1 if
            // that result is never assigned.
            int ret = -1;
            profitBO = GetNewProfitBO();
            ret = profitBO.AddForeignProfitDetail();
            SetProfitIntoOrder();
            return ret;
        }

        /// <summary>
        /// 增加本位币明细，返回AUTOID行
        /// </summary>
        /// <returns></returns>
        public int AddLocalProfitDetail()
        {
            int ret = -1;
            profitBO = GetNewProfitBO();
            ret = profitBO.AddLocalProfitDetail();
            SetProfitIntoOrder();
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected ProfitBO GetNewProfitBO()
        {
            // Detaches the three profit tables from the order and gives them to a new `ProfitBO`.
            // Until `SetProfitIntoOrder` runs, the order has no profit tables.
            ProfitBO profitBO = new ProfitBO(login);
            profitBO.Initialize(GetProfitFromOrder());
            return profitBO;
        }

        /// <summary>
        /// 取得订单/发票的重要字段
        /// </summary>
        /// <returns></returns>
        protected Profit GetProfitFromOrder()
        {
            ProfitMain profitMain = GetDetachedProfitMain();
            ForeignProfit foreignProfit = GetDetachtedForeignProfit();
            LocalProfit localProfit = GetDetachtedLocalProfit();
            // A `DataTable` can belong to only one `DataSet`. The getters remove each table from
            // the order before it is added to this new set.
            DataSet ds = new DataSet();
            //tableclone(import UFDataSet)语法错误无法使用
            ds.Tables.Add(profitMain.InnerTable);
            ds.Tables.Add(foreignProfit.InnerTable);
            ds.Tables.Add(localProfit.InnerTable);
            return new Profit(ds);
        }

        /// <summary>
        /// 取得主利润明细
        /// </summary>
        /// <returns></returns>
        public ProfitMain GetDetachedProfitMain()
        {
            // Returns the table and removes it from the order. The caller must return it through
            // `SetProfitMainIntoOrder`.
            ProfitMain profitMain = _data.profitMain;
            _data.Tables.Remove(ProfitConst.ProfitMain);
            return profitMain;
        }

        /// <summary>
        /// 取得外币利润明细
        /// </summary>
        /// <returns></returns>
        public ForeignProfit GetDetachtedForeignProfit()
        {
            ForeignProfit foreignProfit = _data.foreignProfit;
            _data.Tables.Remove(ProfitConst.ForeignProfit);
            return foreignProfit;
        }

        /// <summary>
        /// 取得本位币利润明细
        /// </summary>
        /// <returns></returns>
        public LocalProfit GetDetachtedLocalProfit()
        {
            LocalProfit localProfit = _data.localProfit;
            _data.Tables.Remove(ProfitConst.LocalProfit);
            return localProfit;
        }

        /// <summary>
        /// 利润数据放回到订单
        /// </summary>
        private void SetProfitIntoOrder()
        {
            // Does nothing when no `ProfitBO` is active. Otherwise the profit tables are moved
            // back, and `profitBO` is cleared so the next operation starts from the order's
            // current rows.
            if (profitBO == null)
            {
                return;
            }
            SetProfitMainIntoOrder(profitBO.GetDetachtedProfitMain());
            SetForeignProfitIntoOrder(profitBO.GetDetachedForeignProfit());
            SetLocalProfitIntoOrder(profitBO.GetDetachedLocalProfit());
            profitBO = null;
        }

        /// <summary>
        /// 利润主数据放回到订单
        /// </summary>
        /// <param name="profitMain"></param>
        public void SetProfitMainIntoOrder(ProfitMain profitMain)
        {
            // Any existing table of that name is removed first, so an order never holds two profit
            // main tables.
            if (_data.Tables.Contains(ProfitConst.ProfitMain))
            {
                _data.Tables.Remove(ProfitConst.ProfitMain);
            }
            _data.Tables.Add(profitMain);
        }

        /// <summary>
        /// 利润外币数据放回到订单
        /// </summary>
        /// <param name="foreignProfit"></param>
        public void SetForeignProfitIntoOrder(ForeignProfit foreignProfit)
        {
            if (_data.Tables.Contains(ProfitConst.ForeignProfit))
            {
                _data.Tables.Remove(ProfitConst.ForeignProfit);
            }
            _data.Tables.Add(foreignProfit);
        }

        /// <summary>
        /// 利润本位币数据放回到订单
        /// </summary>
        /// <param name="localProfit"></param>
        public void SetLocalProfitIntoOrder(LocalProfit localProfit)
        {
            if (_data.Tables.Contains(ProfitConst.LocalProfit))
            {
                _data.Tables.Remove(ProfitConst.LocalProfit);
            }
            _data.Tables.Add(localProfit);
        }

        /// <summary>
        /// 初始化新的利润（如载货清单提取的利润）
        /// </summary>
        protected virtual void InitializeNewProfit()
        {
            // Copies the order's version, currency, exchange rate, decimals and `bcal` into the
            // profit main, marks it with this object ID, and gives it id -1 and a new GUID.
            // `Create` calls it after the header defaults are set.
            LogInfo.Log("efficiency test-OrderBO.InitializeNewProfit  begin");

            ProfitMain profitMain = _data.profitMain;
            OrderHeader orderHeader = _data.orderHeader;
            profitMain.profitid = -1;
            profitMain.guid = Guid.NewGuid().ToString();
            profitMain.iversion = orderHeader.iversion;
            profitMain.cvouchtype = GetObjectID();
            profitMain.cexch_name = orderHeader.cexch_name;
            profitMain.cexch_code = orderHeader.cexch_code;
            profitMain.fexchrate = orderHeader.fexchrate;
            profitMain.idec = orderHeader.idec;
            profitMain.id = -1;
            profitMain.bcal = orderHeader.bcal;
            LogInfo.Log("efficiency test-OrderBO.InitializeNewProfit  end");
        }

        /// <summary>
        /// 保存利润
        /// </summary>
        private void SaveProfit()
        {
            LogInfo.Log("efficiency test-OrderBO.SaveProfit begin");
            try
            {
                // Profit is skipped when the main row has no version and no voucher type.
                if (_data.profitMain.iversion == UFNull.IntValue
                    && _data.profitMain.cvouchtype == UFNull.StringEmptyValue)
                {
                    return;
                }

                //force correspond
                _data.profitMain.id = _data.orderHeader.id;
                // Every profit row is pointed at the current header id. In `Save` this runs after
                // `persist.Persist`, while the unaudited-change branch of `SaveChangedVoucher`
                // runs it before persisting.
                foreach (ForeignProfitItem item in _data.foreignProfit)
                {
                    item.id = _data.orderHeader.id;
                }
                foreach (LocalProfitItem item in _data.localProfit)
                {
                    item.id = _data.orderHeader.id;
                }

                // `PersistProfit` returns the tables to the order in `finally`, so the order is
                // whole again when this method returns.
                PersistProfit();
                LogInfo.Log("efficiency test-OrderBO.SaveProfit end");
            }
            catch (UFBizException e)
            {
                throw e;
            }

        }

        private void SaveMark()
        {
            try
            {
                LogInfo.Log("efficiency test-OrderBO.SaveMark  begin");
                // A new `MarkBO` is built from the order's face and side marks and saved. The
                // marks go back in `finally`, whether or not the save succeeds.
                markBO = GetNewMarkBO();
                markBO.Save();
            }
            catch (UFBizException)
            {
                throw;
            }
            finally
            {
                SetMarkIntoOrder();
                LogInfo.Log("efficiency test-OrderBO.SaveMark  end");
            }
        }


        /// <summary>
        /// 保存利润
        /// </summary>
        private void PersistProfit()
        {
            try
            {
                // Reuses the active `ProfitBO` if there is one, otherwise builds one. The profit
                // is validated before it is persisted, and a validation error prevents writing.
                if (profitBO == null)
                {
                    profitBO = GetNewProfitBO();
                }
                profitBO.Validate();
                profitBO.PersistData();
            }
            catch (UFBizException)
            {
                throw;
            }
            finally
            {
                SetProfitIntoOrder();
            }

        }

        /// <summary>
        /// 取得当前版本的
        /// </summary>
        private void RecoverProfitFromHistory()
        {
            try
            {
                // Same reuse rule. The profit is restored from history and the tables then go back
                // to the order.
                if (profitBO == null)
                {
                    profitBO = GetNewProfitBO();
                }
                profitBO.RecoverFromHistory();
            }
            catch (UFBizException)
            {
                throw;
            }
            finally
            {
                SetProfitIntoOrder();
            }
        }

        /// <summary>
        /// 删除利润
        /// </summary>
        private void DeleteProfit()
        {
            try
            {
                LogInfo.Log("efficiency test-OrderBO.DeleteProfit  begin");
                // Deletes the order's profit records through the active or a new `ProfitBO`, then
                // reattaches the tables.
                if (profitBO == null)
                {
                    profitBO = GetNewProfitBO();
                }
                profitBO.Delete();
            }
            catch (UFBizException)
            {
                throw;
            }
            finally
            {
                SetProfitIntoOrder();
                LogInfo.Log("efficiency test-OrderBO.DeleteProfit  end");
            }

        }

        /// <summary>
        /// 删除唛头
        /// </summary>
        private void DeleteMark()
        {
            try
            {
                LogInfo.Log("efficiency test-OrderBO.DeleteMark  begin");
                // Reuses `markBO` when it is already set. Unlike `profitBO`, `markBO` is not
                // cleared after its tables go back to the order.
                if (markBO == null)
                {
                    markBO = GetNewMarkBO();
                }
                markBO.Delete();
            }
            catch (UFBizException)
            {
                throw;
            }
            finally
            {
                SetMarkIntoOrder();
                LogInfo.Log("efficiency test-OrderBO.DeleteMark  end");
            }
        }


        private void MoveMarkToHistory()
        {
            try
            {
                // Moves the current marks to history through `MarkBO` and reattaches them
                // afterwards.
                if (markBO == null)
                {
                    markBO = GetNewMarkBO();
                }
                markBO.MoveToHistory();
            }
            catch (UFBizException)
            {
                throw;
            }
            finally
            {
                SetMarkIntoOrder();
            }
        }

        /// <summary>
        /// 转移利润
        /// </summary>
        private void MoveProfitToHistory()
        {
            try
            {
                // Moves the current profit to history and reattaches the tables afterwards.
                if (profitBO == null)
                {
                    profitBO = GetNewProfitBO();
                }
                profitBO.MoveToHistory();
            }
            catch (UFBizException)
            {
                throw;
            }
            finally
            {
                SetProfitIntoOrder();
            }
        }

        #endregion

        #region IMarkableBO Members

        /// <summary>
        /// Most mark operations replace this with a new `MarkBO` built from the order's current
        /// marks.
        /// </summary>
        protected MarkBO markBO
        {
            get { return _markBO; }
            set { _markBO = value; }
        }
        MarkBO _markBO;

        public void SetFaceMark(FaceMark faceMark)
        {
            // Removes any face mark table first, then adds the given one. Side marks follow the
            // same pattern.
            if (_data.Tables.Contains(MarkConst.FaceMark))
            {
                _data.Tables.Remove(MarkConst.FaceMark);
            }
            _data.Tables.Add(faceMark);
        }

        public FaceMark GetDetachedFaceMark()
        {
            // Returns the face mark table and removes it from the order, so it can join the
            // `MarkBO`'s own dataset.
            FaceMark f = _data.faceMark;
            _data.Tables.Remove(MarkConst.FaceMark);
            return f;
        }

        public void SetSideMark(SideMark sideMark)
        {
            if (_data.Tables.Contains(MarkConst.SideMark))
            {
                _data.Tables.Remove(MarkConst.SideMark);
            }
            _data.Tables.Add(sideMark);
        }

        public SideMark GetDetachedSideMark()
        {
            SideMark s = _data.sideMark;
            _data.Tables.Remove(MarkConst.SideMark);
            return s;
        }

        /// <summary>
        /// 增加正面唛头明细，返回AUTOID行
        /// </summary>
        /// <returns>明细行号</returns>
        public int AddFaceMarkDetail()
        {

            try
            {
                int ret = -1;
                // Each mark edit builds a new `MarkBO`, applies the edit, and returns the marks in
                // `finally`. Unexpected errors are logged and wrapped as an add-detail or
                // remove-detail failure.
                markBO = GetNewMarkBO();
                ret = markBO.AddFaceMarkDetail();
                return ret;
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.FaceMark.AddDetailFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.FaceMark.AddDetailFail", ex);
            }
            finally
            {
                SetMarkIntoOrder();
            }

        }

        /// <summary>
        /// 增加侧唛头明细，返回AUTOID行
        /// </summary>
        /// <returns>明细行号</returns>
        public int AddSideMarkDetail()
        {
            try
            {
                int ret = -1;
                // Returns the row index from `MarkBO`, or -1 if it is never set.
                markBO = GetNewMarkBO();
                ret = markBO.AddSideMarkDetail();
                return ret;
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.SideMark.AddDetailFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.SideMark.AddDetailFail", ex);
            }
            finally
            {
                SetMarkIntoOrder();
            }

        }

        /// <summary>
        /// 正面唛头行删除
        /// </summary>
        /// <param name="index"></param>
        public void RemoveFaceMarkDetail(int index)
        {
            try
            {
                // Removal by index goes through a new `MarkBO`, and the marks are put back even on
                // failure.
                markBO = GetNewMarkBO();
                markBO.RemoveFaceMarkDetail(index);
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.FaceMark.RemoveDetailFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.FaceMark.RemoveDetailFail", ex);
            }
            finally
            {
                SetMarkIntoOrder();
            }
        }

        /// <summary>
        /// 侧唛头行删除
        /// </summary>
        /// <param name="index"></param>
        public void RemoveSideMarkDetail(int index)
        {
            try
            {
                markBO = GetNewMarkBO();
                markBO.RemoveSideMarkDetail(index);
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.SideMark.RemoveDetailFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.SideMark.RemoveDetailFail", ex);
            }
            finally
            {
                SetMarkIntoOrder();
            }
        }


        /// <summary>
        /// 保存唛头
        /// </summary>
        private void PersistMark()
        {
            // Saves through a new `MarkBO`, but does not put the marks back into the order.
            markBO = GetNewMarkBO();
            markBO.Save();
        }

        protected MarkBO GetNewMarkBO()
        {
            // When both mark tables are empty, the `MarkBO` id is the null marker. Otherwise it
            // takes the header id and version, so every mark row saves under the order.
            MarkBO markBO = null;
            markBO = new MarkBO(login);
            markBO.marks = GetMarkFromInvoice();
            // `Count <= 0` means both tables have no rows.
            if (markBO.marks.faceMark.Count <= 0 &&
                markBO.marks.sideMark.Count <= 0)
            {
                markBO.ID = UFNull.IntValue;
            }
            else
            {
                //force correspond
                markBO.ID = _data.orderHeader.id;
                markBO.Version = _data.orderHeader.iversion;
            }
            markBO.VouchObjectID = GetObjectID();
            return markBO;
        }

        protected Mark GetMarkFromInvoice()
        {
            // Takes both mark tables out of this order into a new dataset, because a table can be
            // in only one dataset. `SetMarkIntoOrder` must follow to return them.
            FaceMark f = GetDetachedFaceMark();
            SideMark s = GetDetachedSideMark();
            DataSet ds = new DataSet();
            ds.Tables.Add(f.InnerTable);
            ds.Tables.Add(s.InnerTable);
            return new Mark(ds);
        }

        private void SetMarkIntoOrder()
        {
            // If no `MarkBO` exists, one is built first, which detaches the order's marks. Face
            // and side marks are then moved back into the order.
            if (markBO == null)
            {
                markBO = GetNewMarkBO();
            }
            SetFaceMark(markBO.GetDetachedFaceMark());
            SetSideMark(markBO.GetDetachedSideMark());
        }

        #endregion
        #region eai

        public void EaiSave(ref UFDataSet data)
        {
            // EAI import: the incoming dataset becomes the order, text values are mapped to ids
            // and checked, and the order is saved with no error state. The caller's reference is
            // not reassigned.
            this._data = data as Order;
            EaiCodeTrans();

            Save();
        }

        public void EaiCodeTrans()
        {
            // Maps display values from the imported order to enum and archive ids. Header lookups
            // collect every missing archive and throw them together before any detail row is
            // touched. Detail mapping, default filling and the collection-plan check follow.
            UFBizException eaiErr = new UFBizException();
            EnumDataBO enumBO = new EnumDataBO(login);
            //是否要转换，如果控制表体不能要以s结尾

            //转换是否补货控制
            if (header.bfarecontrol != string.Empty)
            {
                header.ifarecontrolid = enumBO.GetEnumDataIdByValue("ex_boolean", header.bfarecontrol);
            }

            //转换补货控制类型
            if (header.cfarecontroltype != string.Empty)
            {
                // This id is stored as text, unlike the other enum ids.
                header.ifarecontroltypeid = enumBO.GetEnumDataIdByValue("ex_farecontroltype", header.cfarecontroltype).ToString();
            }

            //转换运输方式
            if (header.ctransport != string.Empty)
            {
                header.itransportid = enumBO.GetEnumDataIdByValue("ex_allow", header.ctransport);
            }
            //是否收到信用证后才能发货
            if (header.coutaftercredit != string.Empty)
            {
                header.ioutaftercreditid = enumBO.GetEnumDataIdByValue("ex_boolean", header.coutaftercredit);
            }
            //是否允许分批装运
            if (header.cbatchshipping != string.Empty)
            {
                header.ibatchshippingid = enumBO.GetEnumDataIdByValue("ex_allow", header.cbatchshipping);
            }
            //业务类型
            if (header.cbustype != string.Empty)
            {
                header.ibustypeid = enumBO.GetEnumDataIdByValue("ex_bustype", header.cbustype);
            }
            //是否允许改价
            if (header.bcanchangeprice != string.Empty)
            {
                header.icanchangepriceid = enumBO.GetEnumDataIdByValue("ex_boolean", header.bcanchangeprice);
            }
            ArcTradeModeEditBO tradeBO = new ArcTradeModeEditBO(login);
            ArcPortEditBO arcport = new ArcPortEditBO(login);
            ArcIncotermsEditBO arcIncoterm = new ArcIncotermsEditBO(login);
            //贸易方式
            if (header.ctmcode != string.Empty)
            {
                // Archive lookups for EAI return -1 for an unknown code, and this code treats that
                // as missing. Ports and incoterm follow the same rule.
                header.itmid = tradeBO.GetTradeModeIDEAI(header.ctmcode);
                if (header.itmid == -1)
                {
                    eaiErr.AddInnerUFBizException(new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.CommonArchives.NoExist", "OrderHeader", "ctmcode"));

                }

            }

            //报价港
            if (header.caportcode != string.Empty)
            {
                header.iaportid = arcport.GetPortIDEAI(header.caportcode);
                if (header.iaportid == -1)
                {
                    eaiErr.AddInnerUFBizException(new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.CommonArchives.NoExist", "OrderHeader", "caportcode"));

                }
            }

            //起运港
            if (header.csportcode != string.Empty)
            {
                header.isportid = arcport.GetPortIDEAI(header.csportcode);
                if (header.isportid == -1)
                {
                    eaiErr.AddInnerUFBizException(new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.CommonArchives.NoExist", "OrderHeader", "csportcode"));

                }
            }

            //目的港
            if (header.ctportcode != string.Empty)
            {
                header.itportid = arcport.GetPortIDEAI(header.ctportcode);
                if (header.itportid == -1)
                {
                    eaiErr.AddInnerUFBizException(new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.CommonArchives.NoExist", "OrderHeader", "ctportcode"));

                }
            }
            //贸易术语
            if (header.cincotermcode != string.Empty)
            {
                header.iincotermid = arcIncoterm.GetIncotermIDEAI(header.cincotermcode);
                if (header.iincotermid == -1)
                {
                    eaiErr.AddInnerUFBizException(new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.CommonArchives.NoExist", "OrderHeader", "cincotermcode"));
                }
            }
            // Throws only if at least one header code was unknown. Empty codes are skipped and
            // never reported.
            if (eaiErr.Errors.Count > 0 || eaiErr.InnerUFBizExceptions.Count > 0)
            {
                throw eaiErr;
            }
            OrderDetailItem detailItem;
            // Each detail row's commission criterion, commission rule and configuration status are
            // mapped through `ex_boolean` when filled.
            for (int i = 0; i < detail.Count; i++)
            {
                detailItem = detail[i];
                if (detailItem.ccomcriterion != string.Empty)
                {
                    detailItem.icomcriterionid = enumBO.GetEnumDataIdByValue("ex_boolean", detailItem.ccomcriterion);
                }
                if (detailItem.ccomrule != string.Empty)
                {
                    detailItem.icomruleid = enumBO.GetEnumDataIdByValue("ex_boolean", detailItem.ccomrule);
                }
                if (detailItem.cconfigstatus != string.Empty)
                {
                    detailItem.iconfigstatusid = enumBO.GetEnumDataIdByValue("ex_boolean", detailItem.cconfigstatus);
                }
            }
            // Defaults are filled before the archive check, so a failed check still leaves the
            // order with these defaults.
            EaiInitializeValue();
            EaiArchivesCheck();
        }

        private void EaiArchivesCheck()
        {
            UFBizException eaiErr = new UFBizException();
            //客户代付商代码
            if (header.cgatheringplan.ToString().Trim() != "")
            {
                // A filled collection plan must return at least one row from `persist`. An empty
                // result reports it as missing.
                DataSet gatheringDes = persist.GetGatheringArchiveByID(header.cgatheringplan);
                if (gatheringDes.Tables.Count < 1 || gatheringDes.Tables[0].Rows.Count < 1)
                {
                    eaiErr.AddInnerUFBizException(new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.CommonArchives.NoExist", "OrderHeader", "cgatheringplan"));
                }
            }

            if (eaiErr.Errors.Count > 0 || eaiErr.InnerUFBizExceptions.Count > 0)
            {
                throw eaiErr;
            }
        }

        /// <summary>
        /// 完善单据
        /// </summary>
        private void EaiInitializeValue()
        {
            // Header defaults are set first, because the detail defaults read the header version,
            // tax rate and dates.
            EaiInitializeHeaderValue();
            EaiInitializeDetailValue();
        }

        private void EaiInitializeHeaderValue()
        {
            // An imported order is treated as new: operating date, current user, unaudited state,
            // this object ID, a new GUID, version 1, no closer and id -1.
            header.ddate = DateTime.Parse(login.UserInfo.operDate);
            //制单人
            header.cmaker = this.UserName ;
            //审核状态
            EnumDataBO enumBO = new EnumDataBO(login);
            EnumDataItem eitem = enumBO.GetEnumValueById("ex_verifystate", 0);
            header.iverifystate = eitem.Id;
            header.cverifystate = eitem.Value;
            header.cvouchtype = this.GetObjectID();
            header.guid = Guid.NewGuid().ToString();
            header.iversion = 1;

            //单据流程扩展字段

            header.ccloser = "";
            header.dclosedate = UFNull.DateValue;

            //相关信息
            assistant.iversion = 1;
            header.id = -1;
            // A template id of 0 or null is replaced with the base default template id.
            if (header.ivtid == 0
                || header.ivtid == UFNull.IntValue)
            {
                header.ivtid = GetDefaultVtid();
            }
        }

        private void EaiInitializeDetailValue()
        {
            // Each imported row gets new identity fields and the header version. Tax rate,
            // overflow range and the price-includes-tax option come from the header and options,
            // as in `BeforeAddDetail`. Dates follow the same fallback, and each row starts open.
            for (int i = 0; i < detail.Count; i++)
            {
                OrderDetailItem doi = detail[i];   //效率实在太低，每次都用索引器新建实体
                doi.autoid = 0;
                doi.iversion = header.iversion;
                doi.addversion = header.iversion;
                doi.guids = Guid.NewGuid().ToString();
                doi.foverflowrange = header.fgeneraloverflowrange;
                doi.ftaxrate = header.fgeneraltaxrate;
                doi.bpricecontailtax = OptionRepManager.Option(login.Context).priceOpt.bHaveTax;
                if (header.fgeneraltaxrate != UFNull.DecimalValue)
                {
                    doi.ftaxrate = header.fgeneraltaxrate;
                }
                if (header.dlastedshippingdate != UFNull.DateValue)
                {
                    doi.dshippingdate = header.dlastedshippingdate;
                }
                else
                {
                    doi.dshippingdate = header.ddate;
                }
                doi.dcompletedate = doi.dshippingdate;
                doi.clinecloser = "";
                doi.dlineclosedate = UFNull.DateValue;
            }
        }

        protected override bool AuditCheck(AuditArgs arg)
        {
            //信用额度控制的参数
            if (arg.creditArg == null && arg.creditDateArg == null)
            {
                // Overrides the base audit check. Without credit results on the argument, `ufts`
                // is updated and read back. The credit check then runs whenever the option is on,
                // whatever the verify state.
                persist.UpdateVoucherUfts(arg);
                arg.ufts = persist.QueryUfts(arg.ID, GetObjectID());
            }

            // Unlike `DoAudit`, this does not require verify state 2 before the credit check.
            if (OptionRepManager.Option(login.Context).bOrderCreditControl)
            {
                CreditManager cMgr = new CreditManager(login, this.GetObjectID(), null);
                cMgr.CreditControl(arg.ID.ToString(), arg);
            }

            //信用额度设置非成功状态 直接返回
            if ((arg.creditArg != null && !arg.creditArg.bSuccess) || (arg.creditDateArg != null && !arg.creditDateArg.bSuccess))
            {
                // A present but failed credit result marks the argument unsuccessful and returns
                // false. No result, or a successful one, returns true.
                arg.bSuccessed = false;
                return false;
            }
            else
            {
                arg.bSuccessed = true;
                return true;
            }
        }

        #endregion
        #endregion
    }
}
