/*
 * Recomputes the linked price, tax, discount and amount cells of one detail row of a bill after a
 * cell edit, and keeps the header totals and home-currency values in step. PriceCalculation stores
 * the row index in _row and dispatches on the edited column name to a CalculateBy method, which
 * reads and writes cells through the typed properties over the cached Row and header DataRows.
 * Most paths end with CalculateNat, which re-sums the header total, converts values through GetNat
 * and adjusts the FOB total, and then with CalculateGrossRate. _row must be set before any row
 * property is touched. GetCellEditState and ChangePriceCheck decide whether the price of a row
 * copied from a source document may be changed.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// Implements ICellEditState so the grid can ask whether a cell is editable. Every public entry
    /// point overwrites _row, so each call on an instance works on whichever row was set last, and
    /// all results are written straight back into the bound tables.
    /// </summary>
    public class PriceCalculate : ICellEditState
    {

        #region 定义列名
        /// <summary>
        /// Column names of the detail and header tables. They are const because PriceCalculation,
        /// SumCheck, ReCalculateSum and GetCellEditState use them as switch case labels, which must
        /// be compile-time constants; renaming a column means changing the string here, not the
        /// field name.
        /// </summary>
        private const string _fquantity = "fquantity";
        private const string _bpricecontailtax = "bpricecontailtax";
        private const string _ftaxprice = "ftaxprice";
        private const string _fnattaxprice = "fnattaxprice";
        private const string _fprice = "fprice";
        private const string _fnatprice = "fnatprice";
        private const string _fquotedprice = "fquotedprice";
        /// <summary>
        /// kl, kl2, dk, dk2 and ftaxrate are stored as percentages and read as fractions: their
        /// getters divide the stored value by 100.
        /// </summary>
        private const string _kl = "kl";
        private const string _kl2 = "kl2";
        private const string _dk = "dk";
        private const string _dk2 = "dk2";
        private const string _ftaxmoney = "ftaxmoney";
        private const string _fnattaxmoney = "fnattaxmoney";
        private const string _fmoney = "fmoney";
        private const string _fnatmoney = "fnatmoney";
        private const string _ftax = "ftax";
        private const string _fnattax = "fnattax";
        private const string _ftaxrate = "ftaxrate";
        private const string _fdiscount = "fdiscount";
        private const string _fnatdiscount = "fnatdiscount";
        private const string _fsummoney = "fsummoney";
        private const string _fnatsummoney = "fnatsummoney";
        private const string _fexchrate = "fexchrate";
        private const string _bcal = "bcal";
        private const string _ffreight = "ffreight";
        private const string _fnatfreight = "fnatfreight";
        private const string _fnatinsurance = "fnatinsurance";
        private const string _finsurance = "finsurance";
        private const string _fcommoney = "fcommoney";
        private const string _fnatcommoney = "fnatcommoney";
        private const string _ffobmoney = "ffobmoney";
        private const string _fnatfobmoney = "fnatfobmoney";
        /// <summary>
        /// cexch_name and cstatexch_name are compared as strings to decide whether fstatsummoney
        /// mirrors fsummoney.
        /// </summary>
        private const string _cexch_name = "cexch_name";
        private const string _cstatexch_name = "cstatexch_name";
        private const string _fstatsummoney = "fstatsummoney";
        /// <summary>
        /// Header integer; a value of 0 blocks price changes on sourced rows in ChangePriceCheck
        /// and GetPriceEditState.
        /// </summary>
        private const string _icanchangepriceid = "icanchangepriceid";
        private const string _ffobsummoney = "ffobsummoney";
        private const string _fnatfobsummoney = "fnatfobsummoney";
        private const string _ffreightsum = "ffreightsum";
        private const string _fnatfreightsum = "fnatfreightsum";
        private const string _finsurancesum = "finsurancesum";
        private const string _fnatinsurancesum = "fnatinsurancesum";
        private const string _fnatgeneralcommoney = "fnatgeneralcommoney";
        private const string _fgeneralcommoney = "fgeneralcommoney";
        private const string _fgrossrate = "fgrossrate";
        private const string _fcost = "fcost";


        #endregion
        /// <summary>
        /// Index of the detail row whose DataRow is cached in dr. Starting at int.MinValue, which
        /// no view index can equal, forces the first Row access to load the row.
        /// </summary>
        private int drIndex = int.MinValue;
        /// <summary>
        /// Backs IsCopyRow. When true, the quantity path, CalculateFobMoney and SetNat leave the
        /// row's own amounts and native cells as they are, while header totals are still refreshed.
        /// </summary>
        private bool _iscopyrow;

        #region 构造函数
        /// <summary>
        /// Binds the calculator to one header table and one detail table. No price-authority
        /// service is stored, so _ipriceBF stays null; paths that call QueryChangePriceAuth need
        /// the four-argument constructor.
        /// </summary>
        public PriceCalculate(UFDataTable header, UFDataTable detail, CalledContext calledcontext)
        {
            this._header = header;
            this._detail = detail;
            this._calledcontext = calledcontext;
        }
        //传递一个IPriceMangerBF方法，方便优化调用
        public PriceCalculate(UFDataTable header, UFDataTable detail, CalledContext calledcontext, IPriceMangerBF bf)
        {
            // Same binding as the three-argument constructor, plus the price-authority service
            // that ChangePriceCheck and GetPriceEditState query when the price of a sourced row is
            // edited.
            this._header = header;
            this._detail = detail;
            this._calledcontext = calledcontext;
            this._ipriceBF = bf;
        }
        #endregion

        #region 公有变量
        /// <summary>
        /// Set by the caller before recalculating a copied row; read by CalculateByQuantity,
        /// CalculateFobMoney, SetNat and CalculateByQuantityZero.
        /// </summary>
        public bool IsCopyRow
        {
            get { return this._iscopyrow; }
            set { this._iscopyrow = value; }
        }
        #endregion

        #region 公有方法
        /// <summary>
        /// Checks that a header total equals the sum of its detail column for the freight,
        /// insurance and commission pairs, whichever member of the pair is named. Any other field
        /// name returns false without reading the tables, for example fquantity.
        /// </summary>
        public bool SumCheck(string fieldName, int mode)
        {
            string headField = fieldName;
            switch (fieldName)
            {
                case _ffreight :
                case _ffreightsum:
                    return SumCheck(_ffreightsum, _ffreight);
                case _finsurance:
                case _finsurancesum:
                    return SumCheck(_finsurancesum, _finsurance);
                case _fcommoney:
                case _fgeneralcommoney:
                    return SumCheck(_fgeneralcommoney, _fcommoney);
                default:
                    return false;

            }
        }

        /// <summary>
        /// Rebuilds header totals after an edit. Freight and insurance edits recompute only their
        /// own sum and native sum; commission fields leave the totals as they are; any other field
        /// refreshes freight, insurance, FOB and tax-inclusive totals together.
        /// </summary>
        public void ReCalculateSum(string field)
        {
            switch (field)
            {
                case _ffreight:
                case _ffreightsum:
                    CalculateFreightSum();
                    break;
                case _finsurance:
                case _finsurancesum:
                    CalculateInsuranceSum();
                    break;
                case _fcommoney:
                case _fgeneralcommoney:
                    //无计算方法，由用户输入
                    break;
                default:
                    {
                        this.CalculateFreightSum();
                        this.CalculateInsuranceSum();
                        this.CalculateMoneySum();
                    }
                    break;
            }
            return;
        }


        /// <summary>
        /// 空表体数量情况下数据
        /// </summary>
        /// <param name="row">当前行</param>
        /// <param name="propertyname">数量属性</param>
        public void PriceCalculationZero(int row, string propertyname)
        {
            // Only a quantity edit is handled; other property names just log. _row is set first so
            // the zero-quantity path and every row property it uses act on the given row.
            SelsaRo.U8.EX.Common.LogInfo.Log("PriceCalculation begin");
            this._row = row;

            switch (propertyname)
            {
                case _fquantity:
                    this.CalculateByQuantityZero();
                    break;

            }

            SelsaRo.U8.EX.Common.LogInfo.Log("PriceCalculation end");
        }
        /// <summary>
        /// Main entry after a cell edit: stores the row index, then runs the recalculation chosen
        /// by the edited column name. v carries the new cell value; the handlers check it for null
        /// and empty text and then parse it with decimal.Parse, so a non-numeric string throws
        /// FormatException. Unlisted names fall through and change nothing.
        /// </summary>
        public void PriceCalculation(int row, string propertyname, object v)
        {
            SelsaRo.U8.EX.Common.LogInfo.Log("PriceCalculation begin");

            this._row = row;

            switch (propertyname)
            {
                case _fquotedprice:
                    this.CalculateByQuotedPrice(v);
                    break;
                case _fprice:
                    this.CalculateByPrice(v);
                    break;
                case _ftaxprice:
                    this.CalculateByTaxPrice(v);
                    break;
                case _ftaxmoney:
                    this.CalculateByTaxMoney(v);
                    break;
                case _fmoney:
                    this.CalculateByMoney(v);
                    break;
                case _ftax:
                    this.CalculateByTax(v);
                    break;
                case _ftaxrate:
                    this.CalculateByTaxRate(v);
                    break;
                case _fquantity:
                    this.CalculateByQuantity(v);
                    break;
                case _fdiscount:
                    this.CalculateByDiscount(v);
                    break;
                case _kl:
                    this.CalculateByKl(v);
                    break;
                case _kl2:
                    this.CalculateByKl2(v);
                    break;
                case _dk:
                    this.CalculateByDk(v);
                    break;
                case _dk2:
                    this.CalculateByDk2(v);
                    break;
                case _ffreight:
                    //计算事件中已经改变了表头的值，不需要再次触发事件
                    this._detail.UnBindEvents();
                    this._header.UnBindEvents();
                    this.CalculateByFreight(v);
                    this._header.BindEvents();
                    this._detail.BindEvents();
                    break;
                case _finsurance:
                    this._detail.UnBindEvents();
                    this._header.UnBindEvents();
                    this.CalculateByInsurance(v);
                    this._header.BindEvents();
                    this._detail.BindEvents();
                    break;
                case _fcost:
                    this.CalculateByCost(v);
                    break;
                // No amounts change on this path; only the gross profit cell of the row is
                // refreshed from the new native commission.
                case _fnatcommoney:
                    //根据本币佣金为单表体字段
                    this.CalculateGrossRate();
                    break;
                // An exchange rate change reprices the native values of every detail row, not only
                // the current one.
                case _fexchrate:
                    this.CalculateByExchrate(v);
                    break;
                case _fsummoney:
                    this.CalculateBySummoney(v);
                    break;
                case _ffreightsum:
                    // Header sums edited directly: when the header has no such column the edit is
                    // ignored; otherwise only the matching native sum is converted with the
                    // current exchange rate.
                    if (!HasField(_header, _ffreightsum))
                    {
                        break;
                    }
                    this.fnatfreightsum = GetNat(ffreightsum);
                    break;
                case _finsurancesum:
                    if (!HasField(_header, _finsurancesum))
                    {
                        break;
                    }
                    this.fnatinsurancesum = GetNat(finsurancesum);
                    break;
                case _fgeneralcommoney:
                    if (!HasField(_header, _fgeneralcommoney))
                    {
                        break;
                    }
                    this.fnatgeneralcommoney = GetNat(fgeneralcommoney);
                    break;
                // Pseudo-field name that requests a full re-summing of the header totals instead
                // of a row recalculation.
                case "CalculateSummoney":
                    this.CalculateSumMoney();
                    break;
            }

            SelsaRo.U8.EX.Common.LogInfo.Log("PriceCalculation end");
        }

        /// <summary>
        /// 根据表头汇率计算一行的本币/输入单价/金额
        /// </summary>
        /// <param name="intRow">要求汇率改变的行</param>
        /// <param name="v">汇率改变后的值</param>
        public void CalculateOneRowByExchRate(int intRow, object v)
        {
            // Refreshes one row only and leaves the header freight, insurance and commission
            // native sums alone, unlike the fexchrate path. The rate used is the header fexchrate
            // read inside GetNat.
            this._row = intRow;
            this.SetNat();
            this.CalculateGrossRate();
        }

        /// <summary>
        /// 改单价的权限校验
        /// </summary>
        public void ChangePriceCheck(int row, string fieldname, object v, string objectid)
        {
            // Throws a business exception when a price cell of a row copied from a source document
            // is changed without permission. Only the listed bill types are checked, and only rows
            // with a non-empty objectid_source; other bill types pass through the switch
            // untouched.
            this._row = row;
            switch (objectid)
            {
                case "EX23"://销售订单
                case "EX24"://采购订单
                case "EX25"://订单执行
                case "EX26"://采购订单执行
                case "EX27"://销售订单执行
                    if (this.DetailView[_row]["objectid_source"] == System.DBNull.Value || this.DetailView[_row]["objectid_source"].ToString() == string.Empty)
                    {
                        return;
                    }
                    // Only the price that drives the row is checked: the tax-inclusive price when
                    // bpricecontailtax is set, otherwise the net price. An edit to the other price
                    // column returns at once.
                    if (bpricecontailtax)
                    {
                        if (fieldname != _ftaxprice)
                        {
                            return;
                        }
                        // An empty old price together with an empty new value is not a change.
                        if (this.ftaxprice == UFNull.DecimalValue)
                        {
                            if (v == null || v == System.DBNull.Value || decimal.Parse(v.ToString()) == UFNull.DecimalValue)
                            {
                                return;
                            }
                        }
                        // When v is DBNull the equality test is skipped and the permission checks
                        // below run.
                        if (v != System.DBNull.Value)
                        {
                            // Both prices are rounded to the bill price digits before comparing,
                            // so a value differing only beyond that precision, for example 10.004
                            // against 10.00 at two digits, counts as unchanged and passes.
                            if (decimal.Round(decimal.Parse(ftaxprice.ToString()), this.option.dataPrecisionOpt.iBillPriceDgt) == decimal.Round(decimal.Parse(v.ToString()), this.option.dataPrecisionOpt.iBillPriceDgt, MidpointRounding.AwayFromZero))
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (fieldname != _fprice)
                        {
                            return;
                        }
                        if (this.fprice == UFNull.DecimalValue)
                        {
                            if (v == null || v == System.DBNull.Value || decimal.Parse(v.ToString()) == UFNull.DecimalValue)
                            {
                                return;
                            }
                        }
                        if (v != System.DBNull.Value)
                        {
                            if (decimal.Round(decimal.Parse(fprice.ToString()), this.option.dataPrecisionOpt.iBillPriceDgt) == decimal.Round(decimal.Parse(v.ToString()), this.option.dataPrecisionOpt.iBillPriceDgt, MidpointRounding.AwayFromZero))
                            {
                                return;
                            }
                        }
                    }
                    // Reached only for a real price change. A header icanchangepriceid of 0
                    // forbids it outright; the exception names the detail table, the field and the
                    // row for the caller.
                    if (icanchangepriceid == 0)
                    {
                        throw new UFBizException("", "", "SelsaRo.U8.EX.Common.CanNotChangePrice",  _detail.TableName,  fieldname ,  row);
                    }
                    if ((bpricecontailtax && fieldname == _ftaxprice) || (!bpricecontailtax && fieldname == _fprice))
                    {
                        // Any failure of the authority query, whatever its type, is reported as
                        // the same ChangePriceForAuth business exception, so the caller sees one
                        // message for every cause.
                        try
                        {
                            this._ipriceBF.QueryChangePriceAuth();
                        }
                        catch (Exception ex)
                        {
                            throw new UFBizException("", "", "SelsaRo.U8.EX.Common.ChangePriceForAuth",  _detail.TableName,  fieldname ,  row);
                        }
                    }
                    break;
            }
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// Copies the tax-inclusive header total to fstatsummoney when the bill currency and the
        /// statistics currency have the same name after trimming; otherwise fstatsummoney keeps its
        /// entered value.
        /// </summary>
        private void CalculateBySummoney(object v)
        {
            if (this.cexch_name.Trim() == this.cstatexch_name.Trim())
            {
                this.fstatsummoney = this.fsummoney;
            }
        }

        /// <summary>
        /// Visits every detail row in view order, moving _row each time, so the row properties and
        /// SetNat act on each row in turn; _row ends on the last row. On an empty detail the loop
        /// does nothing, and SetHeaderNat still runs once for the header freight, insurance and
        /// commission sums.
        /// </summary>
        private void CalculateByExchrate(object v)
        {
            for (int i = 0; i < this.DetailView.Count; i++)
            {
                this._row = i;
                this.SetNat();
                this.CalculateGrossRate();
            }
            this.SetHeaderNat();
        }

        /// <summary>
        /// Treats the quoted price as the source: the driving unit price is quoted × kl × kl2, and
        /// amounts, tax and discount follow. Tax-inclusive example: quoted 100, kl column 90 (read
        /// 0.9), kl2 column 100 (read 1), quantity 2 and tax rate column 20 (read 0.2) give tax
        /// price 90, tax money 180, money 150, tax 30, price 75 and discount 200 − 180 = 20.
        /// </summary>
        private void CalculateByQuotedPrice(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.fquotedprice = 0;
            }
            else
            {
                this.fquotedprice = decimal.Parse(v.ToString());
            }

            if (bpricecontailtax)
            {
                this.ftaxprice = Formula.DecimalMultiply(this.fquotedprice * this.kl, this.kl2, this.option.dataPrecisionOpt.iBillPriceDgt);
                this.ftaxmoney = Formula.DecimalMultiply(this.ftaxprice, this.fquantity, this.option.dataPrecisionOpt.iMoneyDec);
                this.fmoney = Formula.DecimalDivide(this.ftaxmoney, (1 + this.ftaxrate), this.option.dataPrecisionOpt.iMoneyDec);
                // Tax is taken as the difference rather than computed from the rate, so money plus
                // tax equals tax money exactly after rounding.
                this.ftax = this.ftaxmoney - this.fmoney;
                this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                this.fdiscount = Formula.DecimalMultiply(this.fquotedprice, this.fquantity, option.dataPrecisionOpt.iMoneyDec) - this.ftaxmoney;
            }
            else
            {
                // Net order: the net side is fixed first and tax is added on top. The same inputs
                // give price 90, money 180, tax 36, tax money 216, tax price 108 and discount 100
                // × 2 × 1.2 − 216 = 24.
                this.fprice = Formula.DecimalMultiply(this.fquotedprice * this.kl, this.kl2, this.option.dataPrecisionOpt.iBillPriceDgt);
                this.fmoney = Formula.DecimalMultiply(this.fprice, this.fquantity, this.option.dataPrecisionOpt.iMoneyDec);
                this.ftax = Formula.DecimalMultiply(this.fmoney, this.ftaxrate, option.dataPrecisionOpt.iMoneyDec);

                this.ftaxmoney = this.fmoney + this.ftax;
                this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                this.fdiscount = Formula.DecimalMultiply(this.fquotedprice * this.fquantity, (1 + this.ftaxrate), option.dataPrecisionOpt.iMoneyDec) - this.ftaxmoney;
            }

            if (this.fquotedprice == UFNull.DecimalValue)//当报价为空时，折扣、折扣率、扣率置为空
            {
                this.kl = 100;
                this.kl2 = 100;
                this.dk = UFNull.DecimalValue;
                this.dk2 = UFNull.DecimalValue;
                this.fdiscount = UFNull.DecimalValue;
            }

            // CalculateNat must run before CalculateGrossRate, because the gross rate reads the
            // native tax money that SetNat writes.
            this.CalculateNat();
            this.CalculateGrossRate();
        }

        /// <summary>
        /// Treats the net unit price as the source. Example with quantity 5 and tax rate column 13:
        /// price 10 gives money 50, tax 6.5, tax money 56.5 and tax price 11.3. With a zero
        /// quantity the amounts keep their values and only the tax price is recomputed.
        /// </summary>
        private void CalculateByPrice(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.fprice = 0;
            }
            else
            {
                this.fprice = decimal.Parse(v.ToString());
            }
            
            //增加数量为0的控制
            if (this.fquantity != 0)
            {
                this.fmoney = Formula.DecimalMultiply(this.fprice, this.fquantity, this.option.dataPrecisionOpt.iMoneyDec);
                this.ftax = Formula.DecimalMultiply(this.fmoney, this.ftaxrate, this.option.dataPrecisionOpt.iMoneyDec);
                this.ftaxmoney = this.fmoney + this.ftax;
                this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
            }
            else
            {
                //当数量为空时，通过计算含税金额时的含税单价=单价*（1+税率）
                this.ftaxprice = Formula.DecimalMultiply(this.fprice, (1 + this.ftaxrate), this.option.dataPrecisionOpt.iBillPriceDgt);
                
            }
            
            //报价计算是按该特性调用次序的相反计算的
            this.CalculateQuoPrice();
            // CalculateDiscountAndKl reads the quoted price that CalculateQuoPrice has just
            // written, so swapping the two calls would measure the discount against the old quoted
            // price.
            this.CalculateDiscountAndKl();
            this.CalculateNat();
            this.CalculateGrossRate();
        }

        /// <summary>
        /// Back-computes the quoted price by dividing the driving unit price by kl × kl2, both
        /// already fractions from their getters. Example: tax price 90, kl column 90 and kl2 column
        /// 100 give d = 0.9 and a quoted price of 100.
        /// </summary>
        private void CalculateQuoPrice()
        {
            decimal d = this.kl * this.kl2;
            if (this.bpricecontailtax)
            {
                this.fquotedprice = Formula.DecimalDivide(this.ftaxprice, d, this.option.dataPrecisionOpt.iBillPriceDgt);
            }
            else
            {
                this.fquotedprice = Formula.DecimalDivide(this.fprice, d, this.option.dataPrecisionOpt.iBillPriceDgt);
            }
        }

        /// <summary>
        /// Treats the tax-inclusive unit price as the source. With a quantity, tax money is price ×
        /// quantity and the net side is taken out of it: tax price 12, quantity 10 and tax rate
        /// column 20 give tax money 120, money 100, tax 20 and price 10. Without a quantity only
        /// the net price follows.
        /// </summary>
        private void CalculateByTaxPrice(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.ftaxprice = 0;
            }
            else
            {
                this.ftaxprice = decimal.Parse(v.ToString());
            }

            //增加数量为0的控制
            if (this.fquantity != 0)
            {
                this.ftaxmoney = Formula.DecimalMultiply(this.ftaxprice, this.fquantity, this.option.dataPrecisionOpt.iMoneyDec);
                this.fmoney = Formula.DecimalDivide(this.ftaxmoney, (1 + this.ftaxrate), this.option.dataPrecisionOpt.iMoneyDec);
                this.ftax = this.ftaxmoney - this.fmoney;
                this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
            }
            else
            {
                //当数量为空时，通过计算单价时的单价 = 含税单价 / (1+税率)
                this.fprice = Formula.DecimalDivide(this.ftaxprice, (1 + this.ftaxrate), this.option.dataPrecisionOpt.iBillPriceDgt);
            }

            // Kl and discount are rederived from the existing quoted price; the quoted price is
            // rebuilt only when it is zero, so a set quoted price stays fixed and the discount
            // absorbs the change.
            this.CalculateDiscountAndKl();

            if (this.fquotedprice == 0)//当报价牌价为0时也计算
            {
                this.CalculateQuoPrice();
            }

            this.CalculateNat();
            this.CalculateGrossRate();
        }

        /// <summary>
        /// Treats the tax-inclusive amount as the source. Money is tax money ÷ (1 + rate) and tax
        /// is the remainder, so money plus tax equals the entered amount: 120 at tax rate column 20
        /// gives money 100 and tax 20. Unit prices change only when the quantity is non-zero.
        /// </summary>
        private void CalculateByTaxMoney(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.ftaxmoney = 0;
            }
            else
            {
                this.ftaxmoney = decimal.Parse(v.ToString());
            }

            this.fmoney = Formula.DecimalDivide(this.ftaxmoney, (1 + this.ftaxrate), this.option.dataPrecisionOpt.iMoneyDec);
            this.ftax = this.ftaxmoney - this.fmoney;

            //增加数量为0的控制
            if (this.fquantity != 0)
            {
                this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
            }

            this.CalculateDiscountAndKl();

            if (this.fquotedprice == 0)//当报价牌价为0时也计算
            {
                this.CalculateQuoPrice();
            }

            this.CalculateNat();
            this.CalculateGrossRate();
        }

        /// <summary>
        /// Treats the net amount as the source: tax is money × rate and tax money their sum, so
        /// money 100 at tax rate column 13 gives tax 13 and tax money 113. With a zero quantity
        /// both unit prices keep their old values.
        /// </summary>
        private void CalculateByMoney(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.fmoney = 0;
            }
            else
            {
                this.fmoney = decimal.Parse(v.ToString());
            }

            this.ftax = Formula.DecimalMultiply(this.fmoney, this.ftaxrate, this.option.dataPrecisionOpt.iMoneyDec);
            this.ftaxmoney = this.fmoney + this.ftax;

            //增加数量为0的控制
            if (this.fquantity != 0)
            {
                this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
            }
            this.CalculateDiscountAndKl();

            if (this.fquotedprice == 0)//当报价牌价为0时也计算
            {
                this.CalculateQuoPrice();
            }

            this.CalculateNat();
            this.CalculateGrossRate();
        }
        // 汇总费用处理
        public void CalculateSumMoney()
        {
            // Recomputes every header total from the detail rows in one pass. Each optional total
            // runs only when both its header column and its detail column exist; empty cells add
            // nothing.
            bool blnHaveFobMoney = true;
            bool blnHaveFreightSum = true;
            bool blnHaveInsuranceSum = true;
            bool blnHaveCommoneySum = true;
            //各表头汇总是否需要计算
            if (!(HasField(_header, _ffreightsum) && HasField(_detail, _ffreight)))
            {
                blnHaveFreightSum = false;
            }
            if (!(HasField(_header, _ffobsummoney) && HasField(_detail, _ffobmoney)))
            {
                blnHaveFobMoney = false;
            }
            if (!(HasField(_header, _finsurancesum) && HasField(_detail, _finsurance)))
            {
                blnHaveInsuranceSum = false;
            }
            if (!(HasField(_header, _fgeneralcommoney) && HasField(_detail, _fcommoney)))
            {
                blnHaveCommoneySum = false;
            }
            decimal tmoney = 0;
            decimal fobmoney = 0;
            decimal freightsum = 0;
            decimal insurancesum = 0;
            decimal commoneysum = 0;

            // The tax-inclusive sum has no column check, so this method relies on the detail table
            // having ftaxmoney and the header having fsummoney.
            foreach (UFDataRowView row in this.DetailView)
            {
                if (row[_ftaxmoney] != System.DBNull.Value)
                {
                    tmoney += decimal.Parse(row[_ftaxmoney].ToString());
                }

                if (blnHaveFobMoney && row[_ffobmoney] != System.DBNull.Value)
                {
                    fobmoney += decimal.Parse(row[_ffobmoney].ToString());
                }

                if (blnHaveFreightSum && row[_ffreight] != System.DBNull.Value)
                {
                    freightsum += decimal.Parse(row[_ffreight].ToString());
                }

                if (blnHaveInsuranceSum && row[_finsurance] != System.DBNull.Value)
                {
                    insurancesum += decimal.Parse(row[_finsurance].ToString());
                }

                if (blnHaveCommoneySum && row[_fcommoney] != System.DBNull.Value)
                {
                    commoneysum += decimal.Parse(row[_fcommoney].ToString());
                }
            }
            // The tax-inclusive and FOB totals are written even when zero, but the freight,
            // insurance and commission totals are written only when non-zero, so a zero sum leaves
            // whatever the header already held.
            this.fsummoney = tmoney;
            this.fnatsummoney = GetNat(this.fsummoney);
            if (blnHaveFobMoney)
            {
                this.ffobsummoney = fobmoney;
                this.fnatfobsummoney = GetNat(this.ffobsummoney);
            }
            if (blnHaveFreightSum && freightsum != 0)
            {
                this.ffreightsum = freightsum;
                this.fnatfreightsum = GetNat(this.ffreightsum);
            }

            if (blnHaveInsuranceSum && insurancesum != 0)
            {
                this.finsurancesum = insurancesum;
                this.fnatinsurancesum = GetNat(this.finsurancesum);
            }

            if (blnHaveCommoneySum && commoneysum != 0)
            {
                this.fgeneralcommoney = commoneysum;
                this.fnatgeneralcommoney = GetNat(this.fgeneralcommoney);
            }
            // Unlike CalculateBySummoney the names are compared without trimming, and an empty
            // bill currency never copies the total.
            if (this.cexch_name != string.Empty && this.cexch_name == this.cstatexch_name)
            {
                this.fstatsummoney = tmoney;
            }
        }

        /// <summary>
        /// Treats the tax amount as the source. In tax-inclusive mode tax money stays and money
        /// absorbs the change; otherwise money stays and tax money grows. The affected unit price
        /// is redivided only when the quantity is non-zero.
        /// </summary>
        private void CalculateByTax(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.ftax = 0;
            }
            else
            {
                this.ftax = decimal.Parse(v.ToString());
            }

            //增加数量为0的控制
            if (this.bpricecontailtax)
            {
                this.fmoney = this.ftaxmoney - this.ftax;
                if (this.fquantity != 0)
                {
                    this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                }
            }
            else
            {
                this.ftaxmoney = this.fmoney + this.ftax;
                if (this.fquantity != 0)
                {
                    this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                }
            }

            // The rate is back-computed as tax × 100 ÷ money in percent form, matching how the
            // ftaxrate setter stores its argument: tax 13 on money 100 writes 13, which the getter
            // later reads as 0.13.
            this.ftaxrate = Formula.DecimalDivide(this.ftax * 100, this.fmoney, this.option.dataPrecisionOpt.iRateDecDgt);
            this.CalculateDiscountAndKl();

            if (this.fquotedprice == 0)//当报价牌价为0时也计算
            {
                this.CalculateQuoPrice();
            }

            this.CalculateNat();
            this.CalculateGrossRate();
        }

        /// <summary>
        /// Treats the tax rate as the source and keeps money fixed in both price modes: tax rate
        /// column 13 on money 100 gives tax 13 and tax money 113. Only the tax-inclusive unit price
        /// is redivided; the net price stays as it was. v is stored in percent form and read back
        /// divided by 100.
        /// </summary>
        private void CalculateByTaxRate(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.ftaxrate = 0;
            }
            else
            {
                this.ftaxrate = decimal.Parse(v.ToString());
            }

            this.ftax = Formula.DecimalMultiply(this.fmoney, this.ftaxrate, this.option.dataPrecisionOpt.iMoneyDec);
            this.ftaxmoney = this.fmoney + this.ftax;

            //增加数量为0的控制
            if (this.fquantity != 0)
            {
                this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
            }

            this.CalculateDiscountAndKl();

            if (this.fquotedprice == 0)//当报价牌价为0时也计算
            {
                this.CalculateQuoPrice();
            }

            this.CalculateNat();
            this.CalculateGrossRate();
        }

        /// <summary>
        /// For a copied row the row amounts are kept and only native values and gross rate are
        /// refreshed. A zero or empty quantity is stored as 0 and returns before any native or
        /// gross-rate update.
        /// </summary>
        private void CalculateByQuantity(object v)
        {
            if (!IsCopyRow)
            {
                if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
                {
                    this.fquantity = 0;
                }
                else
                {
                    this.fquantity = decimal.Parse(v.ToString());
                }

                if (this.fquantity == 0)
                {
                    return;
                }

                // Net price mode: with no price, the existing amounts are kept and unit prices
                // derived from them, so money 100 over quantity 4 gives price 25; with a price,
                // amounts are rebuilt from it.
                if (this.bpricecontailtax == false)
                {
                    #region
                    if (this.fprice == 0)
                    {
                        this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                        this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                    }
                    else
                    {
                        this.fmoney = Formula.DecimalMultiply(this.fprice, this.fquantity, this.option.dataPrecisionOpt.iMoneyDec);
                        this.ftax = Formula.DecimalMultiply(this.fmoney, this.ftaxrate, this.option.dataPrecisionOpt.iMoneyDec);
                        this.ftaxmoney = this.fmoney + this.ftax;
                        this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);                        
                    }
                    #endregion
                }
                else
                {
                    #region
                    // Tax-inclusive mode works the same way from the tax-inclusive price,
                    // splitting tax money into money and tax through the rate.
                    if (this.ftaxprice == 0)
                    {
                        this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                        this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                    }
                    else
                    {
                        this.ftaxmoney = Formula.DecimalMultiply(this.ftaxprice, this.fquantity, this.option.dataPrecisionOpt.iMoneyDec);
                        this.fmoney = Formula.DecimalDivide(this.ftaxmoney, (1 + this.ftaxrate), this.option.dataPrecisionOpt.iMoneyDec);
                        this.ftax = this.ftaxmoney - this.fmoney;
                        this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                    }
                    #endregion
                }

                this.CalculateDiscountAndKl();
                if (this.fquotedprice == 0)//当报价牌价为0时也计算
                {
                    this.CalculateQuoPrice();
                }
            }
            this.CalculateNat();
            this.CalculateGrossRate();
        }

        /// <summary>
        /// Treats the discount amount as the source. The base is the list amount at the quoted
        /// price, grossed up to tax-inclusive; if there is no quoted price or quantity the base is
        /// the current tax money, so the discount is taken off what the row already charged.
        /// </summary>
        private void CalculateByDiscount(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.fdiscount = 0;
            }
            else
            {
                this.fdiscount = decimal.Parse(v.ToString());
            }

            decimal b = 0;

            // Tax-inclusive example: quoted 100, quantity 2, discount 20 and tax rate column 20
            // give base 200, tax money 180, money 150 and tax 30.
            if (bpricecontailtax)
            {
                b = Formula.DecimalMultiply(this.fquotedprice, this.fquantity, option.dataPrecisionOpt.iMoneyDec);

                if (b == 0)
                {
                    b = this.ftaxmoney;
                }
                this.ftaxmoney = b - this.fdiscount;
                this.fmoney = Formula.DecimalDivide(this.ftaxmoney, 1 + this.ftaxrate, this.option.dataPrecisionOpt.iMoneyDec);
                this.ftax = this.ftaxmoney - this.fmoney;

                if (this.fquantity != 0)
                {
                    this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                    this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                }
            }
            else
            {
                // In net price mode the base grosses the quoted amount up by the tax rate first:
                // quoted 100, quantity 2 and rate 20% give base 240, so a discount of 24 leaves
                // tax money 216 and money 180.
                b = Formula.DecimalMultiply(this.fquotedprice * this.fquantity, (1 + this.ftaxrate), this.option.dataPrecisionOpt.iMoneyDec);
                if (b == 0)
                {
                    b = this.ftaxmoney;
                }
                this.ftaxmoney = b - this.fdiscount;
                this.fmoney = Formula.DecimalDivide(this.ftaxmoney, 1 + this.ftaxrate, this.option.dataPrecisionOpt.iMoneyDec);

                this.ftax = this.ftaxmoney - this.fmoney;

                if (this.fquantity != 0)
                {
                    this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                    this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                }
            }

            // With a quoted-price base this reproduces the entered discount from the same base,
            // and kl is rederived from the new amounts.
            this.CalculateDiscountAndKl();

            if (this.fquotedprice == 0)//当报价牌价为0时也计算
            {
                this.CalculateQuoPrice();
            }

            this.CalculateNat();
            this.CalculateGrossRate();
        }

        /// <summary>
        /// Sets the first discount rate and its complement: kl column 90 is read back as 0.9, so dk
        /// becomes 100 − 90 = 10. CalculateByKL then reprices the row.
        /// </summary>
        private void CalculateByKl(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.kl = 0;
            }
            else
            {
                this.kl = decimal.Parse(v.ToString());
            }

            this.dk = 100 - this.kl * 100;
            this.CalculateByKL();
        }

        /// <summary>
        /// Reprices the row from quoted price × kl × kl2, for example 100 × 0.9 × 0.95 = 85.5. With
        /// both quoted price and quantity, unit prices, amounts, tax and discount are all rebuilt;
        /// with a quoted price but no quantity only the two unit prices change; with no quoted
        /// price nothing in the row changes before the native and gross-rate refresh.
        /// </summary>
        private void CalculateByKL()
        {

            decimal b = this.kl * this.kl2;
            // 增加数量为0的控制
            if (this.fquotedprice != 0 && this.fquantity != 0)
            {
                if (this.bpricecontailtax)
                {
                    this.ftaxprice = Formula.DecimalMultiply(this.fquotedprice, b, this.option.dataPrecisionOpt.iBillPriceDgt);
                    this.ftaxmoney = Formula.DecimalMultiply(this.ftaxprice, this.fquantity, this.option.dataPrecisionOpt.iMoneyDec);
                    this.fmoney = Formula.DecimalDivide(this.ftaxmoney, 1 + this.ftaxrate, this.option.dataPrecisionOpt.iMoneyDec);
                    this.ftax = this.ftaxmoney - this.fmoney;
                    this.fprice = Formula.DecimalDivide(this.fmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);

                    this.fdiscount = Formula.DecimalMultiply(this.fquotedprice, this.fquantity, option.dataPrecisionOpt.iMoneyDec) - this.ftaxmoney;
                }
                else
                {
                    this.fprice = Formula.DecimalMultiply(this.fquotedprice, b, this.option.dataPrecisionOpt.iBillPriceDgt);

                    this.fmoney = Formula.DecimalMultiply(this.fprice, this.fquantity, this.option.dataPrecisionOpt.iMoneyDec);
                    this.ftax = Formula.DecimalMultiply(this.fmoney, this.ftaxrate, this.option.dataPrecisionOpt.iMoneyDec);
                    this.ftaxmoney = this.fmoney + this.ftax;
                    this.ftaxprice = Formula.DecimalDivide(this.ftaxmoney, this.fquantity, this.option.dataPrecisionOpt.iBillPriceDgt);
                    this.fdiscount = Formula.DecimalMultiply(this.fquotedprice * this.fquantity, (1 + this.ftaxrate), option.dataPrecisionOpt.iMoneyDec) - this.ftaxmoney;
                }
            }
            else if (this.fquotedprice != 0)
            {
                if (this.bpricecontailtax)
                {
                    this.ftaxprice = Formula.DecimalMultiply(this.fquotedprice, b, this.option.dataPrecisionOpt.iBillPriceDgt);
                    this.fprice = Formula.DecimalDivide(this.ftaxprice, 1 + this.ftaxrate, this.option.dataPrecisionOpt.iBillPriceDgt);
                }
                else
                {
                    this.fprice = Formula.DecimalMultiply(this.fquotedprice, b, this.option.dataPrecisionOpt.iBillPriceDgt);
                    this.ftaxprice = Formula.DecimalMultiply(this.fprice, 1 + this.ftaxrate, this.option.dataPrecisionOpt.iBillPriceDgt);
                }
            }

            this.CalculateNat();
            this.CalculateGrossRate();
        }

        /// <summary>
        /// Second-rate counterpart of CalculateByKl: kl2 column 95 gives dk2 = 100 − 95 = 5.
        /// </summary>
        private void CalculateByKl2(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.kl2 = 0;
            }
            else
            {
                this.kl2 = decimal.Parse(v.ToString());
            }

            this.dk2 = 100 - this.kl2 * 100;
            this.CalculateByKL();
        }

        /// <summary>
        /// Inverse of CalculateByKl: dk column 10 is read as 0.1, so kl becomes 100 − 10 = 90
        /// before the row is repriced.
        /// </summary>
        private void CalculateByDk(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.dk = 0;
            }
            else
            {
                this.dk = decimal.Parse(v.ToString());
            }

            this.kl = 100 - this.dk * 100;
            this.CalculateByKL();
        }

        /// <summary>
        /// Second-rate counterpart of CalculateByDk: dk2 column 5 writes kl2 = 95.
        /// </summary>
        private void CalculateByDk2(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.dk2 = 0;
            }
            else
            {
                this.dk2 = decimal.Parse(v.ToString());
            }

            this.kl2 = 100 - this.dk2 * 100;
            this.CalculateByKL();
        }

        /// <summary>
        /// Handles an edited insurance cell. A non-zero amount is taken from the row rather than
        /// from v, so the cell must already hold the new value; zero or empty clears both insurance
        /// cells. Gross rate, row FOB and the header insurance total then follow, all seeing the
        /// updated cell.
        /// </summary>
        private void CalculateByInsurance(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.finsurance = UFNull.DecimalValue;
                this.fnatinsurance = UFNull.DecimalValue;
            }
            else
            {
                this.fnatinsurance = GetNat(this.finsurance);
            }
            this.CalculateGrossRate();
            this.CalculateFobMoney();
            this.CalculateInsuranceSum();
        }

        /// <summary>
        /// Converts a possibly null database value to a decimal, treating null and DBNull as 0;
        /// other values go through Convert.ToDecimal, which throws for non-numeric input.
        /// </summary>
        private static decimal NullToZero(object o)
        {
            if (o != null && o != DBNull.Value)
            {
                return Convert.ToDecimal(o);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Freight counterpart of CalculateByInsurance: the non-zero amount is read from the row
        /// and converted to native, then gross rate, row FOB and the header freight total are
        /// refreshed. PriceCalculation runs this with table events unbound.
        /// </summary>
        private void CalculateByFreight(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.ffreight = UFNull.DecimalValue;
                this.fnatfreight = UFNull.DecimalValue;
            }
            else
            {
                this.fnatfreight = GetNat(this.ffreight);
            }

            this.CalculateGrossRate();
            this.CalculateFobMoney();
            this.CalculateFreightSum();
        }

        /// <summary>
        /// A zero or empty cost is cleared to empty so that CalculateGrossRate skips it; a non-zero
        /// cost is already in the row and is used as it stands.
        /// </summary>
        private void CalculateByCost(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                this.fcost = UFNull.DecimalValue;
            }
            this.CalculateGrossRate();
        }

        /// <summary>
        /// Re-sums FOB and tax-inclusive totals over all detail rows and converts both. The FOB
        /// loop reads ffobmoney from every row, so the detail table needs that column on this path.
        /// </summary>
        private void CalculateMoneySum()
        {
            decimal b = 0;
            foreach (UFDataRowView row in this.DetailView)
            {
                if (row[_ffobmoney] != System.DBNull.Value)
                {
                    b += decimal.Parse(row[_ffobmoney].ToString());
                }
            }
            this.ffobsummoney = b;
            this.fnatfobsummoney = GetNat(b);

            //表体价税合计
            b = 0;
            foreach (UFDataRowView row in this.DetailView)
            {
                if (row[_ftaxmoney] != System.DBNull.Value)
                {
                    b += decimal.Parse(row[_ftaxmoney].ToString());
                }
            }

            this.fsummoney = b;
            this.fnatsummoney = GetNat(b);

            if (this.cexch_name != string.Empty && this.cexch_name == this.cstatexch_name)
            {
                this.fstatsummoney = b;
            }

        }

        /// <summary>
        /// Re-sums the detail freight into the header freight total and its native value; returns
        /// without change when either column is absent. Example: rows 30, empty and 20 give 50.
        /// </summary>
        private void CalculateFreightSum()
        {
            if (!(HasField(_header, _ffreightsum) && HasField(_detail, _ffreight)))
            {
                return;
            }
            decimal b = 0;
            foreach (UFDataRowView row in this.DetailView)
            {
                if (row[_ffreight] != System.DBNull.Value)
                {
                    b += decimal.Parse(row[_ffreight].ToString());
                }
            }
            this.ffreightsum = b;
            this.fnatfreightsum = GetNat(b);
        }

        /// <summary>
        /// Insurance counterpart of CalculateFreightSum; empty cells are skipped, so a detail whose
        /// insurance cells are all empty writes a total of 0.
        /// </summary>
        private void CalculateInsuranceSum()
        {
            if (!(HasField(_header, _finsurancesum) && HasField(_detail, _finsurance)))
            {
                return;
            }
            decimal insurancesum = 0;
            foreach (UFDataRowView row in this.DetailView)
            {
                if (row[_finsurance] != System.DBNull.Value)
                {
                    insurancesum += decimal.Parse(row[_finsurance].ToString());
                }
            }
            this.finsurancesum = insurancesum;
            this.fnatinsurancesum = GetNat(insurancesum);
        }

        /// <summary>
        /// Recomputes the current row's FOB amount as tax money minus freight and minus insurance,
        /// each empty value counting as 0: 1000 − 60 − 40 = 900. Does nothing when the header FOB
        /// total or the detail FOB column is absent.
        /// </summary>
        private void CalculateFobMoney()
        {
            SelsaRo.U8.EX.Common.LogInfo.Log("CalculateFobMoney begin");
            if (!(HasField(_header, _ffobsummoney) && HasField(_detail, _ffobmoney)))
            {
                return;
            }

            decimal dMoney = 0;
            if (this.ftaxmoney != UFNull.DecimalValue)
            {
                dMoney = this.ftaxmoney;
            }

            if (this.ffreight != UFNull.DecimalValue)
            {
                dMoney -= this.ffreight;
            }

            if (this.finsurance != UFNull.DecimalValue)
            {
                dMoney -= this.finsurance;
            }

            // The header FOB total is adjusted by the difference for this row instead of being
            // summed again. For example, going from 900 to 940 adds 40. Empty amounts count as 0.
            decimal decChange = dMoney - (this.ffobmoney == UFNull.DecimalValue ? 0 : this.ffobmoney);

            // A copied row keeps its FOB cells, yet the header total below is still moved by
            // decChange.
            if (!IsCopyRow)
            {
                // A zero FOB amount is stored as empty in both currencies.
                if (dMoney != 0)
                {
                    this.ffobmoney = dMoney;
                    this.fnatfobmoney = GetNat(dMoney);
                }
                else
                {
                    this.ffobmoney = UFNull.DecimalValue;
                    this.fnatfobmoney = UFNull.DecimalValue;
                }
            }
            this.ffobsummoney = (this.ffobsummoney == UFNull.DecimalValue ? 0 : this.ffobsummoney) + decChange;
            this.fnatfobsummoney = GetNat(this.ffobsummoney);
            SelsaRo.U8.EX.Common.LogInfo.Log("CalculateFobMoney end");
        }

        /// <summary>
        /// Gross profit of the current row in home currency: native tax money minus cost, native
        /// freight, native insurance and native commission, skipping empty values. Example: 1000 −
        /// 600 − 50 − 30 − 20 = 300. A zero result is stored as empty. Skipped when the detail
        /// table has no fgrossrate column.
        /// </summary>
        private void CalculateGrossRate()
        {
            if (!HasField(_detail, _fgrossrate))
            {
                return;
            }
            decimal dGrossRate = 0;
            if (this.fnattaxmoney != UFNull.DecimalValue)
            {
                dGrossRate = this.fnattaxmoney;
            }

            if (this.fcost != UFNull.DecimalValue)
            {
                dGrossRate -= this.fcost;
            }
            if (this.fnatfreight != UFNull.DecimalValue)
            {
                dGrossRate -= this.fnatfreight;
            }

            if (this.fnatinsurance != UFNull.DecimalValue)
            {
                dGrossRate -= this.fnatinsurance;
            }

            if (this.fnatcommoney != UFNull.DecimalValue)
            {
                dGrossRate -= this.fnatcommoney;
            }

            if (dGrossRate != 0)
            {
                this.fgrossrate = dGrossRate;
            }
            else
            {
                this.fgrossrate = UFNull.DecimalValue;
            }
        }

        /// <summary>
        /// Public static helper used throughout to switch optional calculations off for bill
        /// layouts that lack a column.
        /// </summary>
        public static bool HasField(UFDataTable t, string FieldStr)
        {
            return t.InnerTable.Columns.Contains(FieldStr);
        }

        /// <summary>
        /// Back-computes discount and kl from the current amounts and quoted price. Tax-inclusive
        /// example: quoted 100, quantity 2 and tax money 180 give base 200, discount 20 and kl 180
        /// × 100 ÷ 200 = 90, which the kl getter later reads as 0.9.
        /// </summary>
        private void CalculateDiscountAndKl()
        {
            // 考虑数量非0的情况
            decimal b = 0;
            if (this.bpricecontailtax)
            {
                b = Formula.DecimalMultiply(this.fquotedprice, this.fquantity, option.dataPrecisionOpt.iMoneyDec);

                if (b != 0)
                {
                    this.fdiscount = b - this.ftaxmoney;
                    this.kl = Formula.DecimalDivide(this.ftaxmoney * 100, Decimal.Round(this.fquotedprice * this.fquantity, this.option.dataPrecisionOpt.iMoneyDec,MidpointRounding.AwayFromZero), option.dataPrecisionOpt.iMoneyDec);
                }
                else
                {
                    // Without a quoted base, kl is taken from tax money over tax money plus
                    // discount, so 180 and 20 give 90; the discount itself is kept. The division
                    // is skipped when tax money × 100 already equals that denominator.
                    if (this.ftaxmoney * 100 != this.fdiscount + this.ftaxmoney)
                    {
                        this.kl = Formula.DecimalDivide(this.ftaxmoney * 100, this.fdiscount + this.ftaxmoney, option.dataPrecisionOpt.iMoneyDec);
                    }
                }
                CalculateKl();

            }
            else
            {
                // Net price mode measures kl on the net side: quoted 100, quantity 2, rate 20%,
                // money 180 and tax money 216 give base 240, discount 240 − 216 = 24 and kl 180 ×
                // 100 ÷ 200 = 90.
                b = Formula.DecimalMultiply(this.fquotedprice * this.fquantity, (1 + this.ftaxrate), option.dataPrecisionOpt.iMoneyDec);

                if (b != 0)
                {
                    this.fdiscount = Formula.DecimalMultiply(this.fquotedprice * this.fquantity, (1 + this.ftaxrate), option.dataPrecisionOpt.iMoneyDec) - this.ftaxmoney;
                    this.kl = Formula.DecimalDivide(this.fmoney * 100, Decimal.Round(this.fquotedprice * this.fquantity, this.option.dataPrecisionOpt.iMoneyDec,MidpointRounding.AwayFromZero), option.dataPrecisionOpt.iMoneyDec);
                }
                else
                {
                    // Without a quoted base, the list amount is rebuilt as (discount + tax money)
                    // ÷ (1 + rate) and kl is money × 100 over it.
                    if (this.fmoney * 100 != (this.fdiscount + this.ftaxmoney) / (1 + this.ftaxrate))
                    {
                        this.kl = Formula.DecimalDivide(this.fmoney * 100, Decimal.Round((this.fdiscount + this.ftaxmoney) / (1 + this.ftaxrate), this.option.dataPrecisionOpt.iMoneyDec,MidpointRounding.AwayFromZero), option.dataPrecisionOpt.iMoneyDec);
                    }
                }
                CalculateKl();
            }
        }

        /// <summary>
        /// Refreshes dk and dk2 as complements of kl and kl2; an empty kl also resets kl2 to 100.
        /// Example: kl column 90 is read as 0.9, so dk = 100 − 90 = 10.
        /// </summary>
        private void CalculateKl()
        {
            if (this.kl == UFNull.DecimalValue)
            {
                this.kl2 = 100;
            }
            this.dk = 100 - this.kl * 100;
            this.dk2 = 100 - this.kl2 * 100;
        }

        /// <summary>
        /// 计算本币金额、主币汇总
        /// </summary>
        private void CalculateNat()
        {
            // Sums tax money over all detail rows into the header total, including the row just
            // edited, then converts row and header values with SetNat and updates FOB. fsummoney
            // must be written before SetNat because SetNat converts it into fnatsummoney.
            SelsaRo.U8.EX.Common.LogInfo.Log("CalculateNat begin");

            decimal d = 0;
            foreach (UFDataRowView row in this.DetailView)
            {
                if (row[_ftaxmoney] != System.DBNull.Value)
                {
                    d += decimal.Parse(row[_ftaxmoney].ToString());
                }
            }

            this.fsummoney = d;
            if (this.cexch_name != string.Empty && this.cexch_name == this.cstatexch_name)
            {
                this.fstatsummoney = d;
            }

            SelsaRo.U8.EX.Common.LogInfo.Log("CalculateNat end");
            this.SetNat();
            // CalculateFobMoney runs after SetNat, so the header total it adjusts was already
            // converted and is converted again after the change.
            this.CalculateFobMoney();
        }
        /// <summary>
        /// Converts the header freight, insurance and commission totals to native currency, each
        /// only if the header has that column. The foreign totals are read as they stand, not
        /// re-summed.
        /// </summary>
        private void SetHeaderNat()
        {
            if (HasField(_header, _ffreightsum))
            {
                this.fnatfreightsum = GetNat(ffreightsum);
            }
            if (HasField(_header, _finsurancesum))
            {
                this.fnatinsurancesum = GetNat(finsurancesum);
            }
            if (HasField(_header, _fgeneralcommoney))
            {
                this.fnatgeneralcommoney = GetNat(fgeneralcommoney);
            }
        }
        /// <summary>
        /// Writes native copies of the current row's amounts and of the header totals through
        /// GetNat. A copied row keeps its own native cells; the header native totals are refreshed
        /// in every case.
        /// </summary>
        private void SetNat()
        {
            if (!IsCopyRow)
            {
                this.fnattaxmoney = GetNat(this.ftaxmoney);
                this.fnatmoney = GetNat(this.fmoney);
                this.fnattax = GetNat(this.ftax);
                this.fnatdiscount = GetNat(this.fdiscount);
            }

            //本币价税合计
            this.fnatsummoney = GetNat(this.fsummoney);

            //本币报价FOB金额
            if (HasField(_header, _ffobsummoney) && HasField(_detail, _ffobmoney))
            {
                if (!IsCopyRow)
                {
                    this.fnatfobmoney = GetNat(this.ffobmoney);
                }
                //本币报价FOB汇总金额
                this.fnatfobsummoney = GetNat(this.ffobsummoney);
            }

            if (!IsCopyRow)
            {
                //本币佣金
                this.fnatcommoney = GetNat(this.fcommoney);

                this.fnatfreight = GetNat(this.ffreight);

                this.fnatinsurance = GetNat(this.finsurance);

                // Native unit prices come from native amounts over quantity, so they agree with
                // the native amounts; with no quantity the foreign unit prices are converted
                // directly.
                if (this.fquantity != 0)
                {
                    this.fnattaxprice = Formula.DecimalDivide(this.fnattaxmoney, this.fquantity, option.dataPrecisionOpt.iBillPriceDgt);
                    this.fnatprice = Formula.DecimalDivide(this.fnatmoney, this.fquantity, option.dataPrecisionOpt.iBillPriceDgt);
                }
                else
                {
                    this.fnattaxprice = GetNat(this.ftaxprice);
                    this.fnatprice = GetNat(this.fprice);
                }
            }

            SelsaRo.U8.EX.Common.LogInfo.Log("SetNat end");
        }

        /// <summary>
        /// 本币换算
        /// </summary>
        /// <param name="d">原币金额</param>
        /// <returns></returns>
        private decimal GetNat(decimal d)
        {
            // Builds a fresh CurrencyExchange for each call, passing the amount, 0, the header
            // bcal flag and the header exchange rate, and returns Arg.fNatMoney after
            // ExchangeCurrency(false). The rate is read from the header each time, so a changed
            // rate takes effect on the next call.
            CurrencyExchange ex = new CurrencyExchange(new CurrencyExchangeArg(d, 0, this.bcal, this.fexchrate), this._calledcontext);
            ex.ExchangeCurrency(false);
            return ex.Arg.fNatMoney;
        }
        #endregion

        #region 定义表和属性
        /// <summary>
        /// Header and detail tables are fixed at construction; every computed value is written back
        /// into them rather than kept in this object.
        /// </summary>
        private UFDataTable _header;
        private UFDataTable _detail;

        /// <summary>
        /// Cached PrimaryView of the detail table; loops and row lookups go through this view, so
        /// _row is an index into it.
        /// </summary>
        private UFDataView _detailView;
        private UFDataView DetailView
        {
            get
            {
                if (null == this._detailView)
                {
                    this._detailView = this._detail.PrimaryView;
                }
                return this._detailView;
            }
        }
        /// <summary>
        /// Context passed to the option lookup and to every currency conversion.
        /// </summary>
        private CalledContext _calledcontext;
        /// <summary>
        /// Index of the current detail row in DetailView, set by each public entry or by the
        /// exchange-rate loop; every row property reads and writes the row at this index.
        /// </summary>
        private int _row;
        /// <summary>
        /// Price-authority service; stays null when the three-argument constructor is used.
        /// </summary>
        private IPriceMangerBF _ipriceBF;
        /// <summary>
        /// Cached DataRow for drIndex, refreshed by Row when _row changes.
        /// </summary>
        private DataRow dr;

        /// <summary>
        /// Cached first header row, loaded on first use.
        /// </summary>
        private DataRow headerdr;
        private SysOption _option;

        /// <summary>
        /// System options loaded once on first use; supplies the price, money and rate digit counts
        /// passed to every rounding call.
        /// </summary>
        private SysOption option
        {
            get
            {
                if (null == this._option)
                {
                    this._option = OptionRepManager.Option(this._calledcontext);
                }
                return this._option;
            }
        }

        /// <summary>
        /// Returns the DataRow behind view row _row, reloading only when _row differs from the
        /// cached index.
        /// </summary>
        private DataRow Row
        {
            get
            {
                if (drIndex != this._row)
                {
                    this.dr = this.DetailView[this._row].Row.InnerRow as DataRow;
                    drIndex = _row;
                }
                return this.dr;
            }
        }

        /// <summary>
        /// Header values always come from the first row of the header view, fetched once and
        /// reused.
        /// </summary>
        private DataRow header
        {
            get
            {
                if (this.headerdr == null)
                {
                    this.headerdr = this._header.PrimaryView[0].Row.InnerRow as DataRow;
                }
                return this.headerdr;
            }
        }


        /// <summary>
        /// Header FOB total. Like every numeric property here, an empty cell reads as
        /// UFNull.DecimalValue and writing UFNull.DecimalValue stores DBNull, so empty round-trips;
        /// other values are written only when they differ from the stored value.
        /// </summary>
        private decimal ffobsummoney
        {
            get
            {
                if (header[_ffobsummoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_ffobsummoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_ffobsummoney] != System.DBNull.Value)
                    {
                        header[_ffobsummoney] = System.DBNull.Value;
                    }
                }
                else if (this.header[_ffobsummoney] is System.DBNull || decimal.Parse(header[_ffobsummoney].ToString()) != value)
                {
                    header[_ffobsummoney] = value;
                }
            }
        }

        private decimal fnatfobsummoney
        {
            get
            {
                if (header[_fnatfobsummoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_fnatfobsummoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_fnatfobsummoney] != System.DBNull.Value)
                    {
                        header[_fnatfobsummoney] = System.DBNull.Value;
                    }
                }
                else if (this.header[_fnatfobsummoney] is System.DBNull || decimal.Parse(header[_fnatfobsummoney].ToString()) != value)
                {
                    header[_fnatfobsummoney] = value;
                }
            }
        }

        /// <summary>
        /// Header flag compared with 0 to block price changes; an empty cell reads as
        /// UFNull.IntValue.
        /// </summary>
        private int icanchangepriceid
        {
            get
            {
                if (header[_icanchangepriceid] == System.DBNull.Value)
                {
                    return UFNull.IntValue;
                }
                else
                {
                    return int.Parse(header[_icanchangepriceid].ToString());
                }
            }
            set
            {
                if (value == UFNull.IntValue)
                {
                    if (header[_icanchangepriceid] != System.DBNull.Value)
                    {
                        header[_icanchangepriceid] = System.DBNull.Value;
                    }
                }
                else if (this.header[_icanchangepriceid] is System.DBNull || int.Parse(header[_icanchangepriceid].ToString()) != value)
                {
                    header[_icanchangepriceid] = value;
                }
            }
        }

        /// <summary>
        /// Statistics currency name; empty when the header has no such column, which also makes
        /// fstatsummoney read-only in GetCellEditState.
        /// </summary>
        private string cstatexch_name
        {
            get
            {
                if (!this._header.InnerTable.Columns.Contains(_cstatexch_name))
                {
                    return string.Empty;
                }
                return header[_cstatexch_name].ToString();
            }
        }

        /// <summary>
        /// Bill currency name; unlike cstatexch_name it expects the header to have the column.
        /// </summary>
        private string cexch_name
        {
            get
            {
                return header[_cexch_name].ToString();
            }
        }

        /// <summary>
        /// Header total in the statistics currency, copied from fsummoney only when the currency
        /// names match.
        /// </summary>
        private decimal fstatsummoney
        {
            get
            {
                if (header[_fstatsummoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_fstatsummoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_fstatsummoney] != System.DBNull.Value)
                    {
                        header[_fstatsummoney] = System.DBNull.Value;
                    }
                }
                else if (this.header[_fstatsummoney] is System.DBNull || decimal.Parse(header[_fstatsummoney].ToString()) != value)
                {
                    header[_fstatsummoney] = value;
                }
            }
        }

        /// <summary>
        /// Quantity of the current row. Handlers compare it with 0 to decide whether unit prices
        /// can be derived from amounts.
        /// </summary>
        private decimal fquantity
        {
            get
            {
                if (Row[_fquantity] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fquantity].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fquantity] != System.DBNull.Value)
                    {
                        Row[_fquantity] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fquantity] is System.DBNull || decimal.Parse(Row[_fquantity].ToString()) != value)
                {
                    Row[_fquantity] = value;
                }
            }
        }

        /// <summary>
        /// Whether the row's prices include tax. An empty cell means net pricing; other values are
        /// parsed with bool.Parse from their text form.
        /// </summary>
        private bool bpricecontailtax
        {
            get
            {
                if (Row[_bpricecontailtax] == System.DBNull.Value)
                {
                    return false;
                }
                else
                {
                    return bool.Parse(Row[_bpricecontailtax].ToString());
                }
            }
        }

        /// <summary>
        /// Tax-inclusive unit price of the current row; the driving price when bpricecontailtax is
        /// true.
        /// </summary>
        private decimal ftaxprice
        {
            get
            {
                if (Row[_ftaxprice] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_ftaxprice].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_ftaxprice] != System.DBNull.Value)
                    {
                        Row[_ftaxprice] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_ftaxprice] is System.DBNull || decimal.Parse(Row[_ftaxprice].ToString()) != value)
                {
                    Row[_ftaxprice] = value;
                }
            }
        }

        private decimal fnattaxprice
        {
            get
            {
                if (Row[_fnattaxprice] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fnattaxprice].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fnattaxprice] != System.DBNull.Value)
                    {
                        Row[_fnattaxprice] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fnattaxprice] is System.DBNull || decimal.Parse(Row[_fnattaxprice].ToString()) != value)
                {
                    Row[_fnattaxprice] = value;
                }
            }
        }

        /// <summary>
        /// Net unit price; the driving price when bpricecontailtax is false.
        /// </summary>
        private decimal fprice
        {
            get
            {
                if (Row[_fprice] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fprice].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fprice] != System.DBNull.Value)
                    {
                        Row[_fprice] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fprice] is System.DBNull || decimal.Parse(Row[_fprice].ToString()) != value)
                {
                    Row[_fprice] = value;
                }
            }
        }

        private decimal fnatprice
        {
            get
            {
                if (Row[_fnatprice] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fnatprice].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fnatprice] != System.DBNull.Value)
                    {
                        Row[_fnatprice] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fnatprice] is System.DBNull || decimal.Parse(Row[_fnatprice].ToString()) != value)
                {
                    Row[_fnatprice] = value;
                }
            }
        }

        /// <summary>
        /// Quoted list price; handlers treat 0 as no quoted price and then back-compute it from the
        /// driving price.
        /// </summary>
        private decimal fquotedprice
        {
            get
            {
                if (Row[_fquotedprice] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fquotedprice].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fquotedprice] != System.DBNull.Value)
                    {
                        Row[_fquotedprice] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fquotedprice] is System.DBNull || decimal.Parse(Row[_fquotedprice].ToString()) != value)
                {
                    Row[_fquotedprice] = value;
                }
            }
        }

        /// <summary>
        /// First discount rate. The getter divides the stored percentage by 100, so column 90 reads
        /// as 0.9; the setter stores its argument unchanged and compares it with the stored
        /// percentage, so callers pass the percentage form.
        /// </summary>
        private decimal kl
        {
            get
            {
                if (Row[_kl] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Divide(decimal.Parse(Row[_kl].ToString()), 100);
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_kl] != System.DBNull.Value)
                    {
                        Row[_kl] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_kl] is System.DBNull || decimal.Parse(Row[_kl].ToString()) != value)
                {
                    Row[_kl] = value;
                }
            }
        }

        /// <summary>
        /// Second discount rate, with the same percentage storage and fraction reads as kl.
        /// </summary>
        private decimal kl2
        {
            get
            {
                if (Row[_kl2] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Divide(decimal.Parse(Row[_kl2].ToString()), 100);
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_kl2] != System.DBNull.Value)
                    {
                        Row[_kl2] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_kl2] is System.DBNull || decimal.Parse(Row[_kl2].ToString()) != value)
                {
                    Row[_kl2] = value;
                }
            }
        }

        /// <summary>
        /// Complement of kl, stored as a percentage and read as a fraction like kl.
        /// </summary>
        private decimal dk
        {
            get
            {
                if (Row[_dk] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Divide(decimal.Parse(Row[_dk].ToString()), 100);
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_dk] != System.DBNull.Value)
                    {
                        Row[_dk] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_dk] is System.DBNull || decimal.Parse(Row[_dk].ToString()) != value)
                {
                    Row[_dk] = value;
                }
            }
        }

        /// <summary>
        /// Complement of kl2, with the same scaling.
        /// </summary>
        private decimal dk2
        {
            get
            {
                if (Row[_dk2] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Divide(decimal.Parse(Row[_dk2].ToString()), 100);
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_dk2] != System.DBNull.Value)
                    {
                        Row[_dk2] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_dk2] is System.DBNull || decimal.Parse(Row[_dk2].ToString()) != value)
                {
                    Row[_dk2] = value;
                }
            }
        }

        /// <summary>
        /// Tax-inclusive amount of the current row; the sum of this column over the detail feeds
        /// the header fsummoney.
        /// </summary>
        private decimal ftaxmoney
        {
            get
            {
                if (Row[_ftaxmoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_ftaxmoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_ftaxmoney] != System.DBNull.Value)
                    {
                        Row[_ftaxmoney] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_ftaxmoney] is System.DBNull || decimal.Parse(Row[_ftaxmoney].ToString()) != value)
                {
                    Row[_ftaxmoney] = value;
                }
            }
        }

        /// <summary>
        /// Native tax-inclusive amount; CalculateGrossRate starts from it.
        /// </summary>
        private decimal fnattaxmoney
        {
            get
            {
                if (Row[_fnattaxmoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fnattaxmoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fnattaxmoney] != System.DBNull.Value)
                    {
                        Row[_fnattaxmoney] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fnattaxmoney] is System.DBNull || decimal.Parse(Row[_fnattaxmoney].ToString()) != value)
                {
                    Row[_fnattaxmoney] = value;
                }
            }
        }

        /// <summary>
        /// Net amount; tax money minus tax in tax-inclusive paths, price × quantity in net paths.
        /// </summary>
        private decimal fmoney
        {
            get
            {
                if (Row[_fmoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fmoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fmoney] != System.DBNull.Value)
                    {
                        Row[_fmoney] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fmoney] is System.DBNull || decimal.Parse(Row[_fmoney].ToString()) != value)
                {
                    Row[_fmoney] = value;
                }
            }
        }

        private decimal fnatmoney
        {
            get
            {
                if (Row[_fnatmoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fnatmoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fnatmoney] != System.DBNull.Value)
                    {
                        Row[_fnatmoney] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fnatmoney] is System.DBNull || decimal.Parse(Row[_fnatmoney].ToString()) != value)
                {
                    Row[_fnatmoney] = value;
                }
            }
        }

        /// <summary>
        /// Tax amount; in most paths the difference between tax money and money, so the three stay
        /// consistent.
        /// </summary>
        private decimal ftax
        {
            get
            {
                if (Row[_ftax] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_ftax].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_ftax] != System.DBNull.Value)
                    {
                        Row[_ftax] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_ftax] is System.DBNull || decimal.Parse(Row[_ftax].ToString()) != value)
                {
                    Row[_ftax] = value;
                }
            }
        }

        private decimal fnattax
        {
            get
            {
                if (Row[_fnattax] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fnattax].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fnattax] != System.DBNull.Value)
                    {
                        Row[_fnattax] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fnattax] is System.DBNull || decimal.Parse(Row[_fnattax].ToString()) != value)
                {
                    Row[_fnattax] = value;
                }
            }
        }

        /// <summary>
        /// Tax rate: stored as a percentage and read as a fraction, so column 13 reads as 0.13 and
        /// the formulas use 1 + rate directly.
        /// </summary>
        private decimal ftaxrate
        {
            get
            {
                if (Row[_ftaxrate] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Divide(decimal.Parse(Row[_ftaxrate].ToString()), 100);
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_ftaxrate] != System.DBNull.Value)
                    {
                        Row[_ftaxrate] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_ftaxrate] is System.DBNull || decimal.Parse(Row[_ftaxrate].ToString()) != value)
                {
                    Row[_ftaxrate] = value;
                }
            }
        }

        /// <summary>
        /// Discount amount of the current row: the list amount at the quoted price minus the
        /// tax-inclusive amount.
        /// </summary>
        private decimal fdiscount
        {
            get
            {
                if (Row[_fdiscount] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fdiscount].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fdiscount] != System.DBNull.Value)
                    {
                        Row[_fdiscount] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fdiscount] is System.DBNull || decimal.Parse(Row[_fdiscount].ToString()) != value)
                {
                    Row[_fdiscount] = value;
                }
            }
        }

        private decimal fnatdiscount
        {
            get
            {
                if (Row[_fnatdiscount] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fnatdiscount].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fnatdiscount] != System.DBNull.Value)
                    {
                        Row[_fnatdiscount] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fnatdiscount] is System.DBNull || decimal.Parse(Row[_fnatdiscount].ToString()) != value)
                {
                    Row[_fnatdiscount] = value;
                }
            }
        }

        /// <summary>
        /// Header tax-inclusive total across all detail rows.
        /// </summary>
        private decimal fsummoney
        {
            get
            {
                if (header[_fsummoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_fsummoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_fsummoney] != System.DBNull.Value)
                    {
                        header[_fsummoney] = System.DBNull.Value;
                    }
                }
                else if (this.header[_fsummoney] is System.DBNull || decimal.Parse(header[_fsummoney].ToString()) != value)
                {
                    header[_fsummoney] = value;
                }
            }
        }

        private decimal fnatsummoney
        {
            get
            {
                if (header[_fnatsummoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_fnatsummoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_fnatsummoney] != System.DBNull.Value)
                    {
                        header[_fnatsummoney] = System.DBNull.Value;
                    }
                }
                else if (this.header[_fnatsummoney] is System.DBNull || decimal.Parse(header[_fnatsummoney].ToString()) != value)
                {
                    header[_fnatsummoney] = value;
                }
            }
        }

        /// <summary>
        /// Header exchange rate passed to every GetNat conversion.
        /// </summary>
        private decimal fexchrate
        {
            get
            {
                if (header[_fexchrate] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_fexchrate].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_fexchrate] != System.DBNull.Value)
                    {
                        header[_fexchrate] = System.DBNull.Value;
                    }
                }
                else if (this.header[_fexchrate] is System.DBNull || decimal.Parse(header[_fexchrate].ToString()) != value)
                {
                    header[_fexchrate] = value;
                }
            }
        }

        /// <summary>
        /// An empty cell reads as false; the flag is passed to each currency conversion.
        /// </summary>
        private bool bcal
        {
            get
            {
                // 不能使用Row,因为exchrate为表头属性
                if (header[_bcal] == DBNull.Value)
                {
                    return false;
                }
                else
                {
                    return bool.Parse(header[_bcal].ToString());
                }
            }
        }

        /// <summary>
        /// Row freight; subtracted from tax money for FOB, and its native value from native tax
        /// money for the gross rate.
        /// </summary>
        private decimal ffreight
        {
            get
            {
                if (Row[_ffreight] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_ffreight].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_ffreight] != System.DBNull.Value)
                    {
                        Row[_ffreight] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_ffreight] is System.DBNull || decimal.Parse(Row[_ffreight].ToString()) != value)
                {
                    Row[_ffreight] = value;
                }
            }
        }

        /// <summary>
        /// Row insurance, used alongside freight in both FOB and gross rate.
        /// </summary>
        private decimal finsurance
        {
            get
            {
                if (Row[_finsurance] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_finsurance].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_finsurance] != System.DBNull.Value)
                    {
                        Row[_finsurance] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_finsurance] is System.DBNull || decimal.Parse(Row[_finsurance].ToString()) != value)
                {
                    Row[_finsurance] = value;
                }
            }
        }

        /// <summary>
        /// Row commission; converted in SetNat and summed into the header commission total.
        /// </summary>
        private decimal fcommoney
        {
            get
            {
                if (Row[_fcommoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fcommoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fcommoney] != System.DBNull.Value)
                    {
                        Row[_fcommoney] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fcommoney] is System.DBNull || decimal.Parse(Row[_fcommoney].ToString()) != value)
                {
                    Row[_fcommoney] = value;
                }
            }
        }

        private decimal fnatcommoney
        {
            get
            {
                if (Row[_fnatcommoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fnatcommoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fnatcommoney] != System.DBNull.Value)
                    {
                        Row[_fnatcommoney] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fnatcommoney] is System.DBNull || decimal.Parse(Row[_fnatcommoney].ToString()) != value)
                {
                    Row[_fnatcommoney] = value;
                }
            }
        }

        /// <summary>
        /// Row cost, subtracted in the gross rate without any currency conversion.
        /// </summary>
        private decimal fcost
        {
            get
            {
                if (Row[_fcost] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fcost].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fcost] != System.DBNull.Value)
                    {
                        Row[_fcost] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fcost] is System.DBNull || decimal.Parse(Row[_fcost].ToString()) != value)
                {
                    Row[_fcost] = value;
                }
            }
        }

        private decimal fgrossrate
        {
            get
            {
                if (Row[_fgrossrate] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fgrossrate].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fgrossrate] != System.DBNull.Value)
                    {
                        Row[_fgrossrate] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fgrossrate] is System.DBNull || decimal.Parse(Row[_fgrossrate].ToString()) != value)
                {
                    Row[_fgrossrate] = value;
                }
            }
        }

        /// <summary>
        /// Row FOB amount; when the detail table lacks the column the getter returns the empty
        /// value and the setter does nothing, so FOB code can run on such layouts without failing
        /// on an absent column.
        /// </summary>
        private decimal ffobmoney
        {
            get
            {
                if (!this._detail.InnerTable.Columns.Contains(_ffobmoney) || Row[_ffobmoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_ffobmoney].ToString());
                }
            }
            set
            {
                if (this._detail.InnerTable.Columns.Contains(_ffobmoney))
                {
                    if (value == UFNull.DecimalValue)
                    {
                        if (Row[_ffobmoney] != System.DBNull.Value)
                        {
                            Row[_ffobmoney] = System.DBNull.Value;
                        }
                    }
                    else if (this.Row[_ffobmoney] is System.DBNull || decimal.Parse(Row[_ffobmoney].ToString()) != value)
                    {
                        Row[_ffobmoney] = value;
                    }
                }
            }
        }

        private decimal fnatfobmoney
        {
            get
            {
                if (!this._detail.InnerTable.Columns.Contains(_fnatfobmoney) || Row[_fnatfobmoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fnatfobmoney].ToString());
                }
            }
            set
            {
                if (this._detail.InnerTable.Columns.Contains(_fnatfobmoney))
                {
                    if (value == UFNull.DecimalValue)
                    {
                        if (Row[_fnatfobmoney] != System.DBNull.Value)
                        {
                            Row[_fnatfobmoney] = System.DBNull.Value;
                        }
                    }
                    else if (this.Row[_fnatfobmoney] is System.DBNull || decimal.Parse(Row[_fnatfobmoney].ToString()) != value)
                    {
                        Row[_fnatfobmoney] = value;
                    }
                }
            }
        }

        private decimal fnatfreight
        {
            get
            {
                if (Row[_fnatfreight] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fnatfreight].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fnatfreight] != System.DBNull.Value)
                    {
                        Row[_fnatfreight] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fnatfreight] is System.DBNull || decimal.Parse(Row[_fnatfreight].ToString()) != value)
                {
                    Row[_fnatfreight] = value;
                }
            }
        }

        private decimal fnatinsurance
        {
            get
            {
                if (Row[_fnatinsurance] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(Row[_fnatinsurance].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fnatinsurance] != System.DBNull.Value)
                    {
                        Row[_fnatinsurance] = System.DBNull.Value;
                    }
                }
                else if (this.Row[_fnatinsurance] is System.DBNull || decimal.Parse(Row[_fnatinsurance].ToString()) != value)
                {
                    Row[_fnatinsurance] = value;
                }
            }
        }

        /// <summary>
        /// Header freight total, kept equal to the sum of detail freight by CalculateFreightSum.
        /// </summary>
        private decimal ffreightsum
        {
            get
            {
                if (header[_ffreightsum] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_ffreightsum].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_ffreightsum] != System.DBNull.Value)
                    {
                        header[_ffreightsum] = System.DBNull.Value;
                    }
                }
                else if (header[_ffreightsum] is System.DBNull || decimal.Parse(header[_ffreightsum].ToString()) != value)
                {
                    header[_ffreightsum] = value;
                }
            }
        }

        private decimal fnatfreightsum
        {
            get
            {
                if (header[_fnatfreightsum] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_fnatfreightsum].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_fnatfreightsum] != System.DBNull.Value)
                    {
                        header[_fnatfreightsum] = System.DBNull.Value;
                    }
                }
                else if (header[_fnatfreightsum] is System.DBNull || decimal.Parse(header[_fnatfreightsum].ToString()) != value)
                {
                    header[_fnatfreightsum] = value;
                }
            }
        }

        private decimal finsurancesum
        {
            get
            {
                if (header[_finsurancesum] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_finsurancesum].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_finsurancesum] != System.DBNull.Value)
                    {
                        header[_finsurancesum] = System.DBNull.Value;
                    }
                }
                else if (this.header[_finsurancesum] is System.DBNull || decimal.Parse(header[_finsurancesum].ToString()) != value)
                {
                    header[_finsurancesum] = value;
                }
            }
        }

        private decimal fnatinsurancesum
        {
            get
            {
                if (header[_fnatinsurancesum] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_fnatinsurancesum].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_fnatinsurancesum] != System.DBNull.Value)
                    {
                        header[_fnatinsurancesum] = System.DBNull.Value;
                    }
                }
                else if (this.header[_fnatinsurancesum] is System.DBNull || decimal.Parse(header[_fnatinsurancesum].ToString()) != value)
                {
                    header[_fnatinsurancesum] = value;
                }
            }
        }

        /// <summary>
        /// Header commission total; entered by the user or summed by CalculateSumMoney.
        /// </summary>
        private decimal fgeneralcommoney
        {
            get
            {
                if (header[_fgeneralcommoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_fgeneralcommoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_fgeneralcommoney] != System.DBNull.Value)
                    {
                        header[_fgeneralcommoney] = System.DBNull.Value;
                    }
                }
                else if (header[_fgeneralcommoney] is System.DBNull || decimal.Parse(header[_fgeneralcommoney].ToString()) != value)
                {
                    header[_fgeneralcommoney] = value;
                }
            }
        }

        private decimal fnatgeneralcommoney
        {
            get
            {
                if (header[_fnatgeneralcommoney] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {
                    return decimal.Parse(header[_fnatgeneralcommoney].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (header[_fnatgeneralcommoney] != System.DBNull.Value)
                    {
                        header[_fnatgeneralcommoney] = System.DBNull.Value;
                    }
                }
                else if (this.header[_fnatgeneralcommoney] is System.DBNull || decimal.Parse(header[_fnatgeneralcommoney].ToString()) != value)
                {
                    header[_fnatgeneralcommoney] = value;
                }
            }
        }

        /// <summary>
        /// Sums a detail column, skipping DBNull, and compares it with the header cell. An empty
        /// header matches only a zero sum. Example: rows 100, empty and 50 give 150, so a header of
        /// 150 returns true and 149 returns false.
        /// </summary>
        private bool SumCheck(string headField, string rowField)
        {
            decimal mny = 0;
            foreach (UFDataRowView drv in this.DetailView)
            {
                if (drv[rowField] != System.DBNull.Value)
                {
                    mny += Convert.ToDecimal(drv[rowField]);
                }
            }
            if (_header.Rows[0][headField] == System.DBNull.Value)
            {
                if (mny == 0)
                {
                    return true;
                }
                else
                {
                    return false;

                }
            }
            else if (Convert.ToDecimal(_header.Rows[0][headField]) == mny)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region ICellEditState 成员

        /// <summary>
        /// Tells the grid whether a cell can be edited. State starts as UnKnown, and only the
        /// driving price column and fstatsummoney get a definite answer; the other price column
        /// keeps UnKnown.
        /// </summary>
        public void GetCellEditState(int row, string columnname, ref CellEditState state)
        {
            this._row = row;
            state = CellEditState.UnKnown;
            switch (columnname)
            {
                case _ftaxprice:
                    if (bpricecontailtax)
                    {
                        state = GetPriceEditState();
                    }
                    break;
                case _fprice:
                    if (!bpricecontailtax)
                    {
                        state = GetPriceEditState();
                    }
                    break;
                // The statistics total is editable only when the header names a statistics
                // currency.
                case _fstatsummoney:
                    if (this.cstatexch_name == string.Empty)
                    {
                        state = CellEditState.Readonly;
                    }
                    else
                    {
                        state = CellEditState.CanModify;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For a row with a source document, an icanchangepriceid of 0 makes the price read-only;
        /// otherwise the authority query runs and any exception it throws reaches the caller. Rows
        /// without a source are editable. Only DBNull counts as no source here, so an empty-string
        /// source is treated as sourced, unlike in ChangePriceCheck.
        /// </summary>
        private CellEditState GetPriceEditState()
        {
            if (this.DetailView[_row]["objectid_source"] != System.DBNull.Value)
            {
                if (icanchangepriceid == 0)
                {
                    return CellEditState.Readonly;
                }
                else
                {
                    this._ipriceBF.QueryChangePriceAuth();
                }
            }

            return CellEditState.CanModify;

        }
        #endregion

        //对数量=0情况下分录的处理
        private void CalculateByQuantityZero()
        {
            // Copied rows skip the zeroing. Otherwise quantity and all amounts become 0 while unit
            // prices are kept; the quoted price and discount are then rederived from those prices
            // before native values and gross rate are refreshed.
            if (!IsCopyRow)
            {
                this.fquantity = 0;
                this.fmoney = 0;
                this.ftax = 0;
                this.ftaxmoney = 0;
                this.CalculateQuoPrice();
                this.CalculateDiscountAndKl();
            }
            this.CalculateNat();
            this.CalculateGrossRate();
        }
    }

}
