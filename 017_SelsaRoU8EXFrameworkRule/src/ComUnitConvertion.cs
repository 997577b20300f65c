/*
 * Keeps a row's fquantity, fnum and fchangrate consistent when one of them is edited, and mirrors
 * the result into fpackqty when the table has that column. Calculate, guarded by a static re-entry
 * counter, sets the current row and dispatches on the edited column. The chosen handler reads the
 * row's igrouptype and, outside the None and Fixed groups, the option iFloatRateRule, then
 * recomputes one cell through SetQuantity, SetNum or SetFChangrate. After the dispatch, for any
 * column name, SetPackQty copies quantity or num into fpackqty depending on the group type. Every
 * property works on the row held in _row, so a handler must set it first.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.DataModel;
namespace SelsaRo.U8.EX.Framework.Rule
{
    public class ComUnitConvertion
    {
        #region attributes
        /// <summary>
        /// Column names on the row; fquantity, fnum and fchangrate are also the propertyName values
        /// Calculate recognises, and fpackqty is written only when the table has that column.
        /// </summary>
        private const string _igrouptype = "igrouptype";
        private const string _cinvcode = "cinvcode";
        private const string _fquantity = "fquantity";
        private const string _fnum = "fnum";
        private const string _fchangrate = "fchangrate";
        private const string _fpackqty = "fpackqty";
        #endregion

        #region member

        /// <summary>
        /// Shared by all instances and also checked by ComSTUnitConvertion.Calculate; a non-zero
        /// value means a calculation is under way and nested Calculate calls are ignored.
        /// </summary>
        public static int MutixCount = 0;
        /// <summary>
        /// Index into _dt.PrimaryView used by every property; set by each CalculateBy method and by
        /// the default case in Calculate.
        /// </summary>
        private int _row;
        private UFDataTable _dt;
        private CalledContext _calledcontext;
        #endregion

        #region constructor
        /// <summary>
        /// 实例化
        /// </summary>
        /// <param name="dt">执行行的DataTable,只能是主表或是子表视图,而不能是To行再转换一次</param>
        /// <param name="calledcontext">上下文</param>
        public ComUnitConvertion(UFDataTable dt, CalledContext calledcontext)
        {
            this._dt = dt;
            this._calledcontext = calledcontext;
        }
        #endregion

        #region properties
        /// <summary>
        /// 采购系统属性
        /// </summary>
        private SysOption option
        {
            // Resolved through OptionRepManager on every access, not cached here.
            get
            {
                return OptionRepManager.Option(_calledcontext);
            }
        }

        /// <summary>
        /// 这个存货的计量单位组类别
        /// </summary>
        private int igrouptype
        {
            get
            {
                // An empty group type reads as 0 and is compared as such.
                if (System.DBNull.Value == this._dt.PrimaryView[_row].Row[_igrouptype])
                {
                    return 0;
                }
                return int.Parse(this._dt.PrimaryView[_row].Row[_igrouptype].ToString());
            }
        }

        /// <summary>
        /// 存货编码
        /// </summary>
        private string cinvcode
        {
            get
            {
                return this._dt.PrimaryView[_row].Row[_cinvcode].ToString();
            }
        }

        /// <summary>
        /// 主数量
        /// </summary>
        private decimal fquantity
        {
            get
            {
                // DBNull reads as the UFNull.DecimalValue sentinel, which the calculation methods
                // treat as no value.
                if (this._dt.PrimaryView[_row].Row[_fquantity] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                return decimal.Parse(this._dt.PrimaryView[_row].Row[_fquantity].ToString());
            }
            set
            {
                // Writing the sentinel clears the cell to DBNull. A real number is written only
                // when the cell is empty or holds a different value, so an equal value leaves the
                // cell as is.
                if (value == UFNull.DecimalValue)
                {
                    if (_dt.PrimaryView[_row][_fquantity] != System.DBNull.Value)
                    {
                        _dt.PrimaryView[_row][_fquantity] = System.DBNull.Value;
                    }
                    
                }
                else if (_dt.PrimaryView[_row][_fquantity] is System.DBNull || decimal.Parse(_dt.PrimaryView[_row][_fquantity].ToString()) != value)
                {
                    _dt.PrimaryView[_row][_fquantity] = value;
                }
            }
        }

        /// <summary>
        /// 辅数量
        /// </summary>
        private decimal fnum
        {
            get
            {
                // Same sentinel mapping as fquantity, over the fnum column.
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
        /// 换算率
        /// </summary>
        private decimal fchangrate
        {
            get
            {
                // Same sentinel mapping as fquantity, over the fchangrate column.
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

        /// <summary>
        /// 件数
        /// </summary>
        private decimal fpackqty
        {
            // Read and written only through SetPackQty, which first checks that the table has the
            // column.
            get
            {
                if (this._dt.PrimaryView[_row].Row[_fpackqty] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                return decimal.Parse(this._dt.PrimaryView[_row].Row[_fpackqty].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (_dt.PrimaryView[_row][_fpackqty] != System.DBNull.Value)
                    {
                        _dt.PrimaryView[_row][_fpackqty] = System.DBNull.Value;
                    }
                }
                else if (_dt.PrimaryView[_row][_fpackqty] is System.DBNull || decimal.Parse(_dt.PrimaryView[_row][_fpackqty].ToString()) != value)
                {
                    _dt.PrimaryView[_row][_fpackqty] = value;
                }
            }
        }
        #endregion

        #region method
        /// <summary>
        /// 调用入口
        /// </summary>
        /// <param name="row">行号</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="v">新值</param>
        public void Calculate(int row, string propertyName, object v)
        {
            // Returns at once while any calculation in this class or in ComSTUnitConvertion is
            // running.
            if (MutixCount > 0)
            {
                return;
            }

            MutixCount++;

            try
            {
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
                        // An unrecognised column still sets the row, so the SetPackQty call below
                        // reads and writes the right row.
                        this._row = row;
                        break;
                }
                // Runs after every handler, so fpackqty follows the final quantity or num even
                // when the handler recalculated nothing.
                SetPackQty();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                // Runs on success and on exception, so a failure does not leave the guard raised
                // and block later edits.
                MutixCount--;
            }
        }

        /// <summary>
        /// Rate edited. A Fixed group recomputes quantity when num is present, else recomputes num
        /// when quantity is present, so one of them follows the new rate. Floating groups follow
        /// iFloatRateRule: ByQuantityFirst keeps quantity and re-derives num, and the other rule
        /// keeps num and re-derives quantity. Example: quantity 36 and a new rate of 12 under
        /// ByQuantityFirst give num 3.
        /// </summary>
        public void CalculateByChangrate(int row, object v)
        {
            this._row = row;
            // For the None group nothing is recalculated here; Calculate still refreshes fpackqty
            // afterwards.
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
                if (fquantity != UFNull.DecimalValue)
                {
                    SetNum();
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
        /// Quantity edited. A Fixed group derives num from the rate and clears num when no rate is
        /// set. Under ByQuantityFirst, a present rate wins and num is derived, otherwise a new rate
        /// comes from quantity and num. Under the other rule, an existing num is kept and the rate
        /// re-derived. Example: quantity 36 with num 3 gives rate 12.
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
                    // This clear does not refresh fpackqty itself; when called through Calculate,
                    // the later SetPackQty call does.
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
        /// Num edited. A Fixed group derives quantity from the rate or clears it. ByQuantityFirst
        /// keeps an existing quantity and re-derives the rate, or else computes quantity when rate
        /// and num exist. The other rule keeps an existing rate and recomputes quantity, or else
        /// re-derives the rate from quantity.
        /// </summary>
        public void CalculateByNum(int row, object v)
        {
            this._row = row;
            // fnum is the edited value, so pack quantity is refreshed before branching; this also
            // covers the None group, which returns without touching other cells.
            this.SetPackQty();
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
                if (fchangrate != UFNull.DecimalValue && fnum != UFNull.DecimalValue)
                {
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
        /// Copies quantity into fpackqty for the None group type and num for every other type, and
        /// does nothing when the table lacks the column. Example: a Fixed-group row with fnum 3
        /// gets fpackqty 3 whatever its quantity is.
        /// </summary>
        private void SetPackQty()
        {
           
            if (igrouptype == (int)IGroup.None)
            {
                if (
                    PriceCalculate.HasField(_dt, _fpackqty))
                {
                    this.fpackqty = this.fquantity;
                    return;
                }
            }
            else
            {
                if (
                    PriceCalculate.HasField(_dt, _fpackqty))
                {
                    this.fpackqty = this.fnum;
                    return;
                }
            }
        }

        /// <summary>
        /// quantity = num × rate, passing iQtyDec as the precision. Example: num 2.5 and rate 4
        /// give 10. Either input empty clears quantity.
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
        /// num = quantity ÷ rate, passing iNumDec as the precision. Example: 36 and 12 give 3. Both
        /// the clearing path and the computing path refresh fpackqty, because fpackqty follows num
        /// for grouped items.
        /// </summary>
        private void SetNum()
        {

            if (fchangrate == UFNull.DecimalValue || fquantity == UFNull.DecimalValue)
            {
                fnum = UFNull.DecimalValue;
                SetPackQty();
                return;
            }
            fnum = Formula.DecimalDivide(fquantity, fchangrate, option.dataPrecisionOpt.iNumDec);
            this.SetPackQty();
        }

        /// <summary>
        /// rate = quantity ÷ num, passing iRateDec as the precision. Example: 10 and 4 give 2.5.
        /// Either input empty clears the rate.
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
        #endregion
    }
}
