/*
 * Keeps a profit document's three tables consistent as values change: it listens to column changes
 * on the ProfitMain, ForeignProfit and LocalProfit tables, converts amounts between foreign and
 * native currency, rejects duplicate expense definitions, and recomputes totals, gross profit and
 * profit rate on ProfitMain. Each table's ColumnChanged handler maps a column name to an On...
 * method, which raises an internal event; Initialize subscribes this class's own ProfitHandler_...
 * methods to those events. Writes made inside handlers raise further column changes, so one edit
 * can cascade: a foreign row amount updates its native amount, then fforeigncharge, then the
 * profit. ColumnChanging handlers run numeric checks on proposed values. SetQuotationDefaultData
 * and SetOrderDefaultData fill ProfitMain from a quotation or an order header and its detail rows.
 */
using System;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.EX.Framework.CommonArchives.BF;
namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// Built around one IProfit whose implementation must also be a UFDataSet with tables named
    /// ProfitMain, ForeignProfit and LocalProfit, since the binding methods cast it and look the
    /// tables up by name.
    /// </summary>
    public class ProfitHandler
    {
        /// <summary>
        /// 毛利对象
        /// </summary>
        private IProfit _profit;
        /// <summary>
        /// Typed views of the profit's three tables, cached by Initialize; every calculation reads
        /// and writes through them, and the totals iterate _foreignProfit and _localProfit row by
        /// row.
        /// </summary>
        private ProfitMain _profitMain;
        private ForeignProfit _foreignProfit;
        private LocalProfit _localProfit;
        /// <summary>
        /// 业务日期
        /// </summary>
        private DateTime _date;

        /// <summary>
        /// Version that picks the drawback columns in the Set...DefaultData methods; it keeps this
        /// initial value until one of them receives a non-empty string, and a value set once
        /// persists for later calls.
        /// </summary>
        private string _sysVersion="商业";
        /// <summary>
        /// Handlers are held in fields so UnBindingEvents can remove the very same delegate
        /// instances that BindingEvents added.
        /// </summary>
        UFDataColumnChangeEventHandler profitMainColumnChanged;
        UFDataColumnChangeEventHandler foreignProfitColumnChanged;
        UFDataColumnChangeEventHandler localProfitColumnChanged;

        /// <summary>
        /// Delegates for the ColumnChanging side, which only pass proposed values to numeric
        /// checks.
        /// </summary>
        UFDataColumnChangeEventHandler profitMainColumnChanging;
        UFDataColumnChangeEventHandler foreignProfitColumnChanging;
        UFDataColumnChangeEventHandler localProfitColumnChanging;

        public ProfitHandler(IProfit profit, DateTime date)
        {
            // The delegates must exist before Initialize runs, because Initialize calls
            // BindingEvents; adding a still-null field to an event attaches nothing, and no table
            // change would be handled.
            profitMainColumnChanged = new UFDataColumnChangeEventHandler(this._profitMain_ColumnChanged);
            foreignProfitColumnChanged = new UFDataColumnChangeEventHandler(this._foreignProfit_ColumnChanged);
            localProfitColumnChanged = new UFDataColumnChangeEventHandler(this._localProfit_ColumnChanged);

            profitMainColumnChanging = new UFDataColumnChangeEventHandler(this._profitMain_ColumnChanging);
            foreignProfitColumnChanging = new UFDataColumnChangeEventHandler(this._foreignProfit_ColumnChanging);
            localProfitColumnChanging = new UFDataColumnChangeEventHandler(this._localProfit_ColumnChanging);

            Initialize(profit);
            // _date is stored after binding and is read only later, when GetExchRate looks up a
            // rate for the business date.
            _date = date;
        }

        /// <summary>
        /// 初始化非界面部分相关
        /// </summary>
        private void Initialize(IProfit profit)
        {
            _profit = profit;
            // Caches the three tables from the profit object; BindingEvents, UnBindingEvents and
            // all calculations use these fields.
            _profitMain = _profit.profitMain;
            _foreignProfit = _profit.foreignProfit;
            _localProfit = _profit.localProfit;

            // Binds the table events first, then wires each internal event to this class's own
            // handler. UnBindingEvents does not remove these internal subscriptions; detaching the
            // table handlers is what stops the flow.
            BindingEvents();

            // Main-table events: sale income, cargo cost and both drawback pairs convert between
            // currencies, while the two charge totals only trigger a recalculation.
            this.SaleIncomeChanged += new SaleIncomeChangedEventHandler(this.ProfitHandler_SaleIncomeChanged);
            this.NatCargoCostChanged += new NatCargoCostChangedEventHandler(this.ProfitHandler_NatCargoCostChanged);
            this.DrawBackChanged += new DrawBackChangedEventHandler(ProfitHandler_DrawBackChanged);
            this.NatDrawBackChanged += new NatDrawBackChangedEventHandler(ProfitHandler_NatDrawBackChanged);
            this.ActualDrawBackChanged += new ActualDrawBackChangedEventHandler(ProfitHandler_ActualDrawBackChanged);
            this.NatActualDrawBackChanged += new NatActualDrawBackChangedEventHandler(ProfitHandler_NatActualDrawBackChanged);

            // Foreign-row events: amount and rate changes convert to native money, and code
            // changes run the duplicate check.
            this.ForeignCostChanged += new ForeignCostChangedEventHandler(this.ProfitHandler_ForeignCostChanged);
            this.LocalCostChanged += new LocalCostChangedEventHandler(this.ProfitHandler_LocalCostChanged);
            this.ForeignProfitMoneyChanged += new ForeigProfitMoneyChangedEventHandler(ProfitHandler_ForeigProfitMoneyChanged);
            this.ForeignProfitExpccodeChanged += new ForeignProfitExpccodeChangedEventHandler(this.ProfitHandler_ForeignProfitExpccodeChanged);
            this.ForeignProfitExpcodeChanged += new ForeignProfitExpcodeChangedEventHandler(this.ProfitHandler_ForeignProfitExpcodeChanged);
            this.ForeignProfitExchCodeChanged+=new ForeignProfitExchCodeChangedEventHandler(ProfitHandler_ForeignProfitExchCodeChanged);
            this.ForeignProfitExchRateChanged += new ForeignProfitExchRateChangedEventHandler(ProfitHandler_ForeignProfitExchRateChanged);

            // Local-row events: code changes run the duplicate check, and native money changes
            // re-total fcharge.
            this.LocalProfitExpccodeChanged += new LocalProfitExpccodeChangedEventHandler(ProfitHandler_LocalProfitExpccodeChanged);
            this.LocalProfitExpcodeChanged += new LocalProfitExpcodeChangedEventHandler(this.ProfitHandler_LocalProfitExpcodeChanged);
            this.LocalProfitNatMoneyChanged += new LocalProfitNatMoneyChangedEventhandler(this.ProfitHandler_LocalProfitNatMoneyChanged);
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        public void BindingEvents()
        {
            // Each table object binds its own events first; then the three named tables get this
            // class's ColumnChanged and ColumnChanging delegates. Calling this twice without
            // UnBindingEvents in between subscribes each delegate twice, so every handler would
            // run twice per change.
            _profitMain.BindEvents();
            _foreignProfit.BindEvents();
            _localProfit.BindEvents();
            ((UFDataSet)_profit).Tables["ProfitMain"].ColumnChanged += profitMainColumnChanged;
            ((UFDataSet)_profit).Tables["ForeignProfit"].ColumnChanged += foreignProfitColumnChanged;
            ((UFDataSet)_profit).Tables["LocalProfit"].ColumnChanged += localProfitColumnChanged;

            ((UFDataSet)_profit).Tables["ProfitMain"].ColumnChanging += profitMainColumnChanging;
            ((UFDataSet)_profit).Tables["ForeignProfit"].ColumnChanging += foreignProfitColumnChanging;
            ((UFDataSet)_profit).Tables["LocalProfit"].ColumnChanging += localProfitColumnChanging;
        }

        /// <summary>
        /// 解除绑定事件
        /// </summary>
        public void UnBindingEvents()
        {
            // Mirrors BindingEvents with the same delegate instances, so while unbound, writes to
            // the tables recompute and validate nothing through this class.
            _profitMain.UnBindEvents();
            _foreignProfit.UnBindEvents();
            _localProfit.UnBindEvents();
            ((UFDataSet)_profit).Tables["ProfitMain"].ColumnChanged -= profitMainColumnChanged;
            ((UFDataSet)_profit).Tables["ForeignProfit"].ColumnChanged -= foreignProfitColumnChanged;
            ((UFDataSet)_profit).Tables["LocalProfit"].ColumnChanged -= localProfitColumnChanged;

            ((UFDataSet)_profit).Tables["ProfitMain"].ColumnChanging -= profitMainColumnChanging;
            ((UFDataSet)_profit).Tables["ForeignProfit"].ColumnChanging -= foreignProfitColumnChanging;
            ((UFDataSet)_profit).Tables["LocalProfit"].ColumnChanging -= localProfitColumnChanging;
        }

        /// <summary>
        /// 检查外币毛利项目定义是否重复
        /// </summary>
        /// <param name="current"></param>
        private void CheckForeignProfitDefineRepeated(ForeignProfitExpCheckArgs current)
        {
            // Builds a check key from every existing row and compares it with the candidate; the
            // first match throws, so returning normally means no row matched. What counts as a
            // match is decided by ForeignProfitExpCheckArgs.Equals, which also receives each row's
            // guid.
            ForeignProfitExpCheckArgs checked_i;
            foreach (ForeignProfitItem row in _foreignProfit)
            {
                checked_i = new ForeignProfitExpCheckArgs(row.cexpccode, row.cexpcode, row.cexch_code, row.guid);
                if (current.Equals(checked_i))
                {
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.ForeignProfit.ExpDefineCrossed");
                }
            }
        }

        /// <summary>
        /// 检查费用毛利项目定义是否重复
        /// </summary>
        /// <param name="current"></param>
        private void CheckLocalProfitDefineRepeated(ExpCheckArgs current)
        {
            // Same scan over the local rows, keyed on subject code, item code and guid with no
            // currency; an empty table never throws.
            ExpCheckArgs checked_i;
            foreach (LocalProfitItem row in _localProfit)
            {
                checked_i = new ExpCheckArgs(row.cexpccode, row.cexpcode, row.guid);
                if (current.Equals(checked_i))
                {
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.LocalProfit.ExpDefineCrossed");
                }
            }
        }

        /// <summary>
        /// 设置行状态
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="state">行状态</param>
        private void SetUFDataRowState(UFDataRow row, UFDataRowState state)
        {
            // Only Modified is acted on; every other requested state leaves the row untouched.
            switch (state)
            {
                case UFDataRowState.Modified:
                    //当前状态已为修改时，无需修改行状态
                    if (row.RowState != UFDataRowState.Modified)
                    {
                        //设置为修改状态
                        row[0] = row[0];
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 处理列改变的异常
        /// </summary>
        /// <param name="ufe">异常</param>
        /// <param name="e">发生列改变事件时的参数</param>
        private void HandleColumnChangedException(UFBizException ufe, UFDataColumnChangeEventArgs e)
        {
            // Rethrows the given exception so the column change that raised the local-row handler
            // fails with the same business error.
            throw ufe;
        }

        private void _profitMain_ColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Routes a committed ProfitMain column to its event. Columns without a case, such as
            // fnatsaleincome, fcargocost and fprofit, raise nothing, which keeps the handlers' own
            // writes to them from looping.
            switch (e.ColumnName)
            {
                case ProfitMain.Const.fsaleincome:
                    OnSaleIncomeChanged(e);
                    break;
                case ProfitMain.Const.fnatcargocost:
                    OnNatCargoCostChanged(e);
                    break;
                case ProfitMain.Const.fdrawback:
                    OnDrawBackChanged(e);
                    break;
                case ProfitMain.Const.fnatdrawback:
                    OnNatDrawBackChanged(e);
                    break;
                case ProfitMain.Const.fforeigncharge:
                    OnForeignCostChanged(e);
                    break;
                case ProfitMain.Const.fcharge:
                    OnLocalCostChanged(e);
                    break;
                case ProfitMain.Const.factualdrawback:
                    OnActualDrawBackChanged(e);
                    break;
                case ProfitMain.Const.fnatactualdrawback:
                    OnNatActualDrawBackChanged(e);
                    break;
            }
        }

        private void _foreignProfit_ColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Routes foreign-row columns; fnatmoney has no case, so the handlers below call
            // CaculateTotalForeignProfit themselves after writing it.
            switch (e.ColumnName)
            {
                case ForeignProfit.Const.fmoney:
                    OnForeigProfitMoneyChanged(e);
                    break;
                case ForeignProfit.Const.cexpccode:
                    OnForeignProfitExpccodeChanged(e);
                    break;
                case ForeignProfit.Const.cexpcode:
                    OnForeignProfitExpcodeChanged(e);
                    break;
                case ForeignProfit.Const.cexch_code:
                    OnForeignProfitExchCodeChanged(e);
                    break;
                case ForeignProfit.Const.fexchrate:
                    OnForeignProfitExchRateChanged(e);
                    break;
                    
                default:
                    break;
            }
        }

        private void _localProfit_ColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Routes local-row columns; any other column, cexpname included, raises nothing.
            switch (e.ColumnName)
            {
                case LocalProfit.Const.cexpccode://费用毛利科目列编码
                    OnLocalProfitExpccodeChanged(e);
                    break;
                case LocalProfit.Const.cexpcode://费用毛利项目列编码
                    OnLocalProfitExpcodeChanged(e);
                    break;
                case LocalProfit.Const.fnatmoney:
                    OnLocalProfitNatMoneyChanged(e);
                    break;
                default:
                    break;
            }
        }

        protected void ProfitHandler_SaleIncomeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // A null or DBNull sale income leaves the native value and the totals as they were.
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }

            // Foreign to native: ExchangeCurrency(false) fills arg.fNatMoney from the new amount
            // using the header rate and bcal flag, and the handler reads that field back. Writing
            // fnatsaleincome raises no further event because the main dispatcher has no case for
            // it.
            CurrencyExchangeArg arg = new CurrencyExchangeArg(Convert.ToDecimal(e.ProposedValue), _profitMain.fnatsaleincome, _profitMain.bcal, _profitMain.fexchrate);
            CurrencyExchange ce = new CurrencyExchange(arg, LoginProductContext.ProductContext.calledContext);
            ce.ExchangeCurrency(false);

            _profitMain.fnatsaleincome = arg.fNatMoney;

            // Recalculates after fnatsaleincome is set, since the profit formula uses the native
            // figure.
            CaculateTotalProfitAndRate();
        }

        protected void ProfitHandler_NatCargoCostChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            // Unlike the other handlers, clearing the native cost still zeroes fcargocost and
            // recomputes the profit.
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                _profitMain.fcargocost = 0;
            }
            else
            {
                // Native to foreign: with the flag true the handlers read arg.fMoney back, the
                // foreign amount derived from the native one.
                CurrencyExchangeArg arg = new CurrencyExchangeArg(_profitMain.fcargocost, Convert.ToDecimal(e.ProposedValue), _profitMain.bcal, _profitMain.fexchrate);
                CurrencyExchange ce = new CurrencyExchange(arg, LoginProductContext.ProductContext.calledContext);
                ce.ExchangeCurrency(true);

                _profitMain.fcargocost = arg.fMoney;
            }
            CaculateTotalProfitAndRate();
        }

        protected void ProfitHandler_DrawBackChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            CurrencyExchangeArg arg = new CurrencyExchangeArg(Convert.ToDecimal(e.ProposedValue), _profitMain.fnatdrawback, _profitMain.bcal, _profitMain.fexchrate);
            CurrencyExchange ce = new CurrencyExchange(arg, LoginProductContext.ProductContext.calledContext);
            ce.ExchangeCurrency(false);
            // Writing fnatdrawback raises NatDrawBackChanged, which converts back into fdrawback;
            // the inequality guards on both sides stop that back-and-forth once a round trip
            // yields the value already stored.
            if (!_profitMain.fnatdrawback.Equals(arg.fNatMoney))
            {
                _profitMain.fnatdrawback = arg.fNatMoney;
            }
            
            CaculateTotalProfitAndRate();
        }

        protected void ProfitHandler_NatDrawBackChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            // Reverse of the previous handler: native drawback to foreign fdrawback, written only
            // when different so the pair settles.
            CurrencyExchangeArg arg = new CurrencyExchangeArg(_profitMain.fdrawback, Convert.ToDecimal(e.ProposedValue), _profitMain.bcal, _profitMain.fexchrate);
            CurrencyExchange ce = new CurrencyExchange(arg, LoginProductContext.ProductContext.calledContext);
            ce.ExchangeCurrency(true);
            if (!_profitMain.fdrawback.Equals(arg.fMoney))
            {
                _profitMain.fdrawback = arg.fMoney;
            }
            CaculateTotalProfitAndRate();
        }

        /// <summary>
        /// The actual drawback pair converts the same way but never recalculates, as neither
        /// factual field enters CaculateTotalProfit.
        /// </summary>
        private void ProfitHandler_ActualDrawBackChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            CurrencyExchangeArg arg = new CurrencyExchangeArg(Convert.ToDecimal(e.ProposedValue), _profitMain.fnatactualdrawback, _profitMain.bcal, _profitMain.fexchrate);
            CurrencyExchange ce = new CurrencyExchange(arg, LoginProductContext.ProductContext.calledContext);
            ce.ExchangeCurrency(false);
            if (!_profitMain.fnatactualdrawback.Equals(arg.fNatMoney))
            {
                _profitMain.fnatactualdrawback = arg.fNatMoney;
            }
        }

        /// <summary>
        /// Native actual drawback back to factualdrawback, again skipping the write when the value
        /// is equal.
        /// </summary>
        private void ProfitHandler_NatActualDrawBackChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            CurrencyExchangeArg arg = new CurrencyExchangeArg(_profitMain.factualdrawback, Convert.ToDecimal(e.ProposedValue), _profitMain.bcal, _profitMain.fexchrate);
            CurrencyExchange ce = new CurrencyExchange(arg, LoginProductContext.ProductContext.calledContext);
            ce.ExchangeCurrency(true);
            if (!_profitMain.factualdrawback.Equals(arg.fMoney))
            {
                _profitMain.factualdrawback = arg.fMoney;
            }
        }

        /// <summary>
        /// Raised when fforeigncharge changes, including when CaculateTotalForeignProfit writes it,
        /// so a foreign-row edit ends here with a fresh profit and rate.
        /// </summary>
        protected void ProfitHandler_ForeignCostChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            CaculateTotalProfitAndRate();
        }

        /// <summary>
        /// Same for fcharge, which CaculateTotalLocalProfit writes after a local row's native
        /// amount changes.
        /// </summary>
        protected void ProfitHandler_LocalCostChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            CaculateTotalProfitAndRate();
        }

        protected void ProfitHandler_ForeigProfitMoneyChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            // A zero foreign amount zeroes the local amount directly. It re-totals and returns
            // without converting.
            if (Convert.ToDecimal(e.ProposedValue) == 0)
            {
                e.Row["fnatmoney"] = 0;
                CaculateTotalForeignProfit();
                return;
            }

            // Row values are passed as raw objects: the new amount comes from ProposedValue, while
            // the native amount, bcal flag and rate are read from the same row.
            CurrencyExchangeArg arg = new CurrencyExchangeArg(e.ProposedValue, e.Row["fnatmoney"], e.Row["bcal"], e.Row["fexchrate"]);
            CurrencyExchange ce = new CurrencyExchange(arg, LoginProductContext.ProductContext.calledContext);
            ce.ExchangeCurrency(false);

            // fnatmoney has no dispatch case, so the foreign total is refreshed explicitly;
            // writing fforeigncharge then chains to ForeignCostChanged and the profit
            // recalculation.
            e.Row["fnatmoney"] = arg.fNatMoney;
            CaculateTotalForeignProfit();
        }

        protected void ProfitHandler_ForeignProfitExpccodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            // The candidate key combines the proposed subject code with the row's current item
            // code, currency and guids values.
            string cexpccode = Convert.ToString(e.ProposedValue);
            string cexpcode = Convert.ToString(e.Row["cexpcode"]);
            string cexch_code = Convert.ToString(e.Row["cexch_code"]);
            string guids = Convert.ToString(e.Row["guids"]);
            try
            {
                CheckForeignProfitDefineRepeated(new ForeignProfitExpCheckArgs(cexpccode, cexpcode, cexch_code, guids));
                // Only after the check passes are the item code and name cleared; clearing
                // cexpcode raises the item-code handler with an empty string, which is not null,
                // so the duplicate check runs once more with that empty code.
                e.Row["cexpcode"] = string.Empty;
                e.Row["cexpname"] = string.Empty;
            }
            catch (UFBizException ufe)
            {
                // A duplicate surfaces to whoever set the column, and the clearing above does not
                // run.
                throw ufe;
            }
        }

        protected void ProfitHandler_ForeignProfitExpcodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            // Same check keyed on the proposed item code; nothing else on the row changes when it
            // passes.
            string cexpcode = Convert.ToString(e.ProposedValue);
            string cexpccode = Convert.ToString(e.Row["cexpccode"]);
            string cexch_code = Convert.ToString(e.Row["cexch_code"]);
            string guids = Convert.ToString(e.Row["guids"]);
            try
            {
                CheckForeignProfitDefineRepeated(new ForeignProfitExpCheckArgs(cexpccode, cexpcode, cexch_code, guids));
            }
            catch (UFBizException ufe)
            {
                throw ufe;
            }
        }

        

        protected void ProfitHandler_ForeignProfitExchCodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            // Currency change: the duplicate check runs first, so a duplicate leaves fmoney and
            // the rate untouched.
            string cexpcode = Convert.ToString(e.Row["cexpcode"]);
            string cexpccode = Convert.ToString(e.Row["cexpccode"]);
            string cexch_code = Convert.ToString(e.ProposedValue);
            string guids = Convert.ToString(e.Row["guids"]);
            try
            {
                CheckForeignProfitDefineRepeated(new ForeignProfitExpCheckArgs(cexpccode, cexpcode, cexch_code, guids));
            }
            catch (UFBizException ufe)
            {
                throw ufe;
            }
            // Order matters: zeroing fmoney raises the money handler, whose zero branch sets
            // fnatmoney to 0 and re-totals; GetExchRate then writes the rate, raising the rate
            // handler with fmoney already 0; the final call recomputes profit and rate.
            e.Row["fmoney"] = 0;
            GetExchRate(e);
            CaculateTotalProfitAndRate();
        }

        protected void ProfitHandler_ForeignProfitExchRateChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            // A zero rate zeroes the native amount and returns without re-totalling
            // fforeigncharge.
            if (Convert.ToDecimal(e.ProposedValue) == 0)
            {
                e.Row["fnatmoney"] = 0;
                return;
            }
            // The proposed rate takes the place of the row's stored rate in the conversion,
            // alongside the row's current fmoney and bcal flag.
            CurrencyExchangeArg arg = new CurrencyExchangeArg(e.Row["fmoney"], e.Row["fnatmoney"], e.Row["bcal"], e.ProposedValue);
            CurrencyExchange ce = new CurrencyExchange(arg, LoginProductContext.ProductContext.calledContext);
            ce.ExchangeCurrency(false);

            e.Row["fnatmoney"] = arg.fNatMoney;
            CaculateTotalForeignProfit();
        }

        private void GetExchRate(UFDataColumnChangeEventArgs e)
        {
            // Looks up the rate for the proposed currency code on the business date _date; idec
            // starts at 1 and is taken from the row's idec column when that column holds a value.
            decimal fexchrate = 0;
            ForeignCurrency filler = new ForeignCurrency(_foreignProfit, LoginProductContext.ProductContext.calledContext, GetForeignCurrencyIBF());
            int idec = 1;
            if (e.ProposedValue != DBNull.Value && e.Row["idec"] != DBNull.Value)
            {
                idec = Convert.ToInt32(e.Row["idec"]);
            }
            // A result of zero or less counts as no rate found.
            fexchrate = filler.GetExchRate(Convert.ToString(e.ProposedValue), _date, idec);
            if (fexchrate > 0)
            {
                // This write raises the rate handler and its ColumnChanging check; writing DBNull
                // in the else branch makes the rate handler return at once.
                e.Row["fexchrate"] = fexchrate;
            }
            else
            {
                //如果不存在，则清空汇率
                e.Row["fexchrate"] = System.DBNull.Value;
            }
        }

        private IForeignCurrencyBF GetForeignCurrencyIBF()
        {
            // A new business object is created on each call and given the login context before it
            // is returned.
            ForeignCurrencyBF BillProcessor = new ForeignCurrencyBF();
            LoginProductContext.SetContext(BillProcessor);//设置上下文
            return BillProcessor;
        }

        protected void ProfitHandler_LocalProfitExpccodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }

            // Local rows carry no currency, so the key is the proposed subject code, the row's
            // item code and its guids value.
            string cexpccode = Convert.ToString(e.ProposedValue);
            string cexpcode = Convert.ToString(e.Row["cexpcode"]);
            string guids = Convert.ToString(e.Row["guids"]);
            try
            {
                // On success the item code and name are cleared, which raises the item-code
                // handler with an empty string and repeats the check; on a duplicate the exception
                // is rethrown and nothing is cleared.
                CheckLocalProfitDefineRepeated(new ExpCheckArgs(cexpccode, cexpcode, guids));
                e.Row["cexpcode"] = string.Empty;
                e.Row["cexpname"] = string.Empty;
            }
            catch (UFBizException ufe)
            {
                HandleColumnChangedException(ufe, e);
            }
        }
        
        protected void ProfitHandler_LocalProfitExpcodeChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }

            string cexpcode = Convert.ToString(e.ProposedValue);
            string cexpccode = Convert.ToString(e.Row["cexpccode"]);
            string guids = Convert.ToString(e.Row["guids"]);
            try
            {
                // Checks the proposed item code against every local row; a duplicate is rethrown
                // through HandleColumnChangedException.
                CheckLocalProfitDefineRepeated(new ExpCheckArgs(cexpccode, cexpcode, guids));
            }
            catch (UFBizException ufe)
            {
                HandleColumnChangedException(ufe, e);
            }
        }

        protected void ProfitHandler_LocalProfitNatMoneyChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            if (e.ProposedValue == null || e.ProposedValue == DBNull.Value)
            {
                return;
            }
            
            // Re-totals fcharge from all local rows; that write raises LocalCostChanged and the
            // profit recalculation.
            CaculateTotalLocalProfit();

        }

        //销售额改变事件开始
        internal event SaleIncomeChangedEventHandler SaleIncomeChanged;
        /// <summary>
        /// Each On... method raises its event only when something is subscribed; Initialize
        /// subscribes this class's handler to each event at construction.
        /// </summary>
        protected void OnSaleIncomeChanged(UFDataColumnChangeEventArgs e)
        {
            if (SaleIncomeChanged != null)
            {
                SaleIncomeChanged.Invoke(this, e);
            }
        }
        //销售额改变事件结束

        //销售成本改变事件开始
        internal event NatCargoCostChangedEventHandler NatCargoCostChanged;
        protected void OnNatCargoCostChanged(UFDataColumnChangeEventArgs e)
        {
            if (NatCargoCostChanged != null)
            {
                NatCargoCostChanged.Invoke(this, e);
            }
        }
        //销售成本改变事件结束

        //退税收入改变事件开始
        internal event DrawBackChangedEventHandler DrawBackChanged;
        protected void OnDrawBackChanged(UFDataColumnChangeEventArgs e)
        {
            if (DrawBackChanged != null)
            {
                DrawBackChanged.Invoke(this, e);
            }
        }
        //退税收入改变事件结束

        //退税收入（本位币）改变事件开始
        internal event NatDrawBackChangedEventHandler NatDrawBackChanged;
        protected void OnNatDrawBackChanged(UFDataColumnChangeEventArgs e)
        {
            if (NatDrawBackChanged != null)
            {
                NatDrawBackChanged.Invoke(this, e);
            }
        }
        //退税收入（本位币）改变事件结束

        //实际退税收入改变事件开始
        internal event ActualDrawBackChangedEventHandler ActualDrawBackChanged;
        protected void OnActualDrawBackChanged(UFDataColumnChangeEventArgs e)
        {
            if (ActualDrawBackChanged != null)
            {
                ActualDrawBackChanged.Invoke(this, e);
            }
        }
        //实际退税收入改变事件结束

        //实际退税收入（本位币）改变事件开始
        internal event NatActualDrawBackChangedEventHandler NatActualDrawBackChanged;
        protected void OnNatActualDrawBackChanged(UFDataColumnChangeEventArgs e)
        {
            if (NatActualDrawBackChanged != null)
            {
                NatActualDrawBackChanged.Invoke(this, e);
            }
        }
        //实际退税收入（本位币）改变事件结束

        //国外费用改变事件开始
        internal event ForeignCostChangedEventHandler ForeignCostChanged;

        protected void OnForeignCostChanged(UFDataColumnChangeEventArgs e)
        {
            if (ForeignCostChanged != null)
            {
                ForeignCostChanged.Invoke(this, e);
            }
        }
        //国外费用改变事件结束

        //国内费用改变事件开始
        internal event LocalCostChangedEventHandler LocalCostChanged;
        protected void OnLocalCostChanged(UFDataColumnChangeEventArgs e)
        {
            if (LocalCostChanged != null)
            {
                LocalCostChanged.Invoke(this, e);
            }
        }
        //国内费用改变事件结束
       
        //外币毛利金额改变事件开始
        internal event ForeigProfitMoneyChangedEventHandler ForeignProfitMoneyChanged;
        /// <summary>
        /// Raised for every fmoney change on a foreign row, including the zeroing done by the
        /// currency-code handler.
        /// </summary>
        protected void OnForeigProfitMoneyChanged(UFDataColumnChangeEventArgs e)
        {
            if (ForeignProfitMoneyChanged != null)
            {
                ForeignProfitMoneyChanged.Invoke(this, e);
            }
        }
        //外币毛利金额改变事件结束

        //外币毛利科目列编码改变事件开始
        internal event ForeignProfitExpccodeChangedEventHandler ForeignProfitExpccodeChanged;
        protected void OnForeignProfitExpccodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (ForeignProfitExpccodeChanged != null)
            {
                ForeignProfitExpccodeChanged.Invoke(this, e);
            }
        }
        //外币毛利科目列编码改变事件结束

        //外币毛利项目列编码改变事件开始
        internal event ForeignProfitExpcodeChangedEventHandler ForeignProfitExpcodeChanged;

        protected void OnForeignProfitExpcodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (ForeignProfitExpcodeChanged != null)
            {
                ForeignProfitExpcodeChanged.Invoke(this, e);
            }
        }
        //外币毛利项目列编码改变事件结束

        //外币毛利币种列编码改变事件开始
        internal event ForeignProfitExchCodeChangedEventHandler ForeignProfitExchCodeChanged;
        protected void OnForeignProfitExchCodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (ForeignProfitExchCodeChanged != null)
            {
                ForeignProfitExchCodeChanged.Invoke(this, e);
            }
        }
        //外币毛利币种列编码改变事件结束

        //外币毛利汇率改变事件开始
        internal event ForeignProfitExchRateChangedEventHandler ForeignProfitExchRateChanged;
        /// <summary>
        /// Raised by GetExchRate's write as well as by direct edits of fexchrate.
        /// </summary>
        protected void OnForeignProfitExchRateChanged(UFDataColumnChangeEventArgs e)
        {
            if (ForeignProfitExchRateChanged != null)
            {
                ForeignProfitExchRateChanged.Invoke(this, e);
            }
        }
        //外币毛利汇率改变事件结束

        //费用毛利项目列编码改变事件开始
        internal event LocalProfitExpcodeChangedEventHandler LocalProfitExpcodeChanged;
        protected void OnLocalProfitExpcodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (LocalProfitExpcodeChanged != null)
            {
                LocalProfitExpcodeChanged.Invoke(this, e);
            }
        }
        //费用毛利项目列编码改变事件结束

        //费用毛利科目列编码改变事件开始
        internal event LocalProfitExpccodeChangedEventHandler LocalProfitExpccodeChanged;
        protected void OnLocalProfitExpccodeChanged(UFDataColumnChangeEventArgs e)
        {
            if (LocalProfitExpccodeChanged != null)
            {
                LocalProfitExpccodeChanged.Invoke(this, e);
            }
        }
        //费用毛利科目列编码改变事件结束

        //金额（本位币）改变事件开始
        internal event LocalProfitNatMoneyChangedEventhandler LocalProfitNatMoneyChanged;
        protected void OnLocalProfitNatMoneyChanged(UFDataColumnChangeEventArgs e)
        {
            if (LocalProfitNatMoneyChanged != null)
            {
                LocalProfitNatMoneyChanged.Invoke(this, e);
            }
        }
        //金额（本位币）改变事件结束

        /// <summary>
        /// 计算总额和利润率
        /// </summary>
        public virtual void CaculateTotalProfitAndRate()
        {
            // Profit must be computed first, since the rate divides fprofit.
            CaculateTotalProfit();
            CaculateProfitRate();
        }

        /// <summary>
        /// 计算毛利
        /// </summary>
        protected virtual void CaculateTotalProfit()
        {
            // Native sale income minus native cargo cost and both charge totals, plus native
            // drawback. Example: 1000 - 600 - 50 - 30 + 80 = 400.
            _profitMain.fprofit = _profitMain.fnatsaleincome
                - _profitMain.fnatcargocost 
                - _profitMain.fforeigncharge 
                - _profitMain.fcharge 
                + _profitMain.fnatdrawback;
        }

        /// <summary>
        /// 计算毛利率
        /// </summary>
        protected virtual void CaculateProfitRate()
        {
            // The guard adds fsaleincome, the foreign figure, to the native cargo cost; when that
            // sum is zero or negative, the rate keeps its previous value.
            if (_profitMain.fsaleincome + _profitMain.fnatcargocost <= 0)
            {
                return;
            }
            if (_profitMain.fnatsaleincome + _profitMain.fnatdrawback != 0)
            {
                // Percentage of native sale income plus drawback. Example: 400 / (1000 + 80) * 100
                // is about 37.04; a zero divisor also leaves the previous rate in place.
                _profitMain.fprofitrate = _profitMain.fprofit / (_profitMain.fnatsaleincome + _profitMain.fnatdrawback) * 100;
            }
        }

        /// <summary>
        /// 计算外币毛利总额（本位币）
        /// </summary>
        public virtual void CaculateTotalForeignProfit()
        {
            // Sums fnatmoney over every foreign row, so an empty table gives 0; the write to
            // fforeigncharge raises ForeignCostChanged, which recomputes the profit.
            decimal total = 0;
            foreach (ForeignProfitItem item in _foreignProfit)
            {
                total += item.fnatmoney;
            }
            _profitMain.fforeigncharge = total;
        }

        /// <summary>
        /// 计算总额 
        /// </summary>
        public virtual void CaculateTotalLocalProfit()
        {
            // Same sum over local rows into fcharge, whose write raises LocalCostChanged.
            decimal total = 0;
            foreach (LocalProfitItem item in _localProfit)
            {
                total += item.fnatmoney;
            }
            _profitMain.fcharge = total;
        }

        /// <summary>
        /// 设置报价单默认数据
        /// </summary>
        /// <param name="sysVersion">版本（工业或商业）</param>
        public void SetQuotationDefaultData(string sysVersion)
        {
            // Does nothing unless the profit is a Quotation; an empty version string keeps the
            // current _sysVersion.
            if (!(_profit is Quotation))
            {
                return;
            }
            if(sysVersion!=string.Empty)
            {
                _sysVersion=sysVersion;
            }
            Quotation quotation = _profit as Quotation;
            // Currency, rate and bcal are copied before the amounts, because setting fsaleincome
            // and fnatcargocost raises the conversion handlers, which read these header values.
            _profitMain.cexch_code = quotation.quotationHeader.cexch_code;
            _profitMain.cexch_name = quotation.quotationHeader.cexch_name;
            _profitMain.fexchrate = quotation.quotationHeader.fexchrate;
            _profitMain.iversion = quotation.quotationHeader.iversion;
            _profitMain.bcal = quotation.quotationHeader.bcal;

            // Sums the line amounts; when events are bound, this write converts to fnatsaleincome
            // and recomputes the profit. A zero sum sets the native figure to 0 explicitly.
            _profitMain.fsaleincome = CaculateNonTexSummoney(quotation.quotationDetail, "fmoney");
            if (_profitMain.fsaleincome == 0)
            {
                _profitMain.fnatsaleincome = 0;
            }

            // Line costs are summed as native cost; the handler derives fcargocost from it, and a
            // zero sum zeroes fcargocost here.
            _profitMain.fnatcargocost = CaculateNonTexSummoney(quotation.quotationDetail, "fcost");
            if (_profitMain.fnatcargocost == 0)
            {
                _profitMain.fcargocost = 0;
            }
            //工业退税 exp_20060411_04
            if (_sysVersion == "工业")
            {
                // The 工业 version bases drawback on each line's fnatfobmoney, and any other version
                // on fcost, both times the line's fbacktaxrate percentage.
                _profitMain.fnatdrawback = CaculateFBackTaxMoney("工业", quotation.quotationDetail, "fnatfobmoney", "fbacktaxrate");
            }
            else
            {
                _profitMain.fnatdrawback = CaculateFBackTaxMoney("商业", quotation.quotationDetail, "fcost", "fbacktaxrate");
            }
            // Setting fnatdrawback already raises NatDrawBackChanged when events are bound;
            // CalculateDrawBack also sets fdrawback directly and covers a zero or null drawback.
            CalculateDrawBack();
        }

        private void CalculateDrawBack()
        {
            // A null or zero native drawback sets the foreign one to UFNull.DecimalValue instead
            // of converting.
            if (_profitMain.fnatdrawback == UFNull.DecimalValue || _profitMain.fnatdrawback == 0)
            {
                _profitMain.fdrawback = UFNull.DecimalValue;
                return;
            }
            // Native to foreign with the header rate; the write to fdrawback raises
            // DrawBackChanged, whose guard leaves fnatdrawback alone when it converts back to the
            // stored value.
            CurrencyExchangeArg arg = new CurrencyExchangeArg(_profitMain.fdrawback, _profitMain.fnatdrawback, _profitMain.bcal, _profitMain.fexchrate);
            CurrencyExchange ce = new CurrencyExchange(arg, LoginProductContext.ProductContext.calledContext);
            ce.ExchangeCurrency(true);
            _profitMain.fdrawback = arg.fMoney;
        }
        
        /// <summary>
        /// 设置订单默认数据
        /// </summary>
        /// <param name="bf"></param>
        /// <param name="sysVersion">版本（工业或商业）</param>
        public void SetOrderDefaultData(IProfitQueryBF bf,string sysVersion)
        {

            // Same steps as SetQuotationDefaultData, reading the order header and order detail
            // rows instead.
            if (!(_profit is Order))
            {
                return;
            }
            if(sysVersion!=string.Empty)
            {
                _sysVersion=sysVersion;
            }
            Order order = _profit as Order;
            _profitMain.cexch_code = order.orderHeader.cexch_code;
            _profitMain.cexch_name = order.orderHeader.cexch_name;
            _profitMain.fexchrate = order.orderHeader.fexchrate;
            _profitMain.iversion = order.orderHeader.iversion;
            _profitMain.bcal = order.orderHeader.bcal;

            
            _profitMain.fsaleincome = CaculateNonTexSummoney(order.orderDetail, "fmoney");
            if (_profitMain.fsaleincome == 0)
            {
                _profitMain.fnatsaleincome = 0;
            }

            _profitMain.fnatcargocost = CaculateNonTexSummoney(order.orderDetail, "fcost");
            if (_profitMain.fnatcargocost == 0)
            {
                _profitMain.fcargocost = 0;
            }
            //工业退税 exp_20060411_04
            if (_sysVersion == "工业")
            {
                _profitMain.fnatdrawback = CaculateFBackTaxMoney("工业", order.orderDetail, "fnatfobmoney", "fbacktaxrate");
            }
            else
            {
                _profitMain.fnatdrawback = CaculateFBackTaxMoney("商业", order.orderDetail, "fcost", "fbacktaxrate");
            }
            CalculateDrawBack();

        }

        /// <summary>
        /// 明细费用名称改变事件
        /// </summary>
        /// <param name="arg">参数</param>
        public void ForeignProfitDetailTextChanged(DetailPropertyChangedArgs arg)
        {
            // Editing the expense name text on a foreign row clears both its name and its code;
            // the switch matches the ProfitMain constant cexpcname, and any other property is
            // ignored. Clearing cexpcode raises the item-code handler with an empty string.
            switch (arg.PropertyName)
            {
                case ProfitMain.Const.cexpcname:
                    _foreignProfit[arg.Row].cexpname = string.Empty;
                    _foreignProfit[arg.Row].cexpcode = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// 明细费用名称改变事件
        /// </summary>
        /// <param name="arg">参数</param>
        public void LocalProfitDetailTextChanged(DetailPropertyChangedArgs arg)
        {
            // Same reset for a local row, matched on the same ProfitMain constant.
            switch (arg.PropertyName)
            {
                case ProfitMain.Const.cexpcname:
                    _localProfit[arg.Row].cexpname = string.Empty;
                    _localProfit[arg.Row].cexpcode = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// 计算金额合计
        /// </summary>
        /// <returns></returns>
        private decimal CaculateNonTexSummoney(UFDataTable data, string colName)
        {
            // Sums one column over the rows the table's PrimaryView exposes, converting each cell
            // with CommonRule.ConvertToDecimal; an empty view gives 0.
            decimal summoney = 0;
            decimal imoney = 0;
            foreach (UFDataRowView row in data.PrimaryView)
            {
                imoney = CommonRule.ConvertToDecimal(row[colName]);
                summoney += imoney;
            }
            return summoney;
        }

        /// <summary>
        /// 计算退税额
        /// </summary>
        /// <param name="sysVersion">版本（工业或商业）</param>
        /// <param name="data">明细数据</param>
        /// <param name="colName1">第一计算字段列</param>
        /// <param name="colName2">第二计算字段列</param>
        /// <returns>退税额</returns>
        private decimal CaculateFBackTaxMoney(string sysVersion, UFDataTable data,string colName1, string colName2)
        {
            // Adds each line's colName1 value times its colName2 percentage. Example: 2000 with a
            // rate of 13 adds 2000 * 0.13 = 260. Both branches apply the same formula; only the
            // columns the callers pass differ by version.
            decimal backTaxMoney = 0;
            decimal na = 0;
            decimal nb = 0;
            if (sysVersion == "工业")
            {
                na = 0;
                foreach (UFDataRowView row in data.PrimaryView)
                {
                    na = CommonRule.ConvertToDecimal(row[colName1]);
                    nb = CommonRule.ConvertToDecimal(row[colName2]) / 100;
                    backTaxMoney += na * nb;
                }
            }
            else
            {
                nb = 0;
                foreach (UFDataRowView row in data.PrimaryView)
                {
                    na = CommonRule.ConvertToDecimal(row[colName1]);
                    nb = CommonRule.ConvertToDecimal(row[colName2]) / 100;
                    backTaxMoney += na * nb;
                }
            }
            return backTaxMoney;
        }

        //计算销售额列改变事件开始
        private void _profitMain_ColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // Sale income and both cargo costs go through CheckNumNoSmallThanZero with the table
            // and column names; other ProfitMain columns are not checked here.
            switch (e.ColumnName)
            {
                case ProfitMain.Const.fsaleincome:
                case ProfitMain.Const.fnatcargocost:
                case ProfitMain.Const.fcargocost:
                    CommonRule.CheckNumNoSmallThanZero("ProfitMain", e.ColumnName, e.ProposedValue);
                    break;
                default:
                    break;
            }
        }
        //计算销售额列改变事件结束
        private void _foreignProfit_ColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            switch (e.ColumnName)
            {
                // The rate goes through CheckNumRatherThanZero and the foreign amount through
                // CheckNumNoSmallThanZero, including the writes made by GetExchRate and the
                // currency-code handler.
                case ForeignProfit.Const.fexchrate:
                    CommonRule.CheckNumRatherThanZero("ForeignProfit", e.ColumnName, e.ProposedValue);
                    break;
                case ForeignProfit.Const.fmoney:
                    CommonRule.CheckNumNoSmallThanZero("ForeignProfit", e.ColumnName, e.ProposedValue);
                    break;
                default:
                    break;
            }
        }

        private void _localProfit_ColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            switch (e.ColumnName)
            {
                // Only a local row's native amount is checked.
                case LocalProfit.Const.fnatmoney:
                    CommonRule.CheckNumNoSmallThanZero("LocalProfit", e.ColumnName, e.ProposedValue);
                    break;
                default:
                    break;
            }
        }
    }
}
