/*
 * Keeps the fee control type on the first header row in step with the fee control flag: when
 * ifarecontrolid is empty or 0 the type cell is read-only, otherwise it is required.
 * FareControlChanged applies this after the flag is edited and also clears the type id and name,
 * while GetCellEditState, called through ICellEditState, reapplies the rule without clearing and
 * reports the resulting state. Every property reads and writes row 0 of the header's primary view,
 * with UFNull.IntValue standing for DBNull.
 */
using System;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Rule
{
    public class FareControl : ICellEditState
    {
        CalledContext _calledcontext;
        UFDataTable _header;
        public FareControl(UFDataTable header, CalledContext calledcontext)
        {
            _header = header;
            _calledcontext = calledcontext;

        }
        const string _ifarecontrolid = "ifarecontrolid";
        /// <summary>
        /// The setter writes only when the stored value differs, so setting the current value
        /// leaves the cell untouched; UFNull.IntValue clears the cell to DBNull.
        /// </summary>
        int ifarecontrolid
        {
            get
            {
                if (_header.PrimaryView[0][_ifarecontrolid] == DBNull.Value)
                    return UFNull.IntValue;

                return int.Parse(_header.PrimaryView[0][_ifarecontrolid].ToString());
            }
            set
            {
                if (value == UFNull.IntValue)
                {
                    if (_header.PrimaryView[0][_ifarecontrolid] != DBNull.Value)
                    {
                        _header.PrimaryView[0][_ifarecontrolid] = DBNull.Value;
                    }
                }
                else if (_header.PrimaryView[0][_ifarecontrolid] is DBNull ||
                    int.Parse(_header.PrimaryView[0][_ifarecontrolid].ToString()) != value)
                {
                    _header.PrimaryView[0][_ifarecontrolid] = value;
                }
            }
        }
        const string _bfarecontrol = "bfarecontrol";
        string bfarecontrol
        {
            get
            {
                return _header.PrimaryView[0][_bfarecontrol].ToString();
            }
            set
            {
                if (_header.PrimaryView[0][_bfarecontrol] is DBNull ||
                    _header.PrimaryView[0][_bfarecontrol].ToString() != value)
                {
                    _header.PrimaryView[0][_bfarecontrol] = value;
                }
            }
        }
        const string _ifarecontroltypeid = "ifarecontroltypeid";
        int ifarecontroltypeid
        {
            get
            {
                if (_header.PrimaryView[0][_ifarecontroltypeid] == DBNull.Value)
                    return UFNull.IntValue;

                return int.Parse(_header.PrimaryView[0][_ifarecontroltypeid].ToString());
            }
            set
            {
                if (value == UFNull.IntValue)
                {
                    if (_header.PrimaryView[0][_ifarecontroltypeid] != DBNull.Value)
                    {
                        _header.PrimaryView[0][_ifarecontroltypeid] = DBNull.Value;
                    }
                }
                else if (_header.PrimaryView[0][_ifarecontroltypeid] is DBNull ||
                    int.Parse(_header.PrimaryView[0][_ifarecontroltypeid].ToString()) != value)
                {
                    _header.PrimaryView[0][_ifarecontroltypeid] = value;
                }
            }
        }
        const string _cfarecontroltype = "cfarecontroltype";
        string cfarecontroltype
        {
            get
            {
                return _header.PrimaryView[0][_cfarecontroltype].ToString();
            }
            set
            {
                // A DBNull cell is always overwritten, so setting string.Empty on an empty cell
                // stores an empty string rather than DBNull.
                if (_header.PrimaryView[0][_cfarecontroltype] is DBNull ||
                    _header.PrimaryView[0][_cfarecontroltype].ToString() != value)
                {
                    _header.PrimaryView[0][_cfarecontroltype] = value;
                }
            }
        }

        /// <summary>
        /// 费用控制发生变化
        /// </summary>
        public void FareControlChanged()
        {
            // Passing true clears the type when fee control is off, which the GetCellEditState
            // path does not do.
            SetControlType(true);
        }

        public void GetCellEditState(int row, string columnname, ref CellEditState state)
        {
            // Only the type column is handled; other columns keep the state the caller passed in.
            // The rule is reapplied to the row before reading back, so the reported state follows
            // the current flag.
            if (columnname == _cfarecontroltype)
            {
                SetControlType(false);
                state = _header.PrimaryView[0].GetCellEditState(columnname);
            }
        }


        /// <summary>
        /// 根据费用控制设置费用控制类型的编辑状态
        /// </summary>
        private void SetControlType(bool bmodify)
        {
            // No value or 0 counts as fee control off. In that case the type is read-only;
            // otherwise it is required.
            if (ifarecontrolid == UFNull.IntValue || ifarecontrolid == 0)
            {
                //如果编辑，则需要清空值否则不管
                if (bmodify)
                {
                    // Clears both the type id and its display name so no type stays set while fee
                    // control is off.
                    ifarecontroltypeid = UFNull.IntValue;
                    cfarecontroltype = string.Empty;
                }
                // The state is stored on the row itself, which is where GetCellEditState reads it
                // back.
                _header.PrimaryView[0].SetCellEditState(_cfarecontroltype, CellEditState.Readonly);
            }
            else
            {
                _header.PrimaryView[0].SetCellEditState(_cfarecontroltype, CellEditState.Required);
            }
        }
    }
}
