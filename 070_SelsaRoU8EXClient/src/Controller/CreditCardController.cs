/*
 * Runs the client side of a two-table voucher. Header and detail rows sit in the shared _data set
 * as CreditHeader and CreditDetail. The controller loads the voucher, decides which cells may be
 * edited, and recalculates money, commission, unit, pack and volume values as cells change.
 * Initialize fills _data from the task (data passed in, a record id, or a default), and the task
 * methods marked with TaskAttribute then work on that same data set. Edits reach the recalculation
 * code through the property-changed methods and through the column-change handlers that
 * BindingEvents attaches to both tables. Filling from source objects "ex23" and "ex24" uses the
 * mapping tables below, detaches those handlers during the bulk copy, then recomputes header
 * totals and the header order code and resets detail cell edit states.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.CommonArchives.BF;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Memento;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.ServerInterface;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.UIProcess;
using U8Login;

using SystemOption = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 信用证VoucherController类，主要是设置一些业务需求的一些第三个层次扩展特性的地方
    /// </summary>
    public class CreditCardController : ComplexVoucherControllerBase
    {

        #region 定义字段
        /// <summary>
        /// Holds the instance last built by the QueryBF getter; it is overwritten on every read of
        /// that property, so nothing carries over between calls.
        /// </summary>
        private CreditQueryBF _QueryBF;
        private CreditBF _EditBF;
        /// <summary>
        /// Stays null until ReferenceFields is first read, and after that caches the list it
        /// builds.
        /// </summary>
        protected FieldInfoList _referenceFields = null;
        #endregion

        #region 属性
        /// <summary>
        /// Typed view of the shared _data set. The as-cast yields null when _data is not a Credit,
        /// and every use of creditHeader or creditDetail through it would then throw
        /// NullReferenceException.
        /// </summary>
        private Credit CCredit
        {
            get
            {
                return this._data as Credit;
            }
            set
            {
                this._data = value;
            }
        }
        /// <summary>
        /// 得到QueryBF的实例
        /// </summary>
        private CreditQueryBF QueryBF
        {
            get
            {
                // A new CreditQueryBF, with login context applied by CreateQueryBF, is made on
                // each access rather than reused.
                _QueryBF = (CreditQueryBF)CreateQueryBF();
                return _QueryBF;
            }
        }
        /// <summary>
        /// 得到EditBF的实例
        /// </summary>
        private CreditBF EditBF
        {
            get
            {
                // Like QueryBF, this builds a fresh CreditBF through CreateBF each time it is
                // read, so two uses in one method talk to two different instances.
                _EditBF = (CreditBF)CreateBF();
                return _EditBF;
            }
        }
        #endregion

        /// <summary>
        /// Set only in Initialize from the task's FILTERSTRING entry and handed back by
        /// GetFilterString. It stays the empty string when the task does not carry that key.
        /// </summary>
        private string FilterString = "";
        #region 构造函数
        /// <summary>
        /// The four handler delegates are built once here and kept in fields, so BindingEvents and
        /// UnBindingEvents attach and detach the same delegates. Pointing them at virtual On*
        /// methods lets a subclass change the reactions without touching the binding code.
        /// </summary>
        public CreditCardController()
        {
            detailColumnChanged = new UFDataColumnChangeEventHandler(OnDetailColumnChanged);
            headerColumnChanged = new UFDataColumnChangeEventHandler(OnHeaderColumnChanged);
            detailColumnChanging = new UFDataColumnChangeEventHandler(OnDetailColumnChanging);
            headerColumnChanging = new UFDataColumnChangeEventHandler(OnHeaderColumnChanging);
        }
        #endregion

        #region 处理数值数值精度的字段

        /// <summary>
        ///取得需要设置精度的项目名及具体的转换方式
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetNumCheckFields()
        {
            // Keys are column names from both the header (fcreditmoney, fexchrate,
            // fgeneralcomrate, fsummoney) and the detail rows, each paired with a NumControlType.
            // Hashtable.Add throws ArgumentException on a repeated key, so each column can appear
            // only once. Seven columns (fcreditmoney, fexchrate, kl, kl2, flength, fwidth,
            // fheight) get GreaterZero and the rest NoSmallZero.
            Hashtable checkFields = new Hashtable();
            //信用证金额
            checkFields.Add("fcreditmoney", NumControlType.GreaterZero);
            //汇率
            checkFields.Add("fexchrate", NumControlType.GreaterZero);
            //扣率
            checkFields.Add("kl", NumControlType.GreaterZero);
            //扣率2
            checkFields.Add("kl2",NumControlType.GreaterZero);
            //总佣金
            checkFields.Add("fgeneralcomrate", NumControlType.NoSmallZero);
            //总金额
            checkFields.Add("fsummoney", NumControlType.NoSmallZero);
            //佣金金额
            checkFields.Add("fcommoney", NumControlType.NoSmallZero);
            //佣金系数
            checkFields.Add("fcomcoefficient", NumControlType.NoSmallZero);
            //税率
            checkFields.Add("ftaxrate", NumControlType.NoSmallZero);
            //数量
            checkFields.Add("fquantity", NumControlType.NoSmallZero);
            //换算率
            checkFields.Add("fchangrate", NumControlType.NoSmallZero);
            //毛重
            checkFields.Add("fgweight", NumControlType.NoSmallZero);
            //毛重损耗率
            checkFields.Add("fgweights", NumControlType.NoSmallZero);
            //件数
            checkFields.Add("fnum", NumControlType.NoSmallZero);
            //普通档单件重量
            checkFields.Add("fnweight", NumControlType.NoSmallZero);
            //普通挡重量损耗率
            checkFields.Add("fnweights", NumControlType.NoSmallZero);
            //件装量
            checkFields.Add("fpackqty", NumControlType.NoSmallZero);
            //单价
            checkFields.Add("fprice", NumControlType.NoSmallZero);
            //报价单价
            checkFields.Add("fquotedprice", NumControlType.NoSmallZero);
            //税额
            checkFields.Add("ftax", NumControlType.NoSmallZero);
            //含税单价
            checkFields.Add("ftaxprice", NumControlType.NoSmallZero);
            //体积
            checkFields.Add("fvolume", NumControlType.NoSmallZero);
            //尺寸的长度
            checkFields.Add("flength", NumControlType.GreaterZero);
            //尺寸的宽度
            checkFields.Add("fwidth", NumControlType.GreaterZero);
            //尺寸的高度
            checkFields.Add("fheight", NumControlType.GreaterZero);
            return checkFields;
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 初始化界面显示
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(TaskResult result)
        {
            // Works out an operation type, a record id, a data set, list data and a filter string
            // from the task. It fetches data only when none was passed, then sets status and event
            // bindings by operation type and writes the data back to the result.
            try
            {
                // -1 marks "no record id supplied"; below, any negative id leads to default or
                // empty data instead of a lookup by id.
                int id = -1;
                UFDataSet ds = null;
                UFDataSet listDataDs = null;
             

                //当状态为新增时，得到数据
                UFBizOperationTypeEnum operationtype = UFBizOperationTypeEnum.Nothing;
                string filterstring = "";
                // The operation type starts as Add, so a task without OPERATIONTYPE is treated as
                // a new voucher.
                operationtype = UFBizOperationTypeEnum.Add;
                if (result.Contains("OPERATIONTYPE"))
                {
                    // Presence is tested on the result argument but the value is read from
                    // this.TaskResult. The stored value goes through Convert.ToInt16 before the
                    // enum cast, so it must be convertible to a 16-bit integer.
                    operationtype = (UFBizOperationTypeEnum)Convert.ToInt16(this.TaskResult.GetProperty("OPERATIONTYPE"));
                }

                // The lower-case key "id" wins; the upper-case "ID" is read only when "id" is
                // absent. Either value must parse as Int32, or the catch below rethrows.
                if (result.Contains("id"))
                {
                    id = Convert.ToInt32(this.TaskResult.GetProperty("id").ToString());
                }
                else if (result.Contains("ID"))
                {
                    id = Convert.ToInt32(this.TaskResult.GetProperty("ID").ToString());
                }

                if (result.Contains("DATA"))
                {
                    ds = (UFDataSet)this.TaskResult.GetProperty("DATA");
                }

                if (result.Contains("LISTDATA"))
                {
                    listDataDs = (UFDataSet)this.TaskResult.GetProperty("LISTDATA");
                }
                if (result.Contains("FILTERSTRING"))
                {
                    filterstring = this.TaskResult.GetProperty("FILTERSTRING").ToString();
                }

                // Data passed under DATA is used as is and no lookup happens. Only when it is
                // missing does the id, or the absence of one, choose how to fetch.
                if (ds == null)
                {
                    if (id < 0)
                    {
                        //取默认的情况
                        string enterVoucherMode = SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).EnterVoucherMode;
                        // The option is compared case-insensitively, so "TheLast" and "thelast"
                        // both take the GetDefault(Add) path. Any other value fetches GetData(-1)
                        // instead.
                        if (enterVoucherMode.ToLower() == "thelast")
                        {
                            ds = (this.CreateQueryBF() as IQueryBF).GetDefault(UFBizOperationTypeEnum.Add);
                        }
                        else
                        {
                            ds = (this.CreateQueryBF() as IQueryBF).GetData(-1);
                        }
                    }
                    else
                    {
                        ds = (this.CreateQueryBF() as IQueryBF).GetData(id);

                    }
                }
                // From here _data, _listdata and FilterString are the shared state that every
                // later task method, handler and rule on this controller reads and changes.
                _data = ds;
                _listdata = listDataDs;
                FilterString = filterstring;

                // Unbinding before binding keeps each column-change handler attached only once.
                // Adding the same delegate twice with += makes it fire twice per change.
                if (operationtype == UFBizOperationTypeEnum.Edit)
                {
                    this.UnBindingEvents();
                    this.BindingEvents();
                    this.status = VoucherStatus.Edit;
                    OperationType = operationtype;
                    PreSetCellState();
                }
                else if (operationtype == UFBizOperationTypeEnum.Browse)
                {
                    // Browse mode sets status but attaches no handlers here, so column changes in
                    // this mode do not trigger the recalculations below unless something else
                    // binds them.
                    this.status = VoucherStatus.Browse;
                    OperationType = operationtype;
                    PreSetCellState();
                }

                // For Add, or any type other than Edit and Browse, only OperationType is set here
                // and status is left as it was.
                OperationType = operationtype;
                SetDataToResult(_data);
                // The chosen mode is copied into the result under "CreditEditState" next to the
                // data, so the receiver of the result can see which mode was applied.
                ArchivesCommon.AddUFBizOperationTypeToTaskResult(result, "CreditEditState", operationtype);
            }
            catch (UFBizException ufbe)
            {
                // Business exceptions go through Raise; any other exception is rethrown from this
                // catch.
                ufbe.Raise();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 创建BF和查询的BF

        /// <summary>
        /// 创建BF实例
        /// </summary>
        /// <returns>返回BF实例</returns>
        public override object CreateBF()
        {
            // Login context is applied before the BF is returned, so every caller gets a
            // configured instance rather than a bare one.
            CreditBF editBF = new CreditBF();
            LoginProductContext.SetContext(editBF);
            return editBF;
        }

        /// <summary>
        /// 创建查询BF实例
        /// </summary>
        /// <returns>返回查询BF实例</returns>
        public override object CreateQueryBF()
        {
            // Same pattern as CreateBF for the query side. Initialize and the QueryBF property
            // both get their query objects through this method.
            CreditQueryBF queryBF = new CreditQueryBF();
            LoginProductContext.SetContext(queryBF);
            return queryBF;
        }

        #endregion

        /// <summary>
        /// These two names are the keys used with _data.Tables. Other methods also reach the tables
        /// by position (Tables[0] for header cells, Tables[1] for the detail row count), so the
        /// header table must stay first and the detail table second.
        /// </summary>
        protected override string GetDetailTablename()
        {
            return "CreditDetail";
        }

        protected override string GetHeaderTableName()
        {
            return "CreditHeader";
        }

        #region 设置伸展字段的精度

        /// <summary>
        /// 取得过滤串
        /// </summary>
        /// <returns></returns>
        protected override string GetFilterString()
        {
            // Returns whatever Initialize stored from FILTERSTRING, or the empty string when the
            // task had none.
            return FilterString;
        }

        /// <summary>
        /// 功能：处理所有伸展栏位的编辑状态
        /// 参数：
        /// section:当前行信息的section名
        /// row:当前行的索引号
        /// columnname：列名
        /// state：编辑状态
        /// 返回：NA
        /// </summary>
        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
            // Set only by the cases that end in break. Every case that ends in return never
            // reaches the shared call after the switch, so that call is made only when this is
            // non-null.
            ICellEditState commissionsruler = null;

            switch (columnname)
            {
                // The four commission columns get their state from a Commission rule built over
                // both header and detail tables.
                case "fgeneralcommoney":
                case "ccomrule":
                case "fcomrate":
                case "fcomcoefficient":
                    commissionsruler = new Commission(headerTable, detailTable, LoginProductContext.ProductContext.calledContext);
                    break;

                case "fchangrate":
                case "fnum":
                case "fquantity":
                case "csacomunitname":
                case "csacomunitcode":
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
                case "fquotedprice":
                case "fprice":
                case "ftaxprice":
                case "foverflowrange":
                case "fpackqty":
                    // Inventory-driven columns (unit, quantity, free items, prices, overflow
                    // range, pack quantity) are fully decided by the Inventory rule, which gets
                    // its own inventory BF, and the method returns at once.
                    Inventory inventory = new Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext, GetInventoryIBF());
                    inventory.GetCellEditStateSimple(row, columnname, ref state);
                    return;

                case "fexchrate":
                    // The exchange rate depends only on the header, so ForeignCurrency is built
                    // without the detail table.
                    commissionsruler = new ForeignCurrency(headerTable, LoginProductContext.ProductContext.calledContext, GetForeignCurrencyIBF());
                    break;

                case "cinvcode":
                case "cinvname":
                    // A row that has an order code but no source row number locks the inventory
                    // code and name. For example, cordercode "A1" with empty irowno gives
                    // Readonly, while an empty cordercode gives CanModify. ToString turns DBNull
                    // into an empty string, so DBNull and "" are treated the same here.
                    if (_data.Tables[section].PrimaryView[row]["cordercode"].ToString() != string.Empty)
                    {
                        if (_data.Tables[section].PrimaryView[row]["irowno"].ToString() == string.Empty)
                        {
                            state = CellEditState.Readonly;
                            return;
                        }
                    }
                    state = CellEditState.CanModify;
                    return;

                default:
                    // Any other column keeps the state the caller passed in.
                    return;
            }
            // Reached only from the commission and exchange-rate cases; the chosen rule may change
            // state through the ref parameter.
            commissionsruler.GetCellEditState(row, columnname, ref state);

        }
        #endregion
        #region 子类重载方法
        /// <summary>
        /// Asks a freshly created query BF to run Exit and answers "OK"; any exception from that
        /// call is not caught here.
        /// </summary>
        [TaskAttribute("Exit")]
        public string Exit()
        {
            //退出时释放推单中间表tbempnewbill中的数据
            QueryBF.Exit();
            return "OK";
        }

        /// <summary>检查数据是否可以保存成草稿
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("DraftSaveCheck")]
        public string DraftSaveCheck()
        {
            //检查数据是否可以保存成草稿
            try
            {
                // Only UFBizException becomes an ERROR entry in TaskResult. Any other exception
                // propagates out of the task, and the method answers "OK" in both the passing and
                // the reported-failure case.
                EditBF.DraftSaveCheck(_data);
            }
            catch (UFBizException ufbe)
            {
                TaskResult.AddError("ERROR", ufbe.Message);
                return "OK";
            }
            return "OK";
        }
        /// <summary>
        /// 处理代码到数据库中
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("SaveStrToDB")]
        public string SaveStrToDB()
        {
            try
            {
                // Both task entries must be present, because ToString on a missing one throws.
                // That exception is caught below and reported as ERROR like any save failure.
                string fieldname = this.task["fieldname"].ToString();
                string fieldvalue = this.task["fieldvalue"].ToString();
                EditBF.SaveStrToDB(fieldname, fieldvalue);
                // After a save, the matching cached enum list is dropped so it is read again next
                // time. The match is case-insensitive: "CPayStyle" and "cpaystyle" both clear
                // "ex_paystyle". Other field names clear nothing.
                switch (fieldname.ToLower())
                {
                    case "cpaystyle":
                        RemoveEnumData("ex_paystyle");
                        break;
                    case "cpayday":
                        RemoveEnumData("ex_payday");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Every exception, business or not, is reduced to its message under ERROR, and the
                // task still answers "OK".
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            return "OK";
        }

        /// <summary>
        /// 表体属性字段变化时的处理虚方法
        /// </summary>
        /// <param name="arg"></param>
        protected override void DetailPropertyChanged(DetailPropertyChangedArgs arg)
        {
            // Runs PriceCalculate once for every property first, then sends the property to the
            // matching calculation. Columns handled in the switch do not reach
            // base.DetailPropertyChanged; only the default case does.
            try
            {
                //计算单价
                PriceCalculate(arg);
                switch (arg.PropertyName)
                {
                    //存货编码
                    case "cinvcode":
                    case "cinvname":
                        UFDataRow row = _data.Tables[GetDetailTablename()].PrimaryView[arg.Row].Row;
                        // Customer inventory codes are looked up only once a customer name is on
                        // the header, so changing the inventory with no customer leaves
                        // ccusinvcode and ccusinvname untouched.
                        if (CCredit.creditHeader.ccusname != UFNull.StringEmptyValue)
                            ChangedCustomerInventory(row, arg.Row);
                        break;
                    //之前代码是怎么运作的，现在就怎么运作
                    case "fcommoney":
                    case "fcomrate":
                    case "ccomrule":
                    case "fcomcoefficient":
                    case "ccomcriterion":
                        {
                            // Commission columns recompute commission for the changed row only.
                            this.ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                            break;
                        }
                    //数量
                    case "fquantity":
                    case "fnum":
                        {
                            // Order matters: unit conversion first, so the row's quantity fields
                            // are updated, then commission, then a second price pass. That pass
                            // rebuilds its arguments from the row's current fquantity and so sees
                            // the converted value rather than the raw input.
                            this.ComUnitConvert(arg.Row, arg.PropertyName, arg.NewValue);
                            this.ComissionCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                            this.PriceCalculate(new DetailPropertyChangedArgs("fquantity", arg.Row,"CreditDetail", detailView[arg.Row]["fquantity"],_dataSet));
                            break;
                        }
                    case "citem_class":
                    case "citem_cname":
                        {
                            // Item class changes go to ItemClassChanged with the row index and new
                            // value.
                            this.ItemClassChanged(arg.Row, arg.PropertyName, arg.NewValue);
                            break;
                        }
                    case "fnweight": 
                    case "fgweight": 
                    case "fgweights":
                    case "fnweights":
                        {
                            // Weight columns recompute pack figures. This method takes the data
                            // row itself rather than its index.
                            this.CalculatePackParameter(detailView[arg.Row].Row, arg.PropertyName, arg.NewValue);
                            break;
                        }
                    case "flength":
                    case "fwidth":
                    case "fheight":
                    case "fvolume":
                    case "cvolumes":
                        {
                            // Size and volume columns recompute volume by row index.
                            this.VolumeCalculate(arg.Row, arg.PropertyName, arg.NewValue);
                            break;
                        }
                    default:
                        {
                            // Every other detail column falls back to the base handling.
                            base.DetailPropertyChanged(arg);
                            break;
                        }
                }
            }
            catch (UFBizException ufbe)
            {
                // Failures are written into TaskResult rather than thrown, so the task-level
                // DetailPropertyChanged that calls this overload does not see them and will not
                // undo.
                ArchivesCommon.AddErrorToTaskResult(this.TaskResult, ufbe);
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, ex);
            }
        }
        /// <summary>
        /// Looks up the customer's own code for the row's inventory through the reference mechanism
        /// and clears both customer inventory cells when there is nothing to look up or no match.
        /// </summary>
        private void ChangedCustomerInventory(UFDataRow row, int rowIndex)
        {
            // Repeats the customer check made by the caller, so the method is safe to call from
            // elsewhere. A blank or whitespace-only inventory name also clears the cells.
            if (row["cinvname"].ToString().Trim() == string.Empty
                || CCredit.creditHeader.ccusname == UFNull.StringEmptyValue)
            {
                ClearCusInvInfo(row);
                return;
            }
            // This literal, not the row's current value, is what is passed as the FieldInfo value
            // for the ccusinvcode lookup.
            string ccusname = "!@!";
            FieldInfo fi = new FieldInfo(GetDetailTablename(), "ccusinvcode",
                                        rowIndex, ccusname);
            try
            {
                // Lookup mode 1 is used, the same result value the task-level
                // DetailPropertyChanged passes for reference fields.
                Reference(login, _data, fi,1);
            }
            catch (NoMatchingContentException)
            {
                // No match and business errors end the same way: both customer inventory cells are
                // emptied. Other exceptions propagate to the caller's catch.
                fi.FieldValue = string.Empty;
                ClearCusInvInfo(row);
            }
            catch (UFBizException)
            {
                fi.FieldValue = string.Empty;
                ClearCusInvInfo(row);
            }

        }

        /// <summary>
        /// Writes empty strings rather than DBNull into both cells.
        /// </summary>
        private void ClearCusInvInfo(UFDataRow row)
        {
            row["ccusinvcode"] = string.Empty;
            row["ccusinvname"] = string.Empty;

        }

        private void DetailPropertyChangedRegular(DetailPropertyChangedArgs arg)
        {
            if (this.GetDetailValueAsString(arg.Row, "cordercode").Trim() == ""
               || this.GetDetailValueAsString(arg.Row, "irowno").Trim() == ""
               || this.GetDetailValueAsString(arg.Row, "cinvcode").Trim() == "")
            {
                if (this.GetCanNotInputWithoutInv().IndexOf(arg.PropertyName) > -1)
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.CreditDetail.CanNotInputWithoutInv");
                }
            }
        }
        private string GetCanNotInputWithoutInv()
        {
            //数量，和数量的换算单位
            string s = "";
            s += "fcommoney,";
            s += "fcomrate,";
            s += "ccomrule,";
            s += "fcomcoefficient,";
            s += "ccomcriterion,";
            s += "fquantity,";
            s += "fnum,";
            s += "fchangrate,";
            return s;
        }
        /// <summary>
        /// Lists the header and detail columns whose edits go through Reference instead of being
        /// written straight in; the task-level DetailPropertyChanged checks membership with
        /// Contains. The list is built once and then reused from _referenceFields.
        /// </summary>
        protected override FieldInfoList ReferenceFields
        {
            get
            {
                if (this._referenceFields == null)
                {
                    this._referenceFields = new FieldInfoList();
                    //到达港口
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "caportname"));
                    //客户
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "ccusname"));
                    //币种
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cexch_name"));
                    //贸易条款
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cincotermcode"));
                    //运输方式
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "ctmcode"));
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "ctmname"));
                    //业务员
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cpersonname"));
                    //装运港口
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cscname"));
                    //结算方式
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cstname"));
                    //供货商
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "csvenname"));
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "ctmname"));
                    //目的港口
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "ctportname"));
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "csportname"));
                    //银行
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cbname"));
                    //加工方
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cprocessname"));
                    //加工方联系人
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cprocesspersonname"));
                    //加工方部门
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cprocessdepname"));
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cprocessdepname"));
                    //部门
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "cdepname"));
                    //代理公司
                    this._referenceFields.Add(new FieldInfo("CreditHeader", "ccomvenname"));
                    //表体

                    //客户存货编码
                    this._referenceFields.Add(new FieldInfo("CreditDetail", "ccusinvcode"));
                    this._referenceFields.Add(new FieldInfo("CreditDetail", "ccusinvname"));
                    //存货
                    this._referenceFields.Add(new FieldInfo("CreditDetail", "cinvcode"));
                    this._referenceFields.Add(new FieldInfo("CreditDetail", "cinvname"));
                    //项目名
                    this._referenceFields.Add(new FieldInfo("CreditDetail", "citem_cname"));
                    //数量单位
                    this._referenceFields.Add(new FieldInfo("CreditDetail", "csacomunitname"));
                    //计价单位
                    this._referenceFields.Add(new FieldInfo("CreditDetail", "ccomunitname"));
                    //单数量单位
                    this._referenceFields.Add(new FieldInfo("CreditDetail", "cvcomunitname"));
                    //重量单位
                    this._referenceFields.Add(new FieldInfo("CreditDetail", "cwcomunitname"));


                }
                // Returns the cached list; later changes to the list object stay in place for
                // every caller.
                return _referenceFields;
            }
        }
        #endregion

        #region 贸易单号

        /// <summary>
        /// 由表体的订单号生成表头的贸易单号
        /// </summary>
        /// <returns></returns>
        private string GenerateHeaderOrderCode()
        {
            // The header order code is derived from the detail rows' cordercode column by the base
            // helper, which is why it is recomputed after rows are removed or referred.
            return GetGeneralSourceVoucherCode("cordercode");
        }
        /// <summary>
        /// 删除行操作
        /// </summary>
        [TaskAttribute("RemoveDetail")]
        public override string RemoveDetail()
        {
            // Wraps the base removal so that both business and system failures land in TaskResult
            // and the task still answers "OK".
            try
            {
                return base.RemoveDetail();
            }
            catch (UFBizException ufbe)
            {
                ArchivesCommon.AddErrorToTaskResult(this.TaskResult, ufbe);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, ex);
                return "OK";
            }
        }

        /// <summary>
        /// The base work runs first so the totals and the order code below are computed from the
        /// rows that remain.
        /// </summary>
        protected override void AfterRemoveDetail()
        {
            //主要是处理表头的联动字段的计算
            //表头的数量和金额的转换
            base.AfterRemoveDetail();
            // Header sums and commission are rebuilt from the remaining rows. With no rows left,
            // they are zeroed or nulled instead.
            ChangedHeaderNumAfterRefer();
            ChangeHeaderOrderCreditCode();
        }

        /// <summary>
        /// Rewrites the header order code from the detail rows, then sets the edit state of the
        /// dependent header cells from the new value.
        /// </summary>
        private void ChangeHeaderOrderCreditCode()
        {
            //表头的修改
            CCredit.creditHeader.cgeneralordercode = GenerateHeaderOrderCode();
            //贸易单号不允许修改
            this.ChangeFieldsValueAndStateByOrderCode();
        }
        /// <summary>
        /// The edit state of six header cells follows the order code. A blank code clears
        /// cconsignmentcode and makes all six Readonly; any non-blank code makes them CanModify.
        /// Cells are addressed through Tables[0].Rows[0], so the header table must be first in the
        /// set.
        /// </summary>
        private void ChangeFieldsValueAndStateByOrderCode()
        {
            // Trim means a code of only spaces counts as blank.
            if (CCredit.creditHeader.cgeneralordercode.Trim() == "")
            {
                CCredit.creditHeader.cconsignmentcode = "";
                _data.Tables[0].Rows[0].SetCellEditState("cgeneralordercode",CellEditState.Readonly);
                _data.Tables[0].Rows[0].SetCellEditState("cconsignmentcode",CellEditState.Readonly);
                _data.Tables[0].Rows[0].SetCellEditState("ccuscode",CellEditState.Readonly);
                _data.Tables[0].Rows[0].SetCellEditState("ccusname",CellEditState.Readonly);
                _data.Tables[0].Rows[0].SetCellEditState("cexch_code",CellEditState.Readonly);
                _data.Tables[0].Rows[0].SetCellEditState("cexch_name",CellEditState.Readonly);
            }
            else
            {
                _data.Tables[0].Rows[0].SetCellEditState("cgeneralordercode", CellEditState.CanModify);
                _data.Tables[0].Rows[0].SetCellEditState("cconsignmentcode", CellEditState.CanModify);
                _data.Tables[0].Rows[0].SetCellEditState("ccuscode", CellEditState.CanModify);
                _data.Tables[0].Rows[0].SetCellEditState("ccusname", CellEditState.CanModify);
                _data.Tables[0].Rows[0].SetCellEditState("cexch_code", CellEditState.CanModify);
                _data.Tables[0].Rows[0].SetCellEditState("cexch_name", CellEditState.CanModify);
            }
            // Raised after all six state changes, so the UI gets one notification for the header
            // table.
            NotifyEditCellChange(_data.Tables[0]);
        }
        #endregion
       
        /// <summary>
        /// 功能：重载表头属性变化事件处理
        /// 参数：
        /// arg：表头属性变化事件
        /// 返回：NA
        /// </summary>
        protected override void HeaderPropertyChanged(HeaderPropertyChangedArgs arg)
        {
            // Base handling runs first, then the credit-specific follow-ups for the few properties
            // listed.
            base.HeaderPropertyChanged(arg);
            switch (arg.PropertyName)
            {
                //期初的总金额发生变化， 包括总金额，币种，换算率
                case "fgeneralcommoney":
                case "fsummoney":
                    {
                        // Row -1 tells ComissionCalculate that the change is at header level
                        // rather than on a detail row.
                        this.ComissionCalculate(-1 ,arg.PropertyName, arg.NewValue);
                        break;
                    }
                //客户
                case "ccuscode":
                case "ccusname":
                    {
                        // A change to either customer column refreshes the bank and account fields
                        // from the customer archive.
                        this.SetAccountInfo();
                        break;
                    }
                case "ddate":
                    {
                        // A date change goes through CurrencyChanged with the new value.
                        this.CurrencyChanged(arg.PropertyName, arg.NewValue);
                        break;
                    }
            }
        }
        public override string GetObjectID()
        {
            // The lower-case form "ex28" is what the refer methods compare DestObjectID against
            // after Trim and ToLower.
            return "EX28";
        }

        /// <summary>
        /// Reads from CreditDetail's PrimaryView by view index. Null gives "", and DBNull's
        /// ToString also gives the empty string, so callers can Trim the result without checks.
        /// </summary>
        private string GetDetailValueAsString(int row, string propertyname)
        {
            object obj = this._data.Tables["CreditDetail"].PrimaryView[row][propertyname];
            if (obj != null)
            {
                return obj.ToString();
            }
            return "";
        }
        #region 联查相关的方法（总共定义：6个）

        /// <summary>
        /// 订单到信用证的表头联查
        /// </summary>
        /// <returns></returns>
        private Hashtable SetHeaderFields_OrderToCredit()
        {
            // Keys are credit header columns and values are source columns. Most map a column to
            // the same name, but some credit columns take a different source, e.g. ccreditman and
            // cpayperson both take the source's ccusname, and ccreditmanaddr takes ccusaddress.
            Hashtable itemRelations = new Hashtable();
            itemRelations.Add("idec", "idec");
            itemRelations.Add("ctmcode", "ctmcode");
            itemRelations.Add("ctmname", "ctmname");
            itemRelations.Add("itmid", "itmid");
            itemRelations.Add("cpersoncode", "cpersoncode");
            itemRelations.Add("cpersonname", "cpersonname");
            itemRelations.Add("cdepcode", "cdepcode");
            itemRelations.Add("cdepname", "cdepname");
            itemRelations.Add("cbustype", "cbustype");
            itemRelations.Add("ibustypeid", "ibustypeid");
            itemRelations.Add("cstname", "cstname");
            itemRelations.Add("cstcode", "cstcode");
            itemRelations.Add("ccuscode", "ccuscode");
            itemRelations.Add("ccusname", "ccusname");
            itemRelations.Add("ccusabbname", "ccusabbname");
            itemRelations.Add("ccusenname", "ccusenname");
            itemRelations.Add("ccusdefine1", "ccusdefine1");
            itemRelations.Add("ccusdefine2", "ccusdefine2");
            itemRelations.Add("ccusdefine3", "ccusdefine3");
            itemRelations.Add("ccusdefine4", "ccusdefine4");
            itemRelations.Add("ccusdefine5", "ccusdefine5");
            itemRelations.Add("ccusdefine6", "ccusdefine6");
            itemRelations.Add("ccusdefine7", "ccusdefine7");
            itemRelations.Add("ccusdefine8", "ccusdefine8");
            itemRelations.Add("ccusdefine9", "ccusdefine9");
            itemRelations.Add("ccusdefine10", "ccusdefine10");
            itemRelations.Add("ccusdefine11", "ccusdefine11");
            itemRelations.Add("ccusdefine12", "ccusdefine12");
            itemRelations.Add("ccusdefine13", "ccusdefine13");
            itemRelations.Add("ccusdefine14", "ccusdefine14");
            itemRelations.Add("ccusdefine15", "ccusdefine15");
            itemRelations.Add("ccusdefine16", "ccusdefine16");
            itemRelations.Add("ccreditman","ccusname");
            itemRelations.Add("ccreditmanaddr","ccusaddress");
            itemRelations.Add("ccreditmanebaddr1","ccusenaddr1");
            itemRelations.Add("ccreditmanebaddr2","ccusenaddr2");
            itemRelations.Add("ccreditmanebaddr3","ccusenaddr3");
            itemRelations.Add("ccreditmanebaddr4","ccusenaddr4");
            itemRelations.Add("cincotermcode", "cincotermcode");
            itemRelations.Add("iincotermid", "iincotermid");
            itemRelations.Add("cexch_code", "cexch_code");
            itemRelations.Add("cexch_name", "cexch_name");
            itemRelations.Add("csccode", "csccode");
            itemRelations.Add("cscname", "cscname");
            itemRelations.Add("cscenname", "cscenname");
            itemRelations.Add("itransportid", "itransportid");
            itemRelations.Add("ctransport", "ctransport");
            itemRelations.Add("ibatchshippingid", "ibatchshippingid");
            itemRelations.Add("cbatchshipping", "cbatchshipping");
            itemRelations.Add("isportid", "isportid");
            itemRelations.Add("csportcode", "csportcode");
            itemRelations.Add("csportname", "csportname");
            itemRelations.Add("csportenglish", "csportenglish");
            itemRelations.Add("iaportid", "iaportid");
            itemRelations.Add("caportcode", "caportcode");
            itemRelations.Add("caportname", "caportname");
            itemRelations.Add("caportenglish", "caportenglish");
            itemRelations.Add("itportid", "itportid");
            itemRelations.Add("ctportcode", "ctportcode");
            itemRelations.Add("ctportname", "ctportname");
            itemRelations.Add("ctportenglish", "ctportenglish");
            itemRelations.Add("fgeneralcommoney", "fgeneralcommoney");
            itemRelations.Add("fgeneralcomrate", "fgeneralcomrate");
            itemRelations.Add("fgeneralcomremark", "fgeneralcomremark");
            itemRelations.Add("ccomvencode", "ccomvencode");
            itemRelations.Add("ccomvenname", "ccomvenname");
            itemRelations.Add("cdefine1", "cdefine1");
            itemRelations.Add("cdefine2", "cdefine2");
            itemRelations.Add("cdefine3", "cdefine3");
            itemRelations.Add("cdefine4", "cdefine4");
            itemRelations.Add("cdefine5", "cdefine5");
            itemRelations.Add("cdefine6", "cdefine6");
            itemRelations.Add("cdefine7", "cdefine7");
            itemRelations.Add("cdefine8", "cdefine8");
            itemRelations.Add("cdefine9", "cdefine9");
            itemRelations.Add("cdefine10", "cdefine10");
            itemRelations.Add("cdefine11", "cdefine11");
            itemRelations.Add("cdefine12", "cdefine12");
            itemRelations.Add("cdefine13", "cdefine13");
            itemRelations.Add("cdefine14", "cdefine14");
            itemRelations.Add("cdefine15", "cdefine15");
            itemRelations.Add("cdefine16", "cdefine16");
            itemRelations.Add("dlastedshippingdate", "dlastedshippingdate");
            // A second key mapped to ccusname is allowed because only keys must be unique in a
            // Hashtable; values may repeat.
            itemRelations.Add("cpayperson", "ccusname");
            itemRelations.Add("csvencode", "csvencode");
            itemRelations.Add("csvenname", "csvenname");
            itemRelations.Add("cmemos", "cmemos");
            itemRelations.Add("cinvgeneraldesc", "cinvgeneraldesc");
            itemRelations.Add("cprocesscode", "cprocesscode");
            itemRelations.Add("cprocessname", "cprocessname");
            itemRelations.Add("processguid", "processguid");
            itemRelations.Add("cprocessordercode", "cprocessordercode");

            itemRelations.Add("bcanchangeprice", "bcanchangeprice");
            itemRelations.Add("icanchangepriceid", "icanchangepriceid");
            itemRelations.Add("creceivecompany", "creceivecompany");
            itemRelations.Add("creceiveaddress", "creceiveaddress");
            itemRelations.Add("creceiveperson", "creceiveperson");
            return itemRelations;
        }
        /// <summary>
        /// 订单到信用证的表体联查
        /// </summary>
        /// <returns></returns>
        private Hashtable SetDetailFields_OrderToCredit()
        {
            // As SetDetailValue reads such a table, each key is the destination detail column and
            // each value is the source column: destRow[key] = sourceRow[value]. So cordercode here
            // receives the source's ccode.
            Hashtable itemRelations = new Hashtable();
            //cordercode 订单单据号
            itemRelations.Add("cordercode","ccode");
            itemRelations.Add("irowno", "irowno");
            itemRelations.Add("ccusinvcode", "ccusinvcode");
            itemRelations.Add("ccusinvname", "ccusinvname");
            itemRelations.Add("iid", "iid");
            itemRelations.Add("cinvcode", "cinvcode");
            itemRelations.Add("cinvname", "cinvname");
            itemRelations.Add("cinvaddcode", "cinvaddcode");
            itemRelations.Add("cenglishname", "cenglishname");
            itemRelations.Add("binvtype", "binvtype");
            itemRelations.Add("bservice", "bservice");
            itemRelations.Add("cinvstd", "cinvstd");
            itemRelations.Add("cfree1", "cfree1");
            itemRelations.Add("cfree2", "cfree2");
            itemRelations.Add("cfree3", "cfree3");
            itemRelations.Add("cfree4", "cfree4");
            itemRelations.Add("cfree5", "cfree5");
            itemRelations.Add("cfree6", "cfree6");
            itemRelations.Add("cfree7", "cfree7");
            itemRelations.Add("cfree8", "cfree8");
            itemRelations.Add("cfree9", "cfree9");
            itemRelations.Add("cfree10", "cfree10");
            itemRelations.Add("ccomunitcode", "ccomunitcode");
            itemRelations.Add("ccomunitname", "ccomunitname");
            itemRelations.Add("censingular", "censingular");
            itemRelations.Add("cenplural", "cenplural");
            itemRelations.Add("fquantity", "fquantity");
            itemRelations.Add("fchangrate", "fchangrate");
            itemRelations.Add("fnum", "fnum");
            itemRelations.Add("csacomunitcode", "csacomunitcode");
            itemRelations.Add("csacomunitname", "csacomunitname");
            itemRelations.Add("csaensingular", "csaensingular");
            itemRelations.Add("csaenplural", "csaenplural");
            itemRelations.Add("foverflowrange", "foverflowrange");
            itemRelations.Add("cpackinfo", "cpackinfo");
            itemRelations.Add("fpackqty", "fpackqty");
            itemRelations.Add("cwcomunitcode", "cwcomunitcode");
            itemRelations.Add("cwcomunitname", "cwcomunitname");
            itemRelations.Add("cwensingular", "cwensigular");
            itemRelations.Add("cwenplural", "cwenplural");
            itemRelations.Add("fnweight", "fnweight");
            itemRelations.Add("fgweight", "fgweight");
            itemRelations.Add("fnweights", "fnweights");
            itemRelations.Add("fgweights", "fgweights");
            itemRelations.Add("cvcomunitcode", "cvcomunitcode");
            itemRelations.Add("cvcomunitname", "cvcomunitname");
            itemRelations.Add("cvensingular", "cvensigular");
            itemRelations.Add("cvenplural", "cvenplural");
            itemRelations.Add("fvolume", "fvolume");
            itemRelations.Add("cvolumes", "cvolumes");
            itemRelations.Add("cpacksize", "cpacksize");
            itemRelations.Add("cmaterialsize", "cmaterialsize");
            itemRelations.Add("fquotedprice", "fquotedprice");
            itemRelations.Add("ftaxprice", "ftaxprice");
            itemRelations.Add("ftaxmoney", "ftaxmoney");
            itemRelations.Add("fprice", "fprice");
            itemRelations.Add("fmoney", "fmoney");
            itemRelations.Add("ftax", "ftax");
            itemRelations.Add("fnattaxprice", "fnattaxprice");
            itemRelations.Add("fnattaxmoney", "fnattaxmoney");
            itemRelations.Add("fnatprice", "fnatprice");
            itemRelations.Add("fnatmoney", "fnatmoney");
            itemRelations.Add("fnattax", "fnattax");
            itemRelations.Add("ftaxrate", "ftaxrate");
            itemRelations.Add("kl", "kl");
            itemRelations.Add("kl2", "kl2");
            itemRelations.Add("dk", "dk");
            itemRelations.Add("dk2", "dk2");
            itemRelations.Add("fdiscount", "fdiscount");
            itemRelations.Add("fnatdiscount", "fnatdiscount");
            itemRelations.Add("fcommoney", "fcommoney");
            itemRelations.Add("fnatcommoney", "fnatcommoney");
            itemRelations.Add("fcomrate", "fcomrate");
            itemRelations.Add("icomcriterionid", "icomcriterionid");
            itemRelations.Add("ccomcriterion", "ccomcriterion");
            itemRelations.Add("icomruleid", "icomruleid");
            itemRelations.Add("ccomrule", "ccomrule");
            itemRelations.Add("citem_class", "citem_class");
            itemRelations.Add("citem_cname", "citem_cname");
            itemRelations.Add("citemcode", "citemcode");
            itemRelations.Add("citemname", "citemname");
            itemRelations.Add("cmemo", "cmemo");
            itemRelations.Add("dshippingdate", "dshippingdate");
            itemRelations.Add("cdefine22", "cdefine22");
            itemRelations.Add("cdefine23", "cdefine23");
            itemRelations.Add("cdefine24", "cdefine24");
            itemRelations.Add("cdefine25", "cdefine25");
            itemRelations.Add("cdefine26", "cdefine26");
            itemRelations.Add("cdefine27", "cdefine27");
            itemRelations.Add("cdefine28", "cdefine28");
            itemRelations.Add("cdefine29", "cdefine29");
            itemRelations.Add("cdefine30", "cdefine30");
            itemRelations.Add("cdefine31", "cdefine31");
            itemRelations.Add("cdefine32", "cdefine32");
            itemRelations.Add("cdefine33", "cdefine33");
            itemRelations.Add("cdefine34", "cdefine34");
            itemRelations.Add("cdefine35", "cdefine35");
            itemRelations.Add("cdefine36", "cdefine36");
            itemRelations.Add("cdefine37", "cdefine37");
            itemRelations.Add("bpricecontailtax", "bpricecontailtax");
            itemRelations.Add("fcomcoefficient", "fcomcoefficient");
            // The source's cvouchtype and guids land in objectid_source and guid_source, keeping a
            // link from each credit row to the row it came from.
            itemRelations.Add("objectid_source", "cvouchtype");
            itemRelations.Add("guid_source","guids");
            itemRelations.Add("igrouptype", "igrouptype");
            itemRelations.Add("finsurance", "finsurance");
            itemRelations.Add("fnatinsurance", "fnatinsurance");
            itemRelations.Add("cinvdefine1", "cinvdefine1");
            itemRelations.Add("cinvdefine2", "cinvdefine2");
            itemRelations.Add("cinvdefine3", "cinvdefine3");
            itemRelations.Add("cinvdefine4", "cinvdefine4");
            itemRelations.Add("cinvdefine5", "cinvdefine5");
            itemRelations.Add("cinvdefine6", "cinvdefine6");
            itemRelations.Add("cinvdefine7", "cinvdefine7");
            itemRelations.Add("cinvdefine8", "cinvdefine8");
            itemRelations.Add("cinvdefine9", "cinvdefine9");
            itemRelations.Add("cinvdefine10", "cinvdefine10");
            itemRelations.Add("cinvdefine11", "cinvdefine11");
            itemRelations.Add("cinvdefine12", "cinvdefine12");
            itemRelations.Add("cinvdefine13", "cinvdefine13");
            itemRelations.Add("cinvdefine14", "cinvdefine14");
            itemRelations.Add("cinvdefine15", "cinvdefine15");
            itemRelations.Add("cinvdefine16", "cinvdefine16");

            itemRelations.Add("cciqcode", "cciqcode");
            itemRelations.Add("flength", "flength");
            itemRelations.Add("fwidth", "fwidth");
            itemRelations.Add("fheight", "fheight");
            return itemRelations;
        }

        /// <summary>
        /// 出货单到信用证的表头联查
        /// </summary>
        /// <returns></returns>
        private Hashtable SetHeaderFields_CosignmentToCredit()
        {
            // Starts from the full header mapping and adds cconsignmentcode taken from the
            // source's ccode.
            Hashtable itemRelations = SetHeaderFields_OrderToCredit();
            itemRelations.Add("cconsignmentcode", "ccode");
            return itemRelations;
        }

        /// <summary>
        /// 出货单到信用证的表体联查
        /// </summary>
        /// <returns></returns>
        private Hashtable SetDetailFields_CosignmentToCredit()
        {
            Hashtable itemRelations = SetDetailFields_OrderToCredit();
            // Hashtable.Add throws ArgumentException on an existing key, so the entry is removed
            // first and then re-added to map cordercode to the source's own cordercode instead of
            // ccode.
            itemRelations.Remove("cordercode");
            itemRelations.Add("cordercode", "cordercode");
            return itemRelations;
        }
        /// <summary>
        /// 设置信用证的表头联查项目
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        /// <returns></returns>
        protected override Hashtable GetHeaderGenerateFields(string SourceObjectID, string DestObjectID)
        {
            // IDs are trimmed and lower-cased before comparing, so " EX23 " and "ex23" match.
            if (SourceObjectID.Trim().ToLower() == "ex23" && DestObjectID.Trim().ToLower() == "ex28")
            {
                return SetHeaderFields_OrderToCredit();
            }
            else if (SourceObjectID.Trim().ToLower() == "ex23" && DestObjectID.Trim().ToLower() == "ex28detail")
            {
                // Referring "ex23" into a detail row ("ex28detail") copies no header fields, so
                // the header stays as it is.
                return new Hashtable();
            }
            else if (SourceObjectID.Trim().ToLower() == "ex24")
            {
                // For source "ex24" the destination is not checked; every destination gets the
                // same header mapping.
                return SetHeaderFields_CosignmentToCredit();
            }
            else
            {
                return new Hashtable();
            }
        }
        /// <summary>
        /// 设置信用证的表体联查项目
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        /// <returns></returns>
        protected override Hashtable GetDetailGenerateFields(string SourceObjectID, string DestObjectID,Task task)
        {
            // For "ex23", a task whose FieldInfo is cordercode gets a single-entry table
            // (cordercode from ccode); without that FieldInfo, or with another field, the full
            // detail mapping is used.
            if (SourceObjectID.Trim().ToLower() == "ex23")
            {
                // Contains is checked before GetProperty, so a task without FieldInfo never
                // reaches the FieldName read.
                if ((task as NamedValue).Contains("FieldInfo")&&
                    ((task as NamedValue).GetProperty("FieldInfo") as FieldInfo).FieldName == "cordercode")
                {
                    Hashtable h= new Hashtable();
                    h.Add("cordercode", "ccode");
                    return h;
                }
                else
                    return SetDetailFields_OrderToCredit();
            }
            else if (SourceObjectID.Trim().ToLower() == "ex24")
            {
                return SetDetailFields_CosignmentToCredit();
            }
            else
            {
                return new Hashtable();
            }
        }
        /// <summary>
        /// 得到表头的单号的字段名
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        /// <returns></returns>
        protected override string GetVoucherCodeField(string SourceObjectID, string DestObjectID)
        {
            // Chooses which header column receives the source's voucher code. The same trimmed,
            // lower-cased comparison is used as in GetHeaderGenerateFields.
            if (SourceObjectID.Trim().ToLower() == "ex23" && DestObjectID.Trim().ToLower() == "ex28")
            {
                return "cgeneralordercode";
            }
            else if (SourceObjectID.Trim().ToLower() == "ex23" && DestObjectID.Trim().ToLower() == "ex28detail")
            {
                // An empty name tells FillVoucherFromRefer not to write any header code for a
                // row-level refer.
                return "";
            }
            else if (SourceObjectID.Trim().ToLower() == "ex24")
            {
                return "cconsignmentcode";
            }
            else
            {
                // Any source other than "ex23" and "ex24" writes into cgeneralordercode, like the
                // "ex23" to "ex28" case.
                return "cgeneralordercode";
            }
        }
        /// <summary>
        /// 得到表头的来源单据号的字段名，这个主要是用于类似检验单的多个单据联查用的
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <returns></returns>
        protected override string GetSourceCodeField(string SourceObjectID)
        {
            // All three branches return "ccode", so the source code column does not depend on the
            // source ID.
            if (SourceObjectID.Trim().ToLower() == "ex23")
            {
                return "ccode";
            }
            else if (SourceObjectID.Trim().ToLower() == "ex24")
            {
                return "ccode";
            }
            else
            {
                return "ccode";
            }
        }
        /// <summary>
        /// Prepares the detail rows before a refer fills them; sources and destinations not matched
        /// below leave the rows untouched.
        /// </summary>
        protected override void BeforeRefer(string SourceObjectID, string DestObjectID)
        {
            if (SourceObjectID.Trim().ToLower() == "ex23" && DestObjectID.Trim().ToLower() == "ex28")
            {
                //表头直接参照
                //先清空表体
                while (CCredit.creditDetail.PrimaryView.Count > 0)
                {
                    // Always deletes index 0 until the view is empty. The loop relies on each
                    // Delete taking the row out of PrimaryView; otherwise the count would never
                    // fall.
                    CCredit.creditDetail.PrimaryView[0].Delete();
                }
                return;
            }
            if (SourceObjectID.Trim().ToLower() == "ex23" && DestObjectID.Trim().ToLower() == "ex28detail")
            {
                //删除当前点击的行
                if (_data.Tables[1].PrimaryView.Count > Convert.ToInt32(this.Task.GetProperty("RowClicked")))
                {
                    // The clicked row is deleted only when RowClicked is a valid index. For
                    // example, 3 rows and RowClicked 3 deletes nothing, while RowClicked 2 deletes
                    // the last row.
                    CCredit.creditDetail.PrimaryView[Convert.ToInt32(this.Task.GetProperty("RowClicked"))].Delete();
                }
                return;
            }
        }
        /// <summary>
        /// The order is: header totals, order code and cell states, bank information for
        /// whole-voucher refers, consignment code reset, commission criterion normalisation, and
        /// base processing last.
        /// </summary>
        protected override void AfterRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            ChangedHeaderNumAfterRefer();
            ChangeHeaderOrderCreditCode();
            if (DestObjectID.Trim().ToLower() == "ex28")
            {
                this.SetAccountInfo();
            }
            ChangedHeaderFieldAfterRefer(SourceObjectID, DestObjectID, sourceId);
            // Rows that arrive with commission criterion id "1" are switched to criterion 4, with
            // its display name from the ex_comcriterion enum, and their rule, rate and coefficient
            // are cleared. Rows with any other id are left as they came.
            for (int i = 0; i < CCredit.creditDetail.PrimaryView.Count; i++)
            {
                if (CCredit.creditDetail.PrimaryView[i]["icomcriterionid"].ToString() == "1")
                {
                    CCredit.creditDetail.PrimaryView[i]["icomcriterionid"] = 4;
                    CCredit.creditDetail.PrimaryView[i]["ccomcriterion"] = GetEnumDataValue("ex_comcriterion", 4);
                    CCredit.creditDetail.PrimaryView[i]["icomruleid"] = DBNull.Value;
                    CCredit.creditDetail.PrimaryView[i]["ccomrule"] = DBNull.Value;
                    CCredit.creditDetail.PrimaryView[i]["fcomrate"] = DBNull.Value;
                    CCredit.creditDetail.PrimaryView[i]["fcomcoefficient"] = DBNull.Value;
                } 
            }
            // Base processing runs after the credit-specific changes, so it sees the normalised
            // rows.
            base.AfterRefer(SourceObjectID, DestObjectID, sourceId);
        }

        /// <summary>
        /// For "ex23" refers other than into a detail row, the consignment code is blanked. Unlike
        /// the other ID checks, DestObjectID is lower-cased but not trimmed here.
        /// </summary>
        private void ChangedHeaderFieldAfterRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            if (SourceObjectID.Trim().ToLower() == "ex23" &&
                DestObjectID.ToLower() != "ex28detail")
            {
                CCredit.creditHeader.cconsignmentcode = "";
            }
         }

        /// <summary>
        /// Copies the customer's bank and account into both the credit-bank and pay-bank header
        /// fields, so the two pairs hold the same values afterwards.
        /// </summary>
        private void SetAccountInfo()
        {
            // With no customer code, every bank and account field keeps its current value.
            if(CCredit.creditHeader.ccuscode.Trim()=="")
            {
                return;
            }
            // The BF comes from a virtual factory, so a subclass can supply another customer
            // source without changing this method.
            ICustomerBF customerBF = GetCustomerBF();
            SelsaRo.U8.EX.Common.CommonArchives.CustomerBFItem custmerItem =
                customerBF.GetArchive2(CCredit.creditHeader.ccuscode.Trim())as SelsaRo.U8.EX.Common.CommonArchives.CustomerBFItem;
            // The archive item is cast with as, so these lines expect GetArchive2 to return a
            // CustomerBFItem for the code.
            CCredit.creditHeader.ccreditbankaccount = custmerItem.CusAccount;
            CCredit.creditHeader.ccreditbank = custmerItem.CusBank;
            CCredit.creditHeader.cpaybankaccount = custmerItem.CusAccount;
            CCredit.creditHeader.cpaybank = custmerItem.CusBank; 
        }

        /// <summary>
        /// Follows the same pattern as CreateBF: a new instance with login context applied.
        /// </summary>
        protected virtual ICustomerBF GetCustomerBF()
        {
            CustomerBF customerbf = new CustomerBF();
            LoginProductContext.SetContext(customerbf);
            return customerbf;
        }
        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        protected override void BeforeRowRefer(string SourceObjectID, string DestObjectID)
        {
            base.BeforeRowRefer(SourceObjectID, DestObjectID);
        }
        /// <summary>
        /// After base row processing, header totals and the order-code-driven cell states are
        /// refreshed, as after a whole-voucher refer.
        /// </summary>
        protected override void AfterRowRefer(string SourceObjectID, string DestObjectID,int sourceId)
        {
            base.AfterRowRefer(SourceObjectID, DestObjectID, sourceId);
            //表头的修改
            ChangedHeaderNumAfterRefer();
            ChangeHeaderOrderCreditCode();
        }

        /// <summary>
        /// Rebuilds the header sums from the detail rows, copies the sum into the credit amount,
        /// and writes that amount in Chinese and English words.
        /// </summary>
        private void ChangedHeaderNumAfterRefer()
        {
            try
            {
                if (CCredit.creditDetail.PrimaryView.Count > 0)
                {
                    // The pseudo property "CalculateSummoney" is passed on the last row with
                    // GetNewPrice false, so PriceCalculate recomputes sums without fetching new
                    // prices.
                    DetailPropertyChangedArgs parg = new DetailPropertyChangedArgs("CalculateSummoney", CCredit.creditDetail.PrimaryView.Count - 1, GetDetailTablename(), null, _data);
                    parg.GetNewPrice = false;
                    this.PriceCalculate(parg);
                }
                else
                {
                    // With no detail rows, commission amounts are set to 0 while sums and their
                    // worded forms become DBNull.
                    this._data.Tables["CreditHeader"].Rows[0]["fgeneralcommoney"] = 0;
                    this._data.Tables["CreditHeader"].Rows[0]["fnatgeneralcommoney"] = 0;

                    this._data.Tables["CreditHeader"].Rows[0]["fnatsummoney"] = DBNull.Value;
                    this._data.Tables["CreditHeader"].Rows[0]["fsummoney"] = DBNull.Value;
                    this._data.Tables["CreditHeader"].Rows[0]["cchinesesummoney"] = DBNull.Value;
                    this._data.Tables["CreditHeader"].Rows[0]["cenglishsummoney"] = DBNull.Value;

                    // An fsummoney change is raised by hand because these direct writes do not go
                    // through HeaderPropertyChanged. DBNull's ToString passes the empty string as
                    // the new value.
                    string[] fields = new string[] { "fsummoney" };
                    foreach (string s in fields)
                    {
                        HeaderPropertyChangedArgs parg = new HeaderPropertyChangedArgs(s, CCredit.creditHeader.PrimaryView[0][s].ToString(), _data);
                        this.HeaderPropertyChanged(parg);
                    }
                }
                //信用证金额
                _data.Tables["CreditHeader"].Rows[0]["fcreditmoney"] = _data.Tables["CreditHeader"].Rows[0]["fsummoney"];
                // Needed here because during a refer fill the column-change handlers are detached,
                // so the fsummoney handler that normally sets fcreditmoney and the worded sums
                // does not run. The English form also depends on the header's cexch_code.
                _data.Tables["CreditHeader"].Rows[0]["CCHINESESUMMONEY"] = UpperCaseConvert.ConvertToChinese
                    (_data.Tables["CreditHeader"].Rows[0]["fcreditmoney"].ToString());
                _data.Tables["CreditHeader"].Rows[0]["CENGLISHSUMMONEY"] = UpperCaseConvert.ConvertToEnglish
                   (_data.Tables["CreditHeader"].Rows[0]["fcreditmoney"].ToString(), _data.Tables["CreditHeader"].Rows[0]["cexch_code"].ToString());
            }
            catch (Exception Ex)
            {
                // Any failure in this method is only printed to the console and swallowed, so the
                // refer or removal that called it carries on with whatever totals were already
                // written.
                System.Console.WriteLine("----------------------->" + Ex.Message);
            }
        }
        #endregion

        #region 得到单据的类别
        protected override string GetCategoryID()
        {
            return "f1cbab23-2c7d-4c65-9cdd-9d2496965daa";
        }
        #endregion
        #region 数据源信息
        /// <summary>
        /// 建立表名与DataSource以及SelectKey之间的关系，修改修所有数据都是通过该规则传递的
        /// 表名-〉对应的数据源名（也就是当前数据表的名字）+“-”+SelectKey(通过选择窗体进行选择的时候用的比自)+“-”
        /// +对应的状态信息所在列的名字（用于控制当前行状态的数据的变化情况用的）
        /// 规则：（1）规则一：表名-〉对应的数据源名
        /// （2）规则二：表名-〉对应的数据源名+“-”+SelectKey
        /// （3）规则三：表名-〉对应的数据源名+“-”+SelectKey+“-”+状态信息字段名
        /// </summary>
        /// <returns>数据表与数据表对应的数据源表名以及selectkey之间的对应关系</returns>
        protected override Hashtable GetDataSourceName()
        {
            // Keys come from the table-name methods, so renaming a table there keeps this map in
            // step. The list table "CreditList" has its own view entry.
            Hashtable tableSourceNames = new Hashtable();
            //表头
            tableSourceNames.Add(GetHeaderTableName(), "v_ex_credit");
            //表体
            tableSourceNames.Add(GetDetailTablename(), "v_ex_creditdetail");
            //列表
            tableSourceNames.Add("CreditList", "v_ex_creditlist");

            return tableSourceNames;
        }
        #endregion
        #region 用于控制对报价单的修改重新计算价格的功能
        /// <summary>
        /// 绑定事件
        /// </summary>
        protected override void BindingEvents()
        {
            // Each table is checked for null before attaching, so binding before data is loaded
            // attaches nothing for that table. Base bindings are added after these.
            if (headerTable != null)
            {
                headerTable.ColumnChanged += this.headerColumnChanged;
                headerTable.ColumnChanging += this.headerColumnChanging;
            }
            if (detailTable != null)
            {
                detailTable.ColumnChanged += this.detailColumnChanged;
                detailTable.ColumnChanging += this.detailColumnChanging;
            }
            base.BindingEvents();
        }
        /// <summary>
        /// 解除事件
        /// </summary>
        protected override void UnBindingEvents()
        {
            // Mirrors BindingEvents, removing the same four delegate fields before the base
            // unbinding.
            if (headerTable != null)
            {
                headerTable.ColumnChanged -= this.headerColumnChanged;
                headerTable.ColumnChanging -= this.headerColumnChanging;
            }
            if (detailTable != null)
            {
                detailTable.ColumnChanged -= this.detailColumnChanged;
                detailTable.ColumnChanging -= this.detailColumnChanging;
            }
            base.UnBindingEvents();
        }

        /// <summary>
        /// Created in the constructor; BindingEvents and UnBindingEvents both use these fields.
        /// </summary>
        private UFDataColumnChangeEventHandler detailColumnChanged;
        private UFDataColumnChangeEventHandler headerColumnChanged;
        private UFDataColumnChangeEventHandler detailColumnChanging;
        private UFDataColumnChangeEventHandler headerColumnChanging;

        /// <summary>
        /// 处理表头数据改变的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnHeaderColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Runs after a header cell has changed and keeps the derived header values in step
            // with it.
            switch (e.ColumnName)
            {
                #region 表头的处理事件
                //给第三层次的扩展显示使用
                case "fsummoney":
                    {
                        // Both worded forms are built from the new sum, and the credit amount
                        // follows the sum, so fsummoney and fcreditmoney stay equal while handlers
                        // are bound.
                        e.Row["cchinesesummoney"] = UpperCaseConvert.ConvertToChinese(e.ProposedValue.ToString());
                        e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish(e.ProposedValue.ToString(), e.Row["cexch_code"].ToString());
                        e.Row["fcreditmoney"] = e.Row["fsummoney"];
                        break;
                    }

                case "cexch_code":
                    {
                        // An empty new currency code leaves the English words as they were; the
                        // Chinese words do not depend on currency and are not rebuilt.
                        if (e.ProposedValue.ToString() != string.Empty)
                        {
                            e.Row["cenglishsummoney"] = UpperCaseConvert.ConvertToEnglish(e.Row["fsummoney"].ToString(), e.ProposedValue.ToString());
                        }
                        break;
                    }
                // A new rate first reprices with row 0, so the home-currency amounts use it, then
                // reruns commission at header level (-1).
                case "fexchrate":
                    {
                        //期间币种,汇率计算本币金额
                        this.PriceCalculate(new DetailPropertyChangedArgs(e.ColumnName, 0, e.ProposedValue,this._data));
                        //汇率变化时重新计算佣金
                        this.ComissionCalculate(-1 , e.ColumnName,e.ProposedValue);
                        break;
                    }
                // A currency name change goes through CurrencyChanged with the new value.
                case "cexch_name":
                    {
                        this.CurrencyChanged(e.ColumnName, e.ProposedValue);
                        break;
                    }
                // The header commission rate also reruns header-level commission.
                case "fgeneralcomrate":
                    {
                        this.ComissionCalculate(-1, e.ColumnName, e.ProposedValue);
                        break;
                    }
	            #endregion
            }
        }
        /// <summary>
        /// 处理表身数据改变的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnDetailColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Runs after a detail cell has changed and carries out the follow-up calculations for
            // that row.
            switch (e.ColumnName)
            {
                #region 表体的处理事件
                // The rule name is filled from the ex_comrule enum by id. A DBNull id leaves the
                // name alone, and the id must parse as Int16. Writing ccomrule may in turn reach
                // the ccomrule case below.
                case "icomruleid":
                    {
                        //修改佣金规则ID时，佣金名称相应会改
                        if (e.Row["icomruleid"] != System.DBNull.Value)
                            e.Row["ccomrule"] = GetEnumDataValue("ex_comrule", Int16.Parse(e.Row["icomruleid"].ToString()));
                        break;
                    }

                // Follows the same sequence as the fquantity/fnum path in DetailPropertyChanged:
                // convert units, recompute commission, then reprice with the row's current
                // fquantity.
                case "fchangrate":
                    {
                        int rowIndex = this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                        this.ComUnitConvert(rowIndex, e.ColumnName, e.ProposedValue);
                        this.ComissionCalculate(rowIndex, e.ColumnName, e.ProposedValue);
                        PriceCalculate(new DetailPropertyChangedArgs("fquantity", rowIndex,"CreditDetail", e.Row["fquantity"],_dataSet));
                        break;
                    }
                // A new rule name triggers commission recalculation for the row found by
                // GetRowIndex.
                case "ccomrule":
                    {
                        //修改佣金规则名称时，重新计算佣金
                        this.ComissionCalculate(this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail),
                            e.ColumnName, e.ProposedValue);
                        break;
                    }
                // Pack quantity affects both pack figures and volume, so both are recalculated,
                // the first by row and the second by row index.
                case "fpackqty":
                    {
                        //修改件装量时，重新计算包装参数和体积
                        this.CalculatePackParameter(e.Row, e.ColumnName, e.ProposedValue);
                        this.VolumeCalculate(this.GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail), e.ColumnName, e.ProposedValue);
                        break;
                    }
	            #endregion
            }
        }
        /// <summary>
        /// Validates a header value before it is stored.
        /// </summary>
        protected virtual void OnHeaderColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // Skipped while the recorder is undoing, so restored values are not checked again.
            if (this.recorder.Undoing)
                return;

            // Null and DBNull values pass without the negative check.
            if (e.ProposedValue == null||e.ProposedValue is System.DBNull)
                return;

            this.CheckHeaderNegative(GetHeaderTableName(), e.ColumnName, e.ProposedValue);
        }
        /// <summary>
        /// Validates a detail value before it is stored; unlike the header check, null and DBNull
        /// are not skipped here.
        /// </summary>
        protected virtual void OnDetailColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            if (this.recorder.Undoing)
                return;
            // Runs for every column before the column-specific checks below.
            this.CheckBodyNegative(GetDetailTablename(), e.ColumnName, e.ProposedValue);
            switch (e.ColumnName)
            {
                case "fmoney":
                case "ftaxmoney":
                    {
                        // binvtype is compared with the text "True", which is what a true bool
                        // gives from ToString. For example, a row with binvtype true may hold a
                        // negative fmoney, while a row with false is checked for not being below
                        // zero.
                        if (e.Row["binvtype"].ToString() != "True")
                            Framework.Rule.CommonRule.CheckNumNoSmallThanZero(GetDetailTablename(), e.ColumnName, e.ProposedValue);
                        break;
                    }
            }
        }
        #endregion

        #region 一些模板上下方法的定制
        /// <summary>
        /// Drops the "by FOB amount" choice, in any of its three spellings, from a combo's list.
        /// For cpayday it also sorts the list by its leading number.
        /// </summary>
        protected override void GetComboxContext(string fieldname,ref string[] enums)
        {
            //这些方法，都是处理下拉框选项相关的
            //1：从字符串中删除按FOB的选项，同时该处理需要考虑国际化问题
            for (int j = enums.GetLength(0) - 1; j >= 0; j--)
            {
                // Trim is applied before each comparison, and ToLower only for the English text.
                if (enums.GetValue(j).ToString().Trim() == "按FOB金额"
                    || enums.GetValue(j).ToString().Trim() == "按FOB金額"
                    || enums.GetValue(j).ToString().Trim().ToLower() == "by fob amount")
                {
                    // The list is rebuilt without entry j by walking from the last index to the
                    // first. For {"A","按FOB金额","B"} with j = 1 this gives "B+A", so the rebuilt
                    // array is {"B","A"}.
                    string items = "";
                    for (int i = enums.GetLength(0) - 1; i >= 0; i--)
                    {
                        if (j != i)
                        {
                            if (items == "")
                                items = enums.GetValue(i).ToString();
                            else
                                items = items + "+" + enums.GetValue(i).ToString();
                        }
                    }
                    // The rebuilt array replaces enums through the ref parameter. The outer loop
                    // then goes on with its old index over the new, shorter array.
                    enums = items.Split('+');
                }
            }

            // OrderStr sorts the array in place, so the caller sees the sorted list through the
            // same reference.
            if (fieldname.ToLower() == "cpayday")
            {
                OrderStr(enums);
            }
        }
        /// <summary>
        /// 按顺序将字符串数组排序
        /// </summary>
        /// <param name="array"></param>
        private void OrderStr(string[] array)
        {
            // Sorts entries by the whole number before their first space, keeping a second array
            // of those keys aligned with the entries.
            int n = array.GetUpperBound(0);
            string[] array1 = new string[n + 1];
            for (int i = 0; i <= n; i++)
            {
                string temp = array[i].Trim();
               // Each key is the trimmed text before the first space, e.g. "15 days" gives "15".
               array1[i] = temp.Substring(0, temp.IndexOf(" ")).Trim();                
            }
            for (int i = 0; i <= n; i++)
            {
                for (int j = i + 1; j <= n; j++)
                {
                    try
                    {
                        // Compares keys as integers and swaps both arrays together so each key
                        // stays with its entry. For {"15 days","5 days"}, 15 > 5 swaps them to {"5
                        // days","15 days"}.
                        if (Convert.ToInt32(array1[i]) > Convert.ToInt32(array1[j]))
                        {
                            this.ChangeStr(array, i, j);
                            this.ChangeStr(array1, i, j);
                        }
                    }
                    catch
                    {
                        this.ChangeStr(array, i, j);
                        this.ChangeStr(array1, i, j);
                        j = 100;
                    } 
                }
            }
        }
        /// <summary>
        /// Swaps two entries in place; both arrays in OrderStr use it so their order stays matched.
        /// </summary>
        private void ChangeStr(string[] array, int i, int j)
        {
            string temp = array[i];
            array[i] = array[j];
            array[j] = temp;
        }
        #endregion
        /// <summary>
        /// 功能：该方法定义参照表头后的处理过程
        /// 参数： 
        /// NA
        /// 返回：NA
        /// </summary>
        [TaskAttribute("FillVoucherFromRefer")]
        public override string FillVoucherFromRefer()
        {
            // Handles a whole-voucher refer. A cordercode FieldInfo takes a special batch path;
            // any other FieldInfo, or none, uses the base fill and then resets detail edit states.
            string SourceObjectID = this.Task.GetProperty("SourceObjectID").ToString();
            string DestObjectID = this.Task.GetProperty("DestObjectID").ToString();
            FieldInfo fi = (this.Task as NamedValue).GetProperty("FieldInfo") as FieldInfo;
            // The as-cast gives null when FieldInfo is missing or of another type, and that case
            // falls through to the base path.
            if (fi != null)
            {
                //批量参照订单的特殊处理
                if (fi.FieldName.ToLower() == "cordercode")
                {
                    ReferVoucherArgs _refervoucherargs =
                            GetReferVoucherArgs(SourceObjectID, DestObjectID, this.Task as Task);
                    ReferVoucherService _refervoucherservice = new ReferVoucherService(_refervoucherargs);
                    // BeforeRefer runs while handlers are still attached; for "ex23" into "ex28"
                    // it empties the detail rows before the count below is taken.
                    this.BeforeRefer(SourceObjectID, DestObjectID);
                    // Both controller handlers and the data set's inner events are detached for
                    // the bulk copy, so per-cell recalculations do not fire for each copied value.
                    // They are attached again only after AfterRefer.
                    this.UnBindingEvents();
                    _data.UnBindInnerEvents();
                    //参照填充数据
                    int r = _refervoucherargs.DestDetailData.PrimaryView.Count;
                    // r is the detail row count before the fill and v is the number of source
                    // rows. The loop below writes rows r to r+v-1, so those rows must exist after
                    // ReferAddDAlletail. For example, 2 existing rows and 3 sources write rows 2,
                    // 3 and 4.
                    int v = _refervoucherargs.SourceData.Count;
                    ReferAddDAlletail(_refervoucherservice, v, _refervoucherargs);
                    foreach (UFDataRowView rows in _refervoucherargs.SourceData)
                    {
                        UFDataRow destRow =
                            (_refervoucherargs.DestDetailData as UFDataTable).PrimaryView[r].Row;
                        // Each new row gets only its order code from its source row; every other
                        // mapped column is set to DBNull.
                        SetDetailValue(destRow, rows, ref _refervoucherargs);
                        r += 1;
                    }
                    //赋值单据号（例如采购订单中的订单号，存货管理中的出库单号等等）

                    if (GetVoucherCodeField(SourceObjectID, DestObjectID).Trim() != "")
                    {
                        // Written only when GetVoucherCodeField gives a column name, so row-level
                        // destinations leave the header code untouched.
                        this._data.Tables[GetHeaderTableName()].Rows[0][GetVoucherCodeField(SourceObjectID,
                            DestObjectID)] = _refervoucherservice.GetVoucherCode();
                    }

                    // AfterRefer runs with handlers still detached, which is why
                    // ChangedHeaderNumAfterRefer writes the credit amount and worded sums itself.
                    this.AfterRefer(SourceObjectID, DestObjectID, _refervoucherargs.sourceId);
                    _data.BindInnerEvents();
                    this.BindingEvents();
                    // Changes are accepted after handlers are back and before the result is built,
                    // and a recorder snapshot is taken last.
                    _data.AcceptChangeCells();
                    this.SetDataToResult(this._data);
                    (this.TaskResult as NamedValue).Add("VOUCHERCODE", _refervoucherservice.GetVoucherCode());
                    this.recorder.Record();
                    return "OK";

                }
                else
                {
                    // Non-order refers take the base fill, then lock or unlock row cells by
                    // whether each row has a source row number.
                    base.FillVoucherFromRefer();
                    ChangeOrderIIRowNoRule();
                    return "OK";
                }
            }
            else
            {
                base.FillVoucherFromRefer();
                ChangeOrderIIRowNoRule();
                return "OK";
            }
        }
        /// <summary>
        /// Fills one destination row from the mapping: cordercode gets the source value from its
        /// mapped column and every other mapped column is cleared to DBNull. A mapping with
        /// cordercode to ccode sets destRow["cordercode"] from sourceRow["ccode"].
        /// </summary>
        private void SetDetailValue(UFDataRow destRow, UFDataRowView sourceRow,
            ref ReferVoucherArgs _arg)
        {
            try
            {
                foreach (string s in _arg.DetailFieldMapping.Keys)
                {
                    string orderstring = _arg.DetailFieldMapping[s].ToString();
                    // Only this exact key copies a value, and the comparison is case-sensitive.
                    if (s == "cordercode")
                    {
                        destRow[s] = sourceRow[orderstring];
                    }
                    else
                    {
                        destRow[s] = System.DBNull.Value;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets edit state on each detail row from irowno: rows with a value make the free, define,
        /// inventory and unit-name cells editable, and rows with DBNull make them read-only.
        /// </summary>
        private void ChangeOrderIIRowNoRule()
        {
            foreach (UFDataRowView rows in _data.Tables[GetDetailTablename()].PrimaryView)
            {
                // Only DBNull counts as missing here, so an empty-string irowno still unlocks the
                // cells. GetCellEditState treats "" and DBNull alike.
                if (rows["irowno"] != System.DBNull.Value)
                {
                    rows.SetCellEditState("cfree1", CellEditState.CanModify);
                    rows.SetCellEditState("cfree2", CellEditState.CanModify);
                    rows.SetCellEditState("cfree3", CellEditState.CanModify);
                    rows.SetCellEditState("cfree4", CellEditState.CanModify);
                    rows.SetCellEditState("cfree5", CellEditState.CanModify);
                    rows.SetCellEditState("cfree6", CellEditState.CanModify);
                    rows.SetCellEditState("cfree7", CellEditState.CanModify);
                    rows.SetCellEditState("cfree8", CellEditState.CanModify);
                    rows.SetCellEditState("cfree9", CellEditState.CanModify);
                    rows.SetCellEditState("cfree10", CellEditState.CanModify);

                    rows.SetCellEditState("cdefine22", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine23", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine24", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine25", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine26", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine27", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine28", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine29", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine30", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine31", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine32", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine33", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine34", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine35", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine36", CellEditState.CanModify);
                    rows.SetCellEditState("cdefine37", CellEditState.CanModify);

                    rows.SetCellEditState("ccusinvcode", CellEditState.CanModify);
                    rows.SetCellEditState("csacomunitcode", CellEditState.CanModify);
                    rows.SetCellEditState("cinvcode", CellEditState.CanModify);
                    rows.SetCellEditState("cinvname", CellEditState.CanModify);
                    rows.SetCellEditState("cinvaddcode", CellEditState.CanModify);
                    rows.SetCellEditState("ccusinvname", CellEditState.CanModify);
                    rows.SetCellEditState("cinvstd", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine1", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine2", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine3", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine4", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine5", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine6", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine7", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine8", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine9", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine10", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine11", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine12", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine13", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine14", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine15", CellEditState.CanModify);
                    rows.SetCellEditState("cinvdefine16", CellEditState.CanModify);
                    rows.SetCellEditState("ccomunitname", CellEditState.CanModify);
                }
                else
                {
                    // The Readonly branch covers the same cells as the editable one, so every row
                    // ends up with a defined state for each of them.
                    rows.SetCellEditState("cfree1", CellEditState.Readonly);
                    rows.SetCellEditState("cfree2", CellEditState.Readonly);
                    rows.SetCellEditState("cfree3", CellEditState.Readonly);
                    rows.SetCellEditState("cfree4", CellEditState.Readonly);
                    rows.SetCellEditState("cfree5", CellEditState.Readonly);
                    rows.SetCellEditState("cfree6", CellEditState.Readonly);
                    rows.SetCellEditState("cfree7", CellEditState.Readonly);
                    rows.SetCellEditState("cfree8", CellEditState.Readonly);
                    rows.SetCellEditState("cfree9", CellEditState.Readonly);
                    rows.SetCellEditState("cfree10", CellEditState.Readonly);

                    rows.SetCellEditState("cdefine22", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine23", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine24", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine25", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine26", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine27", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine28", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine29", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine30", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine31", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine32", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine33", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine34", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine35", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine36", CellEditState.Readonly);
                    rows.SetCellEditState("cdefine37", CellEditState.Readonly); 

                    rows.SetCellEditState("ccusinvcode", CellEditState.Readonly);
                    rows.SetCellEditState("csacomunitcode", CellEditState.Readonly);
                    rows.SetCellEditState("cinvcode", CellEditState.Readonly);
                    rows.SetCellEditState("cinvname", CellEditState.Readonly);
                    rows.SetCellEditState("cinvaddcode", CellEditState.Readonly);
                    rows.SetCellEditState("ccusinvname", CellEditState.Readonly);
                    rows.SetCellEditState("cinvstd", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine1", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine2", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine3", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine4", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine5", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine6", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine7", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine8", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine9", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine10", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine11", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine12", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine13", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine14", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine15", CellEditState.Readonly);
                    rows.SetCellEditState("cinvdefine16", CellEditState.Readonly);
                    rows.SetCellEditState("ccomunitname", CellEditState.Readonly);
                } 
            }
        }

        /// <summary>
        /// 功能：该方法定义参照行后的处理过程
        /// 参数： 
        /// NA
        /// 返回：NA
        /// </summary>
        [TaskAttribute("FillRowFromRefer")]
        public override string FillRowFromRefer()
        {
            // RowIndex must parse as an int before any other check.
            int rowIndex = int.Parse(this.task.GetProperty("RowIndex").ToString());
            if ((this.Task as NamedValue).Contains("SOURCEDATA"))
            {
                UFDataView SourceRows = (this.Task as NamedValue).GetProperty("SOURCEDATA") as UFDataView;
                // An empty source list is treated as clearing the row: its irowno is set to DBNull
                // and edit states are reapplied, which locks that row's cells, before the result
                // is written and a snapshot recorded.
                if (SourceRows.Count < 1)
                {
                    //做一个数据的清除
                    ClearDetailValue(rowIndex);
                    ChangeOrderIIRowNoRule();
                    this.SetDataToResult(this._data);
                    this._data.AcceptChangeCells();
                    this.recorder.Record();
                    return "OK";
                }
                if ((this.Task as NamedValue).Contains("FieldInfo"))
                {
                    FieldInfo fieldInfo = this.task["FieldInfo"] as FieldInfo;
                    // With a cordercode FieldInfo, only the typed order code is written into the
                    // row; the mapped field copy of the base fill is skipped.
                    if (fieldInfo.FieldName.ToLower() == "cordercode")
                    {
                        try
                        {
                            string SourceObjectID = this.task.GetProperty("SourceObjectID").ToString();
                            string DestObjectID = this.task.GetProperty("DestObjectID").ToString();
                            ReferRowArgs _referrowargs =
                                GetReferRowArgs(SourceObjectID, DestObjectID, rowIndex, this.task);
                            ReferVoucherService _refervoucherservice = new ReferVoucherService(_referrowargs);
                            this.BeforeRowRefer(SourceObjectID, DestObjectID);

                            // The value goes straight into the section and row named by the
                            // FieldInfo, between BeforeRowRefer and AfterRowRefer, so the header
                            // is refreshed from the new code.
                            SelsaRo.U8.EX.Common.ConvertItemData.SetValue(this._data.Tables[fieldInfo.Section],
                               fieldInfo.Row, fieldInfo.FieldName, fieldInfo.FieldValue);
                            this.AfterRowRefer(SourceObjectID, DestObjectID,_referrowargs.sourceId);
                            this.SetDataToResult(this._data);
                            _data.AcceptChangeCells();
                            this.recorder.Record();
                            return "OK";
                        }
                        catch (UFBizException bizExp)
                        {
                            SetErrorToTaskResult(bizExp);
                            return "OK";
                        }
                        catch (ApplicationException ae)
                        {
                            this.HandleAppException(ae, "SelsaRo.U8.EX.Invoice.GeneralFail");
                            return "OK";
                        }
                        catch (Exception ex)
                        {
                            this.HandleException(ex, "SelsaRo.U8.EX.Invoice.GeneralFail");
                            return "OK";
                        }
                    }
                }

                // Other FieldInfo values, or none, use the base row fill followed by the row
                // edit-state reset.
                base.FillRowFromRefer();
                ChangeOrderIIRowNoRule();
                return "OK";
            }
            else
            {
                base.FillRowFromRefer();
                ChangeOrderIIRowNoRule();
                return "OK";
            }
        }
        /// <summary>
        /// Clears only irowno on the given view row; an index outside the view throws, and the
        /// catch passes that exception on.
        /// </summary>
        private void ClearDetailValue(int index)
        {
            try
            {
                UFDataRowView rows = _data.Tables[GetDetailTablename()].PrimaryView[index];
                rows["irowno"] = DBNull.Value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 单元格变化处理方法相关

        /// <summary>
        /// 功能：该方法处理表身属性变化后相应的动作
        /// 参数：
        ///   导致该task的客户端的操作X是客户端更改了表身的某个值X,并使该值失去焦点时，给该task发送一个消息，
        ///   消息中的LOGIN、字段名、值、所属section的名称及所属行的行号，该方法就是新产生的不断扩充的消息到参照规则的转换规则（转换流程）
        /// 返回：该task是否被正确执行，如果成功，则返回“OK”
        /// </summary>
        [TaskAttribute("DetailPropertyChanged")]
        public override string DetailPropertyChanged()
        {
            //1、通过发送过来的参数，得到一个FieldInfo对象
            //直接修改数据
            //不需要判断是否是联查数据
            try
            {
                // A snapshot is recorded before any change and again after success. Each catch
                // below calls Undo before reporting, so a failed edit is rolled back and the task
                // still answers "OK".
                this.recorder.Record();
                FieldInfo fi = this.task["FIELDINFO"] as FieldInfo;
                // Reference columns are resolved through Reference; all other columns are written
                // straight into the cell with ConvertItemData.SetValue.
                if (ReferenceFields.Contains(fi))
                {
                    login = this.task["LOGIN"] as U8Login.clsLogin;
                    int result = 1;
                    // The row's source row number is read before the lookup, because the lookup
                    // may change the row.
                    string xym = this._data.Tables[fi.Section].Rows[fi.Row]["irowno"].ToString();
                    try
                    {
                        this.Reference(login, _data, fi, result);

                    }
                    catch (NoMatchingContentException)
                    {
                        // On no match, a row without a source row number keeps the typed value,
                        // while a referred row keeps its previous value. result is never changed
                        // after it is set to 1, so only xym decides here.
                        if (xym==""&&result==1)
                        {
                           SelsaRo.U8.EX.Common.ConvertItemData.SetValue(this._data.Tables[fi.Section],
                            fi.Row, fi.FieldName, fi.FieldValue);
                        }
                    }
                }
                else
                {
                    // Non-reference columns take the FieldInfo value as sent, with no lookup.
                    SelsaRo.U8.EX.Common.ConvertItemData.SetValue(this._data.Tables[fi.Section],
                        fi.Row, fi.FieldName, fi.FieldValue);
                }
                //设置枚举型数据
                this.SetEnumData(this._data.Tables[fi.Section], fi.Row, fi.FieldName);

                //得到表身变化事件参数
                DetailPropertyChangedArgs pargs = this.GetDetailPropertyChangedArgs();

                //作用是对显示出来的数据做一些联动性的格式化
                this.DetailPropertyChanged(pargs);
                //通知数据模型单元格值已经更改
                this.NotifyCellChange(pargs.Data);
                // Reached only when no exception escaped; the overload called above reports its
                // own failures into TaskResult, so those do not trigger Undo.
                this.recorder.Record();
                return "OK";
            }
            catch (UFBizException bizExp)
            {
                // Undo runs before the error is added to the result.
                this.Undo();
                SetErrorToTaskResult(bizExp);
                return "OK";
            }
            catch (ApplicationException ae)
            {
                this.Undo();
                this.HandleAppException(ae, "SelsaRo.U8.EX.Common.DetailPropertyChangedFail");
                return "OK";
            }
            catch (Exception ex)
            {
                this.Undo();
                this.HandleException(ex, "SelsaRo.U8.EX.Common.DetailPropertyChangedFail");
                return "OK";
            }
        }
        #endregion
        #region 用于IBF的创建
        /// <summary>
        /// Builds the credit filter-string object on a LoginService made from the current called
        /// context and returns it as object.
        /// </summary>
        public override object CreateFS()
        {
            LoginService service = new LoginService(LoginProductContext.ProductContext.calledContext);

            CreditFilterString strfilterstring = new CreditFilterString(service);
            return strfilterstring;
        }
        #endregion
    }
}
