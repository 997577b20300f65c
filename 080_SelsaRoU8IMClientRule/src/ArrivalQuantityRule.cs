/*
 * Keeps the quantity columns of one arrival detail row consistent while the user edits them, and
 * decides which of them are editable. Each public handler first binds the shared _detailRow to the
 * edited row, and the row-bound properties then read and write its cells directly, treating DBNull
 * as 0 and storing 0 as DBNull. Main and auxiliary units are converted through Formula at the
 * precisions held in the login options, and the derived values follow real = quantity − refuse and
 * valid = real. After recalculating, CheckQuantityValid throws a business exception when a value
 * leaves its allowed range.
 */
using System;
using System.Data;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Client;
using SelsaRo.U8.IM.Client.Rule.Interfaces;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.IM.Client.Rule
{
    /// <summary>
    /// Implements IGetCellEditState for the arrival detail grid; one instance can serve every row
    /// because each call rebinds _detailRow.
    /// </summary>
    public class ArrivalQuantityRule : SelsaRo.U8.IM.Client.Rule.Interfaces.IGetCellEditState
    {
        private string _objectid;
        private DataTable _header;
        private DataTable _detail;
        /// <summary>
        /// Row that every property below reads and writes; it stays null until a handler or
        /// GetEditStates assigns it, so calling CalculateReal or CalculateRefuse first would fail
        /// on the null row.
        /// </summary>
        private DataRow _detailRow;
        /// <summary>
        /// Supplies iFloatRateRule, which chooses the direction of the refuse conversion in
        /// CalcRefuseQuantityNum.
        /// </summary>
        private SysInfo _option;

        /// <summary>
        /// Only stores the tables and options; no row is read until a handler or GetEditStates sets
        /// _detailRow.
        /// </summary>
        public ArrivalQuantityRule(DataTable header, DataTable detail, string objectId, SysInfo option)
        {
            _header = header;
            _detail = detail;
            _objectid = objectId;
            _option = option;
        }

        #region IGetCellEditState 成员

        /// <summary>
        /// Passes the requested state through unchanged, so this rule never overrides a single-cell
        /// request.
        /// </summary>
        public EditState GetEditState(EditState editState)
        {
            return editState;
        }

        /// <summary>
        /// Builds states for the four refuse/real columns of the row at keyValue.Row. When bgsp is
        /// not "1", the main-unit pair is always editable and the auxiliary pair is editable only
        /// for unit group type 2; when bgsp is "1", all four are read-only.
        /// </summary>
        public EditStateList GetEditStates(FieldInfo keyValue)
        {
            // The index is a position in the view, so it follows the view's current sort and
            // filter rather than the table's row order.
            _detailRow = _detail.DefaultView[keyValue.Row].Row;
            EditStateList esList = new EditStateList();
            if (bGsp)//非标品处理
            {
                esList.Add(new EditState(keyValue.Row, _frefusequantity, EditState.EditStateEnum.ReadOnly));
                esList.Add(new EditState(keyValue.Row, _frefusenum, EditState.EditStateEnum.ReadOnly));
                esList.Add(new EditState(keyValue.Row, _frealquantity, EditState.EditStateEnum.ReadOnly));
                esList.Add(new EditState(keyValue.Row, _frealnum, EditState.EditStateEnum.ReadOnly));
            }
            else//标品需要先判断是哪个单位 
            {
                esList.Add(new EditState(keyValue.Row, _frefusequantity, EditState.EditStateEnum.ReadWrite));
                esList.Add(new EditState(keyValue.Row, _frealquantity, EditState.EditStateEnum.ReadWrite));
                if (igrouptype == 2)            //双数量单位
                {
                    esList.Add(new EditState(keyValue.Row, _frealnum, EditState.EditStateEnum.ReadWrite));
                    esList.Add(new EditState(keyValue.Row, _frefusenum, EditState.EditStateEnum.ReadWrite));
                }
                else
                {
                    // Types 0 and 1 keep the auxiliary fields read-only; for type 1 they are still
                    // derived from the main values by the Real/Refuse handlers.
                    esList.Add(new EditState(keyValue.Row, _frealnum, EditState.EditStateEnum.ReadOnly));
                    esList.Add(new EditState(keyValue.Row, _frefusenum, EditState.EditStateEnum.ReadOnly));
                }
            }

            return esList;
        }

        #endregion
        //标品变非标品事件
        public void BGspChanged(DataRow row)
        {
            // Switching to bgsp = "1" clears all six derived fields, and because the setters store
            // 0 as DBNull the cells become empty; switching back rebuilds real and valid as
            // quantity minus refuse.
            _detailRow = row;
            if (bGsp)
            {
                frefusequantity = 0;
                frefusenum = 0;
                frealquantity = 0;
                frealnum = 0;
                fvalidquantity = 0;
                fvalidnum = 0;
            }
            else
            {
                CalculateReal();
            }
        }
/// <summary>
/// 数量（主数量）变更后触发的事件
/// </summary>
/// <param name="row"></param>
        public void QuantityChanged(DataRow row)
        {
            // Order matters: for group type 2 the refuse pair is first brought in line with the
            // rate, then real and valid are derived from it, and only then are the limits checked,
            // so a failing check throws after the row has already been updated.
            _detailRow = row;
            CalcRefuseQuantityNum();//计算退货数量
            CalculateReal();
            CheckQuantityValid();
        }
        /// <summary>
        /// Same sequence as QuantityChanged; CalcRefuseQuantityNum works from the existing refuse
        /// values, so the new fnum reaches only real num and valid num through CalculateReal.
        /// </summary>
        public void NumChanged(DataRow row)//辅数量改变触发
        {
            _detailRow = row;
            CalcRefuseQuantityNum();//计算退货数量
            CalculateReal();
            CheckQuantityValid();
        }
        /// <summary>
        /// For group type 2 a rate change re-derives one side of the refuse pair; for other types
        /// only CalculateReal and the check run.
        /// </summary>
        public void ChangeRateChanged(DataRow row)//转换率改变触发
        {
            _detailRow = row;
            CalcRefuseQuantityNum();//计算退货数量
            CalculateReal();
            CheckQuantityValid();
        }
        /// <summary>
        /// 计算因转换率变化而变化的字段
        /// </summary>
        private void CalcRefuseQuantityNum()
        {
            // Only group type 2 converts here; for any other type the refuse pair stays as
            // entered.
            if (igrouptype == 2)//双数量
            {
                // With a zero rate no conversion is possible, so the side that would have been
                // computed is cleared instead.
                if (fchangrate == 0)
                {
                    if (_option.iFloatRateRule == 1)
                        frefusenum = 0;
                    else
                        frefusequantity = 0;

                    return;
                }
                // Example with option value 1: refuse quantity 10, rate 3 and 2 numeric decimals
                // give refuse num 3.33. With any other value, refuse num 4 at rate 3 gives refuse
                // quantity 12 at the quantity precision.
                if (_option.iFloatRateRule == 1)//如果是固定，换算退货辅数量
                    frefusenum = Formula.DecimalDivide(frefusequantity, fchangrate, OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iNumDec);
                else//如果是浮动,换算退货主数量
                    frefusequantity = Formula.DecimalMultiply(frefusenum, fchangrate, OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iQtyDec);
            }
        }
        //实收数量/实收辅数量(主数量/辅数量)变更事件
        public void RealQuantityChanged(DataRow row)
        {
            _detailRow = row;
            // For unit group types 1 and 2 the auxiliary real value follows the main one, e.g. 80
            // at rate 4 gives 20; a zero main value clears it, and a zero rate also yields 0
            // because Formula.DecimalDivide returns 0 on division by zero.
            if (igrouptype == 1 || igrouptype == 2)
            {
                if (frealquantity == 0)
                {
                    frealnum = 0;
                }
                else
                {
                    frealnum = Formula.DecimalDivide(frealquantity, fchangrate, OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iNumDec);
                }
            }
            // Refuse is then the remainder of the arrival quantity, e.g. quantity 100 and real 80
            // give refuse 20 and valid 80.
            CalculateRefuse();//计算退货
            CheckQuantityValid();
        }
        //实收数量/实收辅数量(主数量/辅数量)变更事件
        public void RealNumChanged(DataRow row)
        {
            _detailRow = row;
            // Mirror of RealQuantityChanged: the main real value becomes real num times rate, e.g.
            // 20 at rate 4 gives 80, rounded to the quantity precision.
            if (igrouptype == 1 || igrouptype == 2)
            {
                if (frealnum == 0)
                {
                    frealquantity = 0;
                }
                else
                {
                    frealquantity = Formula.DecimalMultiply(frealnum, fchangrate, OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iQtyDec);
                }
            }
            // Refuse is derived from real here and real from refuse in the Refuse handlers, so one
            // call moves only in one direction.
            CalculateRefuse();//计算退货
            CheckQuantityValid();
        }

        //退货数量/退货辅数量(主数量/辅数量)变更事件
        public void RefuseQuantityChanged(DataRow row)
        {
            _detailRow = row;
            // For group types 1 and 2 the auxiliary refuse value is refuse quantity divided by the
            // rate; unlike CalcRefuseQuantityNum, this path does not consult iFloatRateRule.
            if (igrouptype == 1 || igrouptype == 2)
            {
                if (frefusequantity == 0)
                {
                    frefusenum = 0;
                }
                else
                {
                    frefusenum = Formula.DecimalDivide(frefusequantity, fchangrate, OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iNumDec);
                }
            }
            // Real is then recomputed from the new refuse values, e.g. quantity 100 minus refuse
            // 15 gives real 85.
            CalculateReal();//计算实收数量
            CheckQuantityValid();
        }
        //退货数量/退货辅数量(主数量/辅数量)变更事件
        public void RefuseNumChanged(DataRow row)
        {
            _detailRow = row;
            // Rebuilds the main refuse value as refuse num times rate, e.g. 3 at rate 5 gives 15,
            // or clears it when refuse num is 0.
            if (igrouptype == 1 || igrouptype == 2)
            {
                if (frefusenum == 0)
                {
                    frefusequantity = 0;
                }
                else
                {
                    frefusequantity = Formula.DecimalMultiply(frefusenum, fchangrate, OptionRepManager.Option(LoginProductContext.Login.Context).dataPrecisionOpt.iQtyDec);
                }
            }
            CalculateReal();//计算实收数量
            CheckQuantityValid();
        }
        //计算实收
        public void CalculateReal()
        {
            // Skipped for bgsp = "1" rows, whose derived fields BGspChanged clears. Example:
            // quantity 100, refuse 20, num 10 and refuse num 2 give real 80 and real num 8, and
            // these are copied unchanged into the valid fields.
            if (!bGsp)
            {
                frealquantity = fquantity - frefusequantity;
                frealnum = fnum - frefusenum;
                fvalidquantity = frealquantity;
                fvalidnum = frealnum;
            }
        }
         //计算退货
        public void CalculateRefuse()
        {
            // Inverse of CalculateReal: refuse is quantity minus real for both units, and valid
            // again equals real.
            if (!bGsp)
            {
                frefusequantity = fquantity - frealquantity;
                frefusenum = fnum - frealnum;

                fvalidquantity = frealquantity;
                fvalidnum = frealnum;
            }
        }
    
        private void CheckQuantityValid()
        {
            // Checks run in a fixed order and only the first failing one throws, identified by its
            // message key; bgsp = "1" rows are not checked. The auxiliary refuse and real values
            // are only compared with fnum and are never tested below zero.
            if (!bGsp)
            {
                // Example: quantity 100 with refuse 120 fails at this first check.
                if (frefusequantity > fquantity)
                    throw new UFBizException("", "", "SELSARO.U8.IM.Arrival.QuantityNotLessRefusedQuantity");
                if (frefusenum > fnum)
                    throw new UFBizException("", "", "SELSARO.U8.IM.Arrival.NumNotLessRefusedNum");
                if (frealquantity > fquantity)
                    throw new UFBizException("", "", "SELSARO.U8.IM.Arrival.QuantityNotLessRealQuantity");
                if (frealnum > fnum)
                    throw new UFBizException("", "", "SELSARO.U8.IM.Arrival.NumNotLessRealNum");
                if (fquantity < 0)
                    throw new UFBizException("", "", "SELSARO.U8.IM.Arrival.QuantityNotLessZero");
                if (frefusequantity < 0)
                    throw new UFBizException("", "", "SELSARO.U8.IM.Arrival.RefusedQuantityNotLessZero");
                if (frealquantity < 0)
                    throw new UFBizException("", "", "SELSARO.U8.IM.Arrival.RealQuantityNotLessZero");
            }
        }
        
        #region 获得值

        /// <summary>
        /// Reads each quantity column through the version that matches the row state, Current for
        /// added rows and Original for unchanged ones, and writes it back through the setters; rows
        /// in any other state are not touched.
        /// </summary>
        private void SetDetailOldValue()
        {
            DataRow changeRow = _detailRow;
            if (changeRow.RowState == DataRowState.Added)
            {
                frealquantity = GetDecimalValue(changeRow[_frealquantity, DataRowVersion.Current].ToString());
                frealnum = GetDecimalValue(changeRow[_frealnum, DataRowVersion.Current].ToString());
                frefusequantity = GetDecimalValue(changeRow[_frefusequantity, DataRowVersion.Current].ToString());
                frefusenum = GetDecimalValue(changeRow[_frefusenum, DataRowVersion.Current].ToString());
                fquantity = GetDecimalValue(changeRow[_fquantity, DataRowVersion.Current].ToString());
                fnum = GetDecimalValue(changeRow[_fnum, DataRowVersion.Current].ToString());
                fvalidquantity = GetDecimalValue(changeRow[_fvalidquantity, DataRowVersion.Current].ToString());
                fvalidnum = GetDecimalValue(changeRow[_fvalidnum, DataRowVersion.Current].ToString());
            }
            else if (changeRow.RowState == DataRowState.Unchanged)
            {
                frealquantity = GetDecimalValue(changeRow[_frealquantity, DataRowVersion.Original].ToString());
                frealnum = GetDecimalValue(changeRow[_frealnum, DataRowVersion.Original].ToString());
                frefusequantity = GetDecimalValue(changeRow[_frefusequantity, DataRowVersion.Original].ToString());
                frefusenum = GetDecimalValue(changeRow[_frefusenum, DataRowVersion.Original].ToString());
                fquantity = GetDecimalValue(changeRow[_fquantity, DataRowVersion.Original].ToString());
                fnum = GetDecimalValue(changeRow[_fnum, DataRowVersion.Original].ToString());
                fvalidquantity = GetDecimalValue(changeRow[_fvalidquantity, DataRowVersion.Original].ToString());
                fvalidnum = GetDecimalValue(changeRow[_fvalidnum, DataRowVersion.Original].ToString());
            }
        }

        #endregion
        /// <summary>
        /// Empty text counts as 0; DBNull also turns into empty text through ToString. Any other
        /// text is parsed by Convert.ToDecimal under the current culture.
        /// </summary>
        private decimal GetDecimalValue(string sValue)
        {
            if (sValue == string.Empty)
                return 0;
            return Convert.ToDecimal(sValue);
        }

        #region Table字段
        /// <summary>
        /// Column names of the detail table, used as indexers by the row-bound properties below.
        /// </summary>
        protected string _bgsp { get { return "bgsp"; } }
        protected string _fquantity { get { return "fquantity"; } }
        protected string _fnum { get { return "fnum"; } }
        protected string _fchangrate { get { return "fchangrate"; } }
        protected string _igrouptype { get { return "igrouptype"; } }      
        protected string _frealquantity { get { return "frealquantity"; } }
        protected string _frealnum { get { return "frealnum"; } }
        protected string _frefusequantity { get { return "frefusequantity"; } }
        protected string _frefusenum { get { return "frefusenum"; } }
        /// <summary>
        /// 合格品主数量
        /// </summary>
        protected string _fvalidquantity { get { return "fvalidquantity"; } }
        /// <summary>
        /// 合格品辅数量
        /// </summary>
        protected string _fvalidnum { get { return "fvalidnum"; } }

        /// <summary>
        /// 不合格品主数量
        /// </summary>
        protected string _finvalidquantity { get { return "finvalidquantity"; } }        

        /// <summary>
        /// 不合格品辅数量
        /// </summary>
        protected string _finvalidnum { get { return "finvalidnum"; } }


        #endregion

        #region 数据行属性
        /// <summary>
        /// BGsp
        /// </summary>
        protected bool bGsp
        {
            // True only when the cell text is exactly "1"; DBNull and any other value count as a
            // non-bgsp row.
            get { return _detailRow[_bgsp].ToString() == "1" ? true : false; }
        }
        /// <summary>
        /// 主数量
        /// </summary>
        protected decimal fquantity
        {
            get
            {
                // Each decimal getter reads DBNull as 0, so an empty cell and an explicit zero
                // behave the same in every calculation.
                if (_detailRow[_fquantity] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_fquantity]);
            }
            set
            {
                // Zero is stored as DBNull, so derived values that come out as 0 show as empty
                // cells; a cell that is already DBNull is not written again.
                if (value == 0)
                {
                    if (_detailRow[_fquantity] != DBNull.Value)
                        _detailRow[_fquantity] = DBNull.Value;
                    return;
                }
               // A non-zero value is written only when the cell is null or holds a different
               // number, so recalculating an equal value leaves the cell as it was.
               if (_detailRow[_fquantity] is DBNull || Convert.ToDecimal(_detailRow[_fquantity]) != value)
                    _detailRow[_fquantity] = value;
            }
        }
        /// <summary>
        /// 辅数量
        /// </summary>
        protected decimal fnum
        {
            get
            {
                if (_detailRow[_fnum] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_fnum]);
            }
            set
            {
                if (value == 0)
                {
                    if (_detailRow[_fnum] != DBNull.Value)
                        _detailRow[_fnum] = DBNull.Value;
                    return;
                }
               if (_detailRow[_fnum] is DBNull || Convert.ToDecimal(_detailRow[_fnum]) != value)
                    _detailRow[_fnum] = value;
            }
        }
        /// <summary>
        /// 转换率,与数据库一致
        /// </summary>
        protected decimal fchangrate
        {
            get
            {
                // No setter: the rule only reads the rate. A missing rate reads as 0, so the sides
                // converted by division or multiplication come out as 0.
                if (_detailRow[_fchangrate] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_fchangrate]);
            }
        }
        /// <summary>
        /// 计量单位组类型
        /// </summary>
        protected decimal igrouptype
        {
            get
            {
                // The integer group type is widened to the decimal property type; only the values
                // 1 and 2 are tested in the handlers.
                if (_detailRow[_igrouptype] == DBNull.Value)
                    return 0;
                return Convert.ToInt32(_detailRow[_igrouptype]);
            }
        }
        /// <summary>
        /// 实收数量
        /// </summary>
        protected decimal frealquantity
        {
            get
            {
                if (_detailRow[_frealquantity] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_frealquantity]);
            }
            set
            {
                if (value == 0)
                {
                    if (_detailRow[_frealquantity] != DBNull.Value)
                        _detailRow[_frealquantity] = DBNull.Value;
                    return;
                }
               if (_detailRow[_frealquantity] is DBNull || Convert.ToDecimal(_detailRow[_frealquantity]) != value)
                    _detailRow[_frealquantity] = value;
            }
        }
        /// <summary>
        /// 实收辅数量
        /// </summary>
        protected decimal frealnum
        {
            get
            {
                if (_detailRow[_frealnum] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_frealnum]);
            }
            set
            {
                if (value == 0)
                {
                    if (_detailRow[_frealnum] != DBNull.Value)
                        _detailRow[_frealnum] = DBNull.Value;
                    return;
                }
               if (_detailRow[_frealnum] is DBNull || Convert.ToDecimal(_detailRow[_frealnum]) != value)
                    _detailRow[_frealnum] = value;
            }
        }
        /// <summary>
        /// 退货数量
        /// </summary>
        protected decimal frefusequantity
        {
            get
            {
                if (_detailRow[_frefusequantity] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_frefusequantity]);
            }
            set
            {
                if (value == 0)
                {
                    if (_detailRow[_frefusequantity] != DBNull.Value)
                        _detailRow[_frefusequantity] = DBNull.Value;
                    return;
                }
               if (_detailRow[_frefusequantity] is DBNull || Convert.ToDecimal(_detailRow[_frefusequantity]) != value)
                    _detailRow[_frefusequantity] = value;
            }
        }
        /// <summary>
        /// 退货辅数量
        /// </summary>
        protected decimal frefusenum
        {
            get
            {
                if (_detailRow[_frefusenum] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_frefusenum]);
            }
            set
            {
                if (value == 0)
                {
                    if (_detailRow[_frefusenum] != DBNull.Value)
                        _detailRow[_frefusenum] = DBNull.Value;
                    return;
                }
               if (_detailRow[_frefusenum] is DBNull || Convert.ToDecimal(_detailRow[_frefusenum]) != value)
                    _detailRow[_frefusenum] = value;
            }
        }
        /// <summary>
        /// 合格品主数量
        /// </summary>
        protected decimal fvalidquantity
        {
            get
            {
                if (_detailRow[_fvalidquantity] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_fvalidquantity]);
            }
            set
            {
                // Valid amounts are written only by CalculateReal, CalculateRefuse and
                // BGspChanged, each time as a copy of the real amount or as 0.
                if (value == 0)
                {
                    if (_detailRow[_fvalidquantity] != DBNull.Value)
                        _detailRow[_fvalidquantity] = DBNull.Value;
                    return;
                }
               if (_detailRow[_fvalidquantity] is DBNull || Convert.ToDecimal(_detailRow[_fvalidquantity]) != value)
                    _detailRow[_fvalidquantity] = value;
            }
        }
        /// <summary>
        /// 合格品辅数量
        /// </summary>
        protected decimal fvalidnum
        {
            get
            {
                if (_detailRow[_fvalidnum] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_fvalidnum]);
            }
            set
            {
                if (value == 0)
                {
                    if (_detailRow[_fvalidnum] != DBNull.Value)
                        _detailRow[_fvalidnum] = DBNull.Value;
                    return;
                }
               if (_detailRow[_fvalidnum] is DBNull || Convert.ToDecimal(_detailRow[_fvalidnum]) != value)
                    _detailRow[_fvalidnum] = value;
            }
        }
        /// <summary>
        /// 不合格品主数量
        /// </summary>
        protected decimal finvalidquantity
        {
            get
            {
                if (_detailRow[_finvalidquantity] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_finvalidquantity]);
            }
            set
            {
                if (value == 0)
                {
                    if (_detailRow[_finvalidquantity] != DBNull.Value)
                        _detailRow[_finvalidquantity] = DBNull.Value;
                    return;
                }
               if (_detailRow[_finvalidquantity] is DBNull || Convert.ToDecimal(_detailRow[_finvalidquantity]) != value)
                    _detailRow[_finvalidquantity] = value;
            }
        }
        /// <summary>
        /// 不合格品辅数量
        /// </summary>
        protected decimal finvalidnum
        {
            get
            {
                if (_detailRow[_finvalidnum] == DBNull.Value)
                    return 0;
                return Convert.ToDecimal(_detailRow[_finvalidnum]);
            }
            set
            {
                if (value == 0)
                {
                    if (_detailRow[_finvalidnum] != DBNull.Value)
                        _detailRow[_finvalidnum] = DBNull.Value;
                    return;
                }
               if (_detailRow[_finvalidnum] is DBNull || Convert.ToDecimal(_detailRow[_finvalidnum]) != value)
                    _detailRow[_finvalidnum] = value;
            }
        }
        #endregion
    }
}
