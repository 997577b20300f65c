/*
 * Client-side controller for a voucher with object ID EX25, whose data sits in header table
 * UnconsignmentHeader and detail table UnconsignmentDetail. GetCellEditState decides cell by cell
 * whether a field can be edited, mostly by asking rule objects (price, commission, inventory,
 * incoterm, gathering plan) or by checking whether a detail row carries a source link in
 * guid_source. Header and detail value changes, raised either through the property-changed
 * overrides or through the column events bound in BindingEvents, go to those same rule objects and
 * then refresh the FOB amount. When the voucher is generated from another voucher, the header and
 * detail field maps depend on the source: EX23 sources use one set of helpers and every other
 * source uses the "1" set. Referencing clears the detail rows first and afterwards locks the
 * source-related header fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.EX.Common.ChangedItems;
using U8Login;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    ///		没有实现IGeneratorSourceData接口的Class,都不能在基类中定义
    ///		_headerIsRefer，_detailIsRefer属性，应该在子类中定义
    /// </summary>
    public class UnconsignmentController : ComplexVoucherControllerBase
    {
        #region 成员变量
        //参照源数据表时需要置灰的表头字段列表
        protected FieldInfoList _referenceFields;     
        /// <summary>
        /// Built on first use by GetNotReferenceCheckFields and cached here; it holds only the
        /// detail field cbatch.
        /// </summary>
        protected FieldInfoList _notReferenceCheckFields;

        //需要根据服务端“参数管理”-“参数类别”得到的表头枚举字段值
        protected ArrayList _enumList;

        /// <summary>
        /// The four handlers are created once in the constructor and kept in fields, so
        /// BindingEvents and UnBindingEvents subscribe and unsubscribe the same delegate instances
        /// on the header and detail tables.
        /// </summary>
        private UFDataColumnChangeEventHandler detailColumnChanged;
        private UFDataColumnChangeEventHandler headerColumnChanged;
        private UFDataColumnChangeEventHandler detailColumnChanging;
        private UFDataColumnChangeEventHandler headerColumnChanging;
        #endregion

        #region 构造函数
        public UnconsignmentController()
        {
            // The enum field list is filled before any handler exists; it depends on nothing else
            // in the instance.
            _enumList = ConfigEnumList();
            detailColumnChanged = new UFDataColumnChangeEventHandler(OnDetailColumnChanged);
            headerColumnChanged = new UFDataColumnChangeEventHandler(OnHeaderColumnChanged);
            detailColumnChanging = new UFDataColumnChangeEventHandler(OnDetailColumnChanging);
            headerColumnChanging = new UFDataColumnChangeEventHandler(OnHeaderColumnChanging);
        }
        #endregion

        #region 在结算单界面需要取出枚举值的字段列表
        /// <summary>
        /// 取得单据档案枚举字段名称
        /// </summary>
        private ArrayList ConfigEnumList()
        {
            ArrayList list = new ArrayList();
            // Each name is lower-cased before it is stored, so the list holds lower-case field
            // names only; the three entries name header enum fields.
            list.Add("ctransport".ToLower());
            list.Add("cbatchshipping".ToLower());
            list.Add("cbustype".ToLower());
            return list;
        }
        #endregion

        #region 取得发货结算单的ObjectID
        /// <summary>
        /// Fixed object ID for this voucher type; GetCellEditState and OnHeaderColumnChanged also
        /// pass it to GatheringPlanRule, so changing it changes which gathering-plan settings
        /// apply.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX25";
        }
        #endregion

        #region 引用后的处理
        protected override void AfterMultiRerutnData()
        {
            // After several source rows are returned, the working data set goes through this
            // class's SetDataToResult, which also publishes the draft message and the two mark XML
            // strings to TaskResult.
            base.SetDataToResult(_data);
        }
        /// <summary>
        /// 客户端引用开退关联单据单据时,自动过滤掉外币单据
        /// </summary>
        protected override void _refer_SetExtentedFilter(SetExtentedFilterArg e)
        {
            // The base filter is built first, and the currency condition is then appended to it,
            // so any base condition is kept.
            base._refer_SetExtentedFilter(e);
            if (e.archiveName.ToLower() == "ex_rdrecord" || e.archiveName.ToLower() == "ex_batch")//如果引用出库单，这边不显示外币单据
            {
                // For ex_rdrecord or ex_batch references the condition is joined with "and" when a
                // filter already exists: a base filter "a=1" becomes "a=1 and isnull(isotype,0) =
                // 0"; an empty filter becomes just " isnull(isotype,0) = 0". Other archives keep
                // the base filter unchanged.
                if (e.extentedFilter != string.Empty)
                    e.extentedFilter += " and isnull(isotype,0) = 0";
                else
                    e.extentedFilter = " isnull(isotype,0) = 0";
            }
        }
        #endregion

        #region 设置表头字段是否可编辑
        /// <summary>
        /// 设置表头字段是否可编辑
        /// </summary>
        /// <param name="section"></param>
        /// <param name="row"></param>
        /// <param name="columnname"></param>
        /// <param name="state"></param>
        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
            // Chooses the edit state by column name alone; section is not read. Groups of columns
            // are handed to a newly built rule object that may change state, some cases set state
            // directly, and any column not listed becomes CanModify.
            switch (columnname)
            {
                //总价计算时kl、kl2、dk、dk2、fdiscount、fnatdiscount字段不可编辑
                case "fstatsummoney"://本币无税金额
                    // The rule object is rebuilt on each call from the current header and detail
                    // tables, so it always sees the current data and keeps no state between calls.
                    PriceCalculate ptpc = new PriceCalculate(headerTable, detailTable, LoginProductContext.ProductContext.calledContext);
                    ptpc.GetCellEditState(row, columnname, ref state);
                    break;
                case "fexchrate"://汇率
                    ForeignCurrency ptfc = new ForeignCurrency(headerTable, LoginProductContext.ProductContext.calledContext,
                        this.GetForeignCurrencyIBF());
                    ptfc.GetCellEditState(row, columnname, ref state);
                    break;
                case "fgeneralcommoney":
                case "ccomrule":
                case "fcomrate":
                case "fcomcoefficient":
                case "fcommoney":
                    Commission comrule = new Commission(headerTable, detailTable, LoginProductContext.ProductContext.calledContext);
                    comrule.GetCellEditState(row, columnname, ref state);
                    break;
                case "csvenname":
                case "cinsurancevenname":
                case "ffreightsum":
                case "finsurancesum":
                case "bfreighttofare":
                case "binsurancetofare":
                case "finsurance":
                case "ffreight":
                    Incoterm cincotermcode = new Incoterm(headerTable, detailTable, LoginProductContext.ProductContext.calledContext);
                    cincotermcode.GetCellEditState(row, columnname, ref state);
                    break;
                //来源相关的表头字段根据表体是否参照设置表头字段不可编辑
                case "cordercode"://发货订单号
                case "irowno":
                    // Read-only only when the row's guid_source is neither DBNull nor blank after
                    // trimming. Otherwise the method returns with state as the caller passed it
                    // in, so an unreferenced row keeps its incoming state for cordercode and
                    // irowno.
                    if (detailTable.PrimaryView[row]["guid_source"] != DBNull.Value && !detailTable.PrimaryView[row]["guid_source"].ToString().Trim().Equals(""))
                        state = CellEditState.Readonly;
                    else
                        return;
                    break;
                case "coutwhcode":
                case "coutwhname":
                    // Because of the grouping, nothing happens when the header ibustypeid is
                    // DBNull, even for a service row. When it is set, the warehouse becomes
                    // read-only if ibustypeid parses to 5, or if the row's bservice or binvtype
                    // prints as "True". int.Parse throws if ibustypeid is not numeric.
                    if (this.headerTable.Rows[0]["ibustypeid"] != DBNull.Value
                        && (int.Parse(this.headerTable.Rows[0]["ibustypeid"].ToString()) == 5
                        || (detailView[row]["bservice"].ToString() == "True"
                            || detailView[row]["binvtype"].ToString() == "True")))
                        state = CellEditState.Readonly;
                    break;
                case "cinvcode":
                case "cinvname":
                    // Rows with a non-null guid_source never reach the inventory rule. They become
                    // read-only when the link is non-blank; when it is a blank string, state is
                    // left as it came in. Only rows whose guid_source is DBNull are judged by
                    // Inventory.GetCellEditStateSimple.
                    if (detailTable.PrimaryView[row]["guid_source"] != DBNull.Value)
                    {
                        if (detailTable.PrimaryView[row]["guid_source"].ToString().Trim() != "")
                            state = CellEditState.Readonly;
                        return;
                    }
                    // For an unreferenced row, the inventory rule decides, using the inventory
                    // business facade to read the archive.
                    Inventory cinvcode = new Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext,
                        this.GetInventoryIBF());
                    cinvcode.GetCellEditStateSimple(row, columnname, ref state);
                    break;
                //来源相关的表体字段
                case "fchangrate":
                case "ccomunitname":
                case "fnum":
                case "csacomunitname":
                    // Unit-rate, unit and quantity columns are judged by the same inventory rule
                    // for every row, whatever the row's source link is.
                    Inventory Frelationnum = new Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext,
                      this.GetInventoryIBF());
                    Frelationnum.GetCellEditStateSimple(row, columnname, ref state);
                    break;
                //控制自由项可编辑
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
                    // The free-item columns and the quantity and price columns share the inventory
                    // rule's simple edit check.
                    Inventory fquantitystate = new Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext,
                      this.GetInventoryIBF());
                    fquantitystate.GetCellEditStateSimple(row, columnname, ref state);
                    break;
                case "cbatch"://批号
                case "dprodate"://生产日期
                case "dvdate"://失效期至
                case "imassdate":
                case "cmassunit":
                case "cincode"://产地/厂牌
                    string value = "";
                    bool iscontrol = false;//控制字段是否置灰的标志
                    // A row with a source link whose source type is not ex23 (compared in lower
                    // case) looks up the same column on v_ex_consignmentdetail by the source guid.
                    // If that source value is non-empty the cell is locked, and otherwise it can
                    // be edited. The break then skips the mass-date and inventory checks below.
                    if (detailTable.PrimaryView[row]["guid_source"] != DBNull.Value && detailTable.PrimaryView[row]["objectid_source"].ToString().ToLower() != "ex23")
                    {
                        // The guid_source cell is cast to string here, so this branch expects a
                        // string value, not a Guid, in that column.
                        value = GetSourceVoucherFree("v_ex_consignmentdetail", columnname, "guids", ((string)detailTable.PrimaryView[row]["guid_source"]).ToString());
                        if (value != "")
                        {
                            state = CellEditState.Readonly;
                            iscontrol = true;
                        }
                        else
                            state = CellEditState.CanModify;
                        break;
                    }
                    // For the two shelf-life columns, the inventory archive is fetched by the
                    // row's cinvcode. When the first archive row has no cMassUnit, the item has no
                    // shelf-life unit, so both columns are locked. An empty or missing archive
                    // leaves iscontrol false.
                    if (columnname == "imassdate" || columnname == "cmassunit")
                    {
                        string cinvcode1 = detailTable.PrimaryView[row]["cinvcode"].ToString();
                        UFDataSet _invdataset1 = GetInventoryIBF().GetArchive(cinvcode1);
                        if (_invdataset1 != null && _invdataset1.Tables.Count > 0 && _invdataset1.Tables[0].Rows.Count > 0
                            && _invdataset1.Tables[0].Rows[0]["cMassUnit"] == DBNull.Value)
                        {
                            state = CellEditState.Readonly;
                            iscontrol = true;
                        }
                    }
                    // The inventory rule runs only when no earlier check locked the cell. cincode
                    // is left out of it, so for an unreferenced row cincode keeps the state that
                    // was passed in.
                    if (!iscontrol)
                    {
                        Inventory guidssourcestate = new Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext,
                          this.GetInventoryIBF());
                        //去掉对cincode的限制
                        if (columnname != "cincode")
                            guidssourcestate.GetCellEditStateSimple(row, columnname, ref state);
                    }
                    break;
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
                    // All these header columns follow one rule: they are locked as soon as any
                    // detail row is linked to a source, and editable when no row is linked.
                    if (this._unconsignmentIsRefer())
                        state = CellEditState.Readonly;
                    else
                        state = CellEditState.CanModify;
                    break;
                //以下字段主要是为了处理账期年月日根据账套期初日期精确控制
                case "cgatheringplan":
                case "cgatheringplanname":
                case "dcreditstart":
                case "icreditdays":
                case "dgatheringdate":
                    // Gathering-plan columns are judged by GatheringPlanRule, using this voucher's
                    // object ID and the whole data set so it can read the header values.
                    GatheringPlanRule gatheringPlanRule = new GatheringPlanRule(this.GetObjectID(), this._dataSet);
                    gatheringPlanRule.GetCellEditState(row, columnname, ref state);
                    break;
                default:
                    state = CellEditState.CanModify;
                    break;

            }
        }
        #endregion

        #region 回写
        protected override void AfterRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            // The base handling runs first; after that, 13 source-related fields on header row 0
            // are locked. The list overlaps the cbustype group in GetCellEditState but adds
            // cstcode and cstname and leaves out ctmcode and ctmname.
            base.AfterRefer(SourceObjectID, DestObjectID, sourceId);
            //置灰
            this.headerView[0].SetCellEditState("cprocesscode", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("cprocessname", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("ccusabbname", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("ccuscode", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("ccusname", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("cexch_name", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("cordercuscode", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("cordercusenname", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("cordercusname", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("cincotermcode", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("cbustype", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("cstcode", CellEditState.Readonly);
            this.headerView[0].SetCellEditState("cstname", CellEditState.Readonly);
        }
        #endregion
        #region 设置生成单据编号字段
        public override string GetVoucherCodeFieldName()
        {
            // Names the header column that holds this voucher's generated code.
            return "cunconsignmentcode";
        }
        #endregion
        #region 获取是否参照了表头数据
        private bool _unconsignmentIsRefer()
        {
            //开退关联单所有表体行只要有一行表体参照过发货订单或普通销售订单，则认为表头参照过订单，将表头的来源相关字段全部不可编辑
            UFDataView _detailView = new UFDataView(detailTable, "  isnull(guid_source,'')<>''", "", UFDataViewRowState.CurrentRows);
            if (_detailView.Count > 0)
                return true;
            return false;
        }
        #endregion

        #region 处理数据
        protected override void SetDataToResult(UFDataSet data)
        {
            // The base result handling runs first; the remaining steps add extra TaskResult
            // entries on top of it.
            base.SetDataToResult(data);
            Unconsignment ds = data as Unconsignment;
            //草稿
            string cMemo = ds.cDraftMsg;
            if (cMemo.Trim() != "")
            {
                // Any earlier DRAFTERR entry is removed before adding, so the result holds one
                // entry with the latest non-blank draft message; a blank message leaves any
                // earlier entry as it is.
                if (this.TaskResult.Contains("DRAFTERR"))
                    this.TaskResult.Remove("DRAFTERR");
                this.TaskResult.Add("DRAFTERR", cMemo);
            }
            // Both mark strings start empty, so a data set without a FaceMark or SideMark table
            // still yields an empty string under the matching key instead of no key.
            string strFaceMarkXML = string.Empty, strSideMarkXML = string.Empty;
            if (data != null && data.Tables["FaceMark"] != null)
                strFaceMarkXML = base.ConvertDataForDisplay(data.Tables["FaceMark"]);
            if (data != null && data.Tables["SideMark"] != null)
                strSideMarkXML = base.ConvertDataForDisplay(data.Tables["SideMark"]);

            // The table names FaceMark and SideMark match the keys registered in
            // GetDataSourceName.
            this.TaskResult.Add("SIDEMARKXML", strSideMarkXML);
            this.TaskResult.Add("FACEMARKXML", strFaceMarkXML);
        }
        #endregion

        #region 取得BF（保存vs返回BF对象）
        public override object CreateBF()
        {
            // The business facade is given the current login context before it is returned, so
            // server calls made through it carry the session.
            UnconsignmentBF _bf = new UnconsignmentBF();
            LoginProductContext.SetContext(_bf);
            return _bf;
        }
        public override IMarkBF CreateMarkBF()
        {
            // The mark facade is another instance of the same UnconsignmentBF type, exposed
            // through IMarkBF and given the same context.
            UnconsignmentBF _bf = new UnconsignmentBF();
            LoginProductContext.SetContext(_bf);
            return _bf;
        }
        #endregion
        #region OtherBF

        /// <summary>
        /// 取得查询BF（vs返回BF对象）
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            // The query facade gets the login context just like the save facade.
            UnconsignmentQueryBF _bf = new UnconsignmentQueryBF();
            LoginProductContext.SetContext(_bf);
            return _bf;
        }
        

        #endregion
        #region 字段、表名等
        /// <summary>
        /// 取得主表名
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderTableName()
        {
            // This name serves as the header section name, as a key in GetDataSourceName and as
            // the table name for CheckHeaderNegative, so it must match the data set's table.
            return "UnconsignmentHeader";
        }

        /// <summary>
        /// 取得子表名
        /// </summary>
        /// <returns></returns>
        protected override string GetDetailTablename()
        {
            // The detail name is used the same way; DetailPropertyChanged compares arg.Section
            // against the literal "UnconsignmentDetail", so this value and that literal must stay
            // equal.
            return "UnconsignmentDetail";
        }

        #endregion
        #region 字段值发生变化后的处理   
        /// <summary>
        /// 表头表体字段值改变
        /// </summary>
        protected override void HeaderPropertyChanged(HeaderPropertyChangedArgs arg)
        {
            // Each header property is handed to its own rule. After the switch, SetFoBMoney runs
            // whichever property changed, unless a case throws, so fgeneralcommoney refreshes the
            // FOB amount twice.
            switch (arg.PropertyName)
            {
                case "fgeneralcommoney":
                    // Row -1 tells ComissionCalculate to run the header-level commission
                    // calculation, not a detail row's.
                    ComissionCalculate(-1, arg.PropertyName, arg.NewValue);
                    SetFoBMoney();
                    break;
                case "ffreightsum":
                case "finsurancesum":
                    base.PriceCalculate(arg);
                    break;
                case "cincotermcode":
                    this.SetIncotermRemark(arg.PropertyName);
                    break;
                case "ddate":
                    // A blank date skips the start-date check, so clearing ddate is never rejected
                    // here.
                    if (arg.NewValue.ToString().Trim() != "")
                        OrderCommonRule.DateCheckStart(arg.NewValue.ToString().Trim(), LoginProductContext.ProductContext.calledContext);
                    break;
                case "cexch_name":
                    // A blank currency name throws before CurrencyChanged runs and before
                    // SetFoBMoney, so the header currency cannot be cleared through this path.
                    if (arg.NewValue.ToString().Trim() == "")
                        throw new UFBizException("", "", "SelsaRo.U8.EX.Common.NullExchName");
                    CurrencyChanged(arg.PropertyName, arg.NewValue); break;
                case "dgatheringdate"://账套期初控制账期计算出账期年月日时控制账期年月日精确到天
                case "dcreditstart":
                    // Both gathering dates lead to the same account-date check.
                    CheckAccDate();
                    break;
                default:
                    break;
            }
            SetFoBMoney();
        }
        /// <summary>
        /// 表体结构体数值变化后触发,具体的业务处理类可以通过SetValue方法改变表头以及表体的值
        /// </summary>
        /// <param name="arg"></param>

        protected override void DetailPropertyChanged(DetailPropertyChangedArgs arg)
        {
            // Price calculation runs first for every detail property, handled or not. Cases such
            // as ffreight and finsurance then call it a second time with the same arguments.
            PriceCalculate(arg);
            switch (arg.PropertyName)
            {
                case "iconsignmentrowno":
                    // The row-number check gets the changed row and the column name it validates.
                    CheckRowNo(arg.Row, "iconsignmentrowno");
                    break;
                case "cinvcode":
                case "cinvname":
                    SetInventory(arg.Row, arg.PropertyName, arg.NewValue);
                    // After the inventory rule reacts to the new code, quantity-related values on
                    // the row are cleared, so figures from the old item are not kept.
                    ClearQtyWhenInvCodeChanged(arg.Row);//清空换算率、数量、变换aut_id等
                    break;
                case "fcommoney":
                case "ccomrule":
                case "fcomcoefficient":
                case "ccomcriterion":
                case "fcomrate":
                    ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                    break;
                case "ffreight":
                case "finsurance":
                    PriceCalculate(arg);
                    break;
                case "fquantity":
                case "fnum":
                    // Unit conversion runs first so the row's quantity is updated. Commission
                    // comes next, and price is then recalculated as an fquantity change carrying
                    // the row's current fquantity. A change to fnum therefore reprices from the
                    // converted quantity, not from fnum.
                    ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);
                    ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                    PriceCalculate(new DetailPropertyChangedArgs("fquantity", arg.Row, "UnconsignmentDetail", detailView[arg.Row]["fquantity"], _dataSet));
                    break;
                case "citem_class":
                case "citem_cname":
                    ItemClassChanged(arg.Row, arg.PropertyName, arg.NewValue);
                    break;
                case "dshippingdate":
                    //预计发货日期不能小于单据日期
                    if (arg.NewValue.ToString().Trim() != ""
                        && headerTable.Rows[0]["ddate"] != DBNull.Value)
                    {
                        DateTime odate;
                        try
                        {
                            // A header date that cannot be converted raises the voucher-date
                            // error, not a generic conversion exception.
                            odate = Convert.ToDateTime(headerTable.Rows[0]["ddate"]);
                        }
                        catch
                        {

                            throw new UFBizException("", "", "SelsaRo.U8.EX.Common.VoucherDateError");
                        }
                        DateTime cdate;
                        try
                        {
                            cdate = DateTime.Parse(arg.NewValue.ToString());
                        }
                        catch
                        {
                            throw new UFBizException("", "", "SelsaRo.U8.EX.Common.ShippingDateError");
                        }
                        // Only a strictly earlier shipping date is rejected. One day before the
                        // voucher date throws ShippingGreaterDate, while the same day passes.
                        if (cdate < odate)
                        {
                            throw new UFBizException("", "", "SelsaRo.U8.EX.Order.ShippingGreaterDate");
                        }

                    }
                    break;
                default:
                    // Only properties with no case above reach the base handling; the listed ones
                    // skip it.
                    base.DetailPropertyChanged(arg);
                    break;
            }
            //处理表体字段该变后，需要重新计算的表头相关数据
            SetFoBMoney();
            // ClearInCodeInfo runs only when the change came from the detail section named
            // UnconsignmentDetail.
            if (arg.Section == "UnconsignmentDetail")
                ClearInCodeInfo(arg.PropertyName, arg.Row);
        }
        /// <summary>
        /// 获得需要验证正数的字段
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetNumCheckFields()
        {
            // Maps each checked numeric field to its NumControlType. Hashtable.Add throws on a
            // repeated key, so each field may appear only once in this map.
            Hashtable NumCheckFields = new Hashtable();
            NumCheckFields.Add("fexchrate", NumControlType.GreaterZero);
            NumCheckFields.Add("fcomcoefficient", NumControlType.GreaterZero);//佣金合算系数
            NumCheckFields.Add("ffreight", NumControlType.NoGreaterZero);
            NumCheckFields.Add("ffreightsum", NumControlType.NoGreaterZero);
            NumCheckFields.Add("finsurancesum", NumControlType.NoGreaterZero);
            NumCheckFields.Add("finsurance", NumControlType.NoGreaterZero);
            NumCheckFields.Add("kl", NumControlType.GreaterZero);
            NumCheckFields.Add("kl2", NumControlType.GreaterZero);


            NumCheckFields.Add("fchangrate", NumControlType.GreaterZero);
            NumCheckFields.Add("fgeneralcomrate", NumControlType.NoSmallZero);
            NumCheckFields.Add("fgeneraltaxrate", NumControlType.NoSmallZero);
            NumCheckFields.Add("fquantity", NumControlType.NoGreaterZero);
            NumCheckFields.Add("foverflowrange", NumControlType.NoSmallZero);
            NumCheckFields.Add("fquotedprice", NumControlType.NoSmallZero);
            NumCheckFields.Add("ftaxprice", NumControlType.NoSmallZero);
            NumCheckFields.Add("fprice", NumControlType.NoSmallZero);
            NumCheckFields.Add("ftaxrate", NumControlType.NoSmallZero);

            return NumCheckFields;
        }
        #endregion

        #region 技术按钮处理

        private void SetFareControl(string columnname, object v)
        {
            // A new FareControl is built on the header table each call and told that the fare
            // settings changed; columnname and v are not passed on.
            SelsaRo.U8.EX.Framework.Rule.FareControl fc = new SelsaRo.U8.EX.Framework.Rule.FareControl(headerTable, LoginProductContext.ProductContext.calledContext);
            fc.FareControlChanged();
        }


        #endregion

        #region 各种业务处理方法

        /// <summary>
        /// 当合同的价格术语引用后进行相关计算
        /// </summary>
        private void SetIncotermRemark(string columnname)
        {
            // The incoterm rule reads both tables and updates the incoterm remark for the column
            // that triggered it; OnHeaderColumnChanged also calls this for the English port names
            // and fgeneralcomrate.
            Incoterm incotermRule = new Incoterm(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext);
            incotermRule.SetIncotermRemark(columnname);
        }
        /// <summary>
        /// 货价
        /// </summary>
        private void SetFoBMoney()
        {
            // Only the first header row is passed, since the voucher has a single header row.
            CommonRule.SetFoBMoney(headerView[0].Row);
        }

        /// <summary>
        /// value==存货编码,调用新的REF函数GETINVENTOY取得数据
        /// 设置发货单存货损耗处理模式
        /// columnname=="cInvCode"
        /// </summary>
        private void SetInventory(int row, string propertyname, object o)
        {
            // Only the row index goes to InvCodeChanged; the rule reads the new code from the
            // detail table itself, not from propertyname or o.
            SelsaRo.U8.EX.Framework.Rule.Inventory cinvcode = new SelsaRo.U8.EX.Framework.Rule.Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext,
                        this.GetInventoryIBF());
            cinvcode.InvCodeChanged(row);
        }

        /// <summary>
        /// 价格计算
        /// </summary>
        private void PriceCalculate(DetailPropertyChangedArgs arg)
        {
            // A new price rule is built on every call and gets the row, property name and new
            // value from the argument; it keeps no state between calls.
            SelsaRo.U8.EX.Framework.Rule.PriceCalculate pricecalculate = new SelsaRo.U8.EX.Framework.Rule.PriceCalculate(headerTable, detailTable, LoginProductContext.ProductContext.calledContext);
            pricecalculate.PriceCalculation(arg.Row, arg.PropertyName, arg.NewValue);
        }

        /// <summary>
        /// 订单完成日期检查函数,在审核和执行时调用
        /// </summary>
        /// <param name="Row"></param>
        private void CheckComplateDate(int row)
        {
            // Passes both tables and the row to the shared completion-date check.
            OrderCommonRule.ComplateDateCheck(headerTable, detailTable, row);
        }

        /// <summary>
        /// Empty override: no price recalculation happens here when data comes from a source
        /// voucher.
        /// </summary>
        protected override void ReCaculatePrice(Task task, UFDataView sourceData)
        {
        }
        #region 换算率处理

        /// <summary>
        /// 通过浏览框设置计量单位后进行换算
        /// 
        /// 对换算率进行处理；
        /// 含量、含率复合单位换算;
        /// <param name="propertyname"    >
        /// propertyname=="cComunitCode"  传过来的cInvCode1  
        /// </param
        ///
        /// propertyname=="iInvExchRate"
        /// propertyname=="cInvMInUnit"
        /// propertyname=="cInvMDefUnit"
        /// </summary>
        private void ComUnitConvert(int row, string propertyname, object v)
        {
            // Unit conversion needs only the detail table; the rule reads and writes the row's
            // unit and quantity columns there.
            SelsaRo.U8.EX.Framework.Rule.ComUnitConvertion comConvert = new SelsaRo.U8.EX.Framework.Rule.ComUnitConvertion(detailTable, LoginProductContext.ProductContext.calledContext);
            comConvert.Calculate(row, propertyname, v);
        }

        #endregion

        #region 佣金处理

        /// <summary>
        /// 佣金金额计算
        /// </summary>
        private void ComissionCalculate(int row, string propertyname, object v)
        {
            SelsaRo.U8.EX.Framework.Rule.Commission commission = new SelsaRo.U8.EX.Framework.Rule.Commission(headerTable, detailTable, LoginProductContext.ProductContext.calledContext);
            // A row of -1 means header-level commission; HeaderPropertyChanged and
            // OnHeaderColumnChanged pass -1, and detail changes pass a real row index to
            // CommissionDetailCalculate.
            if (row == -1) { commission.ComissionCalculate(propertyname, v); return; }
            commission.CommissionDetailCalculate(row, propertyname, v);
        }

        #endregion

        #region 包装件信息处理函数
        /// <summary>
        /// 处理包装件信息的各个字段
        /// </summary>
        /// <param name="Row"></param>
        /// <param name="ColumnName"></param>
        /// <param name="ProposedValue"></param>
        private void CalculatePackParameter(UFDataRow Row, string ColumnName, object ProposedValue)
        {
            // Works on the one row passed in, not on a row index, and hands the proposed value to
            // the package rule.
            SelsaRo.U8.EX.Framework.Rule.PackParameter packparam = new SelsaRo.U8.EX.Framework.Rule.PackParameter(Row, LoginProductContext.ProductContext.calledContext);
            packparam.PackParameterChanged(ColumnName, ProposedValue);
        }


        #endregion

        #region 项目大类

        /// <summary>
        /// 项目大类改变后的处理
        /// </summary>
        private void ItemClassChanged(int Row, string ColumnName, object ProposedValue)
        {
            // Only the row index reaches the item-class rule; ColumnName and ProposedValue are not
            // passed.
            SelsaRo.U8.EX.Framework.Rule.ItemClass itemclass = new SelsaRo.U8.EX.Framework.Rule.ItemClass(this.detailTable);
            itemclass.ItemClassChanged(Row);
        }

        #endregion

        #region 引用时设置过滤的值，如表头主辅币类型 + 有效日期

        /// <summary>
        /// 参照处理
        /// </summary>
        /// <param name="login"></param>
        /// <param name="_data"></param>
        /// <param name="f"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public override string Reference(clsLogin login, UFDataSet _data, FieldInfo f, int style)
        {
            // Result fields requested from the reference wrapper; which ones are added depends on
            // the field and on the task's refer flag.
            BizFields fields = new BizFields();
            //仓库档案支持维护多计量单位管理方式的管理,需要用到引用结果
            if (f.FieldName == "coutwhname")
            {
                try
                {
                    bool refer = true;
                    // With no refer entry in the task, this is the first call: the default result
                    // type is requested and the style is forced to master-detail. When refer is
                    // present and false, the multi-unit management result type is requested. When
                    // it is true, no extra field is added.
                    if (this.Task.Contains("refer"))
                    {
                        // Convert.ToBoolean throws if the stored refer value cannot be read as a
                        // boolean.
                        refer = Convert.ToBoolean(this.Task.GetProperty("refer"));
                        if (!refer)
                        {
                            fields.Add(new OutBizFieldInfo((int)EXReferenceWrapper.WhareResultType.resultMultiUnitManageType));
                        }
                    }
                    else//refer没有值,代表第一次调用
                    {
                        fields.Add(new OutBizFieldInfo((int)EXReferenceWrapper.WhareResultType.resultDefault));
                        style = (int)UFReferenceStyle.Refer_ShowMasterDetail;
                    }
                    Refer = new EXReferenceWrapper(login, _data);
                    Refer.EXPriceReference(ref f, style, fields, (int)DomainQueryRightType.VENDOR);
                    // After the wrapper fills the referenced values, the cell change is announced
                    // on the same data set, and the task returns "OK".
                    base.NotifyCellChange(_data);
                    return "OK";
                }
                catch (NoMatchingContentException e)
                {
                    // A no-match result from the reference is wrapped as the common ReferenceFail
                    // business error, keeping the original exception as its inner cause.
                    UFBizException _e = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes",
                        "", "SelsaRo.U8.EX.Common.ReferenceFail", e);//参照失败
                    throw _e;
                }
            }
            else if (f.FieldName == "cincode" || f.FieldName == "cbatch")
            {
                try
                {
                    //批号存在金额为0数量>0被冻结的库存，此处需要自动弹出对话框供参照 在物料中调用启用
                    if (!this.Task.Contains("refer"))//refer没有值,代表第一次调用
                    {
                        // Batch and place-of-origin references use the same first-call rule as the
                        // warehouse, but with no multi-unit branch: later calls add no result
                        // fields.
                        fields.Add(new OutBizFieldInfo((int)EXReferenceWrapper.WhareResultType.resultDefault));
                        style = (int)UFReferenceStyle.Refer_ShowMasterDetail;
                    }
                    Refer = new EXReferenceWrapper(login, _data);
                    Refer.EXPriceReference(ref f, style, fields, (int)DomainQueryRightType.VENDOR);
                    base.NotifyCellChange(_data);
                    return "OK";
                }
                catch (NoMatchingContentException e)
                {
                    UFBizException _e = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes",
                        "", "SelsaRo.U8.EX.Common.ReferenceFail", e);//参照失败
                    throw _e;
                }
            }
            else
            {
                // Any other field uses the base reference handling unchanged.
                return base.Reference(login, _data, f, style);
            }
        }
        #endregion

        #region 取得不需要作参照情况处理的字段
        protected override FieldInfoList GetNotReferenceCheckFields()
        {
            // Built once and then reused, so later edits to the returned list persist for the life
            // of the controller.
            if (_notReferenceCheckFields == null)
            {
                _notReferenceCheckFields = new FieldInfoList();
                _notReferenceCheckFields.Add(new FieldInfo("UnconsignmentDetail", "cbatch"));
            }
            return _notReferenceCheckFields;
        }



        #endregion
        #region 取得参照外采销售订单作特殊处理的字段
        /// <summary>
        /// 取得参照外采销售订单作特殊处理的字段
        /// </summary>
        protected override FieldInfoList ReferenceFields
        {
            get
            {
                // Built on first access and cached, like the list above; the header and detail
                // entries both use the section table names.
                if (_referenceFields == null)
                {
                    _referenceFields = new FieldInfoList();
                    #region 表头
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cgatheringplan"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cgatheringplanname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cinsurancevenname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cdepname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cpersonname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cstname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "ccusname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "ccusabbname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cexch_name"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cssname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cscname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "ctportname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "caportname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "csportname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cincotermcode"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cpayname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "csvenname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cshipvenname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "ctmname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cshippersonname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "ccbvenname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cfreightvenname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cprocessdepname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "cprocesspersonname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "ccbvenname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "ccbvencode"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentHeader", "ccomvenname"));
                    #endregion
                    #region 表体
                    _referenceFields.Add(new FieldInfo("UnconsignmentDetail", "cinvcode"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentDetail", "cinvname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentDetail", "ccusinvcode"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentDetail", "csacomunitname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentDetail", "coutwhname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentDetail", "citem_class"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentDetail", "citem_cname"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentDetail", "cbatch"));
                    _referenceFields.Add(new FieldInfo("UnconsignmentDetail", "cincode"));
                    #endregion
                }
                return _referenceFields;
            }
        }
        protected override void BeforeRefer(string SourceObjectID, string DestObjectID)
        {
            // Before a new reference, the row behind each view entry is removed from the detail
            // table, so the referenced rows are not added to old ones.
            foreach (UFDataRowView _detailDataRowView in detailView)
            {
                detailTable.Rows.Remove(_detailDataRowView.Row);
            }
        }
        #endregion
        #region 取得单据编号的字段名
        protected override string GetVoucherCodeField(string SourceObjectID, string DestObjectID)
        {
            // An exact, case-sensitive match on EX23 selects cgeneralordercode; every other
            // source, including a lower-case ex23, gets ccode.
            if (SourceObjectID == "EX23")
            {
                return "cgeneralordercode";
            }
            else
            {
                return "ccode";
            }
        }
        #endregion
        #region 取得参照生单时，单据表头需要生成的字段
        /// <summary>
        /// 取得参照生单时，生单目标的表头需要生成的字段
        /// </summary>
        /// <param name="SourceObjectID">源对象ID（来源单据）</param>
        /// <param name="DestObjectID">目标对象ID（当前单据）</param>
        /// <returns>Dictionary(key:源表字段，value:目标表字段)</returns>
        protected override Hashtable GetHeaderGenerateFields(string SourceObjectID, string DestObjectID)
        {
            // Keys in these maps are columns of this voucher and values are source columns.
            // guid_source, cordercuscode and fquantity appear as keys and are read from this
            // voucher's tables elsewhere in the class. A case-insensitive EX23 match picks the
            // first helper set.
            Hashtable headerGenerateFields = new Hashtable();
            if (SourceObjectID.ToLower() == "ex23")
            {
                // Each helper adds distinct keys; Hashtable.Add throws on a duplicate key, so a
                // column must not be added by two helpers in one branch.
                SetCommonFields(headerGenerateFields);
                SetReceiveFields(headerGenerateFields);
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
                SetCommisionFields(headerGenerateFields);
                SetCompanyFields(headerGenerateFields);
                SetContainerFields(headerGenerateFields);
                SetGernalOverFlowFields(headerGenerateFields);
                SetHeaderDefineFields(headerGenerateFields);
            }
            else
            {
                // Non-EX23 sources use the "1" helpers, whose common set also copies shipping,
                // customs and invoice columns and fstatsummoney.
                SetCommonFields1(headerGenerateFields);
                SetReceiveFields1(headerGenerateFields);
                SetDepartFields1(headerGenerateFields);
                SetPersonFields1(headerGenerateFields);
                SetTradeModeFields1(headerGenerateFields);
                SetBusTypeFields1(headerGenerateFields);
                SetSaleStyleFields1(headerGenerateFields);
                SetCustomerFields1(headerGenerateFields);
                SetOrderCustomerFields1(headerGenerateFields);
                SetIncotermFields1(headerGenerateFields);
                SetExchangeFields1(headerGenerateFields);
                SetSettleStyleFields1(headerGenerateFields);
                SetPayStyleFields1(headerGenerateFields);
                SetShippingChoiceFields1(headerGenerateFields);
                SetShipPortFields1(headerGenerateFields);
                SetArrivePortFields1(headerGenerateFields);
                SetTransPortFields1(headerGenerateFields);
                SetShipVendorFields1(headerGenerateFields);
                SetShipCompanyFields1(headerGenerateFields);
                SetCommisionFields1(headerGenerateFields);
                SetCompanyFields1(headerGenerateFields);
                SetContainerFields1(headerGenerateFields);
                SetGernalOverFlowFields1(headerGenerateFields);
                SetHeaderDefineFields1(headerGenerateFields);
            }
            return headerGenerateFields;

        }
        #endregion
        #region 设置收货信息字段
        private void SetReceiveFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("creceiveaddress", "creceiveaddress");
            headerGenerateFields.Add("creceivecompany", "creceivecompany");
            headerGenerateFields.Add("creceiveperson", "creceiveperson");
            // The container quantity is copied together with the receiving details.
            headerGenerateFields.Add("fcontainerqty", "fcontainerqty");
        }
        #endregion
        #region 设置公共信息字段
        private void SetCommonFields(Hashtable headerGenerateFields)
        {
            // For an EX23 source, the source's ccode becomes this voucher's cgeneralordercode, the
            // field that GetVoucherCodeField names for EX23.
            headerGenerateFields.Add("cgeneralordercode", "ccode");
            headerGenerateFields.Add("ccusordercode", "ccusordercode");
            headerGenerateFields.Add("cprocesscode", "cprocesscode");
            headerGenerateFields.Add("cprocessname", "cprocessname");
            headerGenerateFields.Add("processguid", "processguid");
            headerGenerateFields.Add("dlastedshippingdate", "dlastedshippingdate");
            headerGenerateFields.Add("cmemos", "cmemos");
            headerGenerateFields.Add("cinvgeneraldesc", "cinvgeneraldesc");
            headerGenerateFields.Add("fgeneraltaxrate", "fgeneraltaxrate");
            headerGenerateFields.Add("bcanchangeprice", "bcanchangeprice");
            headerGenerateFields.Add("icanchangepriceid", "icanchangepriceid");
            headerGenerateFields.Add("ffobsummoney", "ffobsummoney");
            headerGenerateFields.Add("fnatfobsummoney", "fnatfobsummoney");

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
        }
        #endregion
        #region 设置部门信息字段

        private void SetDepartFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cdepcode", "cdepcode");
            headerGenerateFields.Add("cdepname", "cdepname");
        }
        #endregion

        #region 设置人员信息字段
        private void SetPersonFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cpersoncode", "cpersoncode");
            headerGenerateFields.Add("cpersonname", "cpersonname");
        }
        #endregion

        #region 设置交易方式信息字段
        private void SetTradeModeFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("ctmcode", "ctmcode");
            headerGenerateFields.Add("ctmname", "ctmname");
            headerGenerateFields.Add("itmid", "itmid");
        }
        #endregion

        #region 设置业务类型信息字段
        private void SetBusTypeFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cbustype", "cbustype");
            headerGenerateFields.Add("ibustypeid", "ibustypeid");
        }
        #endregion
        #region 设置销售类型信息字段
        private void SetSaleStyleFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cstname", "cstname");
            headerGenerateFields.Add("cstcode", "cstcode");
        }
        #endregion
        /// <summary>
        /// Ato模式信息字段
        /// </summary>
        /// <param name="detailGenerateFields"></param>
        private void SetAtoFields(Hashtable detailGenerateFields)
        {
            // Although declared among the header helpers, both Ato helpers are called only from
            // GetDetailGenerateFields, so these keys are detail columns.
            detailGenerateFields.Add("iconfigstatusid", "iconfigstatusid");
            detailGenerateFields.Add("cconfigstatus", "cconfigstatus");
            detailGenerateFields.Add("icusbomid", "icusbomid");
        }

        /// <summary>
        /// Ato模式信息字段
        /// </summary>
        /// <param name="detailGenerateFields"></param>
        private void SetAtoFields1(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("iconfigstatusid", "iconfigstatusid");
            detailGenerateFields.Add("cconfigstatus", "cconfigstatus");
            detailGenerateFields.Add("icusbomid", "icusbomid");
        }

        #region 设置客户信息字段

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
            headerGenerateFields.Add("ccusdefine16", "ccusdefine16");
        }
        #endregion

        #region 设置最终客户信息字段
        private void SetOrderCustomerFields(Hashtable headerGenerateFields)
        {
            // End-customer fields are filled from the same source customer columns as ccuscode and
            // friends; a Hashtable allows repeated values, only keys must be unique.
            headerGenerateFields.Add("cordercuscode", "ccuscode");
            headerGenerateFields.Add("cordercusabbname", "ccusabbname");
            headerGenerateFields.Add("cordercusenname", "ccusenname");
            headerGenerateFields.Add("cordercusname", "ccusname");
        }
        #endregion
        #region 设置贸易术语信息字段
        private void SetIncotermFields(Hashtable headerGenerateFields)
        {
            // The incoterm code, remark and id are copied together, so the three stay consistent.
            headerGenerateFields.Add("cincotermcode", "cincotermcode");
            headerGenerateFields.Add("cincotermremark", "cincotermremark");
            headerGenerateFields.Add("iincotermid", "iincotermid");
        }
        #endregion
        #region 设置币种信息字段
        private void SetExchangeFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cexch_code", "cexch_code");
            headerGenerateFields.Add("cexch_name", "cexch_name");
        }
        #endregion
        #region 设置结算方式信息字段
        private void SetSettleStyleFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csscode", "csscode");
            headerGenerateFields.Add("cssname", "cssname");
        }
        #endregion
        #region 设置付款条件信息字段
        private void SetPayStyleFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cpaycode", "cpaycode");
            headerGenerateFields.Add("cpayname", "cpayname");
        }
        #endregion
        #region 设置运输方式信息字段
        private void SetShippingChoiceFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csccode", "csccode");
            headerGenerateFields.Add("cscname", "cscname");
            headerGenerateFields.Add("itransportid", "itransportid");
            // Transport and batch-shipping enum values are copied along with their ids; ctransport
            // and cbatchshipping are also in _enumList.
            headerGenerateFields.Add("ctransport", "ctransport");
            headerGenerateFields.Add("ibatchshippingid", "ibatchshippingid");
            headerGenerateFields.Add("cbatchshipping", "cbatchshipping");
            headerGenerateFields.Add("ccusoaddress", "ccusoaddress");
        }
        #endregion
        #region 设置装货港信息字段
        private void SetShipPortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("isportid", "isportid");
            headerGenerateFields.Add("csportcode", "csportcode");
            headerGenerateFields.Add("csportname", "csportname");
            headerGenerateFields.Add("csportenglish", "csportenglish");
        }

        #endregion

        #region 设置目的港信息字段
        private void SetArrivePortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("iaportid", "iaportid");
            headerGenerateFields.Add("caportcode", "caportcode");
            headerGenerateFields.Add("caportname", "caportname");
            headerGenerateFields.Add("caportenglish", "caportenglish");
        }
        #endregion
        #region 设置转运港信息字段
        private void SetTransPortFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("itportid", "itportid");
            headerGenerateFields.Add("ctportcode", "ctportcode");
            headerGenerateFields.Add("ctportname", "ctportname");
            headerGenerateFields.Add("ctportenglish", "ctportenglish");
        }
        #endregion
        #region 设置发运商信息字段
        private void SetShipVendorFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csvencode", "csvencode");
            headerGenerateFields.Add("csvenname", "csvenname");
        }
        #endregion
        #region 设置船公司信息字段
        private void SetShipCompanyFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cshipvencode", "cshipvencode");
            headerGenerateFields.Add("cshipvenname", "cshipvenname");
        }
        #endregion
        #region 设置佣金信息字段
        private void SetCommisionFields(Hashtable headerGenerateFields)
        {
            // Header commission amount, rate and remark are copied as entered on the source.
            headerGenerateFields.Add("fgeneralcommoney", "fgeneralcommoney");
            headerGenerateFields.Add("fgeneralcomrate", "fgeneralcomrate");
            headerGenerateFields.Add("fgeneralcomremark", "fgeneralcomremark");
        }
        #endregion
        #region 设置公司信息字段
        private void SetCompanyFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cunitenglish", "cunitenglish");
            headerGenerateFields.Add("cengaddress1", "cengaddress1");
            headerGenerateFields.Add("cengaddress2", "cengaddress2");
            headerGenerateFields.Add("cengaddress3", "cengaddress3");
            headerGenerateFields.Add("cengaddress4", "cengaddress4");
            headerGenerateFields.Add("cunittel", "cunittel");
        }
        #endregion
        #region 设置箱型信息字段
        private void SetContainerFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("ccontainersize", "ccontainersize");
        }
        #endregion
        #region 设置溢短装政策信息字段

        private void SetGernalOverFlowFields(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("fgeneraloverflowrange", "fgeneraloverflowrange");
            headerGenerateFields.Add("fgeneraloverflowitem", "fgeneraloverflowitem");
        }
        #endregion
        #region 设置表头自定义项信息字段
        private void SetHeaderDefineFields(Hashtable headerGenerateFields)
        {
            // All sixteen header defined fields map one to one.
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
        #endregion

        //发货单
        #region 设置收货信息字段
        private void SetReceiveFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("creceiveaddress", "creceiveaddress");
            headerGenerateFields.Add("creceivecompany", "creceivecompany");
            headerGenerateFields.Add("creceiveperson", "creceiveperson");
            headerGenerateFields.Add("fcontainerqty", "fcontainerqty");
        }
        #endregion
        #region 设置公共信息字段
        private void SetCommonFields1(Hashtable headerGenerateFields)
        {
            // Unlike the EX23 branch, both cgeneralordercode and ccode are copied straight across
            // from a same-named source column.
            headerGenerateFields.Add("cgeneralordercode", "cgeneralordercode");
            headerGenerateFields.Add("ccode", "ccode");
            headerGenerateFields.Add("ccusordercode", "ccusordercode");
            headerGenerateFields.Add("cprocesscode", "cprocesscode");
            headerGenerateFields.Add("cprocessname", "cprocessname");
            headerGenerateFields.Add("processguid", "processguid");
            // The header total is carried over for non-EX23 sources; the EX23 common set does not
            // include it.
            headerGenerateFields.Add("fstatsummoney", "fstatsummoney");//增加合计金额
            headerGenerateFields.Add("dlastedshippingdate", "dlastedshippingdate");
            headerGenerateFields.Add("cmemos", "cmemos");
            headerGenerateFields.Add("cinvgeneraldesc", "cinvgeneraldesc");
            headerGenerateFields.Add("fgeneraltaxrate", "fgeneraltaxrate");
            headerGenerateFields.Add("bcanchangeprice", "bcanchangeprice");
            headerGenerateFields.Add("icanchangepriceid", "icanchangepriceid");
            headerGenerateFields.Add("cshipno", "cshipno");
            headerGenerateFields.Add("csono", "csono");
            headerGenerateFields.Add("dconsignmentdate", "dconsignmentdate");
            headerGenerateFields.Add("dendbrokerdate", "dendbrokerdate");
            headerGenerateFields.Add("darrivedate", "darrivedate");
            headerGenerateFields.Add("cboxdesc", "cboxdesc");
            headerGenerateFields.Add("cblno", "cblno");
            headerGenerateFields.Add("ccontainer", "ccontainer");
            headerGenerateFields.Add("cinvoicecode", "cinvoicecode");
            headerGenerateFields.Add("capprovalno", "capprovalno");
            headerGenerateFields.Add("ffobsummoney", "ffobsummoney");
            headerGenerateFields.Add("fnatfobsummoney", "fnatfobsummoney");
            headerGenerateFields.Add("ccancelno", "ccancelno");
            headerGenerateFields.Add("ccbvencode", "ccbvencode");
            headerGenerateFields.Add("ccbvenname", "ccbvenname");
            headerGenerateFields.Add("cshippersoncode", "cshippersoncode");
            headerGenerateFields.Add("cshippersonname", "cshippersonname");
            headerGenerateFields.Add("cfreightvencode", "cfreightvencode");
            headerGenerateFields.Add("cfreightvenname", "cfreightvenname");
        }


        private void SetMoneyFields1(Hashtable headerGenerateFields)
        {
            // Maps the foreign and local header sum columns one to one.
            headerGenerateFields.Add("fsummoney", "fsummoney");
            headerGenerateFields.Add("fnatsummoney", "fnatsummoney");
        }
        #endregion
        #region 设置部门信息字段

        private void SetDepartFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cdepcode", "cdepcode");
            headerGenerateFields.Add("cdepname", "cdepname");
        }
        #endregion

        #region 设置人员信息字段
        private void SetPersonFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cpersoncode", "cpersoncode");
            headerGenerateFields.Add("cpersonname", "cpersonname");
        }
        #endregion
        #region 设置交易方式信息字段
        private void SetTradeModeFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("ctmcode", "ctmcode");
            headerGenerateFields.Add("ctmname", "ctmname");
            headerGenerateFields.Add("itmid", "itmid");
        }
        #endregion
        #region 设置业务类型信息字段
        private void SetBusTypeFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cbustype", "cbustype");
            headerGenerateFields.Add("ibustypeid", "ibustypeid");
        }
        #endregion
        #region 设置销售类型信息字段
        private void SetSaleStyleFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cstname", "cstname");
            headerGenerateFields.Add("cstcode", "cstcode");
        }
        #endregion



        #region 设置客户信息字段

        private void SetCustomerFields1(Hashtable headerGenerateFields)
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
        #endregion

        #region 设置最终客户信息字段
        private void SetOrderCustomerFields1(Hashtable headerGenerateFields)
        {
            // Same end-customer mapping as for EX23: the source's customer columns fill the
            // order-customer fields.
            headerGenerateFields.Add("cordercuscode", "ccuscode");
            headerGenerateFields.Add("cordercusabbname", "ccusabbname");
            headerGenerateFields.Add("cordercusenname", "ccusenname");
            headerGenerateFields.Add("cordercusname", "ccusname");
        }
        #endregion
        #region 设置贸易术语信息字段
        private void SetIncotermFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cincotermcode", "cincotermcode");
            headerGenerateFields.Add("cincotermremark", "cincotermremark");
            headerGenerateFields.Add("iincotermid", "iincotermid");
        }
        #endregion
        #region 设置币种信息字段
        private void SetExchangeFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cexch_code", "cexch_code");
            headerGenerateFields.Add("cexch_name", "cexch_name");
        }
        #endregion
        #region 设置结算方式信息字段
        private void SetSettleStyleFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csscode", "csscode");
            headerGenerateFields.Add("cssname", "cssname");
        }
        #endregion
        #region 设置付款条件信息字段
        private void SetPayStyleFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cpaycode", "cpaycode");
            headerGenerateFields.Add("cpayname", "cpayname");
        }
        #endregion
        #region 设置运输方式信息字段
        private void SetShippingChoiceFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csccode", "csccode");
            headerGenerateFields.Add("cscname", "cscname");
            headerGenerateFields.Add("itransportid", "itransportid");
            headerGenerateFields.Add("ctransport", "ctransport");
            headerGenerateFields.Add("ibatchshippingid", "ibatchshippingid");
            headerGenerateFields.Add("cbatchshipping", "cbatchshipping");
            headerGenerateFields.Add("ccusoaddress", "ccusoaddress");
        }
        #endregion
        #region 设置装货港信息字段
        private void SetShipPortFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("isportid", "isportid");
            headerGenerateFields.Add("csportcode", "csportcode");
            headerGenerateFields.Add("csportname", "csportname");
            headerGenerateFields.Add("csportenglish", "csportenglish");
        }

        #endregion
        #region 设置目的港信息字段
        private void SetArrivePortFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("iaportid", "iaportid");
            headerGenerateFields.Add("caportcode", "caportcode");
            headerGenerateFields.Add("caportname", "caportname");
            headerGenerateFields.Add("caportenglish", "caportenglish");
        }
        #endregion
        #region 设置转运港信息字段
        private void SetTransPortFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("itportid", "itportid");
            headerGenerateFields.Add("ctportcode", "ctportcode");
            headerGenerateFields.Add("ctportname", "ctportname");
            headerGenerateFields.Add("ctportenglish", "ctportenglish");
        }
        #endregion
        #region 设置发运商信息字段
        private void SetShipVendorFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("csvencode", "csvencode");
            headerGenerateFields.Add("csvenname", "csvenname");
        }
        #endregion
        #region 设置船公司信息字段
        private void SetShipCompanyFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cshipvencode", "cshipvencode");
            headerGenerateFields.Add("cshipvenname", "cshipvenname");
        }
        #endregion
        #region 设置佣金信息字段
        private void SetCommisionFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("fgeneralcommoney", "fgeneralcommoney");
            headerGenerateFields.Add("fgeneralcomrate", "fgeneralcomrate");
            headerGenerateFields.Add("fgeneralcomremark", "fgeneralcomremark");
        }
        #endregion
        #region 设置公司信息字段
        private void SetCompanyFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("cunitenglish", "cunitenglish");
            headerGenerateFields.Add("cengaddress1", "cengaddress1");
            headerGenerateFields.Add("cengaddress2", "cengaddress2");
            headerGenerateFields.Add("cengaddress3", "cengaddress3");
            headerGenerateFields.Add("cengaddress4", "cengaddress4");
            headerGenerateFields.Add("cunittel", "cunittel");

        }
        #endregion
        #region 设置箱型信息字段
        private void SetContainerFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("ccontainersize", "ccontainersize");
        }
        #endregion
        #region 设置溢短装政策信息字段

        private void SetGernalOverFlowFields1(Hashtable headerGenerateFields)
        {
            headerGenerateFields.Add("fgeneraloverflowrange", "fgeneraloverflowrange");
            headerGenerateFields.Add("fgeneraloverflowitem", "fgeneraloverflowitem");
        }
        #endregion
        #region 设置表头自定义项信息字段
        private void SetHeaderDefineFields1(Hashtable headerGenerateFields)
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
        #endregion
        #endregion

        #region 取得生单时需要生成的字段(表体)
        /// <summary>
        /// 取得生单时需要生成的字段(表体)
        /// </summary>
        /// <param name="SourceObjectID">源对象ID（来源单据）</param>
        /// <param name="DestObjectID">目标对象ID（当前单据）</param>
        /// <returns>Dictionary(key:源表字段，value:目标表字段)</returns>
        protected override Hashtable GetDetailGenerateFields(string SourceObjectID, string DestObjectID, Task task)
        {
            // Same key/value direction as the header map: this voucher's detail columns as keys,
            // source columns as values. ex23 is compared case-insensitively here.
            Hashtable detailGenerateFields = new Hashtable();
            if (SourceObjectID.ToLower() == "ex23")
            {
                SetOrderDetailData(detailGenerateFields);
                SetCustomInventoryData(detailGenerateFields);
                SetInventoryData(detailGenerateFields);
                SetOutWhareData(detailGenerateFields);
                SetComUnitData(detailGenerateFields);
                SetSaleComUnitData(detailGenerateFields);
                SetQuantifyData(detailGenerateFields);
                SetPackageData(detailGenerateFields);
                SetPriceData(detailGenerateFields);
                SetCommisionData(detailGenerateFields);
                SetChangeData(detailGenerateFields);
                SetFobData(detailGenerateFields);
                SetItemData(detailGenerateFields);
                SetReferRelation(detailGenerateFields);
                SetCommonDetailData(detailGenerateFields);
                // The Ato configuration fields are copied for both source kinds, through identical
                // helpers.
                SetAtoFields(detailGenerateFields);
                SetDetailDefine(detailGenerateFields);
            }
            else
            {
                SetOrderDetailData1(detailGenerateFields);
                SetCustomInventoryData1(detailGenerateFields);
                SetInventoryData1(detailGenerateFields);
                SetOutWhareData1(detailGenerateFields);
                // Only non-EX23 sources add the batch, production date, shelf-life and origin
                // columns, which are the same columns GetCellEditState checks on rows whose source
                // is not ex23.
                SetWhareInformationData1(detailGenerateFields);
                SetComUnitData1(detailGenerateFields);
                SetSaleComUnitData1(detailGenerateFields);
                SetQuantifyData1(detailGenerateFields);
                SetPackageData1(detailGenerateFields);
                SetPriceData1(detailGenerateFields);
                SetCommisionData1(detailGenerateFields);
                SetChangeData1(detailGenerateFields);
                SetFobData1(detailGenerateFields);
                SetItemData1(detailGenerateFields);
                SetReferRelation1(detailGenerateFields);
                SetCommonDetailData1(detailGenerateFields);
                SetAtoFields1(detailGenerateFields);
                SetDetailDefine1(detailGenerateFields);
            }
            return detailGenerateFields;
        }
        #region 设置表体自定义项

        private void SetDetailDefine(Hashtable detailGenerateFields)
        {
            // Detail defined fields cdefine22 to cdefine37 map one to one.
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

        private void SetDetailDefine1(Hashtable detailGenerateFields)
        {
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


        protected override void AfterCopyLine()
        {
            if (this.detailView.Count >= 1)
            {

                // The fquantity change is replayed on the last detail row, and ffreight,
                // finsurance and fcommoney on row 0. Each call goes through this class's
                // DetailPropertyChanged, so each also reprices, refreshes the FOB amount and runs
                // ClearInCodeInfo.
                this.DetailPropertyChanged(new DetailPropertyChangedArgs("fquantity", this.detailView.Count - 1, this.GetDetailTablename(), this.detailView[this.detailView.Count - 1]["fquantity"], this._data));
                // Replaying the freight, insurance and commission of row 0 recomputes values that
                // depend on the row set.
                DetailPropertyChangedArgs e = new DetailPropertyChangedArgs("ffreight", 0, this.GetDetailTablename(), this.detailView[0]["ffreight"], this._data);
                this.DetailPropertyChanged(e);
                e = new DetailPropertyChangedArgs("finsurance", 0, this.GetDetailTablename(), this.detailView[0]["finsurance"], this._data);
                this.DetailPropertyChanged(e);
                e = new DetailPropertyChangedArgs("fcommoney", 0, this.GetDetailTablename(), this.detailView[0]["fcommoney"], this._data);
                this.DetailPropertyChanged(e);
            }
            // The base copy-line handling runs after the recalculation.
            base.AfterCopyLine();
        }
        protected override void AfterRemoveDetail()
        {
            // Totals are recalculated only if at least one row remains; removing the last row
            // skips it.
            if (this.detailView.Count >= 1)
            {

                // CalculateSummoney is passed as the property name with a null value on row 0, so
                // the price rule recomputes totals only.
                DetailPropertyChangedArgs e = new DetailPropertyChangedArgs("CalculateSummoney", 0, this.GetDetailTablename(), null, this._data);
                //移行时不要计算price
                e.GetNewPrice = false;
                // With GetNewPrice false, removing a row does not fetch new prices for the
                // remaining rows.
                this.PriceCalculate(e);
            }
            base.AfterRemoveDetail();
        }
        #region 表体相关字段

        #region 设置公共信息字段

        private void SetCommonDetailData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("cmemo", "cmemo");
            // Row memo and expected shipping date are copied as they are; the shipping date is
            // later checked against the voucher date in DetailPropertyChanged.
            detailGenerateFields.Add("dshippingdate", "dshippingdate");

        }
        #endregion

        #region 设置订单信息字段
        private void SetOrderDetailData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("irowno", "irowno");
            // The EX23 source's ccode and autoid become this row's cordercode and iorderautoid,
            // the link back to the source order row.
            detailGenerateFields.Add("cordercode", "ccode");
            detailGenerateFields.Add("iorderautoid", "autoid");
        }
        #endregion
        #region 设置客户商品编码和商品名称
        private void SetCustomInventoryData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ccusinvcode", "ccusinvcode");
            detailGenerateFields.Add("ccusinvname", "ccusinvname");
        }
        #endregion
        #region 设置商品信息字段
        private void SetInventoryData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("cinvcode", "cinvcode");
            detailGenerateFields.Add("csrpolicy", "csrpolicy");
            detailGenerateFields.Add("bspecialorder", "bspecialorder");
            detailGenerateFields.Add("cinvaddcode", "cinvaddcode");
            detailGenerateFields.Add("cinvname", "cinvname");
            detailGenerateFields.Add("cenglishname", "cenglishname");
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
            detailGenerateFields.Add("binvtype", "binvtype");
            // binvtype and bservice are copied so the warehouse edit check in GetCellEditState can
            // read them.
            detailGenerateFields.Add("bservice", "bservice");
            detailGenerateFields.Add("cciqcode", "cciqcode");
        }
        #endregion
        #region 设置出库仓库信息字段
        private void SetOutWhareData(Hashtable detailGenerateFields)
        {
            // The warehouse comes from the source's default warehouse columns, and the shelf-life
            // values from its upper-case IMASSDATE, IMASSUNITID and CMASSUNIT columns.
            detailGenerateFields.Add("coutwhcode", "cdefwarehouse");
            detailGenerateFields.Add("coutwhname", "cdefwarehousename");
            detailGenerateFields.Add("imassdate", "IMASSDATE");
            detailGenerateFields.Add("imassunitid", "IMASSUNITID");
            detailGenerateFields.Add("cmassunit", "CMASSUNIT");
        }
        #endregion

        #region 设置计量单位信息字段
        private void SetComUnitData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ccomunitname", "ccomunitname");
            detailGenerateFields.Add("ccomunitcode", "ccomunitcode");
            detailGenerateFields.Add("censingular", "censingular");
            detailGenerateFields.Add("cenplural", "cenplural");
            detailGenerateFields.Add("igrouptype", "igrouptype");
        }
        #endregion
        #region 设置销售计量单位信息字段
        private void SetSaleComUnitData(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("csacomunitcode", "csacomunitcode");
            detailGenerateFields.Add("csacomunitname", "csacomunitname");
            detailGenerateFields.Add("csaensingular", "csaensingular");
            detailGenerateFields.Add("csaenplural", "csaenplural");
        }
        #endregion
        #region 设置数量信息字段
        private void SetQuantifyData(
            Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("foverflowrange", "foverflowrange");
            // This row's fquantity is filled from the source's fsumsaleqty, not from a same-named
            // column.
            detailGenerateFields.Add("fquantity", "fsumsaleqty");
            detailGenerateFields.Add("fchangrate", "fchangrate");
            detailGenerateFields.Add("fnum", "fnum");
        }
        #endregion
        #region 设置包装件信息字段
        /// <summary>
        /// Adds nothing, so no package columns are copied from EX23.
        /// </summary>
        private void SetPackageData(
            Hashtable detailGenerateFields)
        {
        }
        #endregion
        #region 设置价格信息字段
        private void SetPriceData(
            Hashtable detailGenerateFields)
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
            // The discount columns kl, kl2, dk and dk2 are copied as they are; kl and kl2 are also
            // in the numeric check map.
            detailGenerateFields.Add("kl", "kl");
            detailGenerateFields.Add("kl2", "kl2");
            detailGenerateFields.Add("dk", "dk");
            detailGenerateFields.Add("dk2", "dk2");
            detailGenerateFields.Add("fdiscount", "fdiscount");
            detailGenerateFields.Add("fnatdiscount", "fnatdiscount");
            detailGenerateFields.Add("bpricecontailtax", "bpricecontailtax");
        }
        #endregion
        #region 设置佣金信息字段
        private void SetCommisionData(
            Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("icomcriterionid", "icomcriterionid");
            detailGenerateFields.Add("ccomcriterion", "ccomcriterion");
            detailGenerateFields.Add("ccomrule", "ccomrule");
            detailGenerateFields.Add("fcomrate", "fcomrate");
            detailGenerateFields.Add("fcommoney", "fcommoney");
            detailGenerateFields.Add("fnatcommoney", "fnatcommoney");
            detailGenerateFields.Add("fcomcoefficient", "fcomcoefficient");
        }
        #endregion
        #region 设置运保佣信息字段
        private void SetChangeData(
            Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("finsurance", "finsurance");
            detailGenerateFields.Add("fnatinsurance", "fnatinsurance");
            detailGenerateFields.Add("fnatfreight", "fnatfreight");
            detailGenerateFields.Add("ffreight", "ffreight");

        }
        #endregion
        #region 设置FOB信息字段
        private void SetFobData(
            Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ffobmoney", "ffobmoney");
            detailGenerateFields.Add("fnatfobmoney", "fnatfobmoney");
        }
        #endregion
        #region 设置类别信息字段
        private void SetItemData(
            Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("citem_class", "citem_class");
            detailGenerateFields.Add("citem_cname", "citem_cname");
            detailGenerateFields.Add("citemcode", "citemcode");
            detailGenerateFields.Add("citemname", "citemname");
        }
        #endregion
        #region 设置参照相关字段
        private void SetReferRelation(
            Hashtable detailGenerateFields)
        {
            // These three links are what GetCellEditState and _unconsignmentIsRefer test:
            // guid_source from the source guids, objectid_source from the source voucher type, and
            // ufts_source from its timestamp.
            detailGenerateFields.Add("guid_source", "guids");
            detailGenerateFields.Add("objectid_source", "cvouchtype");
            detailGenerateFields.Add("ufts_source", "ufts");
        }

        #endregion
        #endregion

        #region 设置表体相关字段--发货单


        #region 设置公共信息字段

        private void SetCommonDetailData1(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("cmemo", "cmemo");
            detailGenerateFields.Add("dshippingdate", "dshippingdate");

        }
        #endregion

        #region 设置订单信息字段
        private void SetOrderDetailData1(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("irowno", "irowno");
            // Non-EX23 sources already carry cordercode and iorderautoid, so they are copied under
            // the same names.
            detailGenerateFields.Add("cordercode", "cordercode");
            detailGenerateFields.Add("iorderautoid", "iorderautoid");
        }
        #endregion
        #region 设置客户商品编码和商品名称
        private void SetCustomInventoryData1(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ccusinvcode", "ccusinvcode");
            detailGenerateFields.Add("ccusinvname", "ccusinvname");
        }
        #endregion
        #region 设置商品信息字段
        private void SetInventoryData1(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("cinvcode", "cinvcode");
            detailGenerateFields.Add("csrpolicy", "csrpolicy");
            detailGenerateFields.Add("bspecialorder", "bspecialorder");
            detailGenerateFields.Add("cinvaddcode", "cinvaddcode");
            detailGenerateFields.Add("cinvname", "cinvname");
            detailGenerateFields.Add("cenglishname", "cenglishname");
            detailGenerateFields.Add("cinvstd", "cinvstd");
            detailGenerateFields.Add("bservice", "bservice");
            detailGenerateFields.Add("binvtype", "binvtype");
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
        }
        #endregion
        #region 设置出库仓库信息字段
        private void SetOutWhareData1(Hashtable detailGenerateFields)
        {
            // The warehouse is copied by its own code and name, not from a default warehouse
            // column.
            detailGenerateFields.Add("coutwhcode", "coutwhcode");
            detailGenerateFields.Add("coutwhname", "coutwhname");
        }
        #endregion

        #region 设置出库仓库信息字段
        private void SetWhareInformationData1(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("cbatch", "cbatch");
            detailGenerateFields.Add("dprodate", "dprodate");
            detailGenerateFields.Add("imassdate", "imassdate");
            detailGenerateFields.Add("imassunitid", "imassunitid");
            detailGenerateFields.Add("cmassunit", "cmassunit");
            detailGenerateFields.Add("dvdate", "dvdate");
            detailGenerateFields.Add("iinautoid", "iinautoid");
            detailGenerateFields.Add("cincode", "cincode");
        }
        #endregion
        #region 设置计量单位信息字段
        private void SetComUnitData1(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ccomunitname", "ccomunitname");
            detailGenerateFields.Add("ccomunitcode", "ccomunitcode");
            detailGenerateFields.Add("censingular", "censingular");
            detailGenerateFields.Add("cenplural", "cenplural");
            detailGenerateFields.Add("igrouptype", "igrouptype");
        }
        #endregion
        #region 设置销售计量单位信息字段
        private void SetSaleComUnitData1(Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("csacomunitcode", "csacomunitcode");
            detailGenerateFields.Add("csacomunitname", "csacomunitname");
            detailGenerateFields.Add("csaensingular", "csaensingular");
            detailGenerateFields.Add("csaenplural", "csaenplural");
        }
        #endregion
        #region 设置数量信息字段
        private void SetQuantifyData1(
            Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("foverflowrange", "foverflowrange");
            detailGenerateFields.Add("fquantity", "fsumsaleqty");
            detailGenerateFields.Add("fchangrate", "fchangrate");
            detailGenerateFields.Add("fnum", "fnum");
        }
        #endregion
        #region 设置包装件信息字段
        /// <summary>
        /// Adds nothing, so package columns are not copied from non-EX23 sources either.
        /// </summary>
        private void SetPackageData1(
            Hashtable detailGenerateFields)
        {
        }
        #endregion
        #region 设置价格信息字段
        private void SetPriceData1(
            Hashtable detailGenerateFields)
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
            detailGenerateFields.Add("bpricecontailtax", "bpricecontailtax");
        }
        #endregion
        #region 设置佣金信息字段
        private void SetCommisionData1(
            Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("icomcriterionid", "icomcriterionid");
            detailGenerateFields.Add("ccomcriterion", "ccomcriterion");
            detailGenerateFields.Add("ccomrule", "ccomrule");
            detailGenerateFields.Add("fcomrate", "fcomrate");
            detailGenerateFields.Add("fcommoney", "fcommoney");
            detailGenerateFields.Add("fnatcommoney", "fnatcommoney");
            detailGenerateFields.Add("fcomcoefficient", "fcomcoefficient");
        }
        #endregion
        #region 设置运保佣信息字段
        private void SetChangeData1(
            Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("finsurance", "finsurance");
            detailGenerateFields.Add("fnatinsurance", "fnatinsurance");
            detailGenerateFields.Add("fnatfreight", "fnatfreight");
            detailGenerateFields.Add("ffreight", "ffreight");

        }
        #endregion
        #region 设置FOB信息字段
        private void SetFobData1(
            Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("ffobmoney", "ffobmoney");
            detailGenerateFields.Add("fnatfobmoney", "fnatfobmoney");
        }
        #endregion
        #region 设置类别信息字段
        private void SetItemData1(
            Hashtable detailGenerateFields)
        {
            detailGenerateFields.Add("citem_class", "citem_class");
            detailGenerateFields.Add("citem_cname", "citem_cname");
            detailGenerateFields.Add("citemcode", "citemcode");
            detailGenerateFields.Add("citemname", "citemname");
        }
        #endregion
        #region 设置参照相关字段
        private void SetReferRelation1(
            Hashtable detailGenerateFields)
        {
            // The same three source-link columns are mapped for non-EX23 sources, so the edit
            // checks work the same way whatever the source.
            detailGenerateFields.Add("guid_source", "guids");
            detailGenerateFields.Add("objectid_source", "cvouchtype");
            detailGenerateFields.Add("ufts_source", "ufts");
        }

        #endregion
        #endregion

        #endregion

        #region 运费调度

        /// <summary>
        /// 跨领域运费时发货结算单运费调度功能
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.Task("FareOut")]
        public string FareOut()
        {
            try
            {
                // The fare task returns the object ID and both live tables through TaskResult.
                this.TaskResult.Add("objectId", "unconsignment");
                this.TaskResult.Add("FareHeader", this.headerTable);
                this.TaskResult.Add("FareDetail", this.detailTable);
                return "OK";
            }
            catch (Exception e)
            {
                // An exception is wrapped as FareOutErr and stored under ERROR, but the method
                // still returns "OK", so callers must check TaskResult for errors, not the return
                // value.
                UFBizException _e = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes",
                   "", "SelsaRo.U8.EX.Order.FareOutErr", e);
                this.TaskResult.AddError("ERROR", _e.Message);
                return "OK";
            }
        }

        #endregion
        #region 年月日数据取得
        /// <summary>
        /// 取得年月日数据
        /// </summary>
        /// <returns>DateCategoryId</returns>
        protected override string GetCategoryID()
        {
            // Fixed category identifier returned as this voucher's DateCategoryId.
            return "8877E65C-DE11-42E1-9F30-135FA03D8E23";
        }
        #endregion

        /// <summary>
        /// 取得数据源名称
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetDataSourceName()
        {
            // Maps each table name in the data set to the view it is read from; FaceMark and
            // SideMark are the tables SetDataToResult converts for display.
            Hashtable dataSourcename = new Hashtable();
            dataSourcename.Add(GetHeaderTableName(), "v_ex_unconsignment");
            dataSourcename.Add(GetDetailTablename(), "v_ex_unconsignmentdetail");
            dataSourcename.Add("FaceMark", "v_ex_mark_face");
            dataSourcename.Add("SideMark", "v_ex_mark_side");
            dataSourcename.Add("UnconsignmentList", "v_ex_unconsignmentlist");
            return dataSourcename;
        }

        #region 模块化

        protected override void BindingEvents()
        {
            // Handlers are removed before they are added, so calling BindingEvents again does not
            // attach a second copy of each handler.
            this.UnBindingEvents();

            // Tables that do not exist yet are skipped; the null checks leave the other table's
            // handlers bound.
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

            // This class's handlers are attached before the base binding runs.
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
            // Mirrors BindingEvents: this class's handlers are detached first, then the base ones.
            base.UnBindingEvents();
        }

        #region 表头列值改变事件

        protected virtual void OnHeaderColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Columns that GatheringPlanRule counts as accounting base-line dates get their
            // gathering info written to the voucher, separately from the switch below. A new
            // GatheringPlanBF with the login context is created for each such change.
            if (SelsaRo.U8.EX.Framework.Rule.GatheringPlanRule.BelongingToAccountingBaseLineDate(e.ColumnName))
            {
                SelsaRo.U8.EX.Framework.CommonArchives.BF.GatheringPlanBF gatheringPlanBF = new SelsaRo.U8.EX.Framework.CommonArchives.BF.GatheringPlanBF();
                LoginProductContext.SetContext(gatheringPlanBF);
                SelsaRo.U8.EX.Framework.Rule.GatheringPlanRule gatheringPlanRule = new SelsaRo.U8.EX.Framework.Rule.GatheringPlanRule(this.GetObjectID(), this._dataSet, LoginProductContext.ProductContext.calledContext, gatheringPlanBF, this.enumdata);
                gatheringPlanRule.SetGatheringInfoToVoucher(e.ColumnName, e.ProposedValue);
            }
            switch (e.ColumnName)
            {
                case "cgatheringplan"://账期方案'
                case "cgatheringplanname"://账期名称'
                case "dcreditstart"://账期起算日期'
                case "icreditdays"://账期'
                    // The plan, name, start date and days columns are applied through the same
                    // GatheringPlanRule call.
                    SelsaRo.U8.EX.Framework.CommonArchives.BF.GatheringPlanBF gatheringPlanBF = new SelsaRo.U8.EX.Framework.CommonArchives.BF.GatheringPlanBF();
                    LoginProductContext.SetContext(gatheringPlanBF);
                    SelsaRo.U8.EX.Framework.Rule.GatheringPlanRule gatheringPlanRule = new SelsaRo.U8.EX.Framework.Rule.GatheringPlanRule(this.GetObjectID(), this._dataSet, LoginProductContext.ProductContext.calledContext, gatheringPlanBF, this.enumdata);
                    gatheringPlanRule.SetGatheringInfoToVoucher(e.ColumnName, e.ProposedValue);
                    break;
                case "caportenglish":
                case "csportenglish":
                    this.SetIncotermRemark(e.ColumnName);
                    break;
                case "fsummoney":
                    // When fsummoney changes, its amount is written out in Chinese and English
                    // words; the English form uses the row's cexch_code. Header price and the
                    // statistics amounts are then recomputed.
                    e.Row["cchinesesummoney"] = SelsaRo.U8.EX.Framework.Rule.UpperCaseConvert.ConvertToChinese(e.ProposedValue.ToString());
                    e.Row["cenglishsummoney"] = SelsaRo.U8.EX.Framework.Rule.UpperCaseConvert.ConvertToEnglish(e.ProposedValue.ToString(), e.Row["cexch_code"].ToString());
                    this.PriceCalculate(-1, e.ColumnName, e.ProposedValue);
                    this.CalculateStatisticMoney();
                    break;
                case "cexch_code":
                    // A new currency code rewrites only the English words for the current
                    // fsummoney; an empty code leaves them unchanged.
                    if (e.ProposedValue.ToString() != string.Empty)
                        e.Row["cenglishsummoney"] = SelsaRo.U8.EX.Framework.Rule.UpperCaseConvert.ConvertToEnglish(e.Row["fsummoney"].ToString(), e.ProposedValue.ToString());
                    break;
                case "fexchrate":
                    // A new exchange rate reprices through row 0, recomputes header commission
                    // with row -1, and refreshes the statistics amounts, in that order.
                    this.PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, 0, e.ProposedValue, this._data));
                    this.ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    this.CalculateStatisticMoney();
                    break;
                case "ddate"://单据日期
                    this.CurrencyChanged(e.ColumnName, e.ProposedValue);
                    break;
                case "fgeneralcomrate":
                    ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                    // After a header commission-rate change, FOB money and the incoterm remark are
                    // refreshed after the commission.
                    this.SetFoBMoney();
                    //合计佣金率控制取单据日期的币种的币种小数位
                    this.SetIncotermRemark(e.ColumnName);
                    break;
                //中转费溢短装处理
                case "fgeneraloverflowrange"://'整单溢短装处理模式:6整单溢短装处理模式'
                    // Carries the header overflow range over to the detail rows through
                    // CarryOverFlowRange.
                    this.CarryOverFlowRange();
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 表头列值改变之前事件

        protected virtual void OnHeaderColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // No checks run while the recorder is undoing, so restoring an earlier value cannot be
            // rejected.
            if (this.recorder.Undoing == true) return;
            // Null or DBNull proposals are not checked, so clearing a value always passes the
            // negative check.
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value) return;
            CheckHeaderNegative(GetHeaderTableName(), e.ColumnName, e.ProposedValue);
        }
        #endregion

        #region 表体列值改变之前事件

        protected virtual void OnDetailColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            if (this.recorder.Undoing == true) return;
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value) return;
            // Detail values go through the same negative checker as header values, keyed by the
            // detail table name.
            CheckHeaderNegative(GetDetailTablename(), e.ColumnName, e.ProposedValue);
            switch (e.ColumnName)
            {
                case "ftaxprice"://'含税单价'
                case "fprice"://'无税单价'
                    // Unit price edits need price-change permission; the row index is worked out
                    // from the changing row in the detail table.
                    CheckChangPriceAuth(GetRowIndex(this.detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                    break;
                case "ffobmoney":
                    // The FOB amount is checked only when binvtype is set and is not PropFree;
                    // rows with no type or with that type skip the check.
                    if (e.Row["binvtype"] != DBNull.Value && Convert.ToInt32(e.Row["binvtype"]) != (int)EXEnumInvTypeAttribute.PropFree)
                    {
                        CommonRule.CheckNumNoGreaterThanZero(this.GetDetailTablename(), e.ColumnName, e.ProposedValue);
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 表体列值改变事件

        protected virtual void OnDetailColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            int index;
            switch (e.ColumnName)
            {
                case "ffreight":
                case "finsurance":
                    // The row index is looked up because ColumnChanged gives the row object, while
                    // the price rule needs an index.
                    index = GetRowIndex(this.detailTable, e.Row, VoucherSectionType.Detail);
                    PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, index, "QuotationDetail", e.Row[e.ColumnName], this._dataSet));
                    break;
                case "icomruleid":
                    if (e.Row["icomruleid"] != System.DBNull.Value)
                        e.Row["ccomrule"] = GetEnumDataValue("ex_comrule", Int16.Parse(e.Row["icomruleid"].ToString()));
                    break;
                case "fchangrate":
                    index = GetRowIndex(this.detailTable, e.Row, VoucherSectionType.Detail);
                    // A new unit rate runs the same trio as a quantity change: convert, recompute
                    // commission, then reprice as an fquantity change with the row's current
                    // quantity.
                    ComUnitConvert(index, e.ColumnName, e.ProposedValue);
                    ComissionCalculate(index, e.ColumnName, e.ProposedValue);
                    PriceCalculate(new DetailPropertyChangedArgs("fquantity", index, "UnconsignmentDetail", e.Row["fquantity"], _dataSet));
                    break;
                //状态
                case "iconfigstatusid":
                    if (e.Row["iconfigstatusid"] != System.DBNull.Value)
                        e.Row["cconfigstatus"] = GetEnumDataValue("ex_configstatus", Int16.Parse(e.Row["iconfigstatusid"].ToString()));
                    break;
                case "dvdate"://失效日期
                case "dprodate"://生产日期
                    // A change to either date recalculates the shelf-life values for that row.
                    this.CalculateMassDate(e.ColumnName, this.GetRowIndex(this.detailTable, e.Row, VoucherSectionType.Detail));
                    break;
                //货价
                case "ffobmoney":
                case "ftaxmoney":
                    // A change to the FOB amount or the taxed amount recomputes that row's
                    // commission.
                    ComissionCalculate(this.GetRowIndex(this.detailTable, e.Row, VoucherSectionType.Detail),
                        e.ColumnName, e.ProposedValue);
                    break;
                //单据直接录税率时 触发
                case "ftaxrate":
                    // A tax rate typed straight into a row reprices that row, using the proposed
                    // rate.
                    PriceCalculate(
                        new DetailPropertyChangedArgs(
                            e.ColumnName,
                            GetRowIndex(this.detailTable, e.Row, VoucherSectionType.Detail),
                            "UnconsignmentDetail",
                            e.ProposedValue,
                            this._data
                            ));
                    break;
                default:
                    break;

            }
        }
        #endregion

        #endregion

        #region 过滤条件
        /// <summary>
        /// 取得过滤条件对象
        /// </summary>
        /// <returns></returns>
        public override object CreateFS()
        {
            // The filter object is built over a login service from the current called context.
            LoginService loginService = new LoginService(LoginProductContext.ProductContext.calledContext);
            UnConsignmentFilterString filterString = new UnConsignmentFilterString(loginService);
            return filterString;
        }
        #endregion

    }
}
