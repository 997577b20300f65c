/*
 * Keeps the quantity, piece count and conversion rate columns of a detail row consistent when one
 * of them is edited, so that quantity equals piece count times rate. QuantityCaculation binds the
 * row and dispatches by column name to one of three handlers. Each handler branches on the row's
 * group type (1 or 2) and, for group type 2, on a mode taken from a system option. Values are read
 * and written through private properties that treat zero as DBNull. Every write to quantity also
 * goes to the shared PriceCalculate instance. Rounding places come from the login context's
 * precision options.
 */
namespace SelsaRo.U8.IM.Client.Rule
{
    using System;
    using System.Data;
    using SelsaRo.U8.IM.Framework.SystemInfo;
    using SelsaRo.U8.IM.Framework.LoginService;

    public class QuantityCaculate
    {
        /// <summary>
        /// Header table; read here only through headerRow, which takes its first row.
        /// </summary>
        private DataTable _header;
        private DataTable _detail;
        /// <summary>
        /// Row currently being recalculated. It is null until QuantityCaculation assigns it, so
        /// every column property below needs that call first.
        /// </summary>
        private DataRow _detailRow;
        /// <summary>
        /// Supplies iFloatRateRule, which decides changetype.
        /// </summary>
        private SysInfo _option;
        /// <summary>
        /// Receives every assignment made through the fquantity setter, zero and unchanged values
        /// included.
        /// </summary>
        private PriceCalculate _price;
        private string _objectid;

        /// <SUMMARY>
        /// 数量重算后进行 构造
        /// </SUMMARY>
        public QuantityCaculate(DataTable header, DataTable detail,string objectId, SysInfo option)
        {
            this._header = header;
            this._detail = detail;
            this._objectid = objectId;
            // The price calculator gets the same header, detail and object id, so both objects act
            // on the same tables.
            _price = new PriceCalculate(header, detail,objectId);
            this._option = option;
        }
        #region Property DefineFileds
        /// <summary>
        /// Column names used both as DataRow indexers and as the propertyName values
        /// QuantityCaculation compares against.
        /// </summary>
        private string _fquantity
        {
            get
            {
                return "fquantity";
            }
        }
        private string _fnum
        {
            get
            {
                return "fnum";
            }
        }
        private string _fchangrate
        {
            get
            {
                return "fchangrate";
            }
        }
        private string _igrouptype
        {
            get
            {
                return "igrouptype";
            }
        }
        private DataRow detailRow
        {
            get
            {
                return this._detailRow;
            }
        }

        /// <summary>
        /// Throws IndexOutOfRangeException if the header table has no rows.
        /// </summary>
        private DataRow headerRow
        {
            get
            {
                return this._header.Rows[0];
            }
        }

        /// <summary>
        /// DBNull reads as 0. Convert.ToDecimal throws if the cell holds a value it cannot convert.
        /// </summary>
        private decimal fquantity
        {
            get
            {
                if (detailRow[this._fquantity] == System.DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(detailRow[this._fquantity]);
                }
            }
            set
            {
                // Zero is stored as DBNull, so an empty cell and 0 mean the same to the getter. A
                // non-zero write is skipped when the cell already holds an equal value.
                if (value == 0)
                {
                    if (detailRow[this._fquantity] != System.DBNull.Value)
                    {
                        detailRow["fquantity"] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (detailRow[this._fquantity] is System.DBNull || decimal.Parse(detailRow[this._fquantity].ToString()) != value)
                    {
                        detailRow[this._fquantity] = value;
                    }
                }
                // Sits outside the if/else, so it runs on every assignment, including zero and
                // unchanged values.
                this._price.PriceCalculation(this.detailRow, this._fquantity, value);
            }
        }
        private decimal fnum
        {
            get
            {
                if (detailRow[this._fnum] == System.DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(detailRow[this._fnum]);
                }
            }
            set
            {
                // Same zero-to-DBNull rule as fquantity, but no price recalculation follows.
                if (value == 0)
                {
                    if (detailRow[this._fnum] != System.DBNull.Value)
                    {
                        detailRow["fnum"] = System.DBNull.Value;
                        return;
                    }
                }
                else
                {
                    if (detailRow[this._fnum] is System.DBNull || decimal.Parse(detailRow[this._fnum].ToString()) != value)
                    {
                        detailRow[this._fnum] = value;
                    }
                }
            }
        }
        private decimal fchangrate
        {
            get
            {
                if (detailRow[this._fchangrate] == System.DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(detailRow[this._fchangrate]);
                }
            }
            set
            {
                if (value == 0)
                {
                    if (detailRow[this._fchangrate] != System.DBNull.Value)
                    {
                        detailRow[this._fchangrate] = System.DBNull.Value;
                        return;
                    }
                }
                else
                {
                    if (detailRow[this._fchangrate] is System.DBNull || decimal.Parse(detailRow[this._fchangrate].ToString()) != value)
                    {
                        detailRow[this._fchangrate] = value;
                    }
                }
            }
        }
        /// <summary>
        /// DBNull reads as 0, so rows without a group type fall outside both the 1 and 2 branches
        /// of the handlers.
        /// </summary>
        private int igrouptype
        {
            get
            {
                if (detailRow[this._igrouptype] == System.DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(detailRow[this._igrouptype]);
                }
            }
            set
            {
                if (value == 0)
                {
                    if (detailRow[this._igrouptype] != System.DBNull.Value)
                    {
                        detailRow[this._igrouptype] = System.DBNull.Value;
                        return;
                    }
                }
                else
                {
                    if (detailRow[this._igrouptype] is System.DBNull || int.Parse(detailRow[this._fquantity].ToString()) != value)
                    {
                        detailRow[this._igrouptype] = value;
                    }
                }
            }
        }
        #endregion

        #region Fileld
        private enum ChangeTypeEnum { Quantity, Number }
        /// <summary>
        /// Only iFloatRateRule equal to 1 gives Quantity; any other value, 0 included, gives
        /// Number.
        /// </summary>
        private ChangeTypeEnum changetype
        {
            get
            {
                if (this._option.iFloatRateRule == 1)
                {
                    return ChangeTypeEnum.Quantity;
                }
                else
                {
                    return ChangeTypeEnum.Number;
                }
            }
        }
        #endregion
        /// <SUMMARY>
        /// 主入口
        /// </SUMMARY>
        public void QuantityCaculation( DataRow row, string propertyName, Object v)
        {
            // Rebinding on each call lets one instance serve many rows, one at a time. Any
            // propertyName other than the three column names changes nothing.
            this._detailRow = row;
            // The tests are separate ifs, but the three names differ, so at most one handler runs.
            if (propertyName == _fquantity)
            {
                this.QuantityChanged(v);
            }
            if (propertyName == _fnum)
            {
                this.NumberChanged(v);
            }
            if (propertyName == _fchangrate)
            {
                this.ChangerateChanged(v);
            }
        }

        #region 数量的逻辑
        private void QuantityChanged(Object v)
        {
            // Null, empty and zero all mean clearing. The null and empty tests come first so that
            // decimal.Parse is not reached with them. Non-numeric text still makes decimal.Parse
            // throw FormatException.
            if (v == null || v.ToString()== string.Empty || decimal.Parse(v.ToString()) == 0)
            {
                // Clearing quantity also passes 0 to the price calculator.
                this.fquantity = 0;
                if (this.igrouptype == 2)
                {
                    // For group type 2, clearing quantity clears the piece count in Quantity mode
                    // and the rate in Number mode.
                    if (this.changetype == ChangeTypeEnum.Quantity)
                    {
                        this.fnum = 0;
                        return;
                    }
                    if (this.changetype == ChangeTypeEnum.Number)
                    {
                        this.fchangrate = 0;
                        return;
                    }
                }
                else if (this.igrouptype == 1)
                {
                    // For group type 1, the piece count is always cleared with the quantity.
                    this.fnum = 0;
                }
                return;
            }

            if (this.igrouptype == 2)
            {
                if (this.changetype == ChangeTypeEnum.Quantity)
                {
                    // A known rate takes priority. Quantity 12 with rate 4 writes 12 and sets the
                    // piece count to 12 / 4 = 3, with PricesionNumDec passed as the places
                    // argument.
                    if (this.fchangrate != 0)
                    {
                        this.fquantity =Convert.ToDecimal(v);
                        this.fnum = Formula.DecimalDivide(this.fquantity, this.fchangrate, PricesionNumDec);
                        return;
                    }
                    // With no rate but a piece count, quantity 12 over 3 pieces gives rate 12 / 3
                    // = 4, using PricesionExchRateDecDgt places.
                    if (this.fnum != 0)
                    {
                        this.fquantity = Convert.ToDecimal(v);
                        this.fchangrate = Formula.DecimalDivide(this.fquantity , this.fnum ,  PricesionExchRateDecDgt);
                        return;
                    }
                    // With neither rate nor piece count set, v is not written to the row.
                    return;
                }
                else if (this.changetype == ChangeTypeEnum.Number)
                {
                    // Number mode leaves the row's quantity as it stands and derives from it. It
                    // neither writes v nor calls the price calculator.
                    if (this.fnum != 0)
                    {
                        this.fchangrate = Formula.DecimalDivide(this.fquantity, this.fnum,  PricesionExchRateDecDgt);
                        return;
                    }
                    if (this.fchangrate != 0)
                    {
                        this.fnum = Formula.DecimalDivide(this.fquantity , this.fchangrate ,  PricesionNumDec);
                        return;
                    }
                    return;
                }
            }
            else if (this.igrouptype == 1)
            {
                // Group type 1 only derives the piece count from a known rate.
                if (this.fchangrate != 0)
                {
                    this.fquantity =Convert.ToDecimal(v);
                    this.fnum = Formula.DecimalDivide(this.fquantity,this.fchangrate, PricesionNumDec);
                    return;
                }
                // Without a rate, group type 1 clears the piece count and does not write v.
                this.fnum = 0;
            }
            return;
        }

        #endregion

        private void NumberChanged(Object v)
        {
            // Same clearing test and parse behaviour as QuantityChanged.
            if (v == null || v.ToString()==string.Empty || decimal.Parse(v.ToString()) == 0) 
            {
                this.fnum = 0;
                if (this.igrouptype == 2)
                {
                    // For group type 2, clearing the piece count clears quantity in Number mode
                    // and the rate in Quantity mode.
                    if (this.changetype == ChangeTypeEnum.Number)
                    {
                        this.fquantity = 0;

                        return;
                    }
                    if (this.changetype == ChangeTypeEnum.Quantity)
                    {
                        this.fchangrate = 0;
                        return;
                    }
                }
                else if (this.igrouptype == 1)
                {
                    this.fnum = 0;
                    this.fquantity = 0;
                }
                return;
            }
            if (this.igrouptype == 2)
            {
                if (this.changetype == ChangeTypeEnum.Number)
                {
                    // Piece count 3 with rate 4 writes 3 and sets quantity to 3 × 4 = 12, with
                    // PricesionQtyDec places. The quantity write reaches the price calculator.
                    if (this.fchangrate != 0)
                    {
                        this.fnum = Convert.ToDecimal(v);
                        this.fquantity = Formula.DecimalMultiply(this.fnum, this.fchangrate ,PricesionQtyDec);
                        return;
                    }
                    // Without a rate, the rate is derived from the quantity and the piece count
                    // already stored in the row.
                    if (this.fquantity != 0 && this.fnum != 0)
                    {
                        this.fchangrate = Formula.DecimalDivide(this.fquantity ,this.fnum,  PricesionExchRateDecDgt);
                        return;
                    }
                    return;
                }
                else if (this.changetype == ChangeTypeEnum.Quantity)
                {
                    // Quantity mode tries the reverse order: it recomputes the rate from the
                    // stored quantity before it uses a stored rate, and does not write v.
                    if ((this.fnum != 0) && (this.fquantity != 0))
                    {
                        this.fchangrate =  Formula.DecimalDivide(this.fquantity , this.fnum , PricesionExchRateDecDgt);
                        return;
                    }
                    if (this.fchangrate != 0)
                    {
                        this.fquantity = Formula.DecimalMultiply(this.fnum,this.fchangrate,  PricesionQtyDec);
                        return;
                    }
                    return;
                }
            }
            else if (this.igrouptype == 1)
            {
                // Group type 1 writes v and derives quantity only when a rate exists. Otherwise it
                // clears quantity.
                if (this.fchangrate != 0)
                {
                    this.fnum = Convert.ToDecimal(v);
                    this.fquantity = Formula.DecimalMultiply(this.fnum ,this.fchangrate ,  PricesionQtyDec);
                    return;
                }
                this.fquantity = 0;
            }
            return;
        }
        private void ChangerateChanged(Object v)
        {
            // Same clearing test and parse behaviour as the other two handlers.
            if (v == null || v.ToString() == string.Empty || decimal.Parse(v.ToString())==0) 
            {
                this.fchangrate = 0;
                if (this.igrouptype == 2)
                {
                    // After clearing quantity in Number mode, control falls through. The Quantity
                    // test fails and the final return ends the method.
                    if (this.changetype == ChangeTypeEnum.Number)
                    {
                        this.fquantity = 0;
                    }
                    if (this.changetype == ChangeTypeEnum.Quantity)
                    {
                        this.fnum = 0;
                        return;
                    }
                }
                else if (this.igrouptype == 1)
                {
                    // For group type 1, clearing the rate clears quantity and keeps the piece
                    // count.
                    this.fquantity = 0;
                }
                return;
            }
            if (this.igrouptype == 2)
            {
                // The rate used is the one already stored in the row, not v. Piece count 3 with
                // rate 4 gives quantity 12.
                if (this.changetype == ChangeTypeEnum.Number)
                {
                    if (this.fnum != 0)
                    {
                        this.fquantity =Formula.DecimalMultiply(this.fnum , this.fchangrate , PricesionQtyDec);
                        return;
                    }
                    // With no piece count, it is derived from quantity and rate, for example 12 /
                    // 4 = 3.
                    if (this.fquantity != 0 && this.fchangrate != 0)
                    {
                        this.fnum = Formula.DecimalDivide(this.fquantity , this.fchangrate , PricesionNumDec);
                        return;
                    }
                    return;
                }
                else if (this.changetype == ChangeTypeEnum.Quantity)
                {
                    // Quantity mode keeps quantity and recomputes the piece count. With no
                    // quantity, nothing changes.
                    if (this.fquantity != 0)
                    {
                        this.fnum = Formula.DecimalDivide(this.fquantity,this.fchangrate,PricesionNumDec);
                        return;
                    }
                    return;
                }
            }
            else if (this.igrouptype == 1)
            {
                // Group type 1 prefers recomputing quantity from the piece count. It falls back to
                // deriving the piece count from quantity. With neither set, nothing changes.
                if (this.fnum != 0)
                {
                    this.fquantity = Formula.DecimalMultiply(this.fnum ,this.fchangrate, PricesionQtyDec);
                    return;
                }
                if (this.fquantity != 0)
                {
                    this.fnum =Formula.DecimalDivide(this.fquantity , this.fchangrate,PricesionNumDec);
                    return;
                }
            }
            return;
        }

        #region 精度

        /// <SUMMARY>
        /// 金额精度
        /// </SUMMARY>
        public int PricesionMoneyDec
        {
            // Each precision property looks up the options through the login context on every
            // access, not once per instance.
            get
            {
                return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iMoneyDec;
            }
        }

        /// <SUMMARY>
        ///  保留对象数量
        /// </SUMMARY>
        public int PricesionQtyDec
        {
            get
            {
                // Places passed to DecimalMultiply when quantity is derived from piece count times
                // rate.
                return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iQtyDec;
            }
        }

        /// <SUMMARY>
        /// 件数保留
        /// </SUMMARY>
        public int PricesionNumDec
        {
            get
            {
                // Places passed to DecimalDivide when the piece count is derived from quantity
                // over rate.
                return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iNumDec;
            }
        }

        /// <SUMMARY>
        /// 换算率
        /// </SUMMARY>
        public int PricesionExchRateDecDgt
        {
            get
            {
                // Places passed to DecimalDivide when the rate is derived from quantity over piece
                // count.
                return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iExchRateDecDgt;
            }
        }

        /// <SUMMARY>
        ///	保留原币
        /// </SUMMARY>
        public int PricesionBillPriceDgt
        {
            get
            {
                // Read from the same precision options as the properties above.
                return OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iBillPriceDgt;
            }
        }
        #endregion
    }
}
