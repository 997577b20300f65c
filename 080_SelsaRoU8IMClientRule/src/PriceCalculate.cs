/*
 * Keeps a document's unit price, quantity, money, tax and local-currency columns consistent when
 * one of them is edited, and keeps the header totals in step. A caller passes the edited detail
 * row, the column name and the new value to PriceCalculation, which makes that row the current row
 * and dispatches to the handler for that column. Most handlers write the new value, derive the
 * dependent columns of the same row, then call CalculateNat, which re-adds header money and
 * converts to local currency through SetNat and GetNat. Typed properties read and write columns on
 * the current row or on the header's first visible row, reading DBNull as zero and storing zero as
 * DBNull. The document object id decides whether tax columns and the header total are maintained,
 * and rounding digits come from the login's precision options.
 */
using System;
using System.Data;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.EX.Framework.Rule;

namespace SelsaRo.U8.IM.Client.Rule
{
    /// <summary>
    /// 处理单价、数量、金额的相互关系
    /// </summary>
    public class PriceCalculate
    {
        //单据编号
        private string _objectid;

        //表头的表
        private DataTable _header;

        /// <summary>
        /// Only stores the arguments; the header row is looked up on first use, so by then the
        /// header table must have at least one visible row.
        /// </summary>
        public PriceCalculate(DataTable header, DataTable detail, string objectid)
        {
            _objectid = objectid;
            _header = header;
            _detail = detail;

        }

        /// <summary>
        /// Caches the first visible header row on first access; later changes to the header view's
        /// sort or filter do not change which row is used.
        /// </summary>
        private DataRow header
        {
            get
            {
                if (headerdr == null)
                {
                    headerdr = _header.DefaultView[0].Row;
                }
                return headerdr;
            }
        }

        private DataRow headerdr = null;

        //表体的字段
        private DataTable _detail;
        /// <summary>
        /// Current detail row that every row-level property works on. PriceCalculation and
        /// CalculateOneRowByExchRate set it; CalculateByExchrate moves it through the detail view
        /// and leaves it on the last visible row.
        /// </summary>
        private DataRow dr;

        private DataRow Row
        {
            get
            {
                return dr;
            }
        }


        #region 字段名定义

        /// <summary>
        /// Column names used by the typed properties below; the tables must contain columns with
        /// exactly these names.
        /// </summary>
        private string _fquantity
        {
            get
            {
                return "fquantity";
            }
        }

        private string _fprice
        {
            get
            {
                return "fprice";
            }
        }

        private string _fnatprice
        {
            get
            {
                return "fnatprice";
            }
        }

        private string _ftaxprice
        {
            get
            {
                return "ftaxprice";
            }
        }

        private string _fnattaxprice
        {
            get
            {
                return "fnattaxprice";
            }
        }

        private string _ftax
        {
            get
            {
                return "ftax";
            }
        }

        private string _fmoney
        {
            get
            {
                return "fmoney";
            }
        }

        private string _fnatmoney
        {
            get
            {
                return "fnatmoney";
            }
        }

        private string _ftaxmoney
        {
            get
            {
                return "ftaxmoney";
            }
        }

        private string _fnattax
        {
            get
            {
                return "fnattax";
            }
        }

        private string _fnattaxmoney
        {
            get
            {
                return "fnattaxmoney";
            }
        }

        private string _itaxrate
        {
            get
            {
                return "itaxrate";
            }
        }

        private string _fsummoney
        {
            get
            {
                return "fsummoney";
            }

        }

        private string _cchinesesummoney
        {
            get
            {
                return "cchinesesummoney";
            }

        }

        private string _cenglishsummoney
        {
            get
            {
                return "cenglishsummoney";
            }

        }

        private string _cexch_code
        {
            get
            {
                return "cexch_code";
            }

        }
        private string _fnatsummoney
        {
            get
            {
                return "fnatsummoney";
            }

        }

        private string _fexchrate
        {
            get
            {
                return "fexchrate";
            }
        }

        private string _bcal
        {
            get
            {
                return "bcal";
            }
        }

        private string _cexch_name
        {
            get
            {
                return "cexch_name";
            }
        }

        private string _idec
        {
            get { return "idec"; }
        }

        /// <summary>
        /// Decimal places from the header's idec column; if the column is missing, empty or not
        /// convertible, the exception is swallowed and 6 is used. Only CalculateByQuantity uses it,
        /// when it derives a price from existing money.
        /// </summary>
        private int idec
        {
            get {
                try
                {
                    return Convert.ToInt32(header[_idec]);
                }
                catch (Exception) { return 6; }
            }

        }



        /// <summary>
        /// A DBNull currency name comes back as an empty string.
        /// </summary>
        private string cexch_name
        {
            get
            {
                return header[_cexch_name].ToString();
            }
        }
        #endregion

        #region 控制字段

        /// <summary>
        /// The getter returns 0 for DBNull and otherwise parses the column's text. The setter
        /// stores zero as DBNull and writes a nonzero value only when the column is empty or holds
        /// a different number, so a column that already has the value is not reassigned. The
        /// decimal properties below follow the same pattern, with their differences noted on them.
        /// </summary>
        decimal fquantity
        {
            get
            {
                if (Row[_fquantity] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return decimal.Parse(Row[_fquantity].ToString());
                }
            }
            set
            {

                if (value == 0)
                {
                    if (Row[_fquantity] != DBNull.Value)
                    {
                        Row[_fquantity] = DBNull.Value;
                    }
                }
                else
                {
                    if (Row[_fquantity] is DBNull || decimal.Parse(Row[_fquantity].ToString()) != value)
                    {
                        Row[_fquantity] = value;
                    }
                }
            }
        }

        decimal ftaxprice
        {
            get
            {
                if (Row[_ftaxprice] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return decimal.Parse(Row[_ftaxprice].ToString());
                }
            }
            set
            {
                if (value == 0)
                {
                    if (Row[_ftaxprice] != DBNull.Value)
                    {
                        Row[_ftaxprice] = DBNull.Value;
                    }
                }
                else
                {
                    if (Row[_ftaxprice] is DBNull || decimal.Parse(Row[_ftaxprice].ToString()) != value)
                    {
                        Row[_ftaxprice] = value;
                    }
                }
            }
        }

        decimal fnattaxprice
        {
            get
            {
                if (Row[_fnattaxprice] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return decimal.Parse(Row[_fnattaxprice].ToString());
                }
            }
            set
            {
                if (value == 0)
                {
                    if (Row[_fnattaxprice] != DBNull.Value)
                    {
                        Row[_fnattaxprice] = DBNull.Value;
                    }
                }
                else
                {
                    if (Row[_fnattaxprice] is DBNull || decimal.Parse(Row[_fnattaxprice].ToString()) != value)
                    {
                        Row[_fnattaxprice] = value;
                    }
                }
            }
        }


        /// <summary>
        /// Reads with Convert.ToDecimal on the stored object rather than parsing its text.
        /// </summary>
        decimal fprice
        {
            get
            {
                if (Row[_fprice] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(Row[_fprice]);
                }
            }
            set
            {
                if (value == 0)
                {
                    if (Row[_fprice] != DBNull.Value)
                    {
                        Row[_fprice] = DBNull.Value;
                    }

                }
                else
                {
                    if (Row[_fprice] is DBNull || Convert.ToDecimal(Row[_fprice]) != value)
                    {
                        Row[_fprice] = value;
                    }
                }

            }
        }
        decimal fnatprice
        {
            get
            {
                if (Row[_fnatprice] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(Row[_fnatprice]);
                }
            }
            set
            {

                if (value == 0)
                {
                    if (Row[_fnatprice] != DBNull.Value)
                    {
                        Row[_fnatprice] = DBNull.Value;
                    }

                }
                else
                {
                    if (Row[_fnatprice] is DBNull || Convert.ToDecimal(Row[_fnatprice]) != value)
                    {
                        Row[_fnatprice] = value;
                    }
                }
            }
        }

        decimal ftaxmoney
        {
            get
            {
                if (Row[_ftaxmoney] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return decimal.Parse(Row[_ftaxmoney].ToString());
                }
            }
            set
            {
                if (value == 0)
                {
                    if (Row[_ftaxmoney] != DBNull.Value)
                    {
                        Row[_ftaxmoney] = DBNull.Value;
                    }

                }
                else
                {
                    if (Row[_ftaxmoney] is DBNull || decimal.Parse(Row[_ftaxmoney].ToString()) != value)
                    {
                        Row[_ftaxmoney] = value;
                    }
                }

            }
        }

        decimal fnattaxmoney
        {
            get
            {
                if (Row[_fnattaxmoney] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return decimal.Parse(Row[_fnattaxmoney].ToString());
                }
            }
            set
            {
                if (value == 0)
                {
                    if (Row[_fnattaxmoney] != DBNull.Value)
                    {
                        Row[_fnattaxmoney] = DBNull.Value;
                    }

                }
                else
                {
                    if (Row[_fnattaxmoney] is DBNull || decimal.Parse(Row[_fnattaxmoney].ToString()) != value)
                    {
                        Row[_fnattaxmoney] = value;
                    }
                }

            }
        }

        decimal fmoney
        {
            get
            {
                if (Row[_fmoney] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(Row[_fmoney]);
                }
            }
            set
            {
                if (value == 0)
                {
                    if (Row[_fmoney] != DBNull.Value)
                    {
                        Row[_fmoney] = DBNull.Value;
                    }

                }
                else
                {
                    if (Row[_fmoney] is DBNull || Convert.ToDecimal(Row[_fmoney]) != value)
                    {
                        Row[_fmoney] = value;
                    }
                }


            }
        }

        decimal fnatmoney
        {
            get
            {
                if (Row[_fnatmoney] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(Row[_fnatmoney]);
                }
            }
            set
            {

                if (value == 0)
                {
                    if (Row[_fnatmoney] != DBNull.Value)
                    {
                        Row[_fnatmoney] = DBNull.Value;
                    }

                }
                else
                {
                    if (Row[_fnatmoney] is DBNull || Convert.ToDecimal(Row[_fnatmoney]) != value)
                    {
                        Row[_fnatmoney] = value;
                    }
                }
            }
        }

        decimal ftax
        {
            get
            {
                if (Row[_ftax] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return decimal.Parse(Row[_ftax].ToString());
                }
            }
            set
            {

                if (value == 0)
                {
                    if (Row[_ftax] != DBNull.Value)
                    {
                        Row[_ftax] = DBNull.Value;
                    }

                }
                else
                {
                    if (Row[_ftax] is DBNull || decimal.Parse(Row[_ftax].ToString()) != value)
                    {
                        Row[_ftax] = value;
                    }

                }
            }
        }

        decimal fnattax
        {
            get
            {
                if (Row[_fnattax] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return decimal.Parse(Row[_fnattax].ToString());
                }
            }
            set
            {
                if (value == 0)
                {
                    if (Row[_fnattax] != DBNull.Value)
                    {
                        Row[_fnattax] = DBNull.Value;
                    }

                }
                else
                {
                    if (Row[_fnattax] is DBNull || decimal.Parse(Row[_fnattax].ToString()) != value)
                    {
                        Row[_fnattax] = value;
                    }

                }
            }
        }

        /// <summary>
        /// The column holds a percentage and the getter returns a fraction, so a stored 13 reads as
        /// 0.13. The setter stores the value as given and compares it with the stored percentage,
        /// so callers pass 13, not 0.13.
        /// </summary>
        decimal itaxrate
        {
            get
            {
                if (Row[_itaxrate] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return decimal.Divide(decimal.Parse(Row[_itaxrate].ToString()), 100);
                }
            }
            set
            {

                if (value == 0)
                {
                    if (Row[_itaxrate] != DBNull.Value)
                    {
                        Row[_itaxrate] = DBNull.Value;
                    }

                }
                else
                {
                    if (Row[_itaxrate] is DBNull || decimal.Parse(Row[_itaxrate].ToString()) != value)
                    {
                        Row[_itaxrate] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Header total. Besides its own column, the setter refreshes the Chinese and English
        /// amount-in-words columns when the header table has them, and clears both when the total
        /// is zero.
        /// </summary>
        decimal fsummoney
        {
            get
            {
                if (header[_fsummoney] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(header[_fsummoney]);
                }
            }
            set
            {

                if (value == 0)
                {
                    if (header[_fsummoney] != DBNull.Value)
                    {
                        header[_fsummoney] = DBNull.Value;
                    }
                }
                else
                {
                    if (header[_fsummoney] is DBNull || Convert.ToDecimal(header[_fsummoney]) != value)
                    {
                        header[_fsummoney] = value;
                    }
                }
                if (header.Table.Columns.Contains(_cchinesesummoney))
                {
                    if (value == 0)
                    {
                        header[_cchinesesummoney] = DBNull.Value;
                    }
                    else
                    {
                        header[_cchinesesummoney] = UpperCaseConvert.ConvertToChinese(value.ToString());
                    }
                }

                if (header.Table.Columns.Contains(_cenglishsummoney))
                {
                    if (value == 0)
                    {
                        header[_cenglishsummoney] = DBNull.Value;
                    }
                    else
                    {
                        // The English wording also takes the header's currency code, so cexch_code
                        // must exist whenever cenglishsummoney does.
                        header[_cenglishsummoney] = UpperCaseConvert.ConvertToEnglish(value.ToString(), header[_cexch_code].ToString());
                    }
   
                }
              
            }
        }
        /// <summary>
        /// Header total in local currency, written by SetNat and CalculateBySummoney through
        /// GetNat.
        /// </summary>
        decimal fnatsummoney
        {
            get
            {
                if (header[_fnatsummoney] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(header[_fnatsummoney]);
                }
            }
            set
            {

                if (value == 0)
                {
                    if (header[_fnatsummoney] != DBNull.Value)
                    {
                        header[_fnatsummoney] = DBNull.Value;
                    }

                }
                else
                {
                    if (header[_fnatsummoney] is DBNull || Convert.ToDecimal(header[_fnatsummoney]) != value)
                    {
                        header[_fnatsummoney] = value;
                    }

                }
            }

        }

        /// <summary>
        /// Header exchange rate. An empty or zero rate reads as 0, and GetNat then returns 0 for
        /// every converted amount.
        /// </summary>
        decimal fexchrate
        {
            get
            {
                if (header[_fexchrate] == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(header[_fexchrate]);
                }
            }
            set
            {
                if (value == 0)
                {
                    if (header[_fexchrate] != DBNull.Value)
                    {
                        header[_fexchrate] = DBNull.Value;
                    }

                }
                else
                {
                    if (header[_fexchrate] is DBNull || Convert.ToDecimal(header[_fexchrate]) != value)
                    {
                        header[_fexchrate] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Header flag passed to GetNat: true multiplies amounts by the exchange rate and false
        /// divides by it. DBNull counts as false.
        /// </summary>
        bool bcal
        {
            get
            {
                if (header[_bcal] == DBNull.Value)
                {
                    return false;
                }
                else
                {
                    return Convert.ToBoolean(header[_bcal]);
                }
            }
        }

        #endregion

        /// <summary>
        /// Entry point for an edited column. It sets the current row and then chooses the handler
        /// by an exact, case-sensitive match of propertyname against the column names. Any other
        /// name changes only the current-row pointer. The totals the handlers compute come from the
        /// detail table's view, so they include row only when row is visible in that view.
        /// </summary>
        public void PriceCalculation(DataRow row, string propertyname, object v)
        {

            dr = row;
            if (propertyname == _fprice)
            {
                CalculateByPrice(v);
            }
            else if (propertyname == _fmoney)
            {
                CalculateByMoney(v);
            }
            else if (propertyname == _fquantity)
            {
                CalculateByQuantity(v);
            }
            else if (propertyname == _fexchrate)
            {
                // An exchange-rate change converts every visible detail row, not just the row
                // passed in.
                CalculateByExchrate(v);
            }
            else if (propertyname == _fsummoney)
            {
                // A header total change only converts the given total to local currency; no detail
                // row is touched.
                CalculateBySummoney(v);
            }
            else if (propertyname == _ftaxprice)
            {
                // This handler computes from the tax-inclusive price already stored in the current
                // row, so that column must already hold the new value.
                CalculateByTaxPrice(v);
            }
            else if (propertyname == _ftaxmoney)
            {
                CalculateByTaxMoney(v);
            }
            else if (propertyname == _ftax)
            {
                CalculateByTax(v);
            }
            else if (propertyname == _itaxrate)
            {
                CalculateByTaxRate(v);
            }
            else if (propertyname == _fexchrate)
            {
                CalculateByExchrate(v);
            }


        }

        /// <summary>
        /// 改变汇率，重新计算换算率对应的单价金额
        /// </summary>
        /// <param name="row"></param>
        /// <param name="v"></param>
        public void CalculateOneRowByExchRate(DataRow row, object v)
        {
            // Converts only this row's local-currency columns, plus the header local total when
            // bHasSumMoney holds; the header total itself is not added up again.
            dr = row;
            SetNat();
        }

        /// <summary>
        /// Adds the money of every visible detail row into the header total. An empty money column
        /// makes Convert.ToDecimal throw InvalidCastException, which counts as 0. Unlike
        /// CalculateNat, it writes the total for every object id and does not refresh the
        /// local-currency total.
        /// </summary>
        public void CaculateSumMoney()
        {
            decimal summoney = 0;
            foreach (DataRowView drow in _detail.DefaultView)
            {
                try
                {
                    summoney += Convert.ToDecimal(drow[_fmoney]);
                }
                catch (InvalidCastException)
                {
                    summoney += 0;
                }
            }
            fsummoney = summoney;
        }

        /// <summary>
        /// 根据价税合计汇率位换算出本币价税合计
        /// </summary>
        private void CalculateBySummoney(object v)
        {
            try
            {
                // Only an InvalidCastException, such as one from a DBNull value, is caught, and it
                // sets the local total to 0. The header total column itself is not written here.
                fnatsummoney = GetNat(Convert.ToDecimal(v));
            }
            catch (InvalidCastException)
            {
                this.fnatsummoney = 0;
            }
        }
        private void CalculateByExchrate(object v)
        {
            // Each pass makes the next visible detail row current, so SetNat converts it with the
            // header rate already stored. The header must therefore hold the new rate before this
            // runs.
            for (int i = 0; i < _detail.DefaultView.Count; i++)
            {
                dr = _detail.DefaultView[i].Row;
                SetNat();
            }
        }

        /// <summary>
        /// 根据单价计算金额
        /// </summary>
        private void CalculateByPrice(object v)
        {
            // Null, empty or zero input clears the price, which is stored as DBNull. A non-numeric
            // string makes decimal.Parse throw before anything is written.
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                fprice = 0;
            }
            else
            {
                fprice = Convert.ToDecimal(v);
            }
            // Money is price times quantity at money precision. With tax, the tax and
            // tax-inclusive values are derived from it. For example, price 10, quantity 3 and a
            // stored rate of 13 give money 30, tax 3.9, tax money 33.9 and tax price 11.3.
            fmoney = Formula.DecimalMultiply(fprice, fquantity, PricesionMoneyDec);
            if (bHasTax)
            {
                ftax = Formula.DecimalMultiply(fmoney, itaxrate, PricesionMoneyDec);
                ftaxmoney = fmoney + ftax;
                ftaxprice = Formula.DecimalDivide(ftaxmoney, fquantity, PricesionBillPriceDgt);
            }
            // Runs last so that the header total and local-currency values come from the amounts
            // just written.
            CalculateNat();
        }

        /// <summary>
        /// 根据含税单价计算税额，金额，换算金额，含税并单价
        /// </summary>
        /// <param name="v"></param>
        private void CalculateByTaxPrice(object v)
        {

            if (bHasTax)
            {
                // Backs money out of the tax-inclusive money. For example, tax price 11.3,
                // quantity 3 and rate 13 give tax money 33.9, money 33.9 / 1.13 = 30, tax 3.9 and
                // price 10. For documents without tax, only the local values are refreshed.
                ftaxmoney = Formula.DecimalMultiply(ftaxprice, fquantity, PricesionMoneyDec);
                fmoney = Formula.DecimalDivide(ftaxmoney, (1 + itaxrate), PricesionMoneyDec);
                ftax = ftaxmoney - fmoney;
                fprice = Formula.DecimalDivide(fmoney, fquantity, PricesionBillPriceDgt);
            }
            CalculateNat();
        }

        /// <summary>
        /// 根据价税合计计算税额，金额，换算金额，含税并单价
        /// </summary>
        /// <param name="v"></param>
        private void CalculateByTaxMoney(object v)
        {
            // A non-numeric string makes decimal.Parse throw before anything is written. Unlike
            // the price handlers, this one writes tax columns whether or not bHasTax holds.
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                ftaxmoney = 0;
            }
            else
            {
                ftaxmoney = decimal.Parse(v.ToString());
            }
            // Tax money 33.9 at rate 13 gives money 33.9 / 1.13 = 30 and tax 3.9. With quantity 3,
            // the two prices then follow as 11.3 and 10.
            fmoney = Formula.DecimalDivide(ftaxmoney, (1 + itaxrate), PricesionMoneyDec);
            ftax = ftaxmoney - fmoney;
            ftaxprice = Formula.DecimalDivide(ftaxmoney, fquantity, PricesionBillPriceDgt);
            fprice = Formula.DecimalDivide(fmoney, fquantity, PricesionBillPriceDgt);
            CalculateNat();
        }

        /// <summary>
        /// 根据金额计算单价
        /// </summary>
        private void CalculateByMoney(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                fmoney = 0;
            }
            else
            {
                fmoney = Convert.ToDecimal(v);
            }
            // With tax, the tax comes from money and rate, and the tax-inclusive price is divided
            // out of money plus tax.
            if (bHasTax)
            {
                ftax = Formula.DecimalMultiply(fmoney, itaxrate, PricesionMoneyDec);
                ftaxmoney = fmoney + ftax;
                ftaxprice = Formula.DecimalDivide(ftaxmoney, fquantity, PricesionBillPriceDgt);
            }
            // The plain price is back-derived from money for every object id; CalculateByPrice
            // goes the other way and derives money from price.
            fprice = Formula.DecimalDivide(fmoney, fquantity, PricesionBillPriceDgt);
            CalculateNat();

        }

        /// <summary>
        /// 根据税额金额计算价税合计
        /// </summary>
        private void CalculateByTax(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                ftax = 0;
            }
            else
            {
                ftax = decimal.Parse(v.ToString());
            }
            // Tax money is money plus the entered tax; money and plain price are left as they are.
            ftaxmoney = fmoney + ftax;
            ftaxprice = Formula.DecimalDivide(ftaxmoney, fquantity, PricesionBillPriceDgt);
            // The rate is back-derived as a percentage at the rate-decimal option. For example,
            // money 30 and tax 3.9 store 3.9 × 100 / 30 = 13, which itaxrate later reads back as
            // 0.13.
            this.itaxrate = Formula.DecimalDivide(ftax * 100, this.fmoney, OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iRateDecDgt);
            CalculateNat();
        }

        /// <summary>
        /// 根据票面税率变化重新计算税额及其他相关税金项
        /// </summary>
        private void CalculateByTaxRate(object v)
        {
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                itaxrate = 0;
            }
            else
            {
                // v is a percentage such as 13. The itaxrate getter reads it back as 0.13, so
                // money 30 gives tax 3.9 and tax money 33.9 below. Money and plain price are kept,
                // and tax columns are written whether or not bHasTax holds.
                itaxrate = decimal.Parse(v.ToString());
            }
            ftax = Formula.DecimalMultiply(fmoney, itaxrate, PricesionMoneyDec);
            ftaxmoney = fmoney + ftax;
            ftaxprice = Formula.DecimalDivide(ftaxmoney, fquantity, PricesionBillPriceDgt);
            CalculateNat();
        }

        /// <summary>
        ///根据数量计算金额
        /// </summary>
        private void CalculateByQuantity(object v)
        {

            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                fquantity = 0;
            }
            else
            {
                fquantity = Convert.ToDecimal(v);
            }
            // Whichever of price and money is already filled drives the other. A nonzero price
            // recomputes money. Otherwise, with a nonzero quantity, the price is divided out of
            // the existing money at idec places instead of the bill price precision.
            if (fprice != 0)
            {
                fmoney = Formula.DecimalMultiply(fprice, fquantity, PricesionMoneyDec);
            }
            else if (fprice == 0 && fquantity != 0)
            {
                fprice = Formula.DecimalDivide(fmoney, fquantity, idec);
            }

            if (bHasTax)
            {
                // With tax, a nonzero tax-inclusive price wins and overwrites the money and price
                // computed above. For example, tax price 11.3, quantity 4 and rate 13 give tax
                // money 45.2, money 40, tax 5.2 and price 10. Otherwise the tax price is divided
                // out of the existing tax money.
                if (ftaxprice != 0)
                {
                    ftaxmoney = Formula.DecimalMultiply(ftaxprice, fquantity, PricesionMoneyDec);
                    fmoney = Formula.DecimalDivide(ftaxmoney, (1 + itaxrate), PricesionMoneyDec);
                    ftax = ftaxmoney - fmoney;
                    fprice = Formula.DecimalDivide(fmoney, fquantity, PricesionBillPriceDgt);
                }
                else if (ftaxprice == 0 && fquantity != 0)
                {
                    ftaxprice = Formula.DecimalDivide(ftaxmoney, fquantity, idec);
                }
            }
            CalculateNat();
        }

        /// <summary>
        /// True when the table has a column with this name. It is static and reads no instance
        /// state.
        /// </summary>
        public static bool HasField(DataTable t, string FieldStr)
        {
            if (t.Columns.Contains(FieldStr))
                return true;
            return false;
        }

        /// <summary>
        /// Adds the money of every visible detail row, so the header total picks up the current
        /// row's new money. DBNull counts as 0 and other cast failures are skipped. The total is
        /// written only when bHasSumMoney holds; SetNat then converts the current row.
        /// </summary>
        private void CalculateNat()
        {
            decimal summoney = 0;
            foreach (DataRowView drow in _detail.DefaultView)
            {
                try
                {
                    summoney += Convert.ToDecimal(drow[_fmoney] == DBNull.Value ? 0 : drow[_fmoney]);
                }
                catch (InvalidCastException)
                {
                }
            }
            if (bHasSumMoney)
            {
                fsummoney = summoney;
            }
            SetNat();
        }

        /// <summary>
        /// Converts the current row's money, tax and tax money through GetNat, and also the header
        /// total when bHasSumMoney holds. Local unit prices are divided from the converted amounts
        /// rather than converted themselves, so fnatmoney must be set before fnatprice. For
        /// example, money 30 at rate 6.5 with bcal true gives local money 195, and quantity 3 gives
        /// a local price of 65.
        /// </summary>
        private void SetNat()
        {
            fnatmoney = GetNat(fmoney);
            if (bHasSumMoney)
            {
                fnatsummoney = GetNat(fsummoney);
            }    

            fnatprice = Formula.DecimalDivide(fnatmoney,fquantity,PricesionBillPriceDgt);
            if (bHasTax)
            {
                fnattax = GetNat(ftax);
                fnattaxmoney = GetNat(ftaxmoney);
                fnattaxprice = Formula.DecimalDivide(fnattaxmoney,fquantity,PricesionBillPriceDgt);
            }
        }

        private decimal GetNat(decimal d)
        {
            
            // Uses the header's rate and bcal flag and rounds to the money precision option; a
            // zero rate gives 0.
            return PriceRule.ExchangeMoney(d, fexchrate, bcal,PricesionMoneyDec);
        }

        private bool bHasTax
        {
            get
            {
                // Only object ids IM92 and IM93, in any letter case, maintain the tax and
                // tax-inclusive columns.
                if (_objectid.ToUpper() == "IM92" || _objectid.ToUpper() == "IM93")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private bool bHasSumMoney
        {
            get
            {
                // The header total and its local value are kept for every object id except IM90,
                // IM91, IM92, IM93 and IM25, in any letter case.
                if (_objectid.ToUpper() == "IM90"
                    || _objectid.ToUpper() == "IM91"
                    || _objectid.ToUpper() == "IM92"
                    || _objectid.ToUpper() == "IM93"
                    || _objectid.ToUpper() == "IM25")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #region 所有有关选项
        /// <summary>
        /// 金额小数位数
        /// </summary>
        public int PricesionMoneyDec
        {
            // Each precision property reads the option from the current login context on every
            // access, so results follow the options in force at call time.
            get
            {
                return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iMoneyDec;
            }
        }

        /// <summary>
        /// 数量小数位数
        /// </summary>
        public int PricesionQtyDec
        {
            get
            {
                return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iQtyDec;
            }
        }

        /// <summary>
        /// 件数小数位数
        /// </summary>
        public int PricesionNumDec
        {
            get
            {
                return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iNumDec;
            }
        }

        /// <summary>
        /// 汇率小数位数
        /// </summary>
        public int PricesionExchRateDecDgt
        {
            get
            {
                return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iExchRateDecDgt;
            }
        }

        /// <summary>
        /// 单价小数位数
        /// </summary>
        public int PricesionBillPriceDgt
        {
            get
            {
                return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iBillPriceDgt;
            }
        }        
        #endregion        
    }
}
