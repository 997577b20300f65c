/*
 * Keeps dependent numeric columns of one UFDataRow in step with fpackqty: fgweight/fgweights,
 * fnweight/fnweights and fvolume/cvolumes. PackParameterChanged is the entry point. After a column
 * edit it picks the Calculate method that recomputes the partner column, reading and writing
 * through typed decimal properties. Those properties map database null to the UFNull.DecimalValue
 * sentinel and back, and write only when the stored number differs. Precision comes from the
 * options of the CalledContext given to the constructor.
 */
using System;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 包装计量
    /// </summary>
    public class PackParameter
    {
        /// <summary>
        /// Every property below reads from and writes to this row.
        /// </summary>
        private UFDataRow _row;
        private SelsaRo.U8.Framework.LoginContext.CalledContext _calledcontext;
        /// <summary>
        /// These names also serve as the case labels in PackParameterChanged, so the columnname
        /// passed in must match them exactly, including case.
        /// </summary>
        private const string _fpackqty = "fpackqty";
        private const string _fgweight = "fgweight";
        private const string _fgweights = "fgweights";
        private const string _fnweight = "fnweight";
        private const string _fnweights = "fnweights";
        private const string _fvolume = "fvolume";
        private const string _cvolumes = "cvolumes";
        /// <summary>
        /// Each access does a new OptionRepManager lookup; nothing is cached on this instance.
        /// </summary>
        private SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.SysOption option
        {
            get
            {
                return SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(_calledcontext);
            }
        }
        private decimal fpackqty
        {
            get
            {
                // Database null reads as the sentinel. Any other content is parsed from its text,
                // so non-numeric text makes decimal.Parse throw.
                if (_row[_fpackqty] == DBNull.Value)
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                return decimal.Parse(_row[_fpackqty].ToString());
            }
            set
            {
                // Assigning the sentinel clears the column to DBNull. Any other value is written
                // only when the column is null or holds a different number, so assigning the same
                // value again leaves the row untouched.
                if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                {
                    if (_row[_fpackqty] != DBNull.Value)
                        _row[_fpackqty] = DBNull.Value;
                }
                else if ((_row[_fpackqty] is DBNull) || decimal.Parse(_row[_fpackqty].ToString()) != value)
                    _row[_fpackqty] = value;
            }
        }
        /// <summary>
        /// Same null mapping and change-only write as fpackqty. The following decimal properties
        /// repeat this pattern for their own columns.
        /// </summary>
        private decimal fgweight
        {
            get
            {
                if (_row[_fgweight] == DBNull.Value)
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                return decimal.Parse(_row[_fgweight].ToString());
            }
            set
            {
                if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                {
                    if (_row[_fgweight] != DBNull.Value)
                        _row[_fgweight] = DBNull.Value;
                }
                else if ((_row[_fgweight] is DBNull) || decimal.Parse(_row[_fgweight].ToString()) != value)
                    _row[_fgweight] = value;
            }
        }
        private decimal fgweights
        {
            get
            {
                if (_row[_fgweights] == DBNull.Value)
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                return decimal.Parse(_row[_fgweights].ToString());
            }
            set
            {
                if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                {
                    if (_row[_fgweights] != DBNull.Value)
                        _row[_fgweights] = DBNull.Value;
                }
                else if ((_row[_fgweights] is DBNull) || decimal.Parse(_row[_fgweights].ToString()) != value)
                    _row[_fgweights] = value;
            }
        }
        private decimal fnweight
        {
            get
            {
                if (_row[_fnweight] == DBNull.Value)
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                return decimal.Parse(_row[_fnweight].ToString());
            }
            set
            {
                if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                {
                    if (_row[_fnweight] != DBNull.Value)
                        _row[_fnweight] = DBNull.Value;
                }
                else if ((_row[_fnweight] is DBNull) || decimal.Parse(_row[_fnweight].ToString()) != value)
                    _row[_fnweight] = value;
            }
        }
        private decimal fnweights
        {
            get
            {
                if (_row[_fnweights] == DBNull.Value)
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                return decimal.Parse(_row[_fnweights].ToString());
            }
            set
            {
                if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                {
                    if (_row[_fnweights] != DBNull.Value)
                        _row[_fnweights] = DBNull.Value;
                }
                else if ((_row[_fnweights] is DBNull) || decimal.Parse(_row[_fnweights].ToString()) != value)
                    _row[_fnweights] = value;
            }
        }
        private decimal fvolume
        {
            get
            {
                if (_row[_fvolume] == DBNull.Value)
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                return decimal.Parse(_row[_fvolume].ToString());
            }
            set
            {
                if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                {
                    if (_row[_fvolume] != DBNull.Value)
                        _row[_fvolume] = DBNull.Value;
                }
                else if ((_row[_fvolume] is DBNull) || decimal.Parse(_row[_fvolume].ToString()) != value)
                    _row[_fvolume] = value;
            }
        }
        private decimal cvolumes
        {
            get
            {
                if (_row[_cvolumes] == DBNull.Value)
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                return decimal.Parse(_row[_cvolumes].ToString());
            }
            set
            {
                // This setter also overwrites a column whose text is empty before trying
                // decimal.Parse, so an empty string is replaced instead of being parsed.
                if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                {
                    if (_row[_cvolumes] != DBNull.Value)
                        _row[_cvolumes] = DBNull.Value;
                }
                else if ((_row[_cvolumes] is DBNull) || _row[_cvolumes].ToString() == string.Empty || decimal.Parse(_row[_cvolumes].ToString()) != value)
                    _row[_cvolumes] = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="row"></param>
        /// <param name="calledcontext"></param>
        public PackParameter(UFDataRow row,CalledContext calledcontext)
        {
            _row = row;
            _calledcontext = calledcontext;
        }
        /// <summary>
        /// 变更事件的处理
        /// </summary>
        /// <param name="columnname"></param>
        /// <param name="v"></param>
        public void PackParameterChanged(string columnname,object v)
        {
            // Any other column name, including fvolume and cvolumes, leaves the row unchanged.
            switch (columnname)
            {
                // A new fpackqty recomputes both totals from the row's current values. v is not
                // read on this path, so the edited value must already be stored in the row before
                // the call.
                case _fpackqty:
                    {
                        this.CalculateGFreight(columnname, v);
                        this.CalculateNFreight(columnname, v);
                        break;
                    }
                case _fgweight:
                    {
                        CalculateGFreight(columnname,v);
                        break;
                    }
                case _fnweight:
                    {
                        CalculateNFreight(columnname, v);
                        break;
                    }
                // Editing a total works the other way: v is stored as the total and the partner
                // column is then recomputed from it.
                case _fgweights:
                    CalculateGFreights(columnname,v);
                    break;
                case _fnweights:
                    CalculateNFreights(columnname, v);
                    break;
            }
        }
        private void CalculateGFreight(string columnname,object v)
        {
            // Passes fpackqty and fgweight to Formula.DecimalMultiply with iPackParameterDgt as
            // its precision. A null column arrives there as the sentinel value.
            fgweights = Formula.DecimalMultiply(fpackqty, fgweight, this.option.dataPrecisionOpt.iPackParameterDgt);
        }
        private void CalculateNFreight(string columnname, object v)
        {
            fnweights = Formula.DecimalMultiply(fpackqty, fnweight, this.option.dataPrecisionOpt.iPackParameterDgt);
        }
        private void CalculateGFreights(string columnname,object v)
        {
            // Null or whitespace input clears the total to database null. Other text must parse as
            // a decimal, or decimal.Parse throws before anything is written.
            if (v==null || v.ToString().Trim().Length == 0)
            { fgweights = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;}
            else
                fgweights = decimal.Parse(v.ToString());
            // Runs after the total is stored, so Formula.DecimalDivide gets the new total together
            // with the row's fpackqty.
            fgweight = Formula.DecimalDivide(fgweights, fpackqty, option.dataPrecisionOpt.iPackParameterDgt);
        }
        private void CalculateNFreights(string columnname, object v)
        {
            // Same sequence for the net pair: store or clear fnweights from v, then derive
            // fnweight from it and fpackqty.
            if (v==null || v.ToString().Trim().Length == 0)
            { fnweights = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;}
            else
                fnweights = decimal.Parse(v.ToString());
            fnweight = Formula.DecimalDivide(fnweights, fpackqty, option.dataPrecisionOpt.iPackParameterDgt);
        }
        private void CalculateVolume(string columnname,object v)
        {
            // Passes fpackqty and fvolume to Formula.DecimalMultiply with the same precision
            // option as the weights.
            cvolumes = Formula.DecimalMultiply(fpackqty, fvolume, option.dataPrecisionOpt.iPackParameterDgt);
        }
    }
}
