/*
 * Client-side controller for the consignment voucher, which has one header table
 * (ConsignmentHeader) and many detail rows (ConsignmentDetail). It decides which cells can be
 * edited, reacts to header and detail edits, and supplies the field maps and filters used when a
 * consignment is generated from a source voucher. Most calculation is handed to small helper rule
 * objects (PriceCalculate, Commission, Inventory, Incoterm, GatheringPlanRule and others), which
 * are built fresh on each call over the shared headerTable, detailTable and login context. Two
 * paths split one detail line into several stock-backed lines: the AutoAddBatch task and
 * BeforeMultiReturnData. Both copy rows with CopyLine, delete the original row and renumber
 * iconsignmentrowno. Column change handlers are attached by BindingEvents and detached by
 * UnBindingEvents, and bulk programmatic edits are wrapped between the two calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.Xml;
using U8Login;

using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.CommonArchives.BF;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Framework.Rule;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 寄 售 单
    /// </summary>
    public class ConsignmentController : ComplexVoucherControllerBase
    {
        /// <summary>
        /// Built lazily by the ReferenceFields getter on first access and reused for the life of
        /// the controller. It lists the header and detail columns whose values are checked against
        /// reference archives.
        /// </summary>
        protected FieldInfoList _referenceFields;

        /// <summary>
        /// Built lazily by GetNotReferenceCheckFields and then reused; it holds the detail batch
        /// column only.
        /// </summary>
        protected FieldInfoList _notReferenceCheckFields;

        /// <summary>
        /// Filled once in the constructor by ConfigEnumList; it holds three lowercase column names.
        /// </summary>
        protected ArrayList _enumList;

        /// <summary>
        /// The four change handlers are created once and kept in fields, so BindingEvents and
        /// UnBindingEvents always attach and detach the same delegate instances.
        /// </summary>
        private UFDataColumnChangeEventHandler detailColumnChanged;

        private UFDataColumnChangeEventHandler headerColumnChanged;

        private UFDataColumnChangeEventHandler detailColumnChanging;

        private UFDataColumnChangeEventHandler headerColumnChanging;
        
        /// <summary>
        /// The constructor only prepares the enum list and the delegates. Nothing is subscribed
        /// here, because the tables may not exist yet; subscription happens in BindingEvents.
        /// </summary>
        public ConsignmentController()
        {
            _enumList = this.ConfigEnumList();
            detailColumnChanged = new UFDataColumnChangeEventHandler(OnDetailColumnChanged);
            headerColumnChanged = new UFDataColumnChangeEventHandler(OnHeaderColumnChanged);
            detailColumnChanging = new UFDataColumnChangeEventHandler(OnDetailColumnChanging);
            headerColumnChanging = new UFDataColumnChangeEventHandler(OnHeaderColumnChanging);
        }

        /// <summary>
        /// 配置单据中需要传递的枚举列
        /// </summary>
        /// <returns></returns>
        private System.Collections.ArrayList ConfigEnumList()
        {
            // The literals are already lowercase, so ToLower leaves them unchanged. The list order
            // is ctransport, cbatchshipping, cbustype.
            ArrayList _list = new ArrayList();
            _list.Add("ctransport".ToLower());
            _list.Add("cbatchshipping".ToLower());
            _list.Add("cbustype".ToLower());
            return _list;
        }
        protected TaskResult _result;

        #region 全局单据控制

        /// <summary>
        /// 在取得表尾编辑状态前的处理
        /// </summary>
        protected override void PreSetCellState()
        {
            // In Draft status the customer name, incoterm code, business type and currency name
            // header cells are fixed as read-only before per-cell states are worked out. Other
            // statuses leave these cells to GetCellEditState.
            if (this.status == SelsaRo.U8.EX.Common.VoucherStatus.Draft)
            {
                this.headerView[0].SetCellEditState("ccusname", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("cincotermcode", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("cbustype", CellEditState.Readonly);
                this.headerView[0].SetCellEditState("cexch_name", CellEditState.Readonly);
            }
        }

        /// <summary>
        /// Called once per cell. The state parameter arrives with the value computed so far, and
        /// each case may overwrite it; a case that does not touch it keeps the incoming value. Most
        /// cases delegate to a helper that is built per call with the current tables and the
        /// calledContext, so nothing is cached between cells.
        /// </summary>
        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
            //如果表体行已关闭，直接返回只读
            if (section == "ConsignmentDetail")
            {
                // A detail line counts as closed when clinecloser is neither DBNull nor blank
                // after trimming. A closed line is read-only for every column, and the return
                // skips the column switch entirely.
                if (detailTable.PrimaryView[row]["clinecloser"]!=System.DBNull.Value
                    && Convert.ToString(detailTable.PrimaryView[row]["clinecloser"]).Trim() != ""
                    )
                {
                    state = CellEditState.Readonly;
                    return;
                }
            }
            // Apart from the must-stockup pair, no case checks the section, so a column name
            // reaches the same branch whether the cell is in the header or in the detail.
            switch (columnname)
            {
                // The statistic total's editability is decided by the PriceCalculate helper, which
                // sees both tables.
                case "fstatsummoney":
                    ICellEditState vs = new PriceCalculate(headerTable,detailTable, LoginProductContext.ProductContext.calledContext);
                    vs.GetCellEditState(row, columnname, ref state);
                    break;
                // The must-stockup pair is decided only for the header; detail cells with these
                // names keep their incoming state. Business type 5 makes them read-only. Without a
                // processguid, version 1 or lower is editable, and a later version is editable
                // only while imuststockup is empty or 0. For example, iversion 2 with imuststockup
                // 3 gives Readonly. Any non-blank processguid gives Readonly.
                case "imuststockup":
                case "cmuststockup":
                    if (section == "ConsignmentHeader")
                    {
                        //如果业务类型为直运业务类型
                        if (headerView[0]["ibustypeid"] != System.DBNull.Value && int.Parse(headerView[0]["ibustypeid"].ToString()) == 5)
                        {
                            state = CellEditState.Readonly;
                            return;
                        }

                        //对本版本为第一版的发货单，表头合同执行率设置为只读
                        if (headerView[0]["processguid"] == System.DBNull.Value || headerView[0]["processguid"].ToString().Trim() == "")
                        {
                            if (Convert.ToInt32(headerView[0]["iversion"]) > 1)
                            {
                                if (headerView[0]["imuststockup"].ToString() == string.Empty || Convert.ToInt32(headerView[0]["imuststockup"]) == 0)
                                {
                                    state = CellEditState.CanModify;
                                    break;
                                }
                                else
                                {
                                    state = CellEditState.Readonly;
                                    break;
                                }
                            }
                            // Reached for a first version (iversion of 1 or less) when no
                            // processguid is present.
                            state = CellEditState.CanModify;
                            break;
                        }
                        // Reached only when processguid holds a non-blank value.
                        state = CellEditState.Readonly;
                    }
                    break;
                // Exchange rate editability comes from the ForeignCurrency helper, which needs the
                // header table and the foreign-currency business facade.
                case "fexchrate":
                    ICellEditState d = new ForeignCurrency(this.headerTable, LoginProductContext.ProductContext.calledContext,GetForeignCurrencyIBF());
                    d.GetCellEditState(row, columnname, ref state);

                    break;
                // All commission-related columns, header and detail alike, share one Commission
                // helper decision.
                case "fgeneralcommoney":
                case "ccomrule":
                case "fcomrate":
                case "fcomcoefficient":
                case "fcommoney":
                case "fnatcommoney":
                case "fnatgeneralcommoney":
                case "ccomcriterion":
                case "fgeneralcomrate":
                case "fgeneralcomremark":
                case "ccomvenname":

                    ICellEditState commission = new Commission(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext);
                    commission.GetCellEditState(row, columnname, ref state);
                    break;

                // Freight, insurance and the related vendor columns are decided by the Incoterm
                // helper, so a change of trade term rules can open or close them together.
                case "ffreightsum":
                case "finsurancesum":
                case "bfreighttofare":
                case "csvencode":
                case "csvenname":
                case "binsurancetofare":
                case "cinsurancevencode":
                case "cinsurancevenname":
                case "finsurance":
                case "ffreight":
                    ICellEditState incoterm = new Incoterm(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext);
                    incoterm.GetCellEditState(row, columnname, ref state);
                    break;
                    
                // An inventory code or name on a row that carries a guid_source (a row generated
                // from another voucher) is locked outright. Only rows without a source reach the
                // Inventory helper.
                case "cinvcode":
                case "cinvname":
                    //如果是从单据中的价格项目、工具等引用过来，则置为不可编辑
                    if (detailTable.PrimaryView[row]["guid_source"] != System.DBNull.Value && ((string)detailTable.PrimaryView[row]["guid_source"]).ToString() != string.Empty)
                    {
                        state = CellEditState.Readonly;
                        return;
                    }

                    Inventory inventoryhelper = new Inventory(headerTable,detailTable, LoginProductContext.ProductContext.calledContext,GetInventoryIBF());
                    inventoryhelper.GetCellEditStateSimple(row, columnname, ref state);
                    break;
                // The sale unit columns and the conversion rate use the full
                // Inventory.GetCellEditState, while the other inventory-related columns use
                // GetCellEditStateSimple.
                case "csacomunitname":
                case "csacomunitcode":
                case "fchangrate":
                    Inventory inv = new Inventory(this.headerTable,this.detailTable, LoginProductContext.ProductContext.calledContext,GetInventoryIBF());
                    inv.GetCellEditState(row, columnname, ref state);
                    break;

                case "ccomunitname":
                case "fnum":
                    Inventory invhelper = new Inventory(this.headerTable,this.detailTable, LoginProductContext.ProductContext.calledContext,GetInventoryIBF());
                    invhelper.GetCellEditStateSimple(row, columnname, ref state);
                    break;

                // These columns first pass the simple inventory check. If that check still allows
                // editing and the row has a guid_source, GetSourceVoucherFree looks up the column
                // in ex_free for that source guid. A non-empty result means the source voucher
                // fixes the value, so the cell becomes read-only. Rows without a source keep
                // source as "" and stay editable.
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
                case "fquotedprice":
                case "fprice":
                case "ftaxprice":
                case "foverflowrange":
                case "fpackqty":
                    Inventory inventoryhelper1 = new Inventory(headerTable,detailTable, LoginProductContext.ProductContext.calledContext,GetInventoryIBF());
                    inventoryhelper1.GetCellEditStateSimple(row, columnname, ref state);

                    if (state == CellEditState.CanModify)
                    {
                        string source = "";

                        if (detailTable.PrimaryView[row]["guid_source"] != System.DBNull.Value)
                            source = GetSourceVoucherFree("ex_free", columnname, "guid", detailTable.PrimaryView[row]["guid_source"].ToString());

                        if (source == "")
                            state = CellEditState.CanModify;
                        else
                            state = CellEditState.Readonly;

                    }
                    break;

                // These header identity columns lock as soon as cgeneralordercode (the summary of
                // source contract codes) is non-empty. Otherwise they are forced to CanModify,
                // whatever state came in.
                case "cprocesscode":
                case "cprocessname":
                case "ccusabbname":
                case "ccuscode":
                case "ccusname":          
                case "cexch_name":
                case "cordercuscode":
                case "cordercusenname":
                case "cordercusname":
                case "ctmcode":
                case "ctmname":
                case "cincotermcode":
                case "cbustype":
                    if (headerTable.Rows[0]["cgeneralordercode"] != System.DBNull.Value && ((string)headerTable.Rows[0]["cgeneralordercode"]).ToString() != string.Empty)
                        state = CellEditState.Readonly;
                    else
                        state = CellEditState.CanModify;
                    break;
                // Production and expiry dates follow the inventory helper, which can take batch or
                // shelf-life management into account.
                case "dprodate":
                case "dvdate":
                    Inventory iv = new Inventory(this.headerTable,this.detailTable, LoginProductContext.ProductContext.calledContext,GetInventoryIBF());
                    iv.GetCellEditStateSimple(row, columnname, ref state);
                    break;
                // The outbound warehouse is read-only for business type 5 or when the row's
                // bservice or binvtype flag is set. If the incoming or resulting state is still
                // editable, any executed downstream quantity (see LineExecuted) also locks it. An
                // incoming Readonly is never reopened here.
                case "coutwhcode":
                case "coutwhname":
                    //如果表体收货确认数量或者收费发票数量有值，则相应的列设置为只读
                    if ((headerTable.Rows[0]["ibustypeid"] != System.DBNull.Value && int.Parse(headerTable.Rows[0]["ibustypeid"].ToString()) == 5) ||
                       (detailView[row]["bservice"].ToString() == "True" || detailView[row]["binvtype"].ToString() == "True"))
                    {
                        state = CellEditState.Readonly;
                    }

                    if (state == CellEditState.CanModify)
                    {
                        state = LineExecuted(row) ? CellEditState.Readonly : CellEditState.CanModify;
                    }

                    break;
                // The inbound code ignores the incoming state: it is locked only by executed
                // quantities, and business type 5 reopens it even then.
                case "cincode":
                    state = LineExecuted(row) ? CellEditState.Readonly : CellEditState.CanModify;

                    //当业务类型为直运业务时，允许编辑
                    if (state == CellEditState.Readonly && headerTable.Rows[0]["ibustypeid"] != System.DBNull.Value && int.Parse(headerTable.Rows[0]["ibustypeid"].ToString()) == 5)
                        state = CellEditState.CanModify;

                    break;
                // The batch follows the same execution rule and the business type 5 exception. If
                // it is still editable, the inventory helper has the final word, so an inventory
                // without batch management can close it.
                case "cbatch":
                    state = LineExecuted(row) ? CellEditState.Readonly : CellEditState.CanModify;

                    //当业务类型为直运业务时，允许编辑
                    if (state == CellEditState.Readonly && headerTable.Rows[0]["ibustypeid"] != System.DBNull.Value && int.Parse(headerTable.Rows[0]["ibustypeid"].ToString()) == 5)
                        state = CellEditState.CanModify;

                    if (state == CellEditState.CanModify)
                    {
                        Inventory helper = new Inventory(headerTable,detailTable, LoginProductContext.ProductContext.calledContext,GetInventoryIBF());
                        helper.GetCellEditStateSimple(row, columnname, ref state);
                    }
                    break;
                // Gathering-plan columns are decided by GatheringPlanRule from the voucher object
                // id and the whole data set, not from a single row.
                case "cgatheringplan":
                case "cgatheringplanname":
                case "dcreditstart":
                case "icreditdays":
                case "dgatheringdate":
                    ICellEditState ias = new GatheringPlanRule(GetObjectID(),_dataSet);
                    ias.GetCellEditState(row, columnname, ref state);
                    break;

                // Unlisted columns keep whatever state the base controller passed in.
                default:
                    break;
            }
        }
        /// <summary>
        /// 判断当前行是否已执行
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool LineExecuted(int row)
        {
            if ((detailView[row]["foutqty"] != System.DBNull.Value && decimal.Parse(detailView[row]["foutqty"].ToString()) > 0) ||
               (detailView[row]["fstockupqty"] != System.DBNull.Value && decimal.Parse(detailView[row]["fstockupqty"].ToString()) > 0) ||
               (detailView[row]["fstockupnum"] != System.DBNull.Value && decimal.Parse(detailView[row]["fstockupnum"].ToString()) > 0) ||
               (detailView[row]["funsaleqty"] != System.DBNull.Value && decimal.Parse(detailView[row]["funsaleqty"].ToString()) > 0) ||
               (detailView[row]["finvoiceqty"] != System.DBNull.Value && decimal.Parse(detailView[row]["finvoiceqty"].ToString()) > 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The base class fills the result first, and the consignment-specific entries are added
        /// afterwards. The FACEMARKXML and SIDEMARKXML keys are always added, holding an empty
        /// string when data is null or the mark table is absent.
        /// </summary>
        protected override void SetDataToResult(UFDataSet data)
        {
            base.SetDataToResult(data);
            SelsaRo.U8.EX.Framework.DataModel.Consignment c = data as SelsaRo.U8.EX.Framework.DataModel.Consignment;
            if (c != null)
            {
                // A non-blank draft message replaces any earlier DRAFTERR entry. The Remove before
                // Add keeps the key single. A blank message leaves an existing entry as it was.
                string drafterr = c.cDraftMsg;

                if (drafterr.Trim()!="")
                {
                    if (TaskResult.Contains("DRAFTERR"))
                        TaskResult.Remove("DRAFTERR");

                    TaskResult.Add("DRAFTERR", drafterr);
                }
            }
            //寄售单的facemark和sidemark，单独解析
            string XMLFM = string.Empty;
            string XMLSM = string.Empty;
            // The face and side mark tables are turned into display XML separately from the base
            // result, using ConvertDataForDisplay on each table.
            if (data != null && data.Tables["FaceMark"] != null)
                XMLFM = ConvertDataForDisplay(data.Tables["FaceMark"]);

            if (data != null && data.Tables["SideMark"] != null)
                XMLSM = ConvertDataForDisplay(data.Tables["SideMark"]);

            TaskResult.Add("FACEMARKXML", XMLFM);
            TaskResult.Add("SIDEMARKXML", XMLSM);
        }

        #endregion


        #region 单据服务代理

        /// <summary>
        /// 创建保存等功能的业务代理组件
        /// </summary>
        /// <returns></returns>
        public override object CreateBF()
        {
            // Each call returns a new ConsignmentBF with the login context applied. The context
            // must be set before the facade is used, which is why it happens before the return.
            ConsignmentBF bf = new ConsignmentBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        /// <summary>
        /// 创建查询业务代理
        /// </summary>
        public override object CreateQueryBF()
        {
            // This query facade is created the same way and is reused elsewhere for warehouse,
            // batch and price-check queries.
            ConsignmentQueryBF bf = new ConsignmentQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        /// <summary>
        /// The mark facade is the same ConsignmentBF class, returned through its IMarkBF interface.
        /// </summary>
        public override IMarkBF CreateMarkBF()
        {
            ConsignmentBF bf = new ConsignmentBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        #endregion
        /// <summary>
        /// These table names are also written as literals in GetCellEditState and
        /// DetailPropertyChanged, so renaming one here requires changing those literals too.
        /// </summary>
        protected override string GetHeaderTableName()
        {
            return "ConsignmentHeader";
        }

        protected override string GetDetailTablename()
        {
            return "ConsignmentDetail";
        }

        /// <summary>
        /// This object id is passed to GatheringPlanRule and CommonRule.CaluteFOBSUMMONEY, so those
        /// rules see this voucher type.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX24";
        }

        /// <summary>
        /// Dispatches a header field edit to the matching rule. SetFoBMoney at the end runs after
        /// every case that does not throw. This means the commission and total-amount case
        /// recomputes FOB money twice, and a failed currency check skips it.
        /// </summary>
        protected override void HeaderPropertyChanged(HeaderPropertyChangedArgs arg)
        {
            switch (arg.PropertyName)
            {
                // When the header must-stockup changes, both its id and its text are copied to
                // every detail row that is neither a service row nor an invoice-type row. Rows
                // with either flag set keep their own values.
                case "cmuststockup":
                    foreach (UFDataRowView rv in detailView)
                    {
                        bool bservice = (bool)rv["bservice"];
                        bool binvtype = (bool)rv["binvtype"];

                        if (!bservice && !binvtype)
                        {
                            rv["imuststockup"] = headerView[0]["imuststockup"];
                            rv["cmuststockup"] = headerView[0]["cmuststockup"];
                        }
                    }
                    break;
            
                
                // Passing row -1 makes ComissionCalculate use the header-level commission
                // calculation rather than a single detail row.
                case "fgeneralcommoney":
                case "fsummoney":
                    this.ComissionCalculate(-1, arg.PropertyName, arg.NewValue);
                    this.SetFoBMoney();
                    break;
                // Header freight and insurance totals are handed to the price calculation, which
                // spreads them across the detail lines.
                case "ffreightsum":
                case "finsurancesum":
                    this.PriceCalculate(arg);
                    break;
                case "cincotermcode":
                    this.SetIncotermRemark(arg.PropertyName);
                    break;
                // A non-blank document date is checked by OrderCommonRule.DateCheckStart; a blank
                // value skips the check.
                case "ddate":
                    if (arg.NewValue.ToString().Trim() != "")
                    {
                        OrderCommonRule.DateCheckStart(arg.NewValue.ToString().Trim(), LoginProductContext.ProductContext.calledContext);
                    }
                    break;
                // An empty currency name is rejected with the NullExchName resource error before
                // CurrencyChanged runs, so no currency recalculation happens on an empty value.
                case "cexch_name":
                    if (arg.NewValue.ToString().Trim() == "")
                    {
                        // 币种不能为空
                        throw new UFBizException("", "", "SelsaRo.U8.EX.Common.NullExchName");
                    }
                    this.CurrencyChanged(arg.PropertyName, arg.NewValue);
                    break;
                // The business type sets explicit cell states as soon as it changes, without
                // waiting for GetCellEditState: type 5 locks header must-stockup and every detail
                // row's warehouse cells, and any other type unlocks them.
                case "ibustypeid":
                case "cbustype":
                    if (headerView[0]["ibustypeid"] != System.DBNull.Value && int.Parse(headerView[0]["ibustypeid"].ToString()) == 5)
                    {
                        headerView[0].SetCellEditState("cmuststockup",CellEditState.Readonly);
                        foreach (UFDataRow row in detailTable.Rows)
                        {
                            row.SetCellEditState("coutwhcode", CellEditState.Readonly);
                            row.SetCellEditState("coutwhname", CellEditState.Readonly);
                        }
                    }
                    else
                    {
                        headerView[0].SetCellEditState("cmuststockup", CellEditState.CanModify);
                        foreach (UFDataRow row in detailTable.Rows)
                        {
                            row.SetCellEditState("coutwhcode", CellEditState.CanModify);
                            row.SetCellEditState("coutwhname", CellEditState.CanModify);
                        }
                    }
                    break;
                // A change to the gathering date or the credit start date triggers CheckAccDate.
                case "dgatheringdate":
                case "dcreditstart":
                    CheckAccDate();
                    break;
                default:
                    break;
            }
            SetFoBMoney();
        }

        /// <summary>
        /// Only ConsignmentDetail edits are handled. PriceCalculate runs first for every property,
        /// so freight and insurance edits are priced twice: once here and once in their case.
        /// Unlisted properties go to the base handler. FOB money and inbound-code cleanup follow
        /// every handled edit.
        /// </summary>
        protected override void DetailPropertyChanged(DetailPropertyChangedArgs arg)
        {
            if (arg.Section == "ConsignmentDetail")
            {
                this.PriceCalculate(arg);
                switch (arg.PropertyName)
                {
                    case "iconsignmentrowno":
                        this.CheckRowNo(arg.Row, "iconsignmentrowno");
                        break;
                    // After an inventory code change, the Inventory helper refreshes the row's
                    // inventory data. ClearQtyWhenInvCodeChanged then clears the quantity and
                    // batch values tied to the previous item.
                    case "cinvcode":
                        this.SetInventory(arg.Row, arg.PropertyName, arg.NewValue);
                        //表体物料编码变更后，清空批次信息
                        this.ClearQtyWhenInvCodeChanged(arg.Row);
                        break;
                    case "fcommoney":
                    case "ccomrule":
                    case "fcomcoefficient":
                    case "ccomcriterion":
                    case "fcomrate":
                        this.ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                        break;
                    case "ffreight":
                    case "finsurance":
                        this.PriceCalculate(arg);
                        break;
                    // Unit conversion runs first so that fquantity and fnum agree, then commission
                    // is recalculated. For an fnum edit the price is calculated again as if
                    // fquantity had changed, using the quantity the conversion just produced. This
                    // is needed because the PriceCalculate at the top of the method saw the fnum
                    // value instead.
                    case "fquantity":
                    case "fnum":
                        this.ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);
                        this.ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                        if(arg.PropertyName == "fnum"){
        		            PriceCalculate(new DetailPropertyChangedArgs("fquantity",
        					 arg.Row, "ConsignmentDetail", 						
        					 detailView[arg.Row]["fquantity"], _dataSet));
        		            
        		        }
                        break;
                    case "citem_class":
                    case "citem_cname":
                        this.ItemClassChanged(arg.Row, arg.PropertyName, arg.NewValue);
                        break;
                    // The shipping date may not be earlier than the header document date; the same
                    // day is accepted, because only a strictly earlier date fails. An unreadable
                    // header date and an unreadable shipping date each raise their own resource
                    // error. A blank shipping date or a missing header date skips the check.
                    case "dshippingdate":
                        if ((arg.NewValue.ToString().Trim() != "") && (headerTable.Rows[0]["ddate"] != System.DBNull.Value))
                        {
                            DateTime orderDate;
                            //取单据日期
                            try
                            {
                                orderDate = Convert.ToDateTime(headerTable.Rows[0]["ddate"]);
                            }
                            catch
                            {
                                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.VoucherDateError");
                            }

                            DateTime shippintDate = new DateTime();
                            try
                            {
                                shippintDate = DateTime.Parse(arg.NewValue.ToString());
                            }
                            catch
                            {
                                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.ShippingDateError");
                            }
                            if (shippintDate < orderDate)
                            {
                                throw new UFBizException("", string.Empty, "SelsaRo.U8.EX.Order.ShippingGreaterDate");
                            }
                        }
                        break;
                    // Net and gross weights are handed to PackParameter together with the
                    // underlying data row rather than the view index.
                    case "fnweight":
                    case "fgweight":
                    case "fnweights":
                    case "fgweights":
                        this.CalculatePackParameter(detailView[arg.Row].Row, arg.PropertyName, arg.NewValue);
                        break;
                    // Changes to dimensions or volume go to VolumeCalculate with the view row
                    // index.
                    case "flength":
                    case "fwidth":
                    case "fheight":
                    case "fvolume":
                    case "cvolumes":
                        VolumeCalculate(arg.Row,arg.PropertyName,arg.NewValue);
                        break;
                    default:
                        base.DetailPropertyChanged(arg);
                        break;
                }
                // After every handled detail edit, the header FOB money is recalculated.
                // ClearInCodeInfo then gets the table position of the row, which GetRowIndex
                // converts from the view position.
                this.SetFoBMoney();
                this.ClearInCodeInfo(arg.PropertyName, this.GetRowIndex(this.detailTable, detailView[arg.Row].Row, VoucherSectionType.Detail));
            }

        }

        /// <summary>
        /// 更改专用单据标识
        /// </summary>
        /// <param name="columnname"></param>
        /// <param name="v"></param>
        private void SetFareControl(string columnname, object v)
        {
            //特殊订单标识改变，则设置专用单据标识
            FareControl helper = new FareControl(this.headerTable, LoginProductContext.ProductContext.calledContext);
            // Builds a FareControl helper over the header table and tells it the fare control
            // changed.
            helper.FareControlChanged();
        }

        /// <summary>
        /// 设置贸易术语备注项栏位内容
        /// </summary>
        private void SetIncotermRemark(string columnname)
        {
            //如果改变的是表头贸易术语，清空表头从价格抬头带过来的四个日期、地点内容
            Incoterm helper = new Incoterm(this.headerTable,this.detailTable, LoginProductContext.ProductContext.calledContext);
            // Used for a header incoterm change and also for port English name and general
            // commission rate changes. In every case the Incoterm helper rewrites the header
            // incoterm remark.
            helper.SetIncotermRemark(columnname);
        }

        private void SetFoBMoney()
        {
            // The FOB money is derived from the header row by CommonRule.SetFoBMoney.
            CommonRule.SetFoBMoney(headerView[0].Row);
        }

        private void SetInventory(int row, string propertyname, object o)
        {
            //存货进行改变
            Inventory helper = new Inventory(this.headerTable,this.detailTable, LoginProductContext.ProductContext.calledContext,GetInventoryIBF());
            // Only the row index reaches InvCodeChanged; the helper reads the new code from the
            // detail table itself.
            helper.InvCodeChanged(row);
        }

        private void PriceCalculate(DetailPropertyChangedArgs arg)
        {
            // A fresh PriceCalculate over both tables is built for each call. Only the row, the
            // property name and the new value from the args are used.
            PriceCalculate pr = new PriceCalculate(this.headerTable,this.detailTable, LoginProductContext.ProductContext.calledContext);
            pr.PriceCalculation(arg.Row, arg.PropertyName, arg.NewValue);
        }

        private void CheckComplateDate(int row)
        {
            // Delegates the completion-date check for one detail row to OrderCommonRule.
            OrderCommonRule.ComplateDateCheck(headerTable,detailTable, row);
        }

        /// <summary>
        /// 换算转换
        /// </summary>
        /// <param name="row"></param>
        /// <param name="propertyname"></param>
        /// <param name="v"></param>
        private void ComUnitConvert(int row, string propertyname, object v)
        {
            // Unit conversion works on the detail table alone. Given the changed column, it
            // recomputes the linked quantity or piece count on the same row.
            ComUnitConvertion helper = new ComUnitConvertion(this.detailTable, LoginProductContext.ProductContext.calledContext);
            helper.Calculate(row, propertyname, v);
        }

        /// <summary>
        /// 计算佣金
        /// </summary>
        /// <param name="row"></param>
        /// <param name="propertyname"></param>
        /// <param name="v"></param>
        private void ComissionCalculate(int row, string propertyname, object v)
        {
            // Row -1 is the header marker and goes to the header commission calculation. Any other
            // value is a detail row index.
            Commission helper = new Commission(headerTable,detailTable, LoginProductContext.ProductContext.calledContext);
            if (row == -1)
            {
                helper.ComissionCalculate(propertyname, v);
            }
            else
            {
                helper.CommissionDetailCalculate(row, propertyname, v);
            }
        }


        /// <summary>
        /// 验证行序号
        /// </summary>
        /// <param name="row"></param>
        private void CheckRowNo(int row)
        {
            // Delegates the row-number check to CommonRule, using the iconsignmentrowno column.
            CommonRule.CheckRowNo(detailTable, row, "iconsignmentrowno");
        }

        /// <summary>
        /// 体积计算
        /// </summary>
        private void CalculatePackParameter(UFDataRow Row, string ColumnName, object ProposedValue)
        {
            // PackParameter is built on a single data row, so it needs no row index and does not
            // look at other lines.
            PackParameter helper = new PackParameter(Row, LoginProductContext.ProductContext.calledContext);
            helper.PackParameterChanged(ColumnName,ProposedValue);
        }

        /// <summary>
        /// 存货分类改变
        /// </summary>
        /// <param name="Row"></param>
        /// <param name="ColumnName"></param>
        /// <param name="ProposedValue"></param>
        private void ItemClassChanged(int Row, string ColumnName, object ProposedValue)
        {
            // The ItemClass helper works on the detail table by row index; the column name and
            // value are not forwarded.
            ItemClass helper = new ItemClass(detailTable);
            helper.ItemClassChanged(Row);
        }

        //数值型栏位检查
        protected override Hashtable GetNumCheckFields()
        {
            // Maps each numeric column to the NumControlType rule it must pass. Hashtable.Add
            // throws on a repeated key, so each column may appear only once in this list.
            Hashtable _list = new Hashtable();
            //港币汇率 客户预期提货期 包装件数 佣金系数 运费 保费 运费（表头） 保费（表头）
            _list.Add("fexchrate", NumControlType.GreaterZero);
            _list.Add("iprearriveday", NumControlType.GreaterZero);
            _list.Add("fpackqty", NumControlType.GreaterZero);
            _list.Add("fcomcoefficient", NumControlType.GreaterZero);
            _list.Add("ffreight", NumControlType.GreaterZero);
            _list.Add("finsurance", NumControlType.GreaterZero);
            _list.Add("ffreightsum", NumControlType.GreaterZero);
            _list.Add("finsurancesum", NumControlType.GreaterZero);
            //体积
            _list.Add("fvolume", NumControlType.NoSmallZero);
            _list.Add("kl",NumControlType.GreaterZero);
            _list.Add("kl2", NumControlType.GreaterZero);
            _list.Add("fchangrate", NumControlType.GreaterZero);
            //长宽高
            _list.Add("flength", NumControlType.GreaterZero);
            _list.Add("fwidth", NumControlType.GreaterZero);
            _list.Add("fheight", NumControlType.GreaterZero);
            //合同执行率
            _list.Add("fgeneralcomrate", NumControlType.NoSmallZero);
            //发票执行率
            _list.Add("fgeneraltaxrate", NumControlType.NoSmallZero);
            //数量
            _list.Add("fquantity", NumControlType.NoSmallZero);
            //允将超额范围
            _list.Add("foverflowrange", NumControlType.NoSmallZero);
            _list.Add("fnweight", NumControlType.NoSmallZero);
            _list.Add("fnweights", NumControlType.NoSmallZero);
            _list.Add("fgweight", NumControlType.NoSmallZero);
            _list.Add("fgweights", NumControlType.NoSmallZero);
            //报价单价
            _list.Add("fquotedprice", NumControlType.NoSmallZero);
            //含税单价
            _list.Add("ftaxprice", NumControlType.NoSmallZero);
            //单价
            _list.Add("fprice", NumControlType.NoSmallZero);
            //税率
            _list.Add("ftaxrate", NumControlType.NoSmallZero);
            return _list;
        }

        /// <summary>
        /// 获取不需要参照检查的非空列，非空列
        /// </summary>
        /// <returns></returns>
        protected override FieldInfoList GetNotReferenceCheckFields()
        {
            // Built on first call and cached. Listing the batch column here exempts it from the
            // reference check while it is still treated as a required column.
            if (_notReferenceCheckFields == null)
            {
                _notReferenceCheckFields = new FieldInfoList();
                _notReferenceCheckFields.Add(new FieldInfo("ConsignmentDetail", "cbatch"));
            }
            return _notReferenceCheckFields;
        }

        /// <summary>
        /// 获取需要参照检查的列，要与含有参照的自定义档案列相同
        /// </summary>
        protected override FieldInfoList ReferenceFields
        {
            get
            {
                // Built once and cached in _referenceFields. Header entries come first, then
                // detail entries, and each is identified by its table name and column name.
                if (_referenceFields == null)
                {
                    _referenceFields = new FieldInfoList();
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cgatheringplan"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cgatheringplanname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cinsurancevenname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cdepname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cpersonname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cstname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "ccusname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cexch_name"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cssname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cscname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "ctportname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "caportname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "csportname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cincotermcode"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cpayname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "csvenname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cshipvenname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "ctmname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cshippersonname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cfreightvenname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cprocessdepname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "cprocesspersonname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "ccbvenname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "ccbvencode"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "ccomvenname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentHeader", "creceivecompany"));

                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "cinvcode"));
                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "cinvname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "csacomunitname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "cwcomunitname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "cvcomunitname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "coutwhname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "citem_class"));
                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "citem_cname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "cwcomunitname"));
                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "cbatch"));
                    _referenceFields.Add(new FieldInfo("ConsignmentDetail", "cincode"));
                }
                return _referenceFields;
            }
        }



        /// <summary>
        /// 账套转换
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("FareOut")]
        public string FareOut()
        {
            try
            {
                // Hands the tables to the caller under fixed keys for the account-set transfer.
                // The return value is "OK" whether or not this succeeds, so the caller must look
                // for an ERROR entry in TaskResult to detect failure.
                taskResult.Add("objectId", "consignment");
                taskResult.Add("FareHeader", headerTable);
                taskResult.Add("FareDetail", detailTable);
                return "OK";
            }
            catch (Exception e)
            {
                // Any exception is wrapped in the FareOutErr resource message and recorded as an
                // error rather than rethrown.
                UFBizException ube = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Order.FareOutErr", e);
                base.TaskResult.AddError("ERROR", ube.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Runs after the consignment has been generated from a source voucher. Warehouses the user
        /// has no right to are cleared first, then gathering-plan data is re-applied and the
        /// contract summary code is rebuilt. The base AfterRefer runs last, so it sees the cleaned
        /// rows.
        /// </summary>
        protected override void AfterRefer(string SourceObjectID, string DestObjectID,int sourceId)
        { 
            //寄售单生单时，去掉没有权限的出库仓库
            LogInfo.Log("Warehourse auth check begin");
            // Only current rows with a non-empty warehouse code are checked; rows without a
            // warehouse are left alone.
            UFDataRow[] rows = detailTable.Select("isnull(coutwhcode,'')<>''", string.Empty, UFDataViewRowState.CurrentRows);
            if (rows.Length > 0)
            {
                string wherecondition = "";
                IDataAuthAdapter auth = new U8DataAuthService();
                LoginService login = new LoginService(LoginProductContext.ProductContext.calledContext);
                SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.SysOption defwhset = OptionRepManager.Option(LoginProductContext.ProductContext.calledContext);
                // Warehouse filtering happens only when the system option turns on warehouse
                // permission control; otherwise every copied warehouse stays.
                if (defwhset.authControlOpt.bWarehouseControl)//启用仓库权限
                {
                    // The permission string for WareHouse with right "w" becomes the where
                    // condition for the list of allowed warehouses.
                    wherecondition = auth.GetAuthString(login, new DataPermission("WareHouse", "w"));

                    //仓库权限控制
                    SelsaRo.U8.EX.Server.BusinessFacade.ConsignmentQueryBF queryBF = new ConsignmentQueryBF();
                    LoginProductContext.SetContext(queryBF);
                    UFDataSet ds = queryBF.GetWarehouseWithAuth(wherecondition);
                    foreach (UFDataRow row in rows)
                    {
                        if (row["coutwhcode"] != System.DBNull.Value && row["coutwhcode"].ToString()!="")
                        {
                            // Single quotes in the code are doubled so that a code such as O'K
                            // stays a literal inside the Select filter expression.
                            UFDataRow[] rs=ds.Tables[0].Select("cwhcode='"+row["coutwhcode"].ToString().Replace("'", "''") + "'");

                            // A warehouse code not found among the permitted warehouses has both
                            // its code and name set to DBNull.
                            if (rs.Length <= 0)
                            {
                                row["coutwhcode"] = System.DBNull.Value;
                                row["coutwhname"] = System.DBNull.Value;
                            }
                            
                        }
                    }
                }
            }
            LogInfo.Log("Warehourse auth check end");
            LogInfo.Log("GatheringPlan check begin");
            // Gathering-plan data such as credit days and dates is derived again from the copied
            // plan code through GatheringPlanRule, but only when a plan code is present.
            if (headerView[0]["cgatheringplan"].ToString() != string.Empty)//如果账期编码不为空
            {
                GatheringPlanBF bf = new GatheringPlanBF();
                LoginProductContext.SetContext(bf);
                GatheringPlanRule _gatherRule = new GatheringPlanRule(this.GetObjectID(), _dataSet,LoginProductContext.ProductContext.calledContext, bf, enumdata);
                _gatherRule.SetGatheringInfoToVoucher("cgatheringplan", headerView[0]["cgatheringplan"].ToString());
            }
            LogInfo.Log("GatheringPlan check end");
           

            // The header contract code is rebuilt from the detail rows' cordercode values, joined
            // with the system separator.
            headerView[0]["cgeneralordercode"] = this.GetGeneralOrderCode();  //合同编号（汇总主单号）

            base.AfterRefer(SourceObjectID, DestObjectID,sourceId);
        }

        protected override void BeforeRefer(string SourceObjectID, string DestObjectID)
        {
        }

        protected override string GetVoucherCodeField(string SourceObjectID, string DestObjectID)
        {
            // The header column cgeneralordercode holds the source voucher code when a consignment
            // is generated from it.
            return "cgeneralordercode";
        }

        protected override XmlDocument GetHeaderReferFields(string SourceObjectID, string DestObjectID)
        {
            // No XML refer mapping is supplied for the header here.
            return null;
        }

        private void AppendElement(XmlDocument xml, string destination, string source)
        {
            // Appends a row element with from and to attributes under the document element; the
            // document must already have a root element.
            XmlElement ele = xml.CreateElement("row");

            ele.SetAttribute("from", source);
            ele.SetAttribute("to", destination);

            xml.DocumentElement.AppendChild(ele);
        }
        /// <summary>
        /// 表头取值字段
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        /// <returns></returns>
        protected override Hashtable GetHeaderGenerateFields(string SourceObjectID, string DestObjectID)
        {
            // Keys are consignment header columns and values are source voucher columns. Most
            // names match, but cgeneralordercode takes the source's ccode. The helper Set* methods
            // add to the same Hashtable, so a column added here must not be added again by any
            // helper, because Add throws on a repeated key.
            Hashtable headerFields = new Hashtable();

            headerFields.Add("cgatheringplan", "cgatheringplan");
            headerFields.Add("cgatheringplanname", "cgatheringplanname");

            headerFields.Add("cgeneralordercode", "ccode");
            headerFields.Add("ccusordercode", "ccusordercode");
            headerFields.Add("iprearriveday", "iprearriveday");
            headerFields.Add("cprocesscode", "cprocesscode");
            headerFields.Add("cprocessname", "cprocessname");
            headerFields.Add("processguid", "processguid");
            headerFields.Add("bcanchangeprice", "bcanchangeprice");
            headerFields.Add("icanchangepriceid", "icanchangepriceid");
            headerFields.Add("dlastedshippingdate", "dlastedshippingdate");

            headerFields.Add("cmemos", "cmemos"); // 备忘录
            headerFields.Add("cinvgeneraldesc", "cinvgeneraldesc"); // 品名概述
            headerFields.Add("ioutaftercreditid", "ioutaftercreditid");
            headerFields.Add("coutaftercredit", "coutaftercredit");
            headerFields.Add("fgeneraltaxrate", "fgeneraltaxrate");
            headerFields.Add("ffobsummoney", "ffobsummoney");
            headerFields.Add("fnatfobsummoney", "fnatfobsummoney");
            headerFields.Add("ffreightsum", "ffreightsum"); // 运费
            headerFields.Add("fnatfreightsum", "fnatfreightsum"); //运费本币
            headerFields.Add("bfreighttofare", "bfreighttofare"); // 运费转账
            headerFields.Add("finsurancesum", "finsurancesum"); // 总保费
            headerFields.Add("fnatinsurancesum", "fnatinsurancesum"); // 总保费本币
            headerFields.Add("binsurancetofare", "binsurancetofare"); //保费转账
            headerFields.Add("cinsurancevencode", "cinsurancevencode");// 保险公司编码
            headerFields.Add("cinsurancevenname", "cinsurancevenname");// 保险公司

            headerFields.Add("bcommisiontofare", "bcommisiontofare"); // 佣金转账
            headerFields.Add("bcommisiontype", "bcommisiontype"); // 佣金类型

            SetReceiveFields(headerFields);

            SetDepartFields(headerFields);

            SetPersonFields(headerFields);

            SetTradeModeFields(headerFields);

            SetBusTypeFields(headerFields);

            SetSaleStyleFields(headerFields);

            SetCustomerFields(headerFields);

            SetOrderCustomerFields(headerFields);

            SetIncotermFields(headerFields);

            SetExchangeFields(headerFields);

            SetSettleStyleFields(headerFields);

            SetPayStyleFields(headerFields);

            SetShippingChoiceFields(headerFields);

            SetShipPortFields(headerFields);

            SetArrivePortFields(headerFields);

            SetTransPortFields(headerFields);

            SetShipVendorFields(headerFields);

            SetShipCompanyFields(headerFields);

            SetCommisionFields(headerFields);

            SetCompanyFields(headerFields);

            SetContainerFields(headerFields);

            SetGernalOverFlowFields(headerFields);

            SetHeaderDefineFields(headerFields);

            // These three columns are added after all the helpers, so none of those helpers may
            // add them as well.
            headerFields.Add("fstatsummoney", "fstatsummoney");

            headerFields.Add("ccomvenname", "ccomvenname");
            headerFields.Add("ccomvencode", "ccomvencode");
            return headerFields;
        }

        private void SetReceiveFields(Hashtable headerGenerateFields)
        {
            // Receiving addresses, company and person are copied by the same name. The container
            // quantity is included here as well.
            headerGenerateFields.Add("creceiveaddress","creceiveaddress");
            headerGenerateFields.Add("creceiveaddress2", "creceiveaddress2");
            headerGenerateFields.Add("creceiveaddress3", "creceiveaddress3");
            headerGenerateFields.Add("creceiveaddress4", "creceiveaddress4");
            headerGenerateFields.Add("creceivecompany", "creceivecompany");
            headerGenerateFields.Add("creceiveperson", "creceiveperson");
            //集装箱数量改为可编辑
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
            headerGenerateFields.Add("ctmcode", "ctmcode");//贸易方式编码
            headerGenerateFields.Add("ctmname", "ctmname");//贸易方式名称
            headerGenerateFields.Add("itmid", "itmid");//贸易方式id
        }

        private void SetBusTypeFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cbustype", "cbustype");//业务类型
            headerGenerateFields.Add("ibustypeid", "ibustypeid");//业务类型id
        }

        private void SetSaleStyleFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cstname", "cstname");//销售类型
            headerGenerateFields.Add("cstcode", "cstcode");//销售类型编码
        }

        private void SetCustomerFields(Hashtable headerGenerateFields)
        {
            // Customer columns, including the customer define columns 1 to 16, are copied by the
            // same name.
            headerGenerateFields.Add("ccuscode", "ccuscode");//客户code
            headerGenerateFields.Add("ccusname", "ccusname");//客户名称
            headerGenerateFields.Add("ccusabbname", "ccusabbname");//客户简称
            headerGenerateFields.Add("ccusenname", "ccusenname");//客户英文名称
            headerGenerateFields.Add("ccusperson", "ccusperson");//客户联系人
            headerGenerateFields.Add("ccusaddress", "ccusaddress");//客户地址
            headerGenerateFields.Add("ccusenaddr1", "ccusenaddr1");//英文地址1
            headerGenerateFields.Add("ccusenaddr2", "ccusenaddr2");//英文地址2
            headerGenerateFields.Add("ccusenaddr3", "ccusenaddr3");//英文地址3
            headerGenerateFields.Add("ccusenaddr4", "ccusenaddr4");//英文地址4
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

        private void SetOrderCustomerFields(Hashtable headerGenerateFields)
        {
            //添加终端客户
            headerGenerateFields.Add("cordercuscode", "ccuscode");//终端客户编码
            headerGenerateFields.Add("cordercusabbname", "ccusabbname");//终端客户简称
            headerGenerateFields.Add("cordercusenname", "ccusenname");//终端客户英文名称
            headerGenerateFields.Add("cordercusname", "ccusname");//终端客户名称
        }

        private void SetIncotermFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cincotermcode", "cincotermcode");// 贸易术语编码
            headerGenerateFields.Add("cincotermremark", "cincotermremark");// 贸易术语内容
            headerGenerateFields.Add("iincotermid", "iincotermid");// 贸易术语id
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
            // Shipping choice, transport mode and batch shipping are copied with their ids. The
            // textual ctransport and cbatchshipping are the columns named in the enum list.
            headerGenerateFields.Add("csccode", "csccode");
            headerGenerateFields.Add("cscname", "cscname");
            headerGenerateFields.Add("cscenname", "cscenname");
            //运输方式 id
            headerGenerateFields.Add("itransportid", "itransportid");
            headerGenerateFields.Add("ctransport", "ctransport");
            //发运批次 id
            headerGenerateFields.Add("ibatchshippingid", "ibatchshippingid");
            headerGenerateFields.Add("cbatchshipping", "cbatchshipping");
            headerGenerateFields.Add("ccusoaddress", "ccusoaddress");
        }

        private void SetShipPortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("isportid", "isportid");
            headerGenerateFields.Add("csportcode", "csportcode");
            headerGenerateFields.Add("csportname", "csportname");
            headerGenerateFields.Add("csportenglish", "csportenglish");
        }

        private void SetArrivePortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("iaportid", "iaportid");
            headerGenerateFields.Add("caportcode", "caportcode");
            headerGenerateFields.Add("caportname", "caportname");
            headerGenerateFields.Add("caportenglish", "caportenglish");
        }

        private void SetTransPortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("itportid", "itportid");
            headerGenerateFields.Add("ctportcode", "ctportcode");
            headerGenerateFields.Add("ctportname", "ctportname");
            headerGenerateFields.Add("ctportenglish", "ctportenglish");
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
            //佣金金额
            headerGenerateFields.Add("fgeneralcommoney", "fgeneralcommoney");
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
            headerGenerateFields.Add("fgeneraloverflowitem", "fgeneraloverflowitem");
        }

        private void SetHeaderDefineFields(Hashtable headerGenerateFields)
        {
            // The header define columns 1 to 16 are copied one for one.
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

        protected override XmlDocument GetDetailReferFields(string SourceObjectID, string DestObjectID, Task task)
        {
            // No XML refer mapping is supplied for the detail either.
            return null;
        }

        /// <summary>
        /// 表体取值字段
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        /// <returns></returns>
        protected override Hashtable GetDetailGenerateFields(string SourceObjectID, string DestObjectID, Task task)
        {
            // Keys are consignment detail columns and values are source detail columns. As with
            // the header map, every helper adds to one Hashtable, so each consignment column may
            // appear only once across all helpers.
            Hashtable detailFields = new Hashtable();
            detailFields.Add("cmemo", "cmemo");
            detailFields.Add("dshippingdate", "dshippingdate");
            detailFields.Add("cpacksize", "cpacksize");

            SetOrderDetailData(detailFields);

            SetCustomInventoryData(detailFields);

            SetInventoryData(detailFields);

            SetOutWhareData(detailFields);

            SetComUnitData(detailFields);

            SetSaleComUnitData(detailFields);

            SetQuantifyData(detailFields);

            SetPackageData(detailFields);

            SetPriceData(detailFields);

            SetCommisionData(detailFields);

            SetChangeData(detailFields);

            SetFobData(detailFields);

            SetItemData(detailFields);

            SetReferRelation(detailFields);

            SetAtoFields(detailFields);

            SetDetailDefineFields(detailFields);

            return detailFields;
        }

        private void SetDetailDefineFields(Hashtable detailGenerateFields)
        {
            // The detail define columns 22 to 37 are copied one for one.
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

        private void SetOrderDetailData(Hashtable detailGenerateFields)
        {
            // cordercode takes the source ccode and iorderautoid takes the source autoid. These
            // link each line to its source contract line, and GetGeneralOrderCode later summarises
            // cordercode.
            detailGenerateFields.Add("irowno", "irowno");// 行号
            detailGenerateFields.Add("cordercode", "ccode");// 合同编号 
            detailGenerateFields.Add("iorderautoid", "autoid");// 合同表autoid
        }

        private void SetCustomInventoryData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ccusinvcode", "ccusinvcode");// 客户存货编码
            detailGenerateFields.Add("ccusinvname", "ccusinvname");// 客户存货名称
        }

        private void SetInventoryData(Hashtable detailGenerateFields)
        {
            // Besides inventory identity, csrpolicy and bspecialorder are copied because the
            // reference filters use them to choose between the "lp" and "pe" stock filters.
            detailGenerateFields.Add("cinvcode", "cinvcode");// 贸易物料编码
            detailGenerateFields.Add("csrpolicy", "csrpolicy");//先发后补策略
            detailGenerateFields.Add("bspecialorder", "bspecialorder");// 是否特殊订单
            detailGenerateFields.Add("cinvaddcode", "cinvaddcode");// 存货代码（简码）
            detailGenerateFields.Add("cinvname", "cinvname");// 存货名称
            detailGenerateFields.Add("cenglishname", "cenglishname");// 存货英文名称
            detailGenerateFields.Add("cinvstd", "cinvstd");// 规格型号
            detailGenerateFields.Add("cfree1", "cfree1");// 自由项1
            detailGenerateFields.Add("cfree2", "cfree2");// 自由项2
            detailGenerateFields.Add("cfree3", "cfree3");// 自由项3
            detailGenerateFields.Add("cfree4", "cfree4");// 自由项4
            detailGenerateFields.Add("cfree5", "cfree5");// 自由项5
            detailGenerateFields.Add("cfree6", "cfree6");// 自由项6
            detailGenerateFields.Add("cfree7", "cfree7");// 自由项7
            detailGenerateFields.Add("cfree8", "cfree8");// 自由项8
            detailGenerateFields.Add("cfree9", "cfree9");// 自由项9
            detailGenerateFields.Add("cfree10", "cfree10");// 自由项10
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
            // The binvtype and bservice flags decide whether must-stockup follows the header and
            // whether the warehouse cells are locked.
            detailGenerateFields.Add("binvtype", "binvtype"); //应发票执行
            detailGenerateFields.Add("bservice", "bservice"); //应收货执行
            detailGenerateFields.Add("cciqcode", "cciqcode");
            detailGenerateFields.Add("flength", "flength");
            detailGenerateFields.Add("fwidth", "fwidth");
            detailGenerateFields.Add("fheight", "fheight");
        }

        private void SetOutWhareData(Hashtable detailGenerateFields)
        {
            // The outbound warehouse comes from the source's default warehouse, and the mass-date
            // columns come from uppercase source column names.
            detailGenerateFields.Add("coutwhcode", "cdefwarehouse");// 出库仓库编码
            detailGenerateFields.Add("coutwhname", "cdefwarehousename");// 出库仓库名称
            detailGenerateFields.Add("imassdate", "IMASSDATE");
            detailGenerateFields.Add("imassunitid", "IMASSUNITID");
            detailGenerateFields.Add("cmassunit", "CMASSUNIT");
        }

        private void SetComUnitData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ccomunitname", "ccomunitname");// 库存单位名称
            detailGenerateFields.Add("ccomunitcode", "ccomunitcode");// 库存单位编码

            detailGenerateFields.Add("censingular", "censingular");// 英文单数
            detailGenerateFields.Add("cenplural", "cenplural");// 英文复数
            detailGenerateFields.Add("igrouptype", "igrouptype");// 当前计量单位组类型
        }

        private void SetSaleComUnitData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("csacomunitcode", "csacomunitcode");// 销售单位代码
            detailGenerateFields.Add("csacomunitname", "csacomunitname");// 销售单位名称

            detailGenerateFields.Add("csaensingular", "csaensingular");// 英文单数
            detailGenerateFields.Add("csaenplural", "csaenplural");// 英文复数
        }

        private void SetQuantifyData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("foverflowrange", "foverflowrange");
            // The consignment quantity starts from the source's fsumunsaleqty rather than a
            // same-named quantity column.
            detailGenerateFields.Add("fquantity", "fsumunsaleqty");// (物料表中的未结转销售数量) 或者 物料配置清单的供货需求数量 
            // 存货换算率
            detailGenerateFields.Add("fchangrate", "fchangrate");
            detailGenerateFields.Add("fnum", "fnum");
        }

        private void SetPackageData(Hashtable detailGenerateFields)
        {
            // Packaging, weights and volume data are copied so that PackParameter and
            // VolumeCalculate start from the source values.
            detailGenerateFields.Add("cpackinfo", "cpackinfo"); //包装描述
            detailGenerateFields.Add("fpackqty", "fpackqty");// 每包数量(原来为包装件数fPackCount)

            // 包装单位(物料包装组公共自定义档案中的)
            detailGenerateFields.Add("cwcomunitcode", "cwcomunitcode");// 包装单位代码
            detailGenerateFields.Add("cwcomunitname", "cwcomunitname");// 包装单位名称
            detailGenerateFields.Add("cwensigular", "cwensigular");// 包装单位英文单数
            detailGenerateFields.Add("cwenplural", "cwenplural");// 包装单位英文复数

            // 净重、毛重、净重小时、毛重小时
            detailGenerateFields.Add("fnweight", "fnweight");
            detailGenerateFields.Add("fgweight", "fgweight");
            detailGenerateFields.Add("fnweights", "fnweights");
            detailGenerateFields.Add("fgweights", "fgweights");

            // 体积、体积单位
            detailGenerateFields.Add("cvcomunitcode", "cvcomunitcode");// 体积单位代码
            detailGenerateFields.Add("cvcomunitname", "cvcomunitname");// 体积单位名称
            detailGenerateFields.Add("cvensigular", "cvensigular");// 体积单位英文单数
            detailGenerateFields.Add("cvenplural", "cvenplural");// 体积单位英文复数
            detailGenerateFields.Add("fvolume", "fvolume");// 体积(原来体积fVolume,现增加到2个字段fvolume,cvolumes)
            detailGenerateFields.Add("cvolumes", "cvolumes");
            detailGenerateFields.Add("cmaterialsize", "cmaterialsize");
        }

        private void SetAtoFields(Hashtable detailGenerateFields)
        {
            // ATO
            //——是否自产档案中 配置状态
            detailGenerateFields.Add("iconfigstatusid", "iconfigstatusid");
            //——配置状态名称
            detailGenerateFields.Add("cconfigstatus", "cconfigstatus");
            //——物料配置清单
            detailGenerateFields.Add("icusbomid", "icusbomid");
            //——部件序号
            detailGenerateFields.Add("ippartseqid", "ippartseqid");
            //——部件数量
            detailGenerateFields.Add("fppartqty", "fppartqty");
        }

        private void SetPriceData(Hashtable detailGenerateFields)
        {
            // Unit prices, amounts, taxes and their local-currency counterparts are all copied.
            // The copy does not recalculate any of them.
            detailGenerateFields.Add("fquotedprice", "fquotedprice");// 物料表的报价单价
            detailGenerateFields.Add("ftaxprice", "ftaxprice");// 含税单价

            //  sum=taxprice*qty
            detailGenerateFields.Add("ftaxmoney", "ftaxmoney");// 含税金额
            detailGenerateFields.Add("fprice", "fprice");// 单价
            // sum=fprice*qty   原币无税金额 = 原币无税单价*数量
            detailGenerateFields.Add("fmoney", "fmoney"); // 原币无税金额
            detailGenerateFields.Add("ftax", "ftax");// 原币税额

            // sum = fnattaxprice(下一字段)/nattaxmoney(下下字段)* 表头 港币汇率
            detailGenerateFields.Add("fnattaxprice", "fnattaxprice");// 本币含税单价
            detailGenerateFields.Add("fnattaxmoney", "fnattaxmoney");// 本币含税金额

            detailGenerateFields.Add("fnatprice", "fnatprice");// 本币无税单价
            detailGenerateFields.Add("fnatmoney", "fnatmoney");// 本币无税金额
            detailGenerateFields.Add("fnattax", "fnattax");// 本币税额
            detailGenerateFields.Add("ftaxrate", "ftaxrate"); //税率

            detailGenerateFields.Add("kl", "kl"); // 扣率
            detailGenerateFields.Add("kl2", "kl2"); // 扣率2
            detailGenerateFields.Add("dk", "dk"); // 定价
            detailGenerateFields.Add("dk2", "dk2"); // 定价2
            detailGenerateFields.Add("fdiscount", "fdiscount");
            detailGenerateFields.Add("fnatdiscount", "fnatdiscount");

            detailGenerateFields.Add("bpricecontailtax", "bpricecontailtax");//报价价格是否含税
        }

        private void SetCommisionData(Hashtable detailGenerateFields)
        {
            // 佣金
            detailGenerateFields.Add("ccomcriterion", "ccomcriterion"); // 佣金标准名称
            detailGenerateFields.Add("icomcriterionid", "icomcriterionid"); // 佣金标准 ID
            detailGenerateFields.Add("fcomcoefficient", "fcomcoefficient");
            detailGenerateFields.Add("ccomrule", "ccomrule");
            detailGenerateFields.Add("fcomrate", "fcomrate");
            detailGenerateFields.Add("fcommoney", "fcommoney"); // 佣金
            detailGenerateFields.Add("fnatcommoney", "fnatcommoney"); // 本币佣金
        }

        private void SetChangeData(Hashtable detailGenerateFields)
        {
            // 保费、运费
            // sum=finsurance*qty
            detailGenerateFields.Add("finsurance", "finsurance"); // 保费
            // sum = finsurance(上一字段)* 表头 港币汇率
            detailGenerateFields.Add("fnatinsurance", "fnatinsurance");// 本币保费

            // sum = ffreight*qty
            detailGenerateFields.Add("fnatfreight", "fnatfreight");// 本币运费
            detailGenerateFields.Add("ffreight", "ffreight");// 运费
        }

        private void SetFobData(Hashtable detailGenerateFields)
        {
            // Line FOB amounts in original and local currency are copied.
            detailGenerateFields.Add("ffobmoney", "ffobmoney");
            detailGenerateFields.Add("fnatfobmoney", "fnatfobmoney");
        }

        private void SetItemData(Hashtable detailGenerateFields)
        {
            // Item class and item code and name are copied as pairs.
            detailGenerateFields.Add("citem_class", "citem_class");// 项目大类编码
            detailGenerateFields.Add("citem_cname", "citem_cname");// 项目大类名称
            detailGenerateFields.Add("citemcode", "citemcode");// 项目编码
            detailGenerateFields.Add("citemname", "citemname");// 项目名称
        }

        private void SetReferRelation(Hashtable detailGenerateFields)
        {
            // guid_source receives the source line's guids, objectid_source its voucher type and
            // ufts_source its timestamp. guid_source is the value GetCellEditState and the
            // reference filters use to find the source line.
            detailGenerateFields.Add("guid_source", "guids"); //参照关系
            detailGenerateFields.Add("objectid_source", "cvouchtype");
            detailGenerateFields.Add("ufts_source", "ufts"); //时间戳
        }

        /// <summary>
        /// copy当前行的后续方法
        /// </summary>
        protected override void AfterCopyLine()
        {
            // After a line copy, property changes are replayed through DetailPropertyChanged.
            // Quantity is replayed on the last view row, which is where the copy lands. Freight,
            // insurance and commission are replayed on row 0 to refresh totals. Each replay also
            // runs PriceCalculate, SetFoBMoney and ClearInCodeInfo, and nothing is replayed when
            // the view is empty.
            if (detailView.Count >= 1)
            {
                DetailPropertyChanged(new DetailPropertyChangedArgs("fquantity",
                (detailView.Count - 1),GetDetailTablename(), 
                detailView[detailView.Count - 1]["fquantity"],  _data));
                DetailPropertyChangedArgs arg = new DetailPropertyChangedArgs("ffreight",
                    0, GetDetailTablename(), detailView[0]["ffreight"], _data);
                this.DetailPropertyChanged(arg);
                arg = new DetailPropertyChangedArgs("finsurance",
                    0, GetDetailTablename(), detailView[0]["finsurance"], _data);
                this.DetailPropertyChanged(arg);
                arg = new DetailPropertyChangedArgs("fcommoney",
                    0, GetDetailTablename(), detailView[0]["fcommoney"], _data);
                this.DetailPropertyChanged(arg);
            }
            base.AfterCopyLine();
        }
        /// <summary>
        /// 删除表体行后的处理
        /// </summary>
        protected override void AfterRemoveDetail()
        {

            if (detailView.Count >= 1)
            {
                // The pseudo property CalculateSummoney, with GetNewPrice false, asks the price
                // helper to re-total the remaining lines without fetching new prices.
                DetailPropertyChangedArgs arg = new DetailPropertyChangedArgs("CalculateSummoney",0, GetDetailTablename(),null, _data);
                arg.GetNewPrice = false;
                this.PriceCalculate(arg);
            }

            //表头上的合同编号（汇总主单号）重新获取
            headerView[0]["cgeneralordercode"] = this.GetGeneralOrderCode();

            base.AfterRemoveDetail();
        }

        /// <summary>
        /// 复制行的操作
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private int CopyLine(int row)
        {
            //新增的行
            DataRow CopyLine = (detailTable.InnerTable as DataTable).NewRow();

            CopyLine.ItemArray = (detailView[row].Row.InnerRow as DataRow).ItemArray;
            // The copy gets a fresh guids value and autoid 0, so it is saved as a new line.
            // Line-closing data is cleared so the copy starts open even when the original was
            // closed.
            CopyLine["guids"] = Guid.NewGuid().ToString();
            CopyLine["autoid"] = 0;
            //复制行的行关闭清空
            CopyLine["clinecloser"] = System.DBNull.Value;
            CopyLine["dlineclosedate"] = System.DBNull.Value;

            (detailTable.InnerTable as DataTable).Rows.Add(CopyLine);

            return detailTable.PrimaryView.Count - 1;
        }

        /// <summary>
        /// 自动批次
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("AutoAddBatch")]
        public string AutoAddBatch()
        {
            try
            {

                // Task properties: bbatch selects strict batch control, bend marks the last call
                // of a series, row is the detail view index to split, and type is "cbatch" or an
                // inbound-code type.
                bool bBatch = Convert.ToBoolean(this.task.GetProperty("bbatch").ToString());
                bool bFirst = Convert.ToBoolean(this.task.GetProperty("bfirst").ToString());
                bool bEnd = Convert.ToBoolean(this.task.GetProperty("bend").ToString());

                int nCurrentlyRow = Convert.ToInt32(base.Task.GetProperty("row").ToString());
                 string sType = base.Task.GetProperty("type").ToString();

                string orgExists = "";
                string tempExists = "";

                // The stock-table names, the select clause, the filter for the current row and the
                // ordering are built by helpers. They are then concatenated into one query string
                // for GetBatchRecords.
                GetStrockString(ref orgExists, ref tempExists);

                string sSelect = GetSelectString(sType, orgExists, tempExists);

                string sWhere = GetFilterString(nCurrentlyRow, sType, orgExists);

                string sOrderBy = "order by " + GetOrderString(sType);

                string SqlWhere = sSelect + sWhere + sOrderBy;

                SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.SysOption op = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext);
                int qtyDec = op.dataPrecisionOpt.iQtyDec ;
                // The format mask follows the system quantity precision. For example, iQtyDec 3
                // gives "0.000" and iQtyDec 0 gives "0". All rounding below passes values through
                // these masks.
                string qtyMask = "0" + (qtyDec == 0 ? "" : ".") + "0000000000".Substring(0, qtyDec);
                int numDec=op.dataPrecisionOpt.iNumDec ;
                string numMask = "0" + (numDec == 0 ? "" : ".") + "0000000000".Substring(0, numDec);

                ConsignmentQueryBF queryBF = new ConsignmentQueryBF();
                LoginProductContext.SetContext(queryBF);
                UFDataSet ds = queryBF.GetBatchRecords(SqlWhere);

                // Under strict batch control, quantities already allocated to other lines of this
                // voucher are subtracted from the fetched records, so the same stock is not
                // promised twice.
                if (bBatch)//如果采用的是严格批次管理，那么需要减掉现存量单据中的已批次的行,否则不管
                {
                    ReduceCurrentVoucherStock(ds,sType);
                }

                // amount and amountnum hold the quantity and piece count still to be allocated.
                // They start from the line being split.
                decimal amount = CommonFunction.getDecimalValue(detailTable.PrimaryView[nCurrentlyRow]["fquantity"]);
                decimal amountnum = CommonFunction.getDecimalValue(detailTable.PrimaryView[nCurrentlyRow]["fnum"]);

                int newRow = 0;
                bool bRecord = false;

                //——批次表中没有符合条件的记录自动带入的批次行与源单据行相同
                if (ds.Tables[0].Rows.Count == 0)
                {
                    newRow = this.CopyLine(nCurrentlyRow);

                    // 替换旧行，删除原行
                    if (detailTable.PrimaryView[nCurrentlyRow].Row.RowState == UFDataRowState.Added)
                    {
                        detailTable.Rows.Remove(detailTable.PrimaryView[nCurrentlyRow].Row);
                    }
                    else
                    {
                        detailTable.PrimaryView[nCurrentlyRow].Delete();
                    }
                }
                else
                {

                    // Handlers are detached during the split so that each programmatic assignment
                    // does not trigger the change handlers. The needed conversions and
                    // calculations are called explicitly instead.
                    UnBindingEvents();

                    try
                    {
                        foreach (UFDataRow row in ds.Tables[0].Rows)
                        {
                            // Stock records with zero quantity are skipped and create no line.
                            if (CommonFunction.getDecimalValue(row["fquantity"]) == 0)
                                continue;

                            bRecord = true;

                            newRow = CopyLine(nCurrentlyRow);

                            // If the rounded remainder after taking a whole record is 0 or more,
                            // the new line takes the full record. Otherwise it takes only what
                            // remains and the loop ends. For example, a need of 100 against
                            // records of 60 and 70 gives lines of 60 and 40.
                            decimal fquantity = CommonFunction.getDecimalValue(CommonFunction.getDecimalValue((amount - Convert.ToDecimal(row["fquantity"])).ToString()).ToString(qtyMask));
                            if (fquantity >= 0)
                            {
                                // 替换数量
                                detailTable.PrimaryView[newRow]["fquantity"] = CommonFunction.getDecimalValue(row["fquantity"].ToString()).ToString(qtyMask);
                                detailTable.PrimaryView[newRow]["fnum"] = CommonFunction.getDecimalValue(row["fnum"].ToString()).ToString(numMask);
                                ComUnitConvert(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                                ComissionCalculate(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                                // The remaining amount and piece count are reduced by what the new
                                // line took, rounded through the masks, and clamped so they never
                                // go below zero.
                                amount = CommonFunction.getDecimalValue(CommonFunction.getDecimalValue((amount - Convert.ToDecimal(detailTable.PrimaryView[newRow]["fquantity"])).ToString()).ToString(qtyMask));
                                amountnum = CommonFunction.getDecimalValue(CommonFunction.getDecimalValue((amountnum - Convert.ToDecimal(detailTable.PrimaryView[newRow]["fnum"])).ToString()).ToString(numMask));
                                if (amount < 0)
                                    amount = 0;
                                if (amountnum < 0)
                                    amountnum = 0;
                            }
                            else
                            {
                                detailTable.PrimaryView[newRow]["fquantity"] = CommonFunction.getDecimalValue(amount.ToString()).ToString(qtyMask);
                                detailTable.PrimaryView[newRow]["fnum"] = CommonFunction.getDecimalValue(amountnum.ToString()).ToString(numMask);
                                ComUnitConvert(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                                ComissionCalculate(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                                amount = 0;
                                amountnum = 0;
                            }
                            //计算本币价格
                            PriceCalculate priceCalculate = new PriceCalculate(headerTable,detailTable, LoginProductContext.ProductContext.calledContext);
                            priceCalculate.PriceCalculation(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                            // For a batch split the inbound link is cleared. For an inbound-code
                            // split the line points at the stock record's Autoid and code.
                            if (sType != "cbatch")
                            {
                                detailTable.PrimaryView[newRow]["iinautoid"] = row["Autoid"].ToString();
                                detailTable.PrimaryView[newRow]["cincode"] = row["ccode"].ToString();
                            }
                            else
                            {
                                detailTable.PrimaryView[newRow]["iinautoid"] = System.DBNull.Value;
                                detailTable.PrimaryView[newRow]["cincode"] = System.DBNull.Value;
                            }
                            // cfree1 to cfree10 are taken from the stock record, so each new line
                            // carries that record's free items.
                            for (int fr = 1; fr < 11; fr++)
                            {
                                detailTable.PrimaryView[newRow]["cfree" + fr.ToString()] = row["cfree" + fr.ToString()].ToString();
                            }
                            // Warehouse, batch, dates and shelf-life values are overwritten only
                            // when the record has them. A DBNull in the record leaves the value
                            // copied from the original line, whereas ReturnOneRow clears such
                            // values instead.
                            if (row["cwhcode"] != System.DBNull.Value)
                            {
                                detailTable.PrimaryView[newRow]["coutwhcode"] = row["cwhcode"].ToString();
                            }
                            if (row["cwhname"] != System.DBNull.Value)
                            {
                                detailTable.PrimaryView[newRow]["coutwhname"] = row["cwhname"].ToString();
                            }
                            if (row["cBatch"] != System.DBNull.Value)
                            {
                                detailTable.PrimaryView[newRow]["cbatch"] = row["cBatch"].ToString();
                            }
                            if (row["dVDate"] != System.DBNull.Value)
                            {
                                detailTable.PrimaryView[newRow]["dvdate"] = row["dVDate"].ToString();
                            }
                            if (row["dMDate"] != System.DBNull.Value)
                            {
                                detailTable.PrimaryView[newRow]["dprodate"] = row["dMDate"].ToString();
                            }
                            if (row["iMassDate"] != System.DBNull.Value)
                            {
                                detailTable.PrimaryView[newRow]["imassdate"] = row["iMassDate"].ToString();
                            }
                            if (row["iMassunitid"] != System.DBNull.Value)
                            {
                                detailTable.PrimaryView[newRow]["imassunitid"] = row["iMassunitid"].ToString();
                            }
                            if (row["cMassunit"] != System.DBNull.Value)
                            {
                                detailTable.PrimaryView[newRow]["cmassunit"] = row["cMassunit"].ToString();
                            }
                            if (amount == 0)
                                break;

                        }
                        // When the records did not cover the whole need, one more copy carries the
                        // remainder. For example, a need of 100 against a single record of 30
                        // gives lines of 30 and 70.
                        if (bRecord && amount > 0)
                        {
                            UnBindingEvents();
                            try
                            {
                                newRow = CopyLine(nCurrentlyRow);
                            }
                            finally
                            {
                                // BindingEvents detaches before it attaches, so this inner call
                                // re-attaches the handlers, the assignments below run with them
                                // attached, and the outer finally does not subscribe them twice.
                                BindingEvents();
                            }
                            detailTable.PrimaryView[newRow]["fquantity"] = CommonFunction.getDecimalValue(amount.ToString()).ToString(qtyMask);
                            detailTable.PrimaryView[newRow]["fnum"] = CommonFunction.getDecimalValue(amountnum.ToString()).ToString(numMask);

                            ComUnitConvert(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                            ComissionCalculate(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                            PriceCalculate priceCalculate = new PriceCalculate(headerTable,detailTable, LoginProductContext.ProductContext.calledContext);
                            priceCalculate.PriceCalculation(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                        }
                        // The original line is removed only when at least one record produced a
                        // line. iconsignmentrowno is then renumbered 1, 2, 3 and so on in view
                        // order.
                        if (bRecord)
                        {
                            // 替换旧行，删除原行
                            if (detailTable.PrimaryView[nCurrentlyRow].Row.RowState == UFDataRowState.Added)
                            {
                                detailTable.Rows.Remove(detailTable.PrimaryView[nCurrentlyRow].Row);
                            }
                            else
                            {
                                detailTable.PrimaryView[nCurrentlyRow].Delete();
                            }

                            //重置显示的行号
                            int i = 1;
                            foreach (UFDataRowView compview in detailTable.PrimaryView)
                            {
                                compview["iconsignmentrowno"] = i;
                                i++;
                            }
                        }
                    }
                    finally
                    {
                        BindingEvents();
                    }
                }
                // Only the call marked as the last one recomputes the header FOB totals and pushes
                // the refreshed data into the result.
                if (bEnd)
                {
                   CommonRule.CaluteFOBSUMMONEY(headerTable,detailTable, this.GetObjectID());
                   SetDataToResult(_data);
                }
                return "OK";
            }
            catch (Exception e)
            {
                // Any failure becomes an UnknownErr message in TaskResult, and the method still
                // returns "OK".
                UFBizException ebe = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.UnknownErr", e);
                base.TaskResult.AddError("ERROR", ebe.Message);
                return "OK";
            }
        }

        #region 重载Refer
        /// <summary>
        /// 为了参照需求重载Refer
        /// </summary>
        /// <param name="login"></param>
        /// <param name="_data"></param>
        /// <param name="f"></param>
        /// <param name="style">等于0直接改名，大于0返回并带出，其它退出</param>
        /// <returns></returns>
        public override string Reference(clsLogin login, UFDataSet _data, FieldInfo f, int style)
        {
            // Warehouse, batch and inbound-code fields use EXReferenceWrapper; every other field
            // goes to the base reference. A NoMatchingContentException from the wrapper is
            // rethrown as the ReferenceFail business error.
            BizFields bizFields = new BizFields();
            if (f.FieldName == "coutwhname")
            {
                #region 表头出库仓库参照
                try
                {
                    bool bRefer = true;
                    // If the task carries refer, its value is read: false adds the multi-unit
                    // result type, and true adds no extra result field. Without refer the call is
                    // a quick locate, which uses the default result type and forces the
                    // master-detail style, overriding the style argument.
                    if (task.Contains("refer")) //参照方式
                    {
                        bRefer = Convert.ToBoolean(this.task.GetProperty("refer"));

                        if (!bRefer)
                        {
                            bizFields.Add(new OutBizFieldInfo((int)EXReferenceWrapper.WhareResultType.resultMultiUnitManageType));
                        }

                    }
                    else //快速定位
                    {
                        bizFields.Add(new OutBizFieldInfo((int)EXReferenceWrapper.WhareResultType.resultDefault));
                        style = (int)UFReferenceStyle.Refer_ShowMasterDetail;
                    }
                    Refer = new EXReferenceWrapper(login, _data);
                    Refer.EXPriceReference(ref f, style, bizFields, (int)DomainQueryRightType.VENDOR);

                    // NotifyCellChange runs after the wrapper has filled the data, so the cells
                    // changed by the reference are reported to the view.
                    NotifyCellChange(_data);

                    return "OK";
                }
                catch (NoMatchingContentException uc)
                {
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ReferenceFail",uc); // "参照失败!"
                }
                #endregion
            }
            else if (f.FieldName == "cincode" || f.FieldName == "cbatch")
            {
                #region 表体现存量参照
                try
                {
                    // For batch and inbound code only the presence of refer matters; its value is
                    // not read.
                    if (!task.Contains("refer")) //快速定位
                    {
                        bizFields.Add(new OutBizFieldInfo((int)EXReferenceWrapper.WhareResultType.resultDefault));
                        style = (int)UFReferenceStyle.Refer_ShowMasterDetail;
                    }
                    Refer = new EXReferenceWrapper(login, _data);
                    Refer.EXPriceReference(ref f, style, bizFields, (int)DomainQueryRightType.VENDOR);

                    NotifyCellChange(_data);
                    return "OK";
                }
                catch (NoMatchingContentException uc)
                {
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ReferenceFail",uc); // "参照失败!"
                }
                #endregion
            }
            else
            {
                return base.Reference(login, _data, f, style);
            }
        }
        #endregion

        #region  重载执行多选返回，如果直接选择现存量的方法
        protected virtual void ReturnOneRow(string strType, int intNewRow, IReturnData dataSource, int index, FieldInfo f)
        {
            #region 生成新行
            // Writes one chosen stock record into a detail row. Unlike the AutoAddBatch loop, a
            // DBNull value in the source clears the target column. For a batch selection the
            // inbound link is cleared; otherwise it takes the record's inbound id and code.
            if (strType != "cbatch")
            {
                detailTable.PrimaryView[intNewRow]["iinautoid"] = dataSource.GetItem(index, "iinautoid").ToString();
                detailTable.PrimaryView[intNewRow]["cincode"] = dataSource.GetItem(index, "cincode").ToString();
            }
            else
            {
                detailTable.PrimaryView[intNewRow]["iinautoid"] = System.DBNull.Value;
                detailTable.PrimaryView[intNewRow]["cincode"] = System.DBNull.Value;
            }
            for (int fr = 1; fr < 11; fr++)
            {
                detailTable.PrimaryView[intNewRow]["cfree" + fr.ToString()] = dataSource.GetItem(index, "cfree" + fr.ToString()).ToString();
            }

            if (dataSource.GetItem(index, "coutwhcode") != System.DBNull.Value)
            {
                detailTable.PrimaryView[intNewRow]["coutwhcode"] = dataSource.GetItem(index, "coutwhcode").ToString();

            }
            else
            {
                detailTable.PrimaryView[intNewRow]["coutwhcode"] = System.DBNull.Value;
            }

            if (dataSource.GetItem(index, "coutwhname") != System.DBNull.Value)
            {
                detailTable.PrimaryView[intNewRow]["coutwhname"] = dataSource.GetItem(index, "coutwhname").ToString();
            }
            else
            {
                detailTable.PrimaryView[intNewRow]["coutwhname"] = System.DBNull.Value;
            }

            if (dataSource.GetItem(index, "cBatch") != System.DBNull.Value)
            {
                detailTable.PrimaryView[intNewRow]["cbatch"] = dataSource.GetItem(index, "cBatch").ToString();
            }
            else
            {
                detailTable.PrimaryView[intNewRow]["cbatch"] = System.DBNull.Value;
            }
            if (dataSource.GetItem(index, "dvdate") != System.DBNull.Value)
            {
                // Dates arrive as objects and are parsed from their string form into DateTime
                // before they are stored.
                detailTable.PrimaryView[intNewRow]["dvdate"] = DateTime.Parse(dataSource.GetItem(index, "dvdate").ToString());
            }
            else
            {
                detailTable.PrimaryView[intNewRow]["dvdate"] = System.DBNull.Value;
            }
            if (dataSource.GetItem(index, "dprodate") != System.DBNull.Value)
            {
                detailTable.PrimaryView[intNewRow]["dprodate"] = DateTime.Parse(dataSource.GetItem(index, "dprodate").ToString());
            }
            else
            {
                detailTable.PrimaryView[intNewRow]["dprodate"] = System.DBNull.Value;
            }
            if (dataSource.GetItem(index, "imassdate") != System.DBNull.Value)
            {
                detailTable.PrimaryView[intNewRow]["imassdate"] = dataSource.GetItem(index, "imassdate").ToString();
            }
            else
            {
                detailTable.PrimaryView[intNewRow]["imassdate"] = System.DBNull.Value;
            }

            if (dataSource.GetItem(index, "imassunitid") != System.DBNull.Value)
            {
                detailTable.PrimaryView[intNewRow]["imassunitid"] = dataSource.GetItem(index, "imassunitid").ToString();
            }
            else
            {
                detailTable.PrimaryView[intNewRow]["imassunitid"] = System.DBNull.Value;
            }

            if (dataSource.GetItem(index, "cmassunit") != System.DBNull.Value)
            {
                detailTable.PrimaryView[intNewRow]["cmassunit"] = dataSource.GetItem(index, "cmassunit").ToString();
            }
            else
            {
                detailTable.PrimaryView[intNewRow]["cmassunit"] = System.DBNull.Value;
            }
            #endregion
        }
        protected override void BeforeMultiReturnData(IReturnData dataSource, SelsaRo.U8.Framework.DataModel.UFDataSet vdo, FieldInfo f)
        {
            // Handles multi-select returns for warehouse, batch and inbound code. With zero
            // records the method returns before dataSource.Clear and before the base call. With a
            // single record the original line is filled in place. With several records the line is
            // split much like in AutoAddBatch.
            if (f.FieldName == "coutwhcode" || f.FieldName == "coutwhname" || f.FieldName == "cbatch" || f.FieldName == "cincode")
            {
                int _iBatchRowCount = dataSource.GetRowCount();
                if (_iBatchRowCount == 0)
                {
                    return;
                }
                // Only an inbound-code selection keeps the inbound link. Warehouse and batch
                // selections are treated as batch, so ReturnOneRow clears iinautoid and cincode.
                string sType = "cbatch";
                if (f.FieldName == "cincode")
                {
                    sType = "ccode";
                }
                int index = f.Row;//原行号
                if (_iBatchRowCount == 1)
                {
                    ReturnOneRow(sType, index, dataSource, 0, f);
                }
                else
                {
                    SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.SysOption op = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext);
                    int qtyDec = op.dataPrecisionOpt.iQtyDec;
                    string qtyMask = "0" + (qtyDec == 0 ? "" : ".") + "0000000000".Substring(0, qtyDec);
                    int numDec = op.dataPrecisionOpt.iNumDec;
                    string numMask = "0" + (numDec == 0 ? "" : ".") + "0000000000".Substring(0, numDec);

                    //原行数量		
                    decimal amount = CommonFunction.getDecimalValue(detailTable.PrimaryView[index]["fquantity"]);
                    decimal amountnum = CommonFunction.getDecimalValue(detailTable.PrimaryView[index]["fnum"]);

                    int newRow = 0;
                    bool bRecord = false;

                    for (int i = 0; i < _iBatchRowCount; i++)
                    {
                        bRecord = true;
                        UnBindingEvents();
                        try
                        {
                            // Here only CopyLine itself runs with handlers detached. The quantity
                            // assignments that follow run with handlers attached, unlike the
                            // AutoAddBatch loop.
                            newRow = CopyLine(index);
                        }
                        finally
                        {
                            BindingEvents();
                        }
                        // For example, a need of 50 against balances of 20 and 40 gives a line of
                        // 20 (30 left) and then a line of 30, because 30 minus 40 is negative,
                        // after which the loop stops.
                        decimal fTemp = CommonFunction.getDecimalValue((amount - CommonFunction.getDecimalValue(dataSource.GetItem(i, "结存数量"))).ToString());
                        if (CommonFunction.getDecimalValue(fTemp.ToString(qtyMask)) >= 0)
                        {
                            detailTable.PrimaryView[newRow]["fquantity"] = CommonFunction.getDecimalValue(dataSource.GetItem(i, "结存数量").ToString()).ToString(qtyMask);
                            detailTable.PrimaryView[newRow]["fnum"] = CommonFunction.getDecimalValue(dataSource.GetItem(i, "结存件数").ToString()).ToString(numMask);
                            ComUnitConvert(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                            ComissionCalculate(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                            amount = CommonFunction.getDecimalValue(CommonFunction.getDecimalValue((amount - Convert.ToDecimal(detailTable.PrimaryView[newRow]["fquantity"])).ToString()).ToString(qtyMask));
                            amountnum = CommonFunction.getDecimalValue(CommonFunction.getDecimalValue((amountnum - CommonFunction.getDecimalValue(detailTable.PrimaryView[newRow]["fnum"])).ToString()).ToString(numMask));
                            if (amount < 0)
                                amount = 0;
                            if (amountnum < 0)
                                amountnum = 0;
                        }
                        else
                        {
                            detailTable.PrimaryView[newRow]["fquantity"] = CommonFunction.getDecimalValue(amount.ToString()).ToString(qtyMask);
                            detailTable.PrimaryView[newRow]["fnum"] = CommonFunction.getDecimalValue(amountnum.ToString()).ToString(numMask);
                            ComUnitConvert(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                            ComissionCalculate(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                            amount = 0;
                            amountnum = 0;
                        }

                        PriceCalculate priceCalculate = new PriceCalculate(headerTable,detailTable, LoginProductContext.ProductContext.calledContext);
                        priceCalculate.PriceCalculation(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                        // Warehouse, batch, dates and free items come from record i. The record's
                        // own quantity is not copied, because the quantity was already set above.
                        ReturnOneRow(sType, newRow, dataSource, i, f);
                        if (amount == 0)
                            break;
                    }
                    // Any need left after all selected records goes onto one extra copy without
                    // stock data.
                    if (bRecord && amount > 0)
                    {
                        UnBindingEvents();
                        try
                        {
                            newRow = CopyLine(index);
                        }
                        finally
                        {
                            BindingEvents();
                        }
                        detailTable.PrimaryView[newRow]["fquantity"] = CommonFunction.getDecimalValue(amount.ToString()).ToString(qtyMask);
                        detailTable.PrimaryView[newRow]["fnum"] = CommonFunction.getDecimalValue(amountnum.ToString()).ToString(numMask);

                        ComUnitConvert(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                        ComissionCalculate(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                        PriceCalculate priceCalculate = new PriceCalculate(headerTable,detailTable, LoginProductContext.ProductContext.calledContext);
                        priceCalculate.PriceCalculation(newRow, "fquantity", detailTable.PrimaryView[newRow]["fquantity"]);
                    }
                    // bRecord is set on every iteration, so with two or more records the original
                    // line is always replaced and the lines are renumbered.
                    if (bRecord)
                    {
                        // 替换旧行，删除原行
                        if (detailTable.PrimaryView[index].Row.RowState == UFDataRowState.Added)
                        {
                            detailTable.Rows.Remove(detailTable.PrimaryView[index].Row);
                        }
                        else
                        {
                            detailTable.PrimaryView[index].Delete();
                        }

                        //重置显示的行号
                        int i = 1;
                        foreach (UFDataRowView compview in detailTable.PrimaryView)
                        {
                            compview["iconsignmentrowno"] = i;
                            i++;
                        }
                    }

                    // The refreshed data is pushed to the result and cell changes are accepted, so
                    // the split lines are not reported again as pending edits.
                    SetDataToResult(_data);
                    _data.AcceptChangeCells();
                }
                // The selection is cleared before the base method runs, so the base sees no
                // records from this multi-select.
                dataSource.Clear();
            }
            base.BeforeMultiReturnData(dataSource, vdo, f);
        }
        #endregion

        /// <summary>
        /// 参照过滤条件
        /// </summary>
        /// <param name="e"></param>
        protected override void _refer_SetExtentedFilter(SetExtentedFilterArg e)
        {
            // source and code stay empty when the field row is negative. For a real row, source
            // becomes "lp" only when csrpolicy is lp and bspecialorder is true; every other row
            // gets "pe".
            string source = string.Empty;
            string code = string.Empty;

            switch (e.fieldInfo.FieldName)
            {
                case "coutwhcode":
                case "coutwhname":
                case "cbatch":
                case "cincode":
                    if (e.fieldInfo.Row >= 0)
                    {
                        source = detailView[e.fieldInfo.Row]["csrpolicy"].ToString().ToLower();
                        // Quotes in the inventory code are doubled because the code is embedded in
                        // an N'…' literal in the filter text.
                        code = _data.Tables[GetDetailTablename()].PrimaryView[e.fieldInfo.Row]["cinvcode"].ToString().Replace("'", "''");
                        if (source == "lp" && detailTable.PrimaryView[e.fieldInfo.Row]["bspecialorder"] != System.DBNull.Value && bool.Parse(detailTable.PrimaryView[e.fieldInfo.Row]["bspecialorder"].ToString()))
                        {
                            source = "lp";

                        }
                        else
                        {
                            source = "pe";
                        }
                    }
                    break;
            }
            switch (e.fieldInfo.FieldName)
            {
                case "coutwhcode":
                case "coutwhname":
                    // Warehouse filters apply only for ReferType 0, 2 or 5. An "lp" row is limited
                    // to stock records with isotype 3 that are linked to the order line whose
                    // guids equals the row's guid_source. A "pe" row is limited to records whose
                    // isotype is null or 0.
                    if (e.ReferType == 0 || e.ReferType == 2 || e.ReferType == 5)
                    {
                        if (source == "lp")
                        {
                            string orderGuid = _data.Tables[GetDetailTablename()].PrimaryView[e.fieldInfo.Row]["guid_source"].ToString().Replace("'", "''");
                            e.extentedFilter = "( cinvcode =N'" + code + "' and isotype=3 and isodid in (select autoid from ex_orderdetail where guids ='" + orderGuid + "'))";
                        }
                        else if (source == "pe")
                        {
                            string orderGuid = _data.Tables[GetDetailTablename()].PrimaryView[e.fieldInfo.Row]["guid_source"].ToString();
                            e.extentedFilter = "(cinvcode =N'" + code + "' and isnull(isotype,0) =0) ";
                        }

                        // A balance condition is always appended: stock quantity or stock pieces
                        // must be above zero. With no preceding condition, the filter starts with
                        // the inventory-code test alone.
                        if (e.extentedFilter != string.Empty)
                        {
                            //参照过滤时增加过滤条件：结存数量>0 或 结存件数>0
                            e.extentedFilter = e.extentedFilter + " and cinvcode =N'" + code + "' " +
                                "and (isnull(结存数量,0) >0 or isnull(结存件数,0)>0)";
                        }
                        else
                        {
                            //参照过滤时增加过滤条件：结存数量>0 或 结存件数>0
                            e.extentedFilter = " cinvcode =N'" + code + "' " +
                                "and (isnull(结存数量,0) >0 or isnull(结存件数,0)>0)";
                        }
                        // Results are ordered by GetOrderString for the archive being referenced.
                        e.extendedOrder = GetOrderString(e.archiveName);
                    }
                    break;
                case "cbatch":
                    // A batch reference uses the same lp and pe conditions and the same balance
                    // condition as the warehouse reference, but it applies for every ReferType.
                    if (source == "lp")
                    {
                        string orderGuid = _data.Tables[GetDetailTablename()].PrimaryView[e.fieldInfo.Row]["guid_source"].ToString().Replace("'", "''");
                        e.extentedFilter = "(cinvcode =N'" + code + "' and  isotype=3 and isodid in (select autoid from ex_orderdetail where guids ='" + orderGuid + "'))";
                    }
                    else if (source == "pe")
                    {
                        string orderGuid = _data.Tables[GetDetailTablename()].PrimaryView[e.fieldInfo.Row]["guid_source"].ToString();
                        e.extentedFilter = "(cinvcode =N'" + code + "' and  isnull(isotype,0) =0) ";
                    }
                    if (e.extentedFilter != string.Empty)
                    {
                        //参照过滤时增加过滤条件：结存数量>0 或 结存件数>0
                        e.extentedFilter = e.extentedFilter + " and cinvcode =N'" + code + "' " +
                            "and  (isnull(结存数量,0) >0 or isnull(结存件数,0)>0)";
                    }
                    else
                    {
                        //参照过滤时增加过滤条件：结存数量>0 或 结存件数>0
                        e.extentedFilter = " cinvcode =N'" + code + "' " +
                            "and (isnull(结存数量,0) >0 or isnull(结存件数,0)>0)";
                    }
                    e.extendedOrder = GetOrderString(e.archiveName);
                    break;
                case "cincode":
                    // An inbound-code reference gets the lp or pe condition and the ordering, but
                    // no balance condition.
                    if (source == "lp")
                    {
                        string orderGuid = _data.Tables[GetDetailTablename()].PrimaryView[e.fieldInfo.Row]["guid_source"].ToString().Replace("'", "''");
                        e.extentedFilter = "( cinvcode =N'" + code + "' and isotype=3 and isodid in (select autoid from ex_orderdetail where guids ='" + orderGuid + "'))";
                    }
                    else if (source == "pe")
                    {
                        string orderGuid = _data.Tables[GetDetailTablename()].PrimaryView[e.fieldInfo.Row]["guid_source"].ToString();
                        e.extentedFilter = "(cinvcode =N'" + code + "' and  isnull(isotype,0) =0)";
                    }
                    e.extendedOrder = GetOrderString(e.archiveName);
                    break;
                default:
                    break;

            }

            // The base filter logic runs last, after these conditions are set.
            base._refer_SetExtentedFilter(e);
        }
        /// <summary>
        /// 获取单据编号的名字。
        /// </summary>
        /// <returns></returns>
        public override string GetVoucherCodeFieldName()
        {
            // The voucher's own code column is ccode, while the refer code field above is
            // cgeneralordercode.
            return "ccode";
        }

        /// <summary>
        /// 表体价格联动性检查
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("PriceCheck")]
        public string PriceCheck()
        {
            // Handlers are detached while the price check runs, so values it changes do not
            // trigger the change handlers, and they are re-attached in finally. A UFBizException
            // is stored in errState and reported in TaskResult; other exceptions propagate.
            IPriceCheckBF bf = CreatePriceCheckBF();
            try
            {
                UnBindingEvents();
                bf.PriceCheck(_data);
                return "OK";
            }
            catch (UFBizException ube)
            {
                errState = ube;
                base.TaskResult.AddError("ERROR", ube.Message);
                return "OK";
            }
            finally
            {
                BindingEvents();
            }
        }

        protected IPriceCheckBF CreatePriceCheckBF()
        {
            // The consignment query facade serves as the price-check facade through IPriceCheckBF.
            ConsignmentQueryBF bf = new ConsignmentQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        #region  缺省继承的单据
        /// <summary>
        /// 重载方法
        /// 处理重新计算价格问题
        /// </summary>
        /// <param name="task">要传入的任务对象</param>
        /// <param name="sourceData">要传入的单据数据</param>
        protected override void ReCaculatePrice(SelsaRo.U8.Framework.UIProcess.Task task, SelsaRo.U8.Framework.DataModel.UFDataView sourceData)
        {
        }
        #endregion

        protected override string GetCategoryID()
        {
            // Returns a fixed category identifier string that the base controller uses for this
            // voucher.
            return "7ce02b52-b90f-479a-8201-505ea2a75b9a";
        }

        /// <summary>
        /// 数据源视图名称
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetDataSourceName()
        {
            // Maps each data table name to the view it is loaded from, including the mark tables
            // and the list view.
            Hashtable sourceNames = new Hashtable();
            sourceNames.Add(GetHeaderTableName(), "v_ex_consignment");
            sourceNames.Add(GetDetailTablename(), "v_ex_consignmentdetail");
            sourceNames.Add("FaceMark", "v_ex_mark_face");
            sourceNames.Add("SideMark", "v_ex_mark_side");
            sourceNames.Add("ConsignmentList", "v_ex_consignmentlist");
            return sourceNames;
        }

        protected override void BindingEvents()
        {
            // UnBindingEvents is called first, so repeated BindingEvents calls never attach this
            // class's handlers twice. Removing a handler that was never attached has no effect.
            UnBindingEvents();
            if (headerTable != null)
            {
                headerTable.ColumnChanged += headerColumnChanged;
                headerTable.ColumnChanging += headerColumnChanging;
            }
            if (detailTable != null)
            {
                detailTable.ColumnChanged += detailColumnChanged;
                detailTable.ColumnChanging += detailColumnChanging;
            }
            base.BindingEvents();
        }

        protected override void UnBindingEvents()
        {
            // The null checks let this run before the tables have been loaded.
            if (headerTable != null)
            {
                headerTable.ColumnChanged -= headerColumnChanged;
                headerTable.ColumnChanging -= headerColumnChanging;
            }
            if (detailTable != null)
            {
                detailTable.ColumnChanged -= detailColumnChanged;
                detailTable.ColumnChanging -= detailColumnChanging;
            }
            base.UnBindingEvents();
        }

        protected virtual void OnDetailColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // Validation is skipped while the recorder is undoing, so restoring earlier values is
            // never rejected.
            if (recorder.Undoing)
            {
                return;
            }
            CheckHeaderNegative(GetDetailTablename(), e.ColumnName, e.ProposedValue);
            switch (e.ColumnName)
            {
                case "ftaxprice":
                case "fprice":
                    //改价权限检查
                    CheckChangPriceAuth(GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                    break;
                case "ffobmoney":
                    // FOB money must not be negative unless binvtype converts to 1; a true flag
                    // converts to 1. A DBNull flag skips the check.
                    if (e.Row["binvtype"] != System.DBNull.Value && Convert.ToInt32(e.Row["binvtype"]) != 1)
                    {
                        CommonRule.CheckNumNoSmallThanZero(GetDetailTablename(), e.ColumnName, e.ProposedValue);
                    }
                    break;
                default:
                    break;
            }
        }

        protected virtual void OnHeaderColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            if (recorder.Undoing)
            {
                return;
            }
            // A null or DBNull header value is not checked for negativity.
            if (e.ProposedValue == null || e.ProposedValue is System.DBNull)
            {
                return;
            }
            CheckHeaderNegative(GetHeaderTableName(), e.ColumnName, e.ProposedValue);
        }

        protected virtual void OnHeaderColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            //账期基准日期改变
            if (GatheringPlanRule.BelongingToAccountingBaseLineDate(e.ColumnName))
            {
                GatheringPlanBF bf = new GatheringPlanBF();
                LoginProductContext.SetContext(bf);
                GatheringPlanRule gatherRule = new GatheringPlanRule(GetObjectID(), _dataSet, LoginProductContext.ProductContext.calledContext, bf, enumdata);
                gatherRule.SetGatheringInfoToVoucher(e.ColumnName, e.ProposedValue);
            }
            switch (e.ColumnName)
            {
                // A change to the plan code, plan name, credit start or credit days re-applies
                // gathering information through a fresh GatheringPlanBF and GatheringPlanRule.
                case "cgatheringplan":
                case "cgatheringplanname":
                case "dcreditstart":
                case "icreditdays":
                    GatheringPlanBF planBF = new GatheringPlanBF();
                    LoginProductContext.SetContext(planBF);
                    GatheringPlanRule planRule = new GatheringPlanRule(GetObjectID(), _dataSet, LoginProductContext.ProductContext.calledContext, planBF, enumdata);
                    planRule.SetGatheringInfoToVoucher(e.ColumnName, e.ProposedValue);
                    break;
                case "dgatheringdate":
                    break;
                case "cgeneralordercode":
                    // A change to the header contract code is checked against the detail
                    // cordercode values by CommonRule.CheckReferSourceCode.
                    CommonRule.CheckReferSourceCode(headerTable.TableName, "cgeneralordercode", detailTable, "cordercode", e.ProposedValue, LoginProductContext.ProductContext.calledContext);
                    break;
                case "caportenglish":
                case "csportenglish":
                    SetIncotermRemark(e.ColumnName);
                    break;
                case "fsummoney":
                    //金额大写
                    e.Row["cchinesesummoney"] = UpperCaseConvert.ConvertToChinese(e.ProposedValue.ToString());
                    e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish(e.ProposedValue.ToString(), e.Row["cexch_code"].ToString());
                    PriceCalculate(-1, e.ColumnName, e.ProposedValue);
                    CalculateStatisticMoney();
                    break;
                case "cexch_code":
                    if (e.ProposedValue.ToString() != string.Empty)
                    {
                        // A new non-empty currency code re-renders the English amount from the
                        // current total.
                        e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish(e.Row["fsummoney"].ToString(), e.ProposedValue.ToString());
                    }
                    break;
                case "fexchrate":
                    // A new exchange rate recalculates the prices, then the header commission,
                    // then the statistic money, in that order.
                    PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, 0, e.ProposedValue, _data));
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    CalculateStatisticMoney();
                    break;
                case "ddate":
                    // A change of document date is passed to CurrencyChanged.
                    CurrencyChanged(e.ColumnName, e.ProposedValue);
                    break;
                case "fgeneralcomrate":
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    SetFoBMoney();
                    SetIncotermRemark(e.ColumnName);
                    break;
                case "fgeneraloverflowrange":
                    // A change to the general overflow range is carried to the detail lines by
                    // CarryOverFlowRange.
                    CarryOverFlowRange();
                    break;
                default:
                    break;
            }
        }

        protected virtual void OnDetailColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            LogInfo.Log("ConsignmentController OnDetailColumnChanged begin");
            int row;
            switch (e.ColumnName)
            {
                case "ffreight":
                case "finsurance":
                    row = GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                    // Freight and insurance are re-priced for the row's table position, using the
                    // row's stored value.
                    PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, row, "QuotationDetail", e.Row[e.ColumnName], _dataSet));
                    break;
                case "icomruleid":
                    if (e.Row["icomruleid"] != System.DBNull.Value)
                    {
                        // The comment rule and configuration status texts are looked up from the
                        // ex_comrule and ex_configstatus enums, with the id parsed as a short; a
                        // DBNull id leaves the text unchanged.
                        e.Row["ccomrule"] = GetEnumDataValue("ex_comrule", short.Parse(e.Row["icomruleid"].ToString()));
                    }
                    break;
                case "fchangrate":
                    row = GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                    // After the conversion rate changes, the quantity is converted and the
                    // commission recalculated. Pricing then runs again as if the row's current
                    // fquantity had changed.
                    ComUnitConvert(row, e.ColumnName, e.ProposedValue);
                    ComissionCalculate(row, e.ColumnName, e.ProposedValue);
                    PriceCalculate(new DetailPropertyChangedArgs("fquantity", row, "ConsignmentDetail", e.Row["fquantity"], _dataSet));
                    break;
                case "iconfigstatusid":
                    if (e.Row["iconfigstatusid"] != System.DBNull.Value)
                    {
                        e.Row["cconfigstatus"] = GetEnumDataValue("ex_configstatus", short.Parse(e.Row["iconfigstatusid"].ToString()));
                    }
                    break;
                case "ccomrule":
                case "ffobmoney":
                case "ftaxmoney":
                    ComissionCalculate(GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                    break;
                case "fpackqty":
                    // Pack quantity affects both the pack parameters and the volume, so both run
                    // in that order.
                    CalculatePackParameter(e.Row, e.ColumnName, e.ProposedValue);
                    VolumeCalculate(GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                    break;
                case "cincode":
                    InCodeChanged(GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail));
                    break;
                case "dvdate":
                case "dprodate":
                    CalculateMassDate(e.ColumnName, GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 由表体合同编号汇总表头合同编号
        /// </summary>
        /// <returns></returns>
        private string GetGeneralOrderCode()
        {
            string separator = OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).cSeparator;
            Hashtable codes = new Hashtable();
            StringBuilder builder = new StringBuilder();
            foreach (UFDataRowView rowView in detailView)
            {
                string code = rowView["cordercode"].ToString();
                if (code != "" && !codes.Contains(code))
                {
                    if (codes.Count > 0)
                    {
                        builder.Append(separator);
                    }
                    builder.Append(code);
                    codes.Add(code, code);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// 实现查看打印逻辑
        /// </summary>
        public override object CreateFS()
        {
            // A new filter string object, built on the current login service, is returned on each
            // call.
            LoginService loginService = new LoginService(LoginProductContext.ProductContext.calledContext);
            ConsignmentFilterString fs = new ConsignmentFilterString(loginService);
            return fs;
        }
    }
}
