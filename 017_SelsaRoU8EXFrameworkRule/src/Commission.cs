/*
 * Computes commission amounts on a header and detail document held in two UFDataTables. After an
 * edit, it keeps each detail row's commission, the row's native-currency copy, and the header's
 * general commission, general rate and totals consistent. Callers report the changed column
 * through ComissionCalculate for header fields or CommissionDetailCalculate for detail fields, and
 * the matching routine recomputes the dependent cells. Amounts are converted with CurrencyExchange
 * at the header exchange rate and computed with precisions from the system options. All row
 * properties read the row chosen by the shared _row index, so every public row routine sets it
 * first. Most row routines end in CalculateSumCommission, which rolls the detail commissions up
 * into the header.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.EX.Framework.Rule
{
	/// <summary>
	/// Holds the header table, the detail table and a calling context, and is driven one edited
	/// cell at a time. It implements ICellEditState, so callers can ask for the edit state of
	/// commission columns through GetCellEditState, which uses the same criterion rules as the
	/// calculation routines.
	/// </summary>
	public class Commission : ICellEditState
	{
		#region 字段、 属性定义

		/// <summary>
		/// 佣金系数
		/// </summary>
		private const string _fcomcoefficient = "fcomcoefficient";
		/// <summary>
		/// 佣金
		/// </summary>
		private const string _fcommoney = "fcommoney";
		/// <summary>
		/// 本位币佣金
		/// </summary>
		private const string _fnatcommoney = "fnatcommoney";
		/// <summary>
		/// 佣金基数ID
		/// </summary>
		private const string _icomcriterionid = "icomcriterionid";
		/// <summary>
		/// 佣金规则ID
		/// </summary>
		private const string _icomruleid = "icomruleid";
		/// <summary>
		/// 佣金基数
		/// </summary>
		private const string _ccomcriterion = "ccomcriterion";
		/// <summary>
		/// 佣金规则
		/// </summary>
		private const string _ccomrule = "ccomrule";
		/// <summary>
		/// 数量
		/// </summary>
		private const string _fquantity = "fquantity";
		/// <summary>
		/// 辅计量数量
		/// </summary>
		private const string _fnum = "fnum";
		/// <summary>
		/// 含税金额（单据币种）
		/// </summary>
		private const string _ftaxmoney = "ftaxmoney";
		/// <summary>
		/// 离岸价（报关）（单据币种）
		/// </summary>
		private const string _ffobmoney = "ffobmoney";
		/// <summary>
		/// 佣金比率
		/// </summary>
		private const string _fcomrate = "fcomrate";
		/// <summary>
		/// 汇率
		/// </summary>
		private const string _fexchrate = "fexchrate";
		/// <summary>
		/// 计算
		/// </summary>
		private const string _bcal = "bcal";
		/// <summary>
		/// 税率
		/// </summary>
		private const string _ftaxrate = "ftaxrate";
		/// <summary>
		/// 一般佣金
		/// </summary>
		private const string _fgeneralcommoney = "fgeneralcommoney";
		/// <summary>
		/// 本位币一般佣金
		/// </summary>
		private const string _fnatgeneralcommoney = "fnatgeneralcommoney";
		/// <summary>
		/// 一般佣金比率
		/// </summary>
		private const string _fgeneralcomrate = "fgeneralcomrate";
		/// <summary>
		/// 合计金额（单据币种）
		/// </summary>
		private const string _fsummoney = "fsummoney";
		/// <summary>
		/// 本位币合计金额
		/// </summary>
		private const string _fnatsummoney = "fnatsummoney";
		/// <summary>
		/// 佣金是否优先计算
		/// </summary>
		private const string _bcommisiontype = "bcommisiontype";
		/// <summary>
		/// 运费是否计算佣金
		/// </summary>
		private const string _bcommisiontofare = "bcommisiontofare";

		#endregion 字段、 属性定义

		#region 构造函数

		/// <summary>
		/// Header table. Every header property reads and writes its first row only, so this table
		/// must hold at least one row before any header value is touched.
		/// </summary>
		private UFDataTable _header;
		/// <summary>
		/// Detail table. Rows are reached through PrimaryView, so _row is a position in that view,
		/// and the summing and flag-checking loops walk the same view.
		/// </summary>
		private UFDataTable _detail;
		/// <summary>
		/// Current detail row, shared by all row properties and by rowview. Each public row routine
		/// assigns it before reading, and CalculateByExchrate leaves it at the last view index
		/// after its loop.
		/// </summary>
		private int _row;

		/// <summary>
		/// Passed to OptionRepManager for options and to every CurrencyExchange built here.
		/// </summary>
		private CalledContext _calledcontext;
		public Commission(UFDataTable header, UFDataTable detail, CalledContext calledcontext)
		{
			_header = header;
			_detail = detail;
			_calledcontext = calledcontext;
		}

		#endregion 构造函数

		#region 私有工具属性

		/// <summary>
		/// View of the current row, used to set cell edit states on that row.
		/// </summary>
		private UFDataRowView rowview
		{
			get { return _detail.PrimaryView[_row]; }
		}

		/// <summary>
		/// Fetched again from OptionRepManager on every access. It supplies fComRate and the money
		/// and rate decimal precisions used by the calculations.
		/// </summary>
		private SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.SysOption option
        {
            get { return OptionRepManager.Option(_calledcontext); }
        }

		#endregion 私有工具属性

		#region 公共属性

		/// <summary>
		/// The detail-cell accessors share one pattern. The getter maps DBNull to
		/// UFNull.DecimalValue and otherwise parses the cell's text. The setter maps
		/// UFNull.DecimalValue back to DBNull and writes only when the cell is null or holds a
		/// different value, so assigning an unchanged value leaves the cell untouched.
		/// </summary>
		private decimal fcomcoefficient
		{
			get
			{
                if (_detail.PrimaryView[_row].Row[_fcomcoefficient] == DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                }
                else
                    return decimal.Parse(_detail.PrimaryView[_row].Row[_fcomcoefficient].ToString());
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
				{
					if (_detail.PrimaryView[_row].Row[_fcomcoefficient] != DBNull.Value)
						_detail.PrimaryView[_row].Row[_fcomcoefficient] = DBNull.Value;
					return;
				}
                else if (_detail.PrimaryView[_row].Row[_fcomcoefficient] is DBNull
                    || decimal.Parse(_detail.PrimaryView[_row].Row[_fcomcoefficient].ToString()) != value)
                {
					_detail.PrimaryView[_row].Row[_fcomcoefficient] = value;
                }
			}
		}

		/// <summary>
		/// Row commission in document currency. It is the source of fnatcommoney and of the header
		/// sum built by getsumcommoney.
		/// </summary>
		private decimal fcommoney
		{
			get
			{
				if (_detail.PrimaryView[_row].Row[_fcommoney]==DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                }
                else
                    return decimal.Parse(_detail.PrimaryView[_row].Row[_fcommoney].ToString());
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
				{
					if (_detail.PrimaryView[_row].Row[_fcommoney] != DBNull.Value)
						_detail.PrimaryView[_row].Row[_fcommoney] = DBNull.Value;
					return;
				}
                else if (_detail.PrimaryView[_row].Row[_fcommoney] is DBNull
                   || decimal.Parse(_detail.PrimaryView[_row].Row[_fcommoney].ToString()) != value)
                {
					_detail.PrimaryView[_row].Row[_fcommoney] = value;
                }
			}
		}

		/// <summary>
		/// Native-currency copy of fcommoney. Every write in this class comes from a
		/// CurrencyExchange result or clears the cell; it is never parsed from input.
		/// </summary>
		private decimal fnatcommoney
		{
			get
			{
				if (_detail.PrimaryView[_row].Row[_fnatcommoney]==DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                }
                else
                    return decimal.Parse(_detail.PrimaryView[_row].Row[_fnatcommoney].ToString());
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
				{
					if (_detail.PrimaryView[_row].Row[_fnatcommoney] != DBNull.Value)
						_detail.PrimaryView[_row].Row[_fnatcommoney] = DBNull.Value;
					return;
				}
                else if (_detail.PrimaryView[_row].Row[_fnatcommoney] is DBNull
                     || decimal.Parse(_detail.PrimaryView[_row].Row[_fnatcommoney].ToString()) != value)
                {
					_detail.PrimaryView[_row].Row[_fnatcommoney] = value;
                }
			}
		}

		/// <summary>
		/// Same null mapping with UFNull.IntValue. The routines branch on this id: 0 or 1 use a
		/// rate, 2 multiplies quantity, 3 multiplies fnum, and 4 is the value
		/// NormalizeCommisionApportion sets.
		/// </summary>
		private int icomcriterionid
		{
			get
			{
				if (_detail.PrimaryView[_row].Row[_icomcriterionid]==DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.IntValue;
                }
                else
                    return int.Parse(_detail.PrimaryView[_row].Row[_icomcriterionid].ToString());
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.IntValue)
				{
					if (_detail.PrimaryView[_row].Row[_icomcriterionid] != DBNull.Value)
						_detail.PrimaryView[_row].Row[_icomcriterionid] = DBNull.Value;
					return;
				}
                else if (_detail.PrimaryView[_row].Row[_icomcriterionid] is DBNull
                   || int.Parse(_detail.PrimaryView[_row].Row[_icomcriterionid].ToString()) != value)
                {
					_detail.PrimaryView[_row].Row[_icomcriterionid] = value;
                } 
			}
		}

		/// <summary>
		/// Text accessor with no sentinel. A null cell reads as an empty string through
		/// DBNull.ToString, and the setter writes when the cell is null or its text differs.
		/// </summary>
		private string ccomcriterion
		{
			get
			{
				return _detail.PrimaryView[_row].Row[_ccomcriterion].ToString();
			}
			set
			{
                if (_detail.PrimaryView[_row].Row[_ccomcriterion] is DBNull
                   || _detail.PrimaryView[_row].Row[_ccomcriterion].ToString() != value)
                {
					_detail.PrimaryView[_row].Row[_ccomcriterion] = value;
                }
			}
		}

		/// <summary>
		/// Paired with criterion 0 or 1. Rule 0 multiplies the base by the rate, and rule 1 first
		/// divides the base by one plus the rate.
		/// </summary>
		private int icomruleid
		{
			get
			{
				if (_detail.PrimaryView[_row].Row[_icomruleid] ==DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.IntValue;
                }
                else
                    return int.Parse(_detail.PrimaryView[_row].Row[_icomruleid].ToString());
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.IntValue)
				{
					if (_detail.PrimaryView[_row].Row[_icomruleid] != DBNull.Value)
						_detail.PrimaryView[_row].Row[_icomruleid] = DBNull.Value;
					return;
				}
                else if (_detail.PrimaryView[_row].Row[_icomruleid] is DBNull
                   || int.Parse(_detail.PrimaryView[_row].Row[_icomruleid].ToString()) != value)
                {
					_detail.PrimaryView[_row].Row[_icomruleid] = value;
                }
			}
		}

		private string ccomrule
		{
			get
			{
				return _detail.PrimaryView[_row].Row[_ccomrule].ToString();
			}
			set
			{
                if (_detail.PrimaryView[_row].Row[_ccomrule] is DBNull
                   || _detail.PrimaryView[_row].Row[_ccomrule].ToString() != value)
                {
					_detail.PrimaryView[_row].Row[_ccomrule] = value;
                }
			}
		}

		/// <summary>
		/// Read-only inputs. fquantity and fnum feed the coefficient branches, and ftaxmoney and
		/// ffobmoney feed the rate branches.
		/// </summary>
		private decimal fquantity
		{
			get
			{
                if (_detail.PrimaryView[_row].Row[_fquantity] == DBNull.Value)
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                else
                    return decimal.Parse(_detail.PrimaryView[_row].Row[_fquantity].ToString());
			}
		}

		private decimal fnum
		{
			get
			{
				if (_detail.PrimaryView[_row].Row[_fnum] == DBNull.Value)
					return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
				else
					return decimal.Parse(_detail.PrimaryView[_row].Row[_fnum].ToString());
			}
		}

		private decimal ftaxmoney
		{
			get
			{
                if (_detail.PrimaryView[_row].Row[_ftaxmoney] == DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                }
                else
                    return decimal.Parse(_detail.PrimaryView[_row].Row[_ftaxmoney].ToString());
			}
		}

		private decimal ffobmoney
		{
			get
			{
				// A detail table without an ffobmoney column reads as empty, instead of the
				// DataRow indexer throwing on the unknown column name.
				if (!_detail.InnerTable.Columns.Contains(_ffobmoney)||_detail.PrimaryView[_row].Row[_ffobmoney] == DBNull.Value)
					return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
				else
					return decimal.Parse(_detail.PrimaryView[_row].Row[_ffobmoney].ToString());
			}
		}

		/// <summary>
		/// The cell stores a percentage, but the getter returns a fraction, while the setter stores
		/// and compares the raw value. Callers therefore pass fcomrate * 100 when feeding the
		/// current rate back in: a stored 5 reads as 0.05 and round-trips to 5.
		/// </summary>
		private decimal fcomrate
		{
			get
			{
                if (_detail.PrimaryView[_row].Row[_fcomrate] ==DBNull.Value) { 
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue; 
                }
                else
                    return (decimal.Parse(_detail.PrimaryView[_row].Row[_fcomrate].ToString()) / 100);
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
				{
					if (_detail.PrimaryView[_row].Row[_fcomrate] != DBNull.Value)
						_detail.PrimaryView[_row].Row[_fcomrate] = DBNull.Value;
					return;
				}
                else if (_detail.PrimaryView[_row].Row[_fcomrate] is DBNull
                  || decimal.Parse(_detail.PrimaryView[_row].Row[_fcomrate].ToString()) != value)
                {
					_detail.PrimaryView[_row].Row[_fcomrate] = value;
                }
			}
		}

		/// <summary>
		/// Exchange rate on the header's first row, shared by every native-currency conversion in
		/// this class.
		/// </summary>
		private decimal fexchrate
		{
			get
			{
				if (_header.Rows[0][_fexchrate]==DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue; 
                }
                else
                    return decimal.Parse(_header.Rows[0][_fexchrate].ToString());
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
				{
					if (_header.Rows[0][_fexchrate] != DBNull.Value)
						_header.Rows[0][_fexchrate] = DBNull.Value;
					return;
				}
                else if (_header.Rows[0][_fexchrate] is DBNull
                   || decimal.Parse(_header.Rows[0][_fexchrate].ToString()) != value)
                {
					_header.Rows[0][_fexchrate] = value;
                }
			}
		}

		/// <summary>
		/// A null flag reads as false; otherwise the cell text must parse as a boolean. The flag is
		/// forwarded to every CurrencyExchangeArg built here.
		/// </summary>
		private bool bcal
		{
			get
			{
                if (_header.Rows[0][_bcal] == DBNull.Value)
                {
                    return false;
                }
                return bool.Parse(_header.Rows[0][_bcal].ToString());
			}
		}

		private decimal ftaxrate
		{
			get
			{
                if (_detail.PrimaryView[_row].Row[_ftaxrate] == DBNull.Value)
                {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                }
                return decimal.Parse(_detail.PrimaryView[_row].Row[_ftaxrate].ToString()) / 100;
			}
		}

        /// <summary>
        /// Header general commission, overwritten by the detail sum in CalculateSumCommission when
        /// rows carry criterion or rule ids.
        /// </summary>
        private decimal fgeneralcommoney
		{
			get
			{
                if (_header.Rows[0][_fgeneralcommoney] == DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                }
                else
                    return decimal.Parse(_header.Rows[0][_fgeneralcommoney].ToString());
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
				{
					if (_header.Rows[0][_fgeneralcommoney] != DBNull.Value)
						_header.Rows[0][_fgeneralcommoney] = DBNull.Value;
					return;
				}
                else
                {
                    // Before a non-empty amount is stored, a null bcommisiontofare flag is set to
                    // 0 when the header has that column. Clearing the amount does not touch the
                    // flag.
                    if (_header.InnerTable.Columns.Contains(_bcommisiontofare)&&
                        _header.Rows[0][_bcommisiontofare] == System.DBNull.Value)
                    {
                        _header.Rows[0][_bcommisiontofare] = 0;
                    }
                    if (_header.Rows[0][_fgeneralcommoney] is DBNull
                   || decimal.Parse(_header.Rows[0][_fgeneralcommoney].ToString()) != value)
                    {
                        _header.Rows[0][_fgeneralcommoney] = value;
                    }
                }
			}
		}

		/// <summary>
		/// Written only from a CurrencyExchange result or cleared.
		/// </summary>
		private decimal fnatgeneralcommoney
		{
			get
			{
				if (_header.Rows[0][_fnatgeneralcommoney]==DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                }
                else
                    return decimal.Parse(_header.Rows[0][_fnatgeneralcommoney].ToString());
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
				{
					if (_header.Rows[0][_fnatgeneralcommoney] != DBNull.Value)
						_header.Rows[0][_fnatgeneralcommoney] = DBNull.Value;
					return;
				}
                else if (_header.Rows[0][_fnatgeneralcommoney] is DBNull
                   || decimal.Parse(_header.Rows[0][_fnatgeneralcommoney].ToString()) != value)
                {
					_header.Rows[0][_fnatgeneralcommoney] = value;
                }
			}
		}

		/// <summary>
		/// Same convention as fcomrate: writers store the percentage, and readers get it divided by
		/// 100.
		/// </summary>
		private decimal fgeneralcomrate
		{
			get
			{
                if (_header.Rows[0][_fgeneralcomrate] == DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue; 
                }
                else 
                    return decimal.Parse(_header.Rows[0][_fgeneralcomrate].ToString()) / 100;
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
				{
					if (_header.Rows[0][_fgeneralcomrate] != DBNull.Value)
						_header.Rows[0][_fgeneralcomrate] = DBNull.Value;
					return;
				}
                else if (_header.Rows[0][_fgeneralcomrate] is DBNull
                   || decimal.Parse(_header.Rows[0][_fgeneralcomrate].ToString()) != value)
                {
					_header.Rows[0][_fgeneralcomrate] = value;
                }
			}
		}

		/// <summary>
		/// Header total in document currency. It is the base for the general rate and, after
		/// conversion, for fnatsummoney.
		/// </summary>
		private decimal fsummoney
		{
			get
			{
				if (_header.Rows[0][_fsummoney] == DBNull.Value)
                {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                }
                return decimal.Parse(_header.Rows[0][_fsummoney].ToString());
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
				{
					if (_header.Rows[0][_fsummoney] != DBNull.Value)
						_header.Rows[0][_fsummoney] = DBNull.Value;
					return;
				}
                else if (_header.Rows[0][_fsummoney] is DBNull
                   || decimal.Parse(_header.Rows[0][_fsummoney].ToString()) != value)
                {
					_header.Rows[0][_fsummoney] = value;
                }
			}
		}

		/// <summary>
		/// Written only by CalculateCommissionByGeneralMoney, from the converted total.
		/// </summary>
		private decimal fnatsummoney
		{
			get
			{
				if (_header.Rows[0][_fnatsummoney]==DBNull.Value) {
                    return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue; 
                }
                else
                    return decimal.Parse(_header.Rows[0][_fnatsummoney].ToString());
			}
			set
			{
				if (value == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
				{
					if (_header.Rows[0][_fnatsummoney] != DBNull.Value)
						_header.Rows[0][_fnatsummoney] = DBNull.Value;
					return;
				}
                else if (_header.Rows[0][_fnatsummoney] is DBNull
                   || decimal.Parse(_header.Rows[0][_fnatsummoney].ToString()) != value)
                {
					_header.Rows[0][_fnatsummoney] = value;
                }
			}
		}

        /// <summary>
        /// Defaults to true. When false, CalculateSumCommission returns at once, so row edits stop
        /// overwriting the header general commission, its native amount and the general rate.
        /// </summary>
        bool _bSumComissionWhenLineCal = true;
        /// <summary>
        /// 是否合计表体计算出的佣金
        /// </summary>
        public bool bSumComissionWhenLineCal
        {
            get { return _bSumComissionWhenLineCal; }
            set { _bSumComissionWhenLineCal = value; }
        }
		#endregion 公共属性

		#region 公开函数

		/// <summary>
		/// Dispatches a header-field change by column name. Names other than the four handled are
		/// ignored.
		/// </summary>
		public void ComissionCalculate(string PropertyName, object v)
		{
			switch (PropertyName)
			{
				case _fgeneralcommoney:
                    CalculateCommissionByGeneralCommision(v);
					break;
                case _fgeneralcomrate: 
                    CalculateCommissionByGeneralComrate(v);
					break;
				case _fsummoney:
                    CalculateCommissionByGeneralMoney(v);
                    break;
                case _fexchrate:
                    CalculateByExchrate(v);
                    break;
			}
		}

        /// <summary>
        /// Dispatches a detail-field change for the given row. Any column not matched, such as a
        /// quantity or amount change, falls through to a criterion recompute. Afterwards the
        /// commission cell's edit state is refreshed, so it reflects the rate and coefficient the
        /// routine left behind.
        /// </summary>
        public void CommissionDetailCalculate(int row, string PropertyName, object v)
        {
            _row = row;
            switch (PropertyName)
            {
                case _fcommoney:
                    CalculateCommissionByCommission(row, v);
                    break;
                case _fcomrate:
                    CalculateCommissionByRate(row, v);
                    break;
                case _ccomrule:
                    CalculateCommissionByRule(row);
                    break;
                case _fcomcoefficient:
                    CalculateCommissionByCoefficient(row, v);
                    break;
                case _ccomcriterion:
                    CalculateCommissionByCriterion(row);
                    break;
                default:
                    CalculateCommissionByCriterion(row);
                    break;
            }
            // Only a starting value: setcommoneystate assigns a state on every path.
            SelsaRo.U8.Framework.DataModel.CellEditState state = SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown;
            setcommoneystate(ref state);
            rowview.SetCellEditState(_fcommoney, state);
        }

        /// <summary>
        /// Normalizes the row for its criterion and recomputes its commission, like
        /// CalculateCommissionByCriterion but without changing any cell edit states.
        /// </summary>
        public void CommissionDetailCalculateByQuantity(int row)
        {
            _row = row;
            // Criterion 0 or 1 resets the rule to 0 on each call, so a rule 1 chosen earlier is
            // replaced here.
            if (icomcriterionid == 0 || icomcriterionid == 1)
                this.icomruleid = 0;
            // Any other criterion clears the rule id, the rule text and the rate. Below, any
            // criterion other than 2 or 3 also clears the coefficient.
            if (icomcriterionid != 0 && icomcriterionid != 1)
            {
                this.icomruleid = SelsaRo.U8.EX.Framework.DataModel.UFNull.IntValue;
                ccomrule = string.Empty;
                fcomrate = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            }
            if (icomcriterionid != 2 && icomcriterionid != 3)
                fcomcoefficient = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;

            // The coefficient wins when both remain. The rate is multiplied by 100 because its
            // getter returns a fraction and the rate routine parses a percentage.
            if (fcomcoefficient != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                CalculateCommissionByCoefficient(row, fcomcoefficient);
            }
            else if (fcomrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                CalculateCommissionByRate(row, fcomrate * 100);
            }
        }    
         #endregion 公开函数


        #region 联动计算

        /// <summary>
        /// Handles a change of the header exchange rate. It reconverts each detail row's commission
        /// through GetNat, moving _row across every view position, then reconverts the header
        /// general commission.
        /// </summary>
        private void CalculateByExchrate(object v)//本位币计算
        {
            for (int i = 0; i < _detail.PrimaryView.Count;i++ )
            {
                _row = i;
                fnatcommoney = GetNat(fcommoney);

            }
            fnatgeneralcommoney = GetNat(fgeneralcommoney);
        }

        /// <summary>
        /// Converts one document-currency amount at the header rate through CurrencyExchange and
        /// returns Arg.fNatMoney.
        /// </summary>
        private decimal GetNat(decimal d)
        {
            // An empty amount or exchange rate gives an empty native amount.
            if (d == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue || fexchrate == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                return SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            // The amount, 0M, the bcal flag and the rate are the same argument shape used by every
            // conversion in this class.
            CurrencyExchange obj = new CurrencyExchange(new CurrencyExchangeArg(d, 0M, this.bcal, fexchrate), _calledcontext);
            obj.ExchangeCurrency(false);

            return obj.Arg.fNatMoney;
        }

        /// <summary>
        /// Criterion 4 makes the commission cell Readonly. Any other criterion gives Readonly while
        /// a rate or coefficient is set, and UnKnown when both are empty, so derived and manually
        /// entered commissions get different states.
        /// </summary>
        private void setcommoneystate(ref SelsaRo.U8.Framework.DataModel.CellEditState state)
        {
            switch (icomcriterionid)
            {
                case 4:
                    state = SelsaRo.U8.Framework.DataModel.CellEditState.Readonly;
                    break;
                default:
                    if (fcomrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue ||
                        fcomcoefficient != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                        state = SelsaRo.U8.Framework.DataModel.CellEditState.Readonly;
                    else
                        state = SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown;
                    break;
            }
        }

        /// <summary>
        /// 佣金计算-佣金系数
        /// </summary>
        /// <param name="row"></param>
        /// <param name="v"></param>
        public void CalculateCommissionByCoefficient(int row, object v)
        {
            // A non-blank value goes through decimal.Parse, which throws FormatException on
            // non-numeric text before anything is written.
            _row = row;
            //设置fcomcoefficient，当v为空的时候设置为空
            if (v == null || v.ToString().Trim().Length == 0)
                fcomcoefficient = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            else
                fcomcoefficient = decimal.Parse(v.ToString());            
            // Clearing the coefficient clears the commission and its native copy, then returns
            // before CalculateSumCommission, so the header totals are not refreshed on this path.
            if (fcomcoefficient == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                fcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                fnatcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                return;
            }
            // Criterion 2 multiplies quantity by the coefficient: quantity 10 and coefficient 1.5
            // give 15. An empty quantity clears the commission.
            if (icomcriterionid == 2)
            {
                if (fquantity == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                    fcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                else
                    fcommoney = Formula.DecimalMultiply(fquantity, fcomcoefficient,
                        option.dataPrecisionOpt.iMoneyDec);
            }
            // Criterion 3 does the same with fnum. For any other criterion the commission keeps
            // its current value, and only its native copy and the header sum are refreshed.
            if (icomcriterionid == 3)
            {
                if (fnum == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                    fcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                else
                    fcommoney = Formula.DecimalMultiply(fnum, fcomcoefficient,
                        option.dataPrecisionOpt.iMoneyDec);
            }
            // The native commission is cleared if either the exchange rate or the commission is
            // empty; otherwise it is converted at the header rate.
            if (fexchrate == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue || fcommoney == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                fnatcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            else
            {
                CurrencyExchange obj1 = new CurrencyExchange(new CurrencyExchangeArg(fcommoney, 0M, this.bcal, this.fexchrate), _calledcontext);

                
                obj1.ExchangeCurrency(false);

                fnatcommoney = obj1.Arg.fNatMoney;
            }
            CalculateSumCommission();
        }
        

        /// <summary>
        /// 佣金计算-佣金比率
        /// </summary>
        /// <param name="row"></param>
        /// <param name="v"></param>
        public void CalculateCommissionByRate(int row, object v)
        {
            _row = row;
            // The limit check runs before the rate is written, so an over-limit entry throws and
            // leaves the row unchanged.
            CheckComrate(this._detail.TableName, Commission._fcomrate, v);
            //设置fcomrate，当v为空的时候设置为空
            if (v == null || v.ToString().Trim().Length == 0)
                fcomrate = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            else
                fcomrate = decimal.Parse(v.ToString());
            // Returns before computing or summing when the rule or criterion equals
            // UFNull.EnumValue. The rate has already been stored by this point.
            if (icomruleid == SelsaRo.U8.EX.Framework.DataModel.UFNull.EnumValue ||
                icomcriterionid == SelsaRo.U8.EX.Framework.DataModel.UFNull.EnumValue)
                return;
            // An empty rate clears the commission, and the check below then clears the native copy
            // too.
            if (fcomrate == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                fcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            else
            {
                //算出佣金，根据佣金计算规则，佣金计算基数及其对应的值，计算佣金比例算出佣金
                if (icomcriterionid == 0 && icomruleid == 0)
                {
                    // Rule 0 on ftaxmoney: 1000 at an entered rate of 5, read as 0.05, gives 50.
                    fcommoney = Formula.DecimalMultiply(ftaxmoney, fcomrate,
                        option.dataPrecisionOpt.iMoneyDec);
                }
                if (icomcriterionid == 0 && icomruleid == 1)
                {
                    // Rule 1 divides the rate out first: 1000 / 1.05 × 0.05 ≈ 47.62 at two money
                    // decimals.
                    fcommoney = Formula.DecimalMultiply(ftaxmoney / (1 + fcomrate), fcomrate,
                        option.dataPrecisionOpt.iMoneyDec);
                }
                // Criterion 1 uses ffobmoney and is skipped for a detail table named CreditDetail,
                // where the commission keeps its current value. For rule 0, an empty ffobmoney
                // clears the commission.
                if (icomcriterionid == 1 && icomruleid == 0 
                    && _detail.TableName != "CreditDetail")
                {
                    if (ffobmoney == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                        fcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                    else
                        fcommoney = Formula.DecimalMultiply(ffobmoney, fcomrate,
                            option.dataPrecisionOpt.iMoneyDec);
                }
                if (icomcriterionid == 1 && icomruleid == 1
                    && _detail.TableName != "CreditDetail")
                {
                    fcommoney = Formula.DecimalMultiply(ffobmoney / (1 + fcomrate), fcomrate,
                        option.dataPrecisionOpt.iMoneyDec);
                }
            }
            // Same native conversion as in the coefficient routine, followed by the header
            // roll-up.
            if (fexchrate == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue || fcommoney == SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                fnatcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            else
            {
                CurrencyExchange obj1 = new CurrencyExchange(new CurrencyExchangeArg(fcommoney, 0M, this.bcal, this.fexchrate), _calledcontext);

                
                obj1.ExchangeCurrency(false);

                fnatcommoney = obj1.Arg.fNatMoney;
            }
            CalculateSumCommission();
        }


        #endregion
        /// <summary>
        /// 佣金计算-佣金基数
        /// </summary>
        /// <param name="row"></param>
        public void CalculateCommissionByCriterion(int row)
        {
            // Besides recomputing, sets edit states. Rule, rate and coefficient all start
            // Readonly, and whichever ones are cleared for the current criterion are switched to
            // UnKnown.
            _row = row;
            rowview.SetCellEditState(_ccomrule, SelsaRo.U8.Framework.DataModel.CellEditState.Readonly);
            rowview.SetCellEditState(_fcomrate, SelsaRo.U8.Framework.DataModel.CellEditState.Readonly);
            rowview.SetCellEditState(_fcomcoefficient, SelsaRo.U8.Framework.DataModel.CellEditState.Readonly);
            // Same normalization as CommissionDetailCalculateByQuantity: criterion 0 or 1 forces
            // rule 0.
            if (icomcriterionid == 0 || icomcriterionid == 1)
                this.icomruleid = 0;
            if (icomcriterionid != 0 && icomcriterionid != 1)
            {
                this.icomruleid = SelsaRo.U8.EX.Framework.DataModel.UFNull.IntValue;
                ccomrule = string.Empty;
                fcomrate = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                rowview.SetCellEditState(_ccomrule, SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown);
                rowview.SetCellEditState(_fcomrate, SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown);
            }
            if (icomcriterionid != 2 && icomcriterionid != 3)
            {
                fcomcoefficient = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                rowview.SetCellEditState(_fcomcoefficient, SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown);
            }

            // Recomputes with the coefficient first, then the rate, whichever is still set after
            // normalization.
            if (fcomcoefficient != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                CalculateCommissionByCoefficient(row, fcomcoefficient);
            }
            else if (fcomrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                CalculateCommissionByRate(row, fcomrate * 100);
            }
        }

        /// <summary>
        /// Turns the row into criterion 4. It clears the rule, rule text, rate and coefficient,
        /// sets the criterion and commission cells Readonly and the other three UnKnown, and
        /// reconverts the existing commission to native currency. It does not call
        /// CalculateSumCommission, so the header is not refreshed here.
        /// </summary>
        public void NormalizeCommisionApportion(int row)
        {
            _row = row;
            rowview.SetCellEditState(Commission._ccomcriterion, SelsaRo.U8.Framework.DataModel.CellEditState.Readonly);
            rowview.SetCellEditState(Commission._ccomrule, SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown);
            rowview.SetCellEditState(Commission._fcomrate, SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown);
            rowview.SetCellEditState(Commission._fcomcoefficient, SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown);
            rowview.SetCellEditState(Commission._fcommoney, SelsaRo.U8.Framework.DataModel.CellEditState.Readonly);

            // Criterion 4 later makes setcommoneystate and GetCellEditState report Readonly for
            // the commission cell.
            this.icomcriterionid = 4;
            this.icomruleid = SelsaRo.U8.EX.Framework.DataModel.UFNull.IntValue;

            ccomrule = string.Empty;
            fcomrate = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            fcomcoefficient = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            if (fcommoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue &&
                fexchrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                CurrencyExchange obj1 = new CurrencyExchange(new CurrencyExchangeArg(fcommoney, 0M, this.bcal, this.fexchrate), _calledcontext);

                
                obj1.ExchangeCurrency(false);

                fnatcommoney = obj1.Arg.fNatMoney;
            }
            else
                fnatcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
        }
        /// <summary>
        /// 佣金计算-佣金规则
        /// </summary>
        /// <param name="row"></param>
        public void CalculateCommissionByRule(int row)
        {
            _row = row;
            // The commission cell is UnKnown when no rule is set and Readonly otherwise. The
            // commission is recomputed only if a rate is already present.
            if (icomruleid == SelsaRo.U8.EX.Framework.DataModel.UFNull.IntValue)
                rowview.SetCellEditState(_fcommoney, SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown);
            else
                rowview.SetCellEditState(_fcommoney, SelsaRo.U8.Framework.DataModel.CellEditState.Readonly);
            if (fcomrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                // Multiplying by 100 turns the fraction back into the percentage that
                // CalculateCommissionByRate parses and stores.
                CalculateCommissionByRate(row, fcomrate * 100);
            }
        }

        /// <summary>
        /// 计算本位币佣金
        /// </summary>
        /// <param name="row"></param>
        public void CalculateNatCommission(int row)
        {
            // Reconverts the row's stored commission at the header rate, clearing the native copy
            // if either value is empty, then refreshes the header totals.
            _row = row;
            if (fcommoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue && fexchrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                CurrencyExchange obj1 = new CurrencyExchange(new CurrencyExchangeArg(fcommoney, 0M, this.bcal, this.fexchrate), _calledcontext);

                
                obj1.ExchangeCurrency(false);

                fnatcommoney = obj1.Arg.fNatMoney;
            }
            else
                fnatcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            CalculateSumCommission();
        }
        /// <summary>
        /// 佣金计算-佣金
        /// </summary>
        /// <param name="row"></param>
        /// <param name="v"></param>
        public void CalculateCommissionByCommission(int row, object v)
        {
            // Handles a manually entered commission. The amount is stored as given, with no rate
            // or coefficient recalculation, then converted and summed.
            _row = row;
            //设置fcommoney，当v为空的时候设置为空
            if (v == null || v.ToString().Trim().Length == 0)
                fcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            else
                fcommoney = decimal.Parse(v.ToString());
            if (fcommoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue && fexchrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                CurrencyExchange obj1 = new CurrencyExchange(new CurrencyExchangeArg(fcommoney, 0M, this.bcal, this.fexchrate), _calledcontext);

                
                obj1.ExchangeCurrency(false);

                fnatcommoney = obj1.Arg.fNatMoney;
            }
            else
                fnatcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            CalculateSumCommission();
            
        }

        /// <summary>
        /// 是否允许手工录入佣金
        /// </summary>
        /// <returns></returns>
        public bool CanInputComission()
        {
            // Returns true on every call, whatever the row state.
            return true;
        }

        /// <summary>
        /// 计算一般佣金比率
        /// </summary>
        public void CalculateGeneralComrate()
        {
            //设置一般佣金比率
            if (fgeneralcommoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue && 
                fsummoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                fgeneralcomrate = Formula.DecimalDivide(fgeneralcommoney, fsummoney,
                    (
                    option.dataPrecisionOpt.iRateDec + 2)) * 100;
        }
        
        /// <summary>
        /// 根据表体佣金之和计算总的一般佣金
        /// </summary>
        public void CalculateSumCommission()
        {
            // Does nothing when bSumComissionWhenLineCal is false.
            if (!bSumComissionWhenLineCal)
                return;
            // Sum of every non-null commission in the primary view, or 0 when there is none. For
            // example, rows of 50, 30 and empty give 80.
            decimal d = getsumcommoney();
            // The sum is applied only if some row has a criterion or rule id; otherwise the header
            // values are left as they are, even when the sum is 0.
            if (HasDetailCommoney())
            {
                // Replaces any general commission entered on the header with the row sum.
                fgeneralcommoney = d;
                // With an empty exchange rate, the native general commission is cleared and the
                // general rate is not recalculated.
                if (fgeneralcommoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue && this.fexchrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                {
                    CurrencyExchange obj1 = new CurrencyExchange(new CurrencyExchangeArg(fgeneralcommoney, 0M, this.bcal, this.fexchrate), _calledcontext);

                    
                    obj1.ExchangeCurrency(false);

                    fnatgeneralcommoney = obj1.Arg.fNatMoney;

                    if (fsummoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                    {
                        // Header events are unbound only around the derived rate write and rebound
                        // right after. The division runs at iRateDec + 2 places and is then
                        // multiplied by 100, leaving iRateDec places in the stored percentage: 80
                        // / 1000 = 0.08, stored as 8.
                        this._header.UnBindEvents();
                        fgeneralcomrate = Formula.DecimalDivide(d, fsummoney,
                        (
                        option.dataPrecisionOpt.iRateDec + 2)) * 100;
                        this._header.BindEvents();
                    }
                }
                else
                {
                    fnatgeneralcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
                }

            }
        }

        /// <summary>
        /// Handles an entered general commission. It stores the amount, converts it to native
        /// currency and, when a total exists, derives the general rate and marks that cell changed.
        /// </summary>
        public void CalculateCommissionByGeneralCommision(object v)
        {
            //设置fgeneralcommoney，当v为空的时候设置为空
            if (v == null || v.ToString().Trim().Length == 0)
                fgeneralcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            else
                fgeneralcommoney = decimal.Parse(v.ToString());

            // The native amount is cleared when either the commission or the exchange rate is
            // empty.
            if (fgeneralcommoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue && this.fexchrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                CurrencyExchange obj1 = new CurrencyExchange(new CurrencyExchangeArg(fgeneralcommoney, 0M, this.bcal, this.fexchrate), _calledcontext);

                
                obj1.ExchangeCurrency(false);

                fnatgeneralcommoney = obj1.Arg.fNatMoney;
            }
            else
            {
                fnatgeneralcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            }
            if (fsummoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue &&
                this.fgeneralcommoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                // The rate is written with header events unbound, and its cell is flagged as
                // changed before events are rebound. For example, 50 out of a 1000 total stores 5.
                _header.UnBindEvents();
                fgeneralcomrate = Formula.DecimalDivide(fgeneralcommoney, fsummoney,
                                            (option.dataPrecisionOpt.iRateDec + 2)) * 100;
                this._header.Rows[0].SetChangeState(_fgeneralcomrate, SelsaRo.U8.Framework.DataModel.CellChangeState.Change);
                _header.BindEvents();
            }
        }


        /// <summary>
        /// 检验佣金比率字段是否超过配置大小
        /// </summary>
        /// <param name="section"></param>
        /// <param name="fieldname"></param>
        /// <param name="v"></param>
        private void CheckComrate(string section, string fieldname, object v)
        {

            // A blank fComRate option disables the check.
            if (option.fComRate.Trim() == string.Empty)
                return;
            // Empty input is not checked, so clearing a rate passes.
            if (v == null || v is DBNull || v.ToString().Trim().Length == 0)
                return;
            // Compares the entered percentage with the option value. For example, 12 against a
            // limit of 10 throws UFBizException naming the table and column, while a value equal
            // to the limit passes.
            if (decimal.Parse(v.ToString()) > decimal.Parse(option.fComRate))
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.ComrateCheck", new string[] { "n1", option.fComRate.ToString() },section,fieldname);
        }

        /// <summary>
        /// 计算一般佣金
        /// </summary>
        /// <param name="v"></param>
        public void CalculateCommissionByGeneralComrate(object v)
        {
            // Checks the entered percentage against the limit before anything is written.
            CheckComrate(this._header.TableName, Commission._fgeneralcomrate, v);

            // Empty input clears the rate. Otherwise the rate is written only when the entered
            // percentage differs from the stored one, compared as the fraction times 100.
            if (v == null||v is DBNull || v.ToString().Trim().Length == 0)
            {
                if (fgeneralcomrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                    fgeneralcomrate = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            }
            else if (fgeneralcomrate * 100 != decimal.Parse(v.ToString()))
            {
                fgeneralcomrate = decimal.Parse(v.ToString());
            }

            // The general commission is total × rate, for example 1000 × 0.05 = 50. If either is
            // empty it is cleared, and the native copy is then cleared as well.
            if (fsummoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue &&
                fgeneralcomrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                fgeneralcommoney = Formula.DecimalMultiply(fsummoney, fgeneralcomrate, option.dataPrecisionOpt.iMoneyDec);
            else
                fgeneralcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            // The native general commission is converted from the new amount, or cleared if the
            // amount or the exchange rate is empty.
            if (fgeneralcommoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue &&
                this.fexchrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                
                CurrencyExchange obj1 = new CurrencyExchange(new CurrencyExchangeArg(fgeneralcommoney, 0M, this.bcal, this.fexchrate), _calledcontext);
                
                
                obj1.ExchangeCurrency(false);

                fnatgeneralcommoney = obj1.Arg.fNatMoney;
            }
            else
                fnatgeneralcommoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
        }

        /// <summary>
        /// Handles a change of the header total. It stores the total, derives the rate from an
        /// existing general commission or, failing that, derives the commission from an existing
        /// rate, and then converts the total to native currency.
        /// </summary>
        public void CalculateCommissionByGeneralMoney(object v)
        {
            // Empty input clears the total; otherwise it is written only when the parsed value
            // differs.
            if (v == null || v is DBNull || v.ToString().Trim().Length == 0)
            {
                if (fsummoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
                    fsummoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
            }
            else if (fsummoney != decimal.Parse(v.ToString()))
            {
                fsummoney = decimal.Parse(v.ToString());
            }
            //设置一般佣金
            if (fsummoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue && 
                fgeneralcommoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                // An existing commission takes precedence: the rate is recomputed from it and
                // flagged changed, with header events unbound while this happens.
                this._header.UnBindEvents();
                this.fgeneralcomrate = Formula.DecimalDivide(fgeneralcommoney, fsummoney,
                    (option.dataPrecisionOpt.iRateDec + 2)) * 100;
                //设置一般佣金比率被修改
                this._header.Rows[0].SetChangeState(_fgeneralcomrate, SelsaRo.U8.Framework.DataModel.CellChangeState.Change);
                _header.BindEvents();
            }
            else if (fsummoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue &&
                fgeneralcomrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                // Only when there is no commission does the rate drive it. For example, a total of
                // 2000 at 5 percent gives 100, and that cell is flagged changed.
                this._header.UnBindEvents();
                this.fgeneralcommoney = Formula.DecimalMultiply(fsummoney, fgeneralcomrate, option.dataPrecisionOpt.iMoneyDec);
                this._header.Rows[0].SetChangeState(_fgeneralcommoney, SelsaRo.U8.Framework.DataModel.CellChangeState.Change);
                _header.BindEvents();
            }

            // fnatsummoney follows the total and is cleared when the total or the exchange rate is
            // empty.
            if (fsummoney != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue &&
               fexchrate != SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue)
            {
                CurrencyExchange obj1 = new CurrencyExchange(new CurrencyExchangeArg(fsummoney, 0M, this.bcal, this.fexchrate), _calledcontext);


                obj1.ExchangeCurrency(false);

                fnatsummoney = obj1.Arg.fNatMoney;
            }
            else
                fnatsummoney = SelsaRo.U8.EX.Framework.DataModel.UFNull.DecimalValue;
        }
        #region 函数
        /// <summary>
        /// 判断表体是否按行计算佣金
        /// </summary>
        /// <returns></returns>
        private bool HasDetailCommoney()
        {
            // Returns true as soon as any row in the primary view has a non-null criterion or rule
            // id. It tests DBNull, which is what the id setters write for an empty value.
            foreach (UFDataRowView d in _detail.PrimaryView)
            {
                if (d[_icomcriterionid] != System.DBNull.Value || d[_icomruleid] != System.DBNull.Value)
                {
                    return true;
                }
            }
            return false;
        }

        private decimal getsumcommoney()
        {
            decimal sum = 0;
            foreach (UFDataRowView d in _detail.PrimaryView)
            {
                if (d[_fcommoney]!=System.DBNull.Value)
                {
                    // Each cell's text is parsed, so a non-numeric commission cell throws here.
                    sum += decimal.Parse(d[_fcommoney].ToString());
                }
            }
            return sum;
        }
        #endregion
#region ICellEditState 成员

        /// <summary>
        /// Answers edit-state queries. General commission and general rate are Readonly. The rule
        /// and rate cells are Readonly for criterion 0 or 1 and UnKnown otherwise. The coefficient
        /// is Readonly for criterion 2 or 3 and UnKnown otherwise. The commission cell follows
        /// setcommoneystate, and other columns keep the state passed in.
        /// </summary>
        public void GetCellEditState(int row, string columnname, ref SelsaRo.U8.Framework.DataModel.CellEditState state)
        {
            // Sets _row so that the criterion, rate and coefficient reads below refer to the
            // queried row.
            _row = row;
            if (columnname == Commission._fgeneralcommoney || columnname == Commission._fgeneralcomrate)
                state = SelsaRo.U8.Framework.DataModel.CellEditState.Readonly;

            if (columnname == Commission._ccomrule || columnname == Commission._fcomrate)
            {
                if (icomcriterionid != 0 && icomcriterionid != 1)
                {
                    state = SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown;
                }
                else
                {
                    state = SelsaRo.U8.Framework.DataModel.CellEditState.Readonly;
                }
            }
            if (columnname == Commission._fcomcoefficient)
            {
                if (icomcriterionid != 2 && icomcriterionid != 3)
                {
                    state = SelsaRo.U8.Framework.DataModel.CellEditState.UnKnown;
                }
                else
                {
                    state = SelsaRo.U8.Framework.DataModel.CellEditState.Readonly;
                }

            }
            if (columnname == Commission._fcommoney)
                setcommoneystate(ref state);
        }

#endregion
    }
}
