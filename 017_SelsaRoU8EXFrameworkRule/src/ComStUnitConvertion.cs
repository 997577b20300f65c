/*
 * Keeps three numeric cells of one UFDataTable row consistent when one of them is edited:
 * fstquantity, fstnum and fchangrate. Calculate picks a handler by the edited column name. Each
 * handler stores the row index in _row, which every property reads. The handler then uses the
 * row's igrouptype and, for group types other than None and Fixed, the system option
 * iFloatRateRule to choose which cell to recompute. SetQuantity, SetNum and SetFChangrate multiply
 * or divide the other two cells through Formula, using precisions from the same option, and store
 * DBNull when an input is empty.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.DataModel;
namespace SelsaRo.U8.EX.Framework.Rule
{
    public class ComSTUnitConvertion
    {

        /// <summary>
        /// Column names read on the row; the three quantity-related names also serve as the
        /// propertyName values that Calculate switches on.
        /// </summary>
        private const string _igrouptype = "igrouptype";
        private const string _cinvcode = "cinvcode";
        private const string _fquantity = "fstquantity";
        private const string _fnum = "fstnum";
        private const string _fchangrate = "fchangrate";

        public static int MutixCount = 0;

        /// <summary>
        /// PrimaryView index that every property reads and writes; it is set at the start of each
        /// CalculateBy method, so the properties only point at the right row after one of those has
        /// run.
        /// </summary>
        private int _row;
        private UFDataTable _dt;
        private CalledContext _calledcontext;

        public ComSTUnitConvertion(UFDataTable dt, CalledContext calledcontext)
        {
            this._dt = dt;
            this._calledcontext = calledcontext;
        }

        /// <summary>
        /// Resolved through OptionRepManager for the stored context on every access, not cached
        /// here; it supplies the float-rate rule and the decimal precisions.
        /// </summary>
        private SysOption option
        {
            get
            {
                return OptionRepManager.Option(_calledcontext);
            }
        }

        /// <summary>
        /// An empty cell reads as 0; any other value is parsed from its string form with int.Parse.
        /// </summary>
        private int igrouptype
        {
            get
            {
                if (System.DBNull.Value == this._dt.PrimaryView[_row].Row[_igrouptype])
                {
                    return 0;
                }
                return int.Parse(this._dt.PrimaryView[_row].Row[_igrouptype].ToString());
            }
        }

        private string cinvcode
        {
            get { return this._dt.PrimaryView[_row].Row[_cinvcode].ToString(); }
        }

        /// <summary>
        /// DBNull reads as the UFNull.DecimalValue sentinel, and writing the sentinel stores
        /// DBNull, so the empty state round-trips through the Set helpers.
        /// </summary>
        private decimal fquantity
        {
            get
            {
                if (this._dt.PrimaryView[_row].Row[_fquantity] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                return decimal.Parse(this._dt.PrimaryView[_row].Row[_fquantity].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    // Clearing is skipped when the cell is already DBNull.
                    if (_dt.PrimaryView[_row][_fquantity] != System.DBNull.Value)
                    {
                        _dt.PrimaryView[_row][_fquantity] = System.DBNull.Value;
                    }

                }
                else if (_dt.PrimaryView[_row][_fquantity] is System.DBNull || decimal.Parse(_dt.PrimaryView[_row][_fquantity].ToString()) != value)
                {
                    // Reached only when the cell is empty or holds a different number, so
                    // assigning an equal value leaves the cell untouched.
                    _dt.PrimaryView[_row][_fquantity] = value;
                }
            }
        }

        /// <summary>
        /// Same sentinel mapping as fquantity, over the fstnum column.
        /// </summary>
        private decimal fnum
        {
            get
            {
                if (this._dt.PrimaryView[_row].Row[_fnum] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                return decimal.Parse(this._dt.PrimaryView[_row].Row[_fnum].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (_dt.PrimaryView[_row][_fnum] != System.DBNull.Value)
                    {
                        _dt.PrimaryView[_row][_fnum] = System.DBNull.Value;
                    }

                }
                else if (_dt.PrimaryView[_row][_fnum] is System.DBNull || decimal.Parse(_dt.PrimaryView[_row][_fnum].ToString()) != value)
                {
                    _dt.PrimaryView[_row][_fnum] = value;
                }
            }
        }

        /// <summary>
        /// Same sentinel mapping as fquantity, over the fchangrate column.
        /// </summary>
        private decimal fchangrate
        {
            get
            {
                if (this._dt.PrimaryView[_row].Row[_fchangrate] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                return decimal.Parse(this._dt.PrimaryView[_row].Row[_fchangrate].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (_dt.PrimaryView[_row][_fchangrate] != System.DBNull.Value)
                    {
                        _dt.PrimaryView[_row][_fchangrate] = System.DBNull.Value;
                    }

                }
                else if (_dt.PrimaryView[_row][_fchangrate] is System.DBNull || decimal.Parse(_dt.PrimaryView[_row][_fchangrate].ToString()) != value)
                {
                    _dt.PrimaryView[_row][_fchangrate] = value;
                }
            }
        }

        public void Calculate(int row, string propertyName, object v)
        {
            // The counter checked here is the static one on ComUnitConvertion, so while either
            // class is inside Calculate, any nested Calculate call on either class returns at
            // once.
            if (ComUnitConvertion.MutixCount > 0)
            {
                return;
            }

            ComUnitConvertion.MutixCount++;

            try
            {
                // Only the three quantity-related columns are handled; any other propertyName
                // leaves the row as it is.
                switch (propertyName)
                {
                    case _fquantity:
                        this.CalculateByQuantity(row, v);
                        break;
                    case _fnum:
                        this.CalculateByNum(row, v);
                        break;
                    case _fchangrate:
                        this.CalculateByChangrate(row, v);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                // Runs on success and on exception, so a failed calculation does not leave the
                // guard raised and block every later edit.
                ComUnitConvertion.MutixCount--;
            }
        }

        /// <summary>
        /// Rate edited. A Fixed group recomputes quantity from num when num is present and
        /// otherwise changes nothing. Under ByQuantityFirst, an existing quantity drives num as
        /// quantity divided by rate, and failing that, num and rate give quantity. Under the other
        /// rule, num is tried first. Example: fstnum 3 with a new rate of 12 under the other rule
        /// gives quantity 36.
        /// </summary>
        public void CalculateByChangrate(int row, object v)
        {
            this._row = row;
            // For the None group the three cells are treated as independent and nothing is
            // recalculated.
            if (igrouptype == (int)IGroup.None)
            {
                return;
            }
            else if (igrouptype == (int)IGroup.Fixed)
            {
                if (fnum != UFNull.DecimalValue)
                {
                    SetQuantity();
                    return;
                }
            }
            else if (option.iFloatRateRule == (int)RepectiveType.ByQuantityFirst)
            {
                if (fquantity != UFNull.DecimalValue)
                {
                    SetNum();
                    return;
                }
                if (fnum != UFNull.DecimalValue && fchangrate != UFNull.DecimalValue)
                {
                    SetQuantity();
                    return;
                }
            }
            else
            {
                if (fnum != UFNull.DecimalValue)
                {
                    SetQuantity();
                    return;
                }
                if (fquantity != UFNull.DecimalValue && fchangrate != UFNull.DecimalValue)
                {
                    SetNum();
                    return;
                }
            }
        }

        /// <summary>
        /// Quantity edited. A Fixed group keeps the rate and derives num, or clears num when no
        /// rate is set. Under ByQuantityFirst, a present rate is kept and num derived, otherwise
        /// the rate is derived from quantity and num. The other rule re-derives the rate whenever
        /// num exists. Example: quantity 36 and num 3 give rate 12.
        /// </summary>
        public void CalculateByQuantity(int row, object v)
        {
            this._row = row;
            if (igrouptype == (int)IGroup.None)
            {
                return;
            }
            else if (igrouptype == (int)IGroup.Fixed)
            {
                if (fchangrate != UFNull.DecimalValue)
                {
                    SetNum();
                    return;
                }
                else
                {
                    // Without a rate a Fixed group cannot derive num, so num is cleared rather
                    // than left holding an old value.
                    fnum = UFNull.DecimalValue;
                    return;
                }
            }
            else if (option.iFloatRateRule == (int)RepectiveType.ByQuantityFirst)
            {
                if (fchangrate != UFNull.DecimalValue)
                {
                    SetNum();
                    return;
                }
                if (fnum != UFNull.DecimalValue)
                {
                    SetFChangrate();
                    return;
                }
            }
            else
            {
                if (fnum != UFNull.DecimalValue)
                {
                    SetFChangrate();
                    return;
                }
                if (fchangrate != UFNull.DecimalValue && fquantity != UFNull.DecimalValue)
                {
                    SetNum();
                    return;
                }
            }
        }

        /// <summary>
        /// Num edited, the mirror of CalculateByQuantity. A Fixed group derives quantity from the
        /// rate or clears it. ByQuantityFirst keeps an existing quantity and re-derives the rate.
        /// The other rule keeps an existing rate and recomputes quantity, and otherwise re-derives
        /// the rate from quantity.
        /// </summary>
        public void CalculateByNum(int row, object v)
        {
            this._row = row;
            if (igrouptype == (int)IGroup.None)
            {
                return;
            }
            else if (igrouptype == (int)IGroup.Fixed)
            {
                if (fchangrate != UFNull.DecimalValue)
                {
                    SetQuantity();
                    return;
                }
                else
                {
                    fquantity = UFNull.DecimalValue;
                    return;
                }
            }
            else if (option.iFloatRateRule == (int)RepectiveType.ByQuantityFirst)
            {
                if (fquantity != UFNull.DecimalValue)
                {
                    SetFChangrate();
                    return;
                }
                else
                {
                    // With no quantity, quantity is derived from rate and num, as in
                    // ComUnitConvertion; with no rate it stays empty.
                    SetQuantity();
                    return;
                }
            }
            else
            {
                if (fchangrate != UFNull.DecimalValue)
                {
                    SetQuantity();
                    return;
                }
                if (fquantity != UFNull.DecimalValue)
                {
                    SetFChangrate();
                    return;
                }
            }
        }

        /// <summary>
        /// quantity = num × rate, passing iQtyDec to Formula as the precision. Example: num 2.5 and
        /// rate 4 give 10. Either input empty clears quantity.
        /// </summary>
        private void SetQuantity()
        {
            if (fchangrate == UFNull.DecimalValue || fnum == UFNull.DecimalValue)
            {
                fquantity = UFNull.DecimalValue;
                return;
            }
            this.fquantity = Formula.DecimalMultiply(fnum, fchangrate, option.dataPrecisionOpt.iQtyDec);
        }

        /// <summary>
        /// num = quantity ÷ rate, passing iNumDec as the precision. Example: quantity 10 and rate 4
        /// give 2.5. Either input empty clears num.
        /// </summary>
        private void SetNum()
        {

            if (fchangrate == UFNull.DecimalValue || fquantity == UFNull.DecimalValue)
            {
                fnum = UFNull.DecimalValue;
                return;
            }
            this.fnum = Formula.DecimalDivide(fquantity, fchangrate, option.dataPrecisionOpt.iNumDec);
        }

        /// <summary>
        /// rate = quantity ÷ num, passing iRateDec as the precision. Example: quantity 10 and num 4
        /// give 2.5. Either input empty clears the rate.
        /// </summary>
        private void SetFChangrate()
        {

            if (fquantity == UFNull.DecimalValue || fnum == UFNull.DecimalValue)
            {
                fchangrate = UFNull.DecimalValue;
                return;
            }
            this.fchangrate = Formula.DecimalDivide(fquantity, fnum, option.dataPrecisionOpt.iRateDec);
        }

        /// <summary>
        /// true maps to CanModify and false to Readonly, applied to the named cell of the current
        /// _row.
        /// </summary>
        private void SetEditState(string fieldname, bool bflag)
        {
            CellEditState s = bflag ? CellEditState.CanModify : CellEditState.Readonly;
            _dt.PrimaryView[_row].SetCellEditState(fieldname, s);
        }
    }
}
