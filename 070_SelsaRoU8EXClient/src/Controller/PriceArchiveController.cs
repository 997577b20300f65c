/*
 * Client-side controller for a price archive voucher made of a PriceArchiveHeader table and a
 * PriceArchiveDetail table. It gives the framework base class its business facade objects, table
 * names, query views, reference fields and numeric rules, and it checks edits to detail rows.
 * Detail column edits follow one path: ColumnChanging runs the base negative-value check, and
 * ColumnChanged picks an On* raiser by column name. Each raiser fires an internal event, whose
 * handler is subscribed in the constructor; a validating handler that fails cancels the row edit
 * and rethrows. Before saving, ClientValidate rejects detail rows with the same inventory and
 * price unit whose price dimensions cross, gathering every failure into one exception.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;

using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.ServerInterface;

using Hashtable = System.Collections.Hashtable;
namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 存货价格的controller类
    /// </summary>
    public class PriceArchiveController : CommonVoucherControllerBase
    {
        /// <summary>
        /// Both column handlers are wrapped once and kept in fields, so BindingEvents and
        /// UnBindingEvents add and remove the very same delegate objects; a fresh wrapper on each
        /// call could not be detached with -=.
        /// </summary>
        private UFDataColumnChangeEventHandler detailColumnChanged;
        private UFDataColumnChangeEventHandler detailColumnChanging;
        //
        protected FieldInfoList _referenceFields;
        //
        private PriceArchive _priceArchive;

        /// <summary>
        /// Internal events, one per detail column or check of interest. The constructor subscribes
        /// this class's own handlers to them, and the On* methods near the end of the class raise
        /// them, so other code in the assembly can attach extra handlers alongside.
        /// </summary>
        internal event UpperQTYChangedEventHandler UpperQTYChanged;
        internal event LowerQTYChangedEventHandler LowerQTYChanged;
        internal event ValidDateChangedEventHandler ValidDateChanged;
        internal event InvalidDateChangedEventHandler InvalidDateChanged;
        internal event ComUnitCodeChangedEventHandler ComUnitCodeChanged;
        internal event ComUnitNameChangedEventHandler ComUnitNameChanged;
        internal event InvCodeChangedEventHandler InvCodeChanged;
        internal event InvClassCodeChangedEventHandler InvClassCodeChanged;
        internal event CusClassCodeChangedEventHandler CusClassCodeChanged;
        internal event DistrictClassCodeChangedEventHandler DistrictClassCodeChanged;
        internal event UpperQTYChangingEventHandler UpperQTYChanging;
        internal event LowerQTYChangingEventHandler LowerQTYChanging;
        internal event QuantityChangingEventHandler QuantityChanging;
        internal event NormalPriceChangedEventHandler NormalPriceChanged;
        internal event LowestPriceChangedEventHandler LowestPriceChanged;
        internal event RateChangingEventHandler RateChanging;

        /// <summary>
        /// Lazily casts the shared _data to PriceArchive on first read and binds the table events
        /// at that moment. If _data is not a PriceArchive the as-cast gives null, the field stays
        /// null, and the next read repeats the cast and the binding.
        /// </summary>
        protected PriceArchive priceArchive
        {
            get
            {
                if (_priceArchive == null)
                {
                    _priceArchive = _data as PriceArchive;
                    // BindingEvents detaches before it attaches, so reaching this line more than
                    // once does not register the detail handlers twice.
                    this.BindingEvents();
                }
                return _priceArchive;
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public PriceArchiveController()
            :
            base()
        {
            // Wrapped here once so later binding and unbinding both refer to these same two
            // instances.
            detailColumnChanged = new UFDataColumnChangeEventHandler(this.priceArchiveDetail_ColumnChanged);
            detailColumnChanging = new UFDataColumnChangeEventHandler(this.priceArchiveDetail_columnChanging);

            // Self-subscription: when priceArchiveDetail_ColumnChanged dispatches a column to an
            // On* method, the matching PriceArchiveController_* handler below runs through these
            // events.
            UpperQTYChanged += new UpperQTYChangedEventHandler(PriceArchiveController_UpperQTYChanged);
            LowerQTYChanged += new LowerQTYChangedEventHandler(PriceArchiveController_LowerQTYChanged);
            ValidDateChanged += new ValidDateChangedEventHandler(PriceArchiveController_ValidDateChanged);
            InvalidDateChanged += new InvalidDateChangedEventHandler(PriceArchiveController_InvalidDateChanged);
            ComUnitCodeChanged += new ComUnitCodeChangedEventHandler(PriceArchiveController_ComUnitCodeChanged);
            ComUnitNameChanged += new ComUnitNameChangedEventHandler(PriceArchiveController_ComUnitNameChanged);
            InvCodeChanged += new InvCodeChangedEventHandler(PriceArchiveController_InvCodeChanged);
            InvClassCodeChanged += new InvClassCodeChangedEventHandler(PriceArchiveController_InvClassCodeChanged);
            CusClassCodeChanged += new CusClassCodeChangedEventHandler(PriceArchiveController_CusClassCodeChanged);
            DistrictClassCodeChanged += new DistrictClassCodeChangedEventHandler(PriceArchiveController_DistrictClassCodeChanged);
            UpperQTYChanging += new UpperQTYChangingEventHandler(PriceArchiveController_UpperQTYChanging);
            LowerQTYChanging += new LowerQTYChangingEventHandler(PriceArchiveController_LowerQTYChanging);
            QuantityChanging += new QuantityChangingEventHandler(PriceArchiveController_QuantityChanging);
            NormalPriceChanged += new NormalPriceChangedEventHandler(PriceArchiveController_NormalPriceChanged);
            LowestPriceChanged += new LowestPriceChangedEventHandler(PriceArchiveController_LowestPriceChanged);
        }
        /// <summary>
        /// 获取Bf对象
        /// </summary>
        /// <returns>Bf对象</returns>
        public override object CreateBF()
        {
            // The new facade gets the current login and product context attached before it is
            // returned to the base class for use.
            PriceArchiveBF priceArchiveBF = new PriceArchiveBF();
            LoginProductContext.SetContext(priceArchiveBF);
            return priceArchiveBF;
        }
        /// <summary>
        /// 获取单据的bf
        /// </summary>
        /// <returns>QueryBase</returns>
        public override object CreateQueryBF()
        {
            // Same pattern as CreateBF: a new query facade is built and given the login context
            // before it is returned.
            PriceArchiveQueryBF priceArchiveQueryBF = new PriceArchiveQueryBF();
            LoginProductContext.SetContext(priceArchiveQueryBF);
            return priceArchiveQueryBF;
        }
        /// <summary>
        /// 获取单据的标识ID
        /// </summary>
        /// <returns>单据标识</returns>
        public override string GetObjectID()
        {
            // Fixed identifier the base class uses for this kind of voucher.
            return "EX20";
        }

        /// <summary>
        /// 获取主表的表名
        /// </summary>
        /// <returns>表名</returns>
        protected override string GetHeaderTableName()
        {
            // This name is the key into _data.Tables and must match the header entries in
            // GetReferenceFields and GetDataSourceName.
            return "PriceArchiveHeader";
        }

        /// <summary>
        /// 获取自表的表名
        /// </summary>
        /// <returns>表名</returns>
        protected override string GetDetailTablename()
        {
            // Used as the key into _data.Tables for event binding and validation, and passed as
            // the table name to CheckBodyNegative and FieldInfo.
            return "PriceArchiveDetail";
        }

        /// <summary>
        /// 获取相关字段对供应商名称和商品名称的影响
        /// </summary>
        /// <returns></returns>
        protected override FieldInfoList GetReferenceFields()
        {
            // Each entry pairs a table name with a column name; the table names must equal the
            // strings returned by GetHeaderTableName and GetDetailTablename for the base class to
            // match them.
            FieldInfoList infoList = new FieldInfoList();
            infoList.Add(new FieldInfo("PriceArchiveHeader", "cexch_name"));
            infoList.Add(new FieldInfo("PriceArchiveHeader", "cincotermcode"));
            infoList.Add(new FieldInfo("PriceArchiveDetail", "cccname"));
            infoList.Add(new FieldInfo("PriceArchiveDetail", "cdcname"));
            infoList.Add(new FieldInfo("PriceArchiveDetail", "cinvcname"));
            infoList.Add(new FieldInfo("PriceArchiveDetail", "cinvcode"));
            infoList.Add(new FieldInfo("PriceArchiveDetail", "cinvname"));
            infoList.Add(new FieldInfo("PriceArchiveDetail", "cpricecomunitname"));
            infoList.Add(new FieldInfo("PriceArchiveDetail", "ccusname"));
            return infoList;
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        protected override void BindingEvents()
        {
            // With no data loaded there is no detail table to attach to, so the method returns
            // without calling the base binding either.
            if (_data == null)
            {
                return;
            }
            // Detaching first means repeated calls leave one subscription per handler instead of
            // stacking them, which would make each column change run its checks several times.
            this.UnBindingEvents();
            _data.Tables["PriceArchiveDetail"].ColumnChanged += detailColumnChanged;
            _data.Tables["PriceArchiveDetail"].ColumnChanging += detailColumnChanging;
            base.BindingEvents();
        }

        /// <summary>
        /// 取消绑定事件
        /// </summary>
        protected override void UnBindingEvents()
        {
            if (_data == null)
            {
                return;
            }
            // The field delegates are removed here, the same instances that BindingEvents
            // attached.
            _data.Tables["PriceArchiveDetail"].ColumnChanged -= detailColumnChanged;
            _data.Tables["PriceArchiveDetail"].ColumnChanging -= detailColumnChanging;
            base.UnBindingEvents();
        }

        /// <summary>
        /// 做一些校验工作
        /// </summary>
        protected override void ClientValidate()
        {
            // The cross check between detail rows is the only validation this controller adds at
            // this point; single-field rules run earlier, as each column is edited.
            this.CheckPriceDefineCross();
        }

        #region Validate Method

        /// <summary>
        /// 检查是否包含交叉的报价
        /// </summary>
        private void CheckPriceDefineCross()
        {
            // Collector for per-row failures: each row's exception is added as an inner exception,
            // so the user sees every offending row in one message, and it is thrown only when at
            // least one was added.
            UFBizException uFBizException = new UFBizException();
            // Wraps the detail table's inner table in a typed collection so rows can be read by
            // index and by typed property.
            PriceArchiveDetail priceArchiveDetail = new PriceArchiveDetail(_data.Tables["PriceArchiveDetail"].InnerTable);
            // Each row is compared only with the rows after it, so every pair is checked once:
            // with 4 rows that is 3+2+1 = 6 comparisons. With zero or one row no comparison runs
            // and nothing is thrown.
            for (int i = 0; i < priceArchiveDetail.Count; i++)
            {
                try
                {
                    this.CheckEachPriceDefineCross(i, priceArchiveDetail);
                }
                catch (UFBizException biz)
                {
                    uFBizException.AddInnerUFBizException(biz);
                }
            }
            if (uFBizException.InnerUFBizExceptions.Count > 0)
            {
                throw uFBizException;
            }
        }

        /// <summary>
        /// 校验当前行的价格维度是否和后面的价格维度存在交叉
        /// </summary>
        /// <param name="currentIndex">当前行的索引</param>
        /// <param name="detail">价格维度集合</param>
        private void CheckEachPriceDefineCross(int currentIndex, PriceArchiveDetail detail)
        {
            UFBizException uFBizException = new UFBizException();
            //当前行
            PriceArchiveDetailItem current = detail[currentIndex];

            //将有效日期和失效日期转换成日期格式，确保日期格式正确
            PriceArchiveValidator.ConvertValidDate(current.@dvaliddate);
            // The return values are discarded; each conversion is called only so that a badly
            // formatted value throws before any comparison.
            PriceArchiveValidator.ConvertInValidDate(current.@dinvaliddate);
            //将数量下限和数量上限转换成整型，确保数字格式正确
            PriceArchiveValidator.ConvertUpperQty(current.@fupperqty);
            PriceArchiveValidator.ConvertLowerQty(current.@flowerqty);
            // Starting at currentIndex + 1 skips the pairs already checked while earlier rows were
            // the current row.
            for (int i = currentIndex + 1; i < detail.Count; i++)
            {
                PriceArchiveDetailItem target = detail[i];
                //同一字表行比较
                if (current.guids == target.guids)
                {
                    continue;
                }

                // Only rows that share both the inventory code and the price unit code can cross.
                // For example, the same inventory priced in two different units is never reported.
                if (current.cinvcode != target.cinvcode || current.cpricecomunitcode != target.cpricecomunitcode)
                {
                    continue;
                }

                //定价维度存在交叉
                if (PriceArchiveValidator.IsPriceDefineAcrossed(current, target))
                {
                    // Throws on the first crossed row found, so a current row that crosses several
                    // later rows yields a single error; CheckPriceDefineCross catches it and moves
                    // on to the next row.
                    throw new UFBizException("", "SelsaRo.U8.EX.CommonErrNameRes",
                        "SelsaRo.U8.EX.PriceArchive.PriceDefineCrossed"
                        );
                }
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// 获得查询的数据源
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetDataSourceName()
        {
            // Maps each table name to the view that queries for this voucher read from; keys must
            // match the table names above.
            Hashtable source = new Hashtable();
            source.Add("PriceArchiveHeader", "v_ex_inventoryprice");
            source.Add("PriceArchiveDetail", "v_ex_inventorypricedetail");
            return source;
        }
        /// <summary>
        /// 获取当前单据columnHell
        /// </summary>
        /// <returns></returns>
        protected override string GetCategoryID()
        {
            // Fixed identifier returned to the base class as this voucher's category.
            return "6c8484ef-1ff4-4ddf-a909-d18a0b6f27d3";
        }

        /// <summary>
        /// 获取当前单据数值检验字段
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetNumCheckFields()
        {
            // Each listed detail column gets the GreaterZero rule from NumControlType for the base
            // class's numeric check: both quantity limits and both prices.
            Hashtable fieldTypes = new Hashtable();
            fieldTypes.Add("flowerqty", NumControlType.GreaterZero);
            fieldTypes.Add("fupperqty", NumControlType.GreaterZero);
            fieldTypes.Add("fnormprice", NumControlType.GreaterZero);
            fieldTypes.Add("flowprice", NumControlType.GreaterZero);
            return fieldTypes;

        }

        /// <summary>
        /// 获取单元格编辑状态
        /// </summary>
        /// <param name="section">表</param>
        /// <param name="row">当前行</param>
        /// <param name="columnname">要编辑的列</param>
        /// <param name="state">返回的编辑状态</param>
        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
            // Only the column name is examined; section is not, so a column with one of these
            // names gets the same treatment in any section.
            switch (columnname)
            {
                case "cpricecomunitname":
                    {
                        // The price unit name can never be typed in; it is filled when an
                        // inventory is chosen.
                        state = CellEditState.Readonly;
                        break;
                    }
                case "cinvcode":
                case "cinvname":
                    {
                        // The Inventory helper decides the edit state of the inventory code and
                        // name cells. Afterwards both price unit cells on that row are forced
                        // read-only, whatever the helper set.
                        ICellEditState s = new Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext, this.GetInventoryIBF());
                        s.GetCellEditState(row, columnname, ref state);
                        detailTable.PrimaryView[row].SetCellEditState("cpricecomunitcode", CellEditState.Readonly);
                        detailTable.PrimaryView[row].SetCellEditState("cpricecomunitname", CellEditState.Readonly);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Called by the base class after a detail property has changed; arg.Row indexes
        /// detailTable.PrimaryView.
        /// </summary>
        protected override void DetailPropertyChanged(DetailPropertyChangedArgs arg)
        {
            switch (arg.PropertyName)
            {
                case "cinvcode":
                case "cinvname":
                    {
                        // SetInventory fills the row from the chosen inventory. The unit cells are
                        // locked again afterwards so they stay read-only after the row is
                        // refilled.
                        SetInventory(arg.Row, arg.PropertyName, arg.NewValue);

                        detailTable.PrimaryView[arg.Row].SetCellEditState("cpricecomunitcode", CellEditState.Readonly);
                        detailTable.PrimaryView[arg.Row].SetCellEditState("cpricecomunitname", CellEditState.Readonly);
                        break;
                    }
                case "ccccode":
                case "cccname":
                    {
                        // A change of customer class code or name clears the customer code and
                        // name on the underlying row.
                        CusCCodeChanged(detailTable.PrimaryView[arg.Row].Row);
                        break;
                    }
                case "cinvccode":
                case "cinvcname":
                    {
                        // A change of inventory class code or name clears every inventory-related
                        // column on the row, down to the ten free items.
                        InvCCodeChanged(detailTable.PrimaryView[arg.Row].Row);
                        break;
                    }
            }
        }
        #endregion

        #region BindingEvent

        #region Changed Method
        /// <summary>
        /// 列值改变后调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void priceArchiveDetail_ColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Dispatches each changed detail column to its On* raiser; any column not listed is
            // ignored. The handlers reached this way read the new value from e.ProposedValue and
            // the other limit from e.Row.
            switch (e.ColumnName)
            {
                //数量上限
                case "fupperqty":
                    {
                        //执行修改后事件
                        this.OnUpperQTYChanged(e);
                        break;
                    }
                //数量下限
                case "flowerqty":
                    {
                        //执行修改后事件
                        OnLowerQTYChanged(e);
                        break;
                    }
                //有效日期
                case "dvaliddate":
                    {
                        //执行变化后事件
                        OnValidDateChanged(e);
                        break;
                    }
                //失效日期
                case "dinvaliddate":
                    {
                        //执行变化后事件
                        OnInvalidDateChanged(e);
                        break;
                    }
                //采购计价单位编码
                case "cpricecomunitcode":
                    {
                        //执行变换后事件
                        OnComUnitCodeChanged(e);
                        break;
                    }
                //存货编码
                case "cinvcode":
                    {
                        //执行变化后事件
                        OnInvCodeChanged(e);
                        break;
                    }
                //采购计价单位名称
                case "cpricecomunitname":
                    {
                        //执行变化后事件
                        OnComUnitNameChanged(e);
                        break;
                    }
                case "cinvccode":
                    {
                        OnInvClassCodeChanged(e);
                        break;
                    }
                //扩展处理供应商的方式
                case "ccccode":
                    {
                        OnCusClassCodeChanged(e);
                        break;
                    }
                case "cdccode":
                    {
                        OnDistrictClassCodeChanged(e);
                        break;
                    }
                //正常价格
                case "fnormprice":
                    {
                        OnNormalPriceChanged(e);
                        break;
                    }
                //最低价格
                case "flowprice":
                    {
                        OnLowestPriceChanged(e);
                        break;
                    }
                // Other detail columns need no follow-up after a change.
                default:
                    break;
            }
        }
        #endregion

        #region Changing Method
        /// <summary>
        /// 列值变化前处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void priceArchiveDetail_columnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // Empty values (null or DBNull) are not checked, so clearing a cell is always allowed
            // here.
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            // The negative-value check itself lives in the base class and gets the detail table
            // name, the column and the proposed value.
            this.CheckBodyNegative(GetDetailTablename(), e.ColumnName, e.ProposedValue);
        }
        #endregion
        #endregion

        #region Event Handler

        private void PriceArchiveController_UpperQTYChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            UFDataRowState currentState = e.Row.RowState;
            try
            {
                //判断数量上限是否大于数量下限
                decimal upperQty = PriceArchiveValidator.ConvertUpperQty(e.ProposedValue);
                // The upper limit comes from the proposed value and the lower from the row's
                // current flowerqty. For example, entering 5 as upper while flowerqty is 10 gives
                // 5 < 10, so the check throws.
                decimal lowerQty = PriceArchiveValidator.ConvertLowerQty(e.Row["flowerqty"]);
                this.UpperMustMoreThanLower(upperQty, lowerQty);
            }
            catch (UFBizException ufException)
            {
                // Shared failure pattern: the row's pending edit is cancelled and the same
                // business exception is rethrown to the caller.
                e.Row.CancelEdit();
                throw ufException;
            }
        }

        private void PriceArchiveController_LowerQTYChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            UFDataRowState currentState = e.Row.RowState;
            //判断数量下限是否大于数量上限
            try
            {
                decimal upperQty = PriceArchiveValidator.ConvertUpperQty(e.Row["fupperqty"]);
                // Mirror of the upper-limit handler: here the lower limit is the proposed value
                // and the upper is read from the row.
                decimal lowerQty = PriceArchiveValidator.ConvertLowerQty(e.ProposedValue);
                this.UpperMustMoreThanLower(upperQty, lowerQty);
            }
            catch (UFBizException ufException)
            {
                e.Row.CancelEdit();
                throw ufException;
            }
        }

        private void UpperMustMoreThanLower(decimal upper, decimal lower)
        {
            // Equal limits pass, for example 10 and 10; only an upper limit strictly below the
            // lower one is rejected.
            if (upper < lower)
            {
                throw new UFBizException("", "SelsaRo.U8.EX.CommonErrNameRes", "SelsaRo.U8.EX.Common.UpperSmallThanLower");
            }
        }

        private void PriceArchiveController_ValidDateChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            UFDataRowState currentState = e.Row.RowState;
            try
            {
                //判断有效日期是否小于失效日期
                DateTime valid = PriceArchiveValidator.ConvertValidDate(e.ProposedValue);
                // The valid date comes from the proposed value and the invalid date from the row's
                // current dinvaliddate.
                DateTime invalid = PriceArchiveValidator.ConvertInValidDate(e.Row["dinvaliddate"]);

                this.ValidMustSmallThanInvalid(valid, invalid);
            }
            catch (UFBizException ufException)
            {
                e.Row.CancelEdit();
                throw ufException;
            }
        }

        private void PriceArchiveController_InvalidDateChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            UFDataRowState currentState = e.Row.RowState;
            try
            {
                //判断有效日期是否小于失效日期
                DateTime valid = PriceArchiveValidator.ConvertValidDate(e.Row["dvaliddate"]);
                // Mirror of the valid-date handler: the invalid date is proposed and the valid
                // date is read from the row.
                DateTime invalid = PriceArchiveValidator.ConvertInValidDate(e.ProposedValue);
                this.ValidMustSmallThanInvalid(valid, invalid);
            }
            catch (UFBizException ufException)
            {
                e.Row.CancelEdit();
                throw ufException;
            }
        }

        private void ValidMustSmallThanInvalid(DateTime valid, DateTime invalid)
        {
            // Equal dates are rejected: the valid date must be strictly earlier than the invalid
            // date, so a range starting and ending at the same moment fails.
            if (valid >= invalid)
            {
                throw new UFBizException("", "SelsaRo.U8.EX.CommonErrNameRes", "SelsaRo.U8.EX.Common.ValidLaterThanInvalid");
            }
        }

        private void PriceArchiveController_ComUnitCodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }

        private void PriceArchiveController_ComUnitNameChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            //自由项，不用专门做处理
            try
            {
                FieldInfo info = new FieldInfo(GetDetailTablename(), e.ColumnName);
                info.Row = this.CurrentRow;
                info.FieldValue = e.ProposedValue;
            }
            catch (UFBizException ufException)
            {
                e.Row.CancelEdit();
                throw ufException;
            }
        }

        private void PriceArchiveController_InvCodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            //当修改存货编码时，需要重新获取计量单位，另计量单位在界面上是只读的
            if (e.ProposedValue == null || e.ProposedValue.ToString() == string.Empty)
            {
                e.Row.SetCellEditState("cpricecomunitname", CellEditState.Readonly);
            }
            else
            {
                e.Row.SetCellEditState("cpricecomunitname", CellEditState.Readonly);
            }
        }

        private void PriceArchiveController_InvClassCodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }

        /// <summary>
        /// 存货分类改变后，需要清空和存货相关的所有值
        /// </summary>
        /// <param name="r"></param>
        private void InvCCodeChanged(UFDataRow r)
        {
            //存货备用
            r["cinvaddcode"] = DBNull.Value;
            //存货
            r["cinvcode"] = DBNull.Value;
            //存货名称
            r["cinvname"] = DBNull.Value;
            //存货规格
            r["cinvstd"] = DBNull.Value;
            //计价单位
            r["cpricecomunitcode"] = DBNull.Value;
            //计价单位名
            r["cpricecomunitname"] = DBNull.Value;
            //iid
            r["iid"] = DBNull.Value;
            //自由项备用
            r["cfree1"] = DBNull.Value;
            // The remaining free-item columns are cleared as well, so all ten are empty after an
            // inventory class change.
            r["cfree2"] = DBNull.Value;
            r["cfree3"] = DBNull.Value;
            r["cfree4"] = DBNull.Value;
            r["cfree5"] = DBNull.Value;
            r["cfree6"] = DBNull.Value;
            r["cfree7"] = DBNull.Value;
            r["cfree8"] = DBNull.Value;
            r["cfree9"] = DBNull.Value;
            r["cfree10"] = DBNull.Value;
        }

        private void PriceArchiveController_CusClassCodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }

        /// <summary>
        /// 客户分类改变后，需要清空相关的值
        /// </summary>
        /// <param name="r"></param>
        private void CusCCodeChanged(UFDataRow r)
        {
            // Both code and name are cleared so the row no longer carries a customer after its
            // customer class changes.
            r["ccuscode"] = DBNull.Value;
            r["ccusname"] = DBNull.Value;
        }

        private void PriceArchiveController_DistrictClassCodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
        }

        private void PriceArchiveController_UpperQTYChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            //数量上限和数量下限不能小于0
            try
            {
                // Only a UFBizException from the rule leads to CancelEdit; an exception from
                // Convert.ToDecimal, such as on DBNull, is not caught by this block and passes
                // straight through.
                CommonRule.QuantityCanntLessThanZero(Convert.ToDecimal(e.ProposedValue));
            }
            catch (UFBizException ufException)
            {
                e.Row.CancelEdit();
                throw ufException;
            }
        }

        private void PriceArchiveController_LowerQTYChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            try
            {
                // Same rule as for the upper limit, applied to the proposed lower limit.
                CommonRule.QuantityCanntLessThanZero(Convert.ToDecimal(e.ProposedValue));
            }
            catch (UFBizException ufException)
            {
                e.Row.CancelEdit();
                throw ufException;
            }
        }

        private void PriceArchiveController_QuantityChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            //报价数量不能小于0
            try
            {
                // The proposed value is converted to decimal and checked by
                // CommonRule.PriceCanntLessThanZero; a UFBizException cancels the row edit and is
                // rethrown.
                CommonRule.PriceCanntLessThanZero(Convert.ToDecimal(e.ProposedValue));
            }
            catch (UFBizException ufException)
            {
                e.Row.CancelEdit();
                throw ufException;
            }
        }

        /// <summary>
        /// 正常价格改变了，判断下是否大于最低价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PriceArchiveController_NormalPriceChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Both price handlers share one check that reads both prices from the row, so it does
            // not matter which of the two was edited.
            NormPriceMoreThanLowestPrice(e.Row);
        }

        /// <summary>
        /// 最低价改变了，判断下是否小于正常价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PriceArchiveController_LowestPriceChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            NormPriceMoreThanLowestPrice(e.Row);
        }

        private void NormPriceMoreThanLowestPrice(UFDataRow current)
        {
            try
            {
                // An empty price counts as 0. For example, normal empty and lowest 5 gives 5 > 0
                // and throws, while an empty lowest price always passes; equal prices also pass.
                decimal normal = current["fnormprice"] == DBNull.Value ? 0 : Convert.ToDecimal(current["fnormprice"]);
                decimal lowest = current["flowprice"] == DBNull.Value ? 0 : Convert.ToDecimal(current["flowprice"]);
                if (lowest > normal)
                {
                    throw new UFBizException("", "SelsaRo.U8.EX.CommonErrNameRes", "SelsaRo.U8.EX.PriceArchive.LowestMoreThanNorm");
                }
            }
            catch (UFBizException ufException)
            {
                // Cancels the row's pending edit before rethrowing, the same pattern the quantity
                // and date handlers use.
                current.CancelEdit();
                throw ufException;
            }
        }
        #endregion

        #region Delegate define

        /// <summary>
        /// Every delegate type here has the same (sender, UFDataColumnChangeEventArgs) signature;
        /// each has its own type so its event is declared separately.
        /// </summary>
        internal delegate void UpperQTYChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        protected void OnUpperQTYChanged(UFDataColumnChangeEventArgs e)
        {
            // The event is null while nothing is attached; the check avoids a
            // NullReferenceException when raising it.
            if (UpperQTYChanged != null)
            {
                // Raised with this controller as sender, so handlers receive the controller rather
                // than the detail table.
                UpperQTYChanged(this, e);
            }
        }

        internal delegate void LowerQTYChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        protected void OnLowerQTYChanged(UFDataColumnChangeEventArgs e)
        {
            if (LowerQTYChanged != null)
            {
                LowerQTYChanged(this, e);
            }
        }

        internal delegate void ValidDateChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        protected void OnValidDateChanged(UFDataColumnChangeEventArgs e)
        {
            if (ValidDateChanged != null)
            {
                ValidDateChanged(this, e);
            }
        }

        internal delegate void InvalidDateChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        protected void OnInvalidDateChanged(UFDataColumnChangeEventArgs e)
        {
            if (InvalidDateChanged != null)
            {
                InvalidDateChanged(this, e);
            }
        }

        internal delegate void ComUnitCodeChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        protected void OnComUnitCodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (ComUnitCodeChanged != null)
            {
                ComUnitCodeChanged(this, e);
            }
        }

        internal delegate void ComUnitNameChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        protected void OnComUnitNameChanged(UFDataColumnChangeEventArgs e)
        {
            if (ComUnitNameChanged != null)
            {
                ComUnitNameChanged(this, e);
            }
        }

        internal delegate void InvCodeChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        protected void OnInvCodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (InvCodeChanged != null)
            {
                InvCodeChanged(this, e);
            }
        }

        internal delegate void InvClassCodeChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        protected void OnInvClassCodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (InvClassCodeChanged != null)
            {
                InvClassCodeChanged(this, e);
            }
        }

        internal delegate void CusClassCodeChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        protected void OnCusClassCodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (CusClassCodeChanged != null)
            {
                CusClassCodeChanged(this, e);
            }
        }

        internal delegate void DistrictClassCodeChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        protected void OnDistrictClassCodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (DistrictClassCodeChanged != null)
            {
                DistrictClassCodeChanged(this, e);
            }
        }

        internal delegate void UpperQTYChangingEventHandler(object sender, UFDataColumnChangeEventArgs e);
        /// <summary>
        /// Raises UpperQTYChanging, whose handler runs the non-negative quantity rule on the
        /// proposed value.
        /// </summary>
        protected void OnUpperQTYChanging(UFDataColumnChangeEventArgs e)
        {
            if (UpperQTYChanging != null)
            {
                UpperQTYChanging(this, e);
            }
        }

        internal delegate void LowerQTYChangingEventHandler(object sender, UFDataColumnChangeEventArgs e);
        /// <summary>
        /// Raises LowerQTYChanging, whose handler runs the same non-negative rule for the lower
        /// limit.
        /// </summary>
        protected void OnLowerQTYChanging(UFDataColumnChangeEventArgs e)
        {
            if (LowerQTYChanging != null)
            {
                LowerQTYChanging(this, e);
            }
        }

        internal delegate void QuantityChangingEventHandler(object sender, UFDataColumnChangeEventArgs e);
        /// <summary>
        /// Raises QuantityChanging, whose handler checks the proposed value with the price rule.
        /// </summary>
        protected void OnQuantityChanging(UFDataColumnChangeEventArgs e)
        {
            if (QuantityChanging != null)
            {
                QuantityChanging(this, e);
            }
        }

        internal delegate void NormalPriceChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        /// <summary>
        /// Raised from the column dispatch when fnormprice changes; its handler compares both
        /// prices on the row.
        /// </summary>
        protected void OnNormalPriceChanged(UFDataColumnChangeEventArgs e)
        {
            if (NormalPriceChanged != null)
            {
                NormalPriceChanged(this, e);
            }
        }

        internal delegate void LowestPriceChangedEventHandler(object sender, UFDataColumnChangeEventArgs e);
        /// <summary>
        /// Raised from the column dispatch when flowprice changes; it uses the same price
        /// comparison as the normal price.
        /// </summary>
        protected void OnLowestPriceChanged(UFDataColumnChangeEventArgs e)
        {
            if (LowestPriceChanged != null)
            {
                LowestPriceChanged(this, e);
            }
        }

        internal delegate void RateChangingEventHandler(object sender, UFDataColumnChangeEventArgs e);

        /// <summary>
        /// Raises RateChanging for any attached handler, using the same null-check pattern as the
        /// other raisers.
        /// </summary>
        protected void OnRateChanging(UFDataColumnChangeEventArgs e)
        {
            if (RateChanging != null)
            {
                RateChanging(this, e);
            }
        }
        #endregion
    }
}
