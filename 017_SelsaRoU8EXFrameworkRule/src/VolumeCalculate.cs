/*
 * Keeps the dimension and volume columns of a detail row consistent after one of them is edited.
 * Length, width and height give fvolume, and the volume product times fpackqty gives cvolumes.
 * VolumeCalculation stores the row index in _row and hands the edit to Calculate. Each typed
 * property then reads and writes that row through Row, so the index must be set before any
 * property is used. Empty input clears the edited column and its dependents to zero. Other input
 * is parsed, and the dependents are recomputed through Formula.DecimalMultiply with the
 * package-parameter precision from the system options.
 */
using System;

using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;
using System.Data;
using SelsaRo.U8.EX.Framework.SystemInfo;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// One instance is bound to one detail table, and the current row is instance state, so
    /// overlapping calls on one instance would share _row.
    /// </summary>
    public class VolumeCalculate : ICellEditState
    {
        /// <summary>
        /// VolumeCalculation and Calculate switch on these exact strings, so any other column name
        /// is ignored.
        /// </summary>
        const string _flength = "flength";
        const string _fwidth = "fwidth";
        const string _fheight = "fheight";
        const string _fvolume = "fvolume";
        const string _cvolumes = "cvolumes";
        const string _fpackqty = "fpackqty";

        private UFDataTable _detail;
        private CalledContext _calledcontext;
        private int _row;
        private UFDataRow dr;

        public VolumeCalculate(UFDataTable detail, CalledContext calledcontext)
        {
            _detail = detail;
            _calledcontext = calledcontext;
        }

        /// <summary>
        /// Read on each calculation to supply iPackParameterDgt, the precision passed to
        /// Formula.DecimalMultiply.
        /// </summary>
        private SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.SysOption option
        {
            get { return SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(_calledcontext); }
        }

        private UFDataRow Row
        {
            get
            {
                // The row is resolved through PrimaryView by _row on every access, so a property
                // read after _row changes reaches the new row.
                dr = _detail.PrimaryView[_row].Row;
                return dr;
            }
        }

        #region 根据ITEM获取UFDataRow里的记录
        /// <summary>
        /// Each typed property maps a DBNull or empty cell to UFNull.DecimalValue and back. The
        /// setter writes only when the value differs: setting 2.50 over a stored 2.5 writes
        /// nothing, because the decimals compare equal.
        /// </summary>
        private decimal flength
        {
            get
            {
                if (Row[_flength] == DBNull.Value || Row[_flength].ToString() == "")
                    return UFNull.DecimalValue;
                return decimal.Parse(Row[_flength].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_flength] != DBNull.Value)
                        Row[_flength] = DBNull.Value;
                }
                else if (Row[_flength] is DBNull || Row[_flength].ToString() == "" || decimal.Parse(Row[_flength].ToString()) != value)
                {
                    Row[_flength] = value;
                }
            }
        }
        private decimal fwidth
        {
            get
            {
                if (Row[_fwidth] == DBNull.Value || Row[_fwidth].ToString() == "")
                    return UFNull.DecimalValue;
                return decimal.Parse(Row[_fwidth].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fwidth] != DBNull.Value)
                        Row[_fwidth] = DBNull.Value;
                }
                else if (Row[_fwidth] is DBNull || Row[_fwidth].ToString() == "" || decimal.Parse(Row[_fwidth].ToString()) != value)
                {
                    Row[_fwidth] = value;
                }
            }
        }
        private decimal fheight
        {
            get
            {
                if (Row[_fheight] == DBNull.Value || Row[_fheight].ToString() == "")
                    return UFNull.DecimalValue;
                return decimal.Parse(Row[_fheight].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fheight] != DBNull.Value)
                        Row[_fheight] = DBNull.Value;
                }
                else if (Row[_fheight] is DBNull || Row[_fheight].ToString() == "" || decimal.Parse(Row[_fheight].ToString()) != value)
                {
                    Row[_fheight] = value;
                }
            }
        }
        private decimal fvolume
        {
            get
            {
                if (Row[_fvolume] == DBNull.Value || Row[_fvolume].ToString() == "")
                    return UFNull.DecimalValue;
                return decimal.Parse(Row[_fvolume].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fvolume] != DBNull.Value)
                        Row[_fvolume] = DBNull.Value;
                }
                else if (Row[_fvolume] is DBNull || Row[_fvolume].ToString() == "" || decimal.Parse(Row[_fvolume].ToString()) != value)
                {
                    Row[_fvolume] = value;
                }
            }
        }
        private decimal cvolumes
        {
            get
            {
                if (Row[_cvolumes] == DBNull.Value || Row[_cvolumes].ToString() == "")
                    return UFNull.DecimalValue;
                return decimal.Parse(Row[_cvolumes].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_cvolumes] != DBNull.Value)
                        Row[_cvolumes] = DBNull.Value;
                }
                else if (Row[_cvolumes] is DBNull || Row[_cvolumes].ToString() == "" || decimal.Parse(Row[_cvolumes].ToString()) != value)
                {
                    Row[_cvolumes] = value;
                }
            }
        }
        private decimal fpackqty
        {
            get
            {
                if (Row[_fpackqty] == DBNull.Value || Row[_fpackqty].ToString() == "")
                    return UFNull.DecimalValue;
                return decimal.Parse(Row[_fpackqty].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (Row[_fpackqty] != DBNull.Value)
                        Row[_fpackqty] = DBNull.Value;
                }
                else if (Row[_fpackqty] is DBNull || Row[_fpackqty].ToString() == "" || decimal.Parse(Row[_fpackqty].ToString()) != value)
                {
                    Row[_fpackqty] = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// 计算体积
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="propertyname">列</param>
        /// <param name="v">值</param>
        public void VolumeCalculation(int row, string propertyname, object v)
        {
            // This must be stored before Calculate runs, because every property takes its row
            // index from it.
            _row = row;
            switch (propertyname)
            {
                case _flength:
                    Calculate(v, propertyname);
                    break;
                case _fwidth:
                    Calculate(v, propertyname);
                    break;
                case _fheight:
                    Calculate(v, propertyname);
                    break;
                case _fvolume:
                    Calculate(v, propertyname);
                    break;
                case _cvolumes:
                    Calculate(v, propertyname);
                    break;
                case _fpackqty:
                    Calculate(v, propertyname);
                    break;
                // Any other column returns without touching the row.
                default:
                    return;
            }
        }

        /// <summary>
        /// Turns the UFNull marker into 0, so a missing factor gives a zero product instead of
        /// entering the arithmetic.
        /// </summary>
        private static decimal OrZero(decimal value)
        {
            return value == UFNull.DecimalValue ? 0 : value;
        }

        private void Calculate(object v, string propertyname)
        {
            // Null or empty input resets the edited column and everything derived from it to 0. A
            // dimension resets fvolume and cvolumes, fvolume or fpackqty resets cvolumes, and
            // cvolumes resets only itself.
            if (v == null || v.ToString() == string.Empty)
            {
                switch (propertyname)
                {
                        
                    case _flength:
                        flength = 0;
                        fvolume = 0;
                        cvolumes = 0;
                        break;
                    case _fwidth:
                        fwidth = 0;
                        fvolume = 0;
                        cvolumes = 0;
                        break;
                    case _fheight:
                        fheight = 0;
                        fvolume = 0;
                        cvolumes = 0;
                        break;
                    case _fvolume:
                        fvolume = 0;
                        cvolumes = 0;
                        break;
                    case _fpackqty:
                        fpackqty = 0;
                        cvolumes = 0;
                        break;
                    case _cvolumes:
                        cvolumes = 0;
                        break;
                }
            }
            else
            {
                // A value that is not a decimal makes decimal.Parse throw before anything is
                // written. A non-empty cvolumes value matches no case here, so the row is left as
                // it was.
                switch (propertyname)
                {
                    case _flength:
                        // The length branch wraps height, width and fpackqty in OrZero. For
                        // example, length 2, height 3, width 0.5 and fpackqty 10 give fvolume 3
                        // and cvolumes 30, each passed with the iPackParameterDgt precision.
                        flength = decimal.Parse(v.ToString());
                        //长X高X宽
                        fvolume = Formula.DecimalMultiply(flength * OrZero(fheight), OrZero(fwidth), option.dataPrecisionOpt.iPackParameterDgt);
                        //长X高X宽*箱数
                        cvolumes = Formula.DecimalMultiply(flength * OrZero(fheight) * OrZero(fwidth), OrZero(fpackqty), option.dataPrecisionOpt.iPackParameterDgt);
                        break;
                    case _fwidth:
                        fwidth = decimal.Parse(v.ToString());
                        //长X高X宽
                        fvolume = Formula.DecimalMultiply(flength * fheight, fwidth, option.dataPrecisionOpt.iPackParameterDgt);
                        // cvolumes is recomputed from the three dimensions and fpackqty, not from
                        // the fvolume just written.
                        cvolumes = Formula.DecimalMultiply(flength * fheight * fwidth, fpackqty, option.dataPrecisionOpt.iPackParameterDgt);
                        break;
                    case _fheight:
                        fheight = decimal.Parse(v.ToString());
                        //长X高X宽
                        fvolume = Formula.DecimalMultiply(flength * fheight, fwidth, option.dataPrecisionOpt.iPackParameterDgt);
                        cvolumes = Formula.DecimalMultiply(flength * fheight * fwidth, fpackqty, option.dataPrecisionOpt.iPackParameterDgt);
                        break;
                    case _fvolume:
                        fvolume = decimal.Parse(v.ToString());
                        //长X高X宽*箱数
                        cvolumes = Formula.DecimalMultiply(fvolume, fpackqty, option.dataPrecisionOpt.iPackParameterDgt);
                        break;
                    case _fpackqty:
                        fpackqty = decimal.Parse(v.ToString());
                        //长X高X宽*箱数
                        cvolumes = Formula.DecimalMultiply(fvolume, fpackqty, option.dataPrecisionOpt.iPackParameterDgt);
                        break;
                }
            }
        }

        /// <summary>
        /// 获取列编辑状态
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="columnname">列</param>
        /// <param name="state">编辑状态</param>
        public void GetCellEditState(int row, string columnname, ref CellEditState state)
        {

        }

    }
}
