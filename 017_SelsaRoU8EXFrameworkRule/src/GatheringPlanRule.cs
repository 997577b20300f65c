/*
 * Keeps a voucher header's credit fields in step with its chosen collection plan.
 * GatheringPlanRule reads and writes one row through typed properties that map DBNull to the
 * UFNull sentinels and write only when the value changes. For an edited field,
 * SetGatheringInfoToVoucher swaps the data set's event bindings and then fetches the plan through
 * IGatheringPlanBF into a GatheringPlanItem. It copies the voucher's biz date into the item and
 * writes back the credit start, credit days and collection date, which the item computes lazily.
 * GetCellEditState uses the same row to decide which of those columns the user may edit.
 */
using System;

using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.EX.Framework.Rule
{
	/// <summary>
	/// 根据参照的收款计划自动赋值 付款日期、付款计划、信用截至日期、结算天数
	/// </summary>
	public class GatheringPlanRule : ICellEditState
	{
		/// <summary>
		/// Names of the credit columns this rule writes; they also serve as switch labels in
		/// SetGatheringInfoToVoucher1 and GetCellEditState.
		/// </summary>
		const string _cgatheringplan = "cgatheringplan";
		const string _cgatheringplanname = "cgatheringplanname";
		const string _dcreditstart = "dcreditstart";
		const string _dgatheringdate = "dgatheringdate";
		const string _icreditdays = "icreditdays";
		const string _bcredit = "bcredit";
		const string _ccredit = "ccredit";

		/// <summary>
		/// The first five are the columns BizDateFieldName can choose as a plan's biz date;
		/// ccuscode and cvencode select the party the plan is looked up for.
		/// </summary>
		const string _ddate = "ddate";
		const string _dbldate = "dbldate";
		const string _dconsignmentdate = "dconsignmentdate";
		const string _darrivedate = "darrivedate";
		const string _dendbrokerdate = "dendbrokerdate";
		const string _ccuscode = "ccuscode";
		const string _cvencode = "cvencode"; //供应商

		private	string _objectid;
		/// <summary>
		/// Plan lookup service; only the longer constructors set it, so code paths that fetch a
		/// plan need one of those.
		/// </summary>
		private IGatheringPlanBF _gpbf;
		private UFDataSet _data;
		private CalledContext _calledcontext;
		/// <summary>
		/// Optional; when null, ccredit is not refreshed after bcredit changes.
		/// </summary>
		private EnumData _enumData;

		/// <summary>
		/// 依赖挂帐基准日期 列的变化
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public static bool BelongingToAccountingBaseLineDate(string fieldName)
		{
			// Exactly the five columns BizDateFieldName can return, so a true result means the
			// field may be the plan's biz date.
			string[] _fields = {_ddate, _dconsignmentdate, _darrivedate, _dendbrokerdate, _dbldate };
			foreach(string _field in _fields)
			{
				if (fieldName == _field)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Every property below works on this single row, the first row of table 0's primary view;
		/// no other row is read or written.
		/// </summary>
		private UFDataRowView row { get { return _data.Tables[0].PrimaryView[0]; } }

		private string cgatheringplan
		{
			get { return row[_cgatheringplan].ToString(); }
			set
			{
				// Writes only on a real change, so setting the current value leaves the row
				// untouched.
				if (value != row[_cgatheringplan].ToString())
				{
					row[_cgatheringplan] = value;
				}
			}
		}
		private string cgatheringplanname
		{
			get { return row[_cgatheringplanname].ToString(); }
			set
			{
				if (value != row[_cgatheringplanname].ToString())
				{
					row[_cgatheringplanname] = value;
				}
			}
		}
		/// <summary>
		/// A null column reads as UFNull.DateValue, and setting UFNull.DateValue stores DBNull, so
		/// the sentinel and DBNull stand for each other in both directions.
		/// </summary>
		private DateTime dcreditstart
		{
			get
			{ 
				if (row[_dcreditstart] == DBNull.Value)
				{
					return UFNull.DateValue;
				}
				else
				{
					return DateTime.Parse(row[_dcreditstart].ToString());
				}
			}
			set
			{
				if (value == UFNull.DateValue)
				{
					if (row[_dcreditstart] != DBNull.Value) 
					{
						row[_dcreditstart] = DBNull.Value;
					}
				} 
				else if (row[_dcreditstart] is DBNull ||  DateTime.Parse(row[_dcreditstart].ToString()) != value)
				{
					row[_dcreditstart] = value;
				}
			}
		}
		private DateTime dgatheringdate
		{
			get { 
				if (row[_dgatheringdate] == DBNull.Value)
				{
					return UFNull.DateValue;
				}
				else
				{
					return DateTime.Parse(row[_dgatheringdate].ToString());
				}
			}
			set
			{
				if (value == UFNull.DateValue)
				{
					if (row[_dgatheringdate] != DBNull.Value) 
					{
						row[_dgatheringdate] = DBNull.Value;
					}
				} 
				else if (row[_dgatheringdate] is DBNull ||  DateTime.Parse(row[_dgatheringdate].ToString()) != value)
				{
					row[_dgatheringdate] = value;
				}
			}
		}
		private DateTime ddate
		{
			get { 
				if (row[_ddate] == DBNull.Value)
				{
					return UFNull.DateValue;
				}
				else
				{
					return DateTime.Parse(row[_ddate].ToString());
				}
			}
		}
		private DateTime dbldate
		{
			get{ 
				if (row[_dbldate] == DBNull.Value)
				{
					return UFNull.DateValue;
				}
				else
				{
					return DateTime.Parse(row[_dbldate].ToString());
				}
			}
		}
		private DateTime darrivedate
		{
			get{ 
				if (row[_darrivedate] == DBNull.Value)
				{
					return UFNull.DateValue;
				}
				else
				{
					return DateTime.Parse(row[_darrivedate].ToString());
				}
			}
		}
		private DateTime dconsignmentdate
		{
			get{ 
				if (row[_dconsignmentdate] == DBNull.Value)
				{
					return UFNull.DateValue;
				}
				else
				{
					return DateTime.Parse(row[_dconsignmentdate].ToString());
				}
			}
		}
		private DateTime dendbrokerdate
		{
			get{ 
				if (row[_dendbrokerdate] == DBNull.Value)
				{
					return UFNull.DateValue;
				}
				else
				{
					return DateTime.Parse(row[_dendbrokerdate].ToString());
				}
			}
		}
		/// <summary>
		/// Same DBNull and UFNull.IntValue mapping as the date properties.
		/// </summary>
		private int icreditdays
		{
			get
			{
				if (row[_icreditdays] == DBNull.Value)
				{
					return UFNull.IntValue;
				}
				else
				{
					return int.Parse(row[_icreditdays].ToString());
				}
			}
			set
			{
				if (value == UFNull.IntValue)
				{
					if (row[_icreditdays] != DBNull.Value) 
					{
						row[_icreditdays] = DBNull.Value;
					}
				}
				else if (row[_icreditdays] is DBNull ||  int.Parse(row[_icreditdays].ToString()) != value)
				{
					row[_icreditdays] = value;
				}
			}
		}

		/// <summary>
		/// Outside system EX the column is never touched: reads give 1 and writes are dropped, so
		/// ChangedByGatheringPlan then always fills the credit dates.
		/// </summary>
		private int bcredit
		{
			get
			{
				if (_systemid == "EX")
				{
					if (row[_bcredit] == DBNull.Value)
					{
						return UFNull.IntValue;
					}
					else
					{
						return int.Parse(row[_bcredit].ToString());
					}
				}
				else //此为 IM-》其他应付单 专用，IM没有 是否挂账 字段
				{
					return 1;
				}
			}
			set
			{
				if (_systemid == "EX")
				{
					if (value == UFNull.IntValue)
					{
						if (row[_bcredit] != DBNull.Value) 
						{
							row[_bcredit] = DBNull.Value;
						}
					}
					else if (row[_bcredit] is DBNull ||  int.Parse(row[_bcredit].ToString()) != value)
					{
						row[_bcredit] = value;
					}
				}
			}
		}

		/// <summary>
		/// Text counterpart of bcredit, filled from the enum table; outside EX it reads as an empty
		/// string and writes are dropped.
		/// </summary>
		private string ccredit
		{
			get
			{
				if (_systemid == "EX")
				{
					return row[_ccredit].ToString();
				}
				else //此为 IM-》其他应付单 专用，IM没有 是否挂账 字段
				{
					return "";
				}

			}
			set
			{
				if (_systemid == "EX")
				{
					if (value != row[_ccredit].ToString())
					{
						row[_ccredit] = value;
					}
				}
			}
		}
		private string cvencode
		{
			get { return row[_cvencode].ToString(); }
			set
			{
				if (value != row[_cvencode].ToString())
				{
					row[_cvencode] = value;
				}
			}
		}

		private string ccuscode
		{
			get { return row[_ccuscode].ToString(); }
			set
			{
				if (value != row[_ccuscode].ToString())
				{
					row[_ccuscode] = value;
				}
			}
		}


        /// <summary>
        /// Any value other than EX switches off bcredit and ccredit; only IM, like object id ex29,
        /// switches the plan lookup to the vendor.
        /// </summary>
        private string _systemid = "EX";
        public string SystemID 
        {
            get { return _systemid; }
            set { _systemid = value; }
        }

		/// <summary>
		/// No plan service is set here, so paths that fetch a plan need the service passed by a
		/// longer constructor.
		/// </summary>
		public GatheringPlanRule(string objectid,UFDataSet data)
		{
			_objectid = objectid;
			_data = data;
		}
		public GatheringPlanRule(string objectid, UFDataSet data, CalledContext context, IGatheringPlanBF gpbf, EnumData enumData)
			: this(objectid, data)
		{
			_calledcontext = context;
			_gpbf = gpbf;
			_enumData = enumData;
		}

		/// <summary>
		/// Leaves the enum table null, so ccredit is not rewritten when bcredit changes.
		/// </summary>
		public GatheringPlanRule(string objectid, UFDataSet data, CalledContext context, IGatheringPlanBF gpbf)
            : this(objectid, data, context, gpbf, null) 
		{
		}

		/// <summary>
		/// Recomputes every credit field from the current plan code. An empty code clears the name,
		/// dates and days, plus the credit flag except for ex29, and locks the date and day cells.
		/// </summary>
		private void ChangedByGatheringPlan()
		{
			if (cgatheringplan == string.Empty)
			{
				cgatheringplanname = string.Empty;
				dcreditstart = UFNull.DateValue;
				dgatheringdate = UFNull.DateValue;
				icreditdays = UFNull.IntValue;
				//IM--其他应付单
				if (_objectid.ToLower() != "ex29")
				{
					bcredit = UFNull.IntValue;
					ccredit = string.Empty;
				}
				
				row.SetCellEditState(_dcreditstart, CellEditState.Readonly);
				row.SetCellEditState(_dgatheringdate, CellEditState.Readonly);
				row.SetCellEditState(_icreditdays, CellEditState.Readonly);
			}
			else
			{
				GatheringPlanItem item = GetGatheringPlanItem();
                if (_objectid.ToLower() != "ex29")
                {
                    // The plan counts as credit-bearing only when its AccordVoucher equals the
                    // voucher kind of this object id; ccredit then gets the ex_boolean display
                    // text of that 0 or 1.
                    if (item.AccordVoucher == (int)ObjectIdToAccountingVoucher(_objectid))
                    {
                        bcredit = 1;
                    }
                    else
                    {
                        bcredit = 0;
                    }

                    if (_enumData != null)
                    {
                        ccredit = _enumData.GetEnumDataValue("ex_boolean", (short)bcredit);
                    }
                }

				// Reads bcredit back from the row just written; ex29 always takes the dates.
				// SetBizDate must run first, because the item computes its credit start from
				// BizDate on first read.
				if (_objectid.ToLower() == "ex29" || bcredit == 1)
				{
					SetBizDate(item);

					// The item fills each value on first read: the collection date is the credit
					// start plus the credit days, moved to the plan's next collection day.
					dcreditstart = item.dCreditStart;
					icreditdays = item.iCreditDays;
					dgatheringdate = item.dGatheringDate;

					row.SetCellEditState(_dcreditstart, CellEditState.CanModify);
					row.SetCellEditState(_dgatheringdate, CellEditState.CanModify);
					row.SetCellEditState(_icreditdays, CellEditState.CanModify);
					
				}
				else
				{
					dcreditstart = UFNull.DateValue;
					dgatheringdate = UFNull.DateValue;
					icreditdays = UFNull.IntValue;

					row.SetCellEditState(_dcreditstart, CellEditState.Readonly);
					row.SetCellEditState(_dgatheringdate, CellEditState.Readonly);
					row.SetCellEditState(_icreditdays, CellEditState.Readonly);
				}
			}
		}

		/// <summary>
		/// Runs the update with the data set's outer events unbound and its inner events bound, and
		/// restores the outer binding in finally even if the update throws.
		/// </summary>
		public void SetGatheringInfoToVoucher(string field, object o)
		{
            try
            {
                _data.UnBindEvents();
                _data.BindInnerEvents();
                SetGatheringInfoToVoucher1(field, o);
            }
            finally
            {
                _data.UnBindInnerEvents();
                _data.BindEvents();
            }
		}

        /// <summary>
        /// Dispatches on the edited column; o is the new value and is used only for the credit
        /// start and credit day cases.
        /// </summary>
        private void SetGatheringInfoToVoucher1(string field, object o)
        {
            GatheringPlanItem item;
            switch (field)
            {
                // A hand-edited collection date is kept as entered.
                case _dgatheringdate:
                    break;
                case _cgatheringplan:
				case _cgatheringplanname:
					ChangedByGatheringPlan();
					break;
                // Recomputes only the collection date from the typed start, and a blank start
                // clears it. Days come from the row, and a null there stays UFNull, so the item
                // falls back to the plan's days through GetCreditDays.
                case _dcreditstart:
                    item = GetGatheringPlanItem();
                    SetBizDate(item);
                    bool blankStart = (o == null || o == DBNull.Value || o.ToString().Trim().Length == 0);
                    item.dCreditStart = blankStart ? UFNull.DateValue : Convert.ToDateTime(o);
                    item.iCreditDays = icreditdays;
                    dgatheringdate = blankStart ? UFNull.DateValue : item.dGatheringDate;
                    break;
                case _icreditdays:
                    item = GetGatheringPlanItem();
                    SetBizDate(item);
                    // A null start in the row stays UFNull, so the item recomputes the start from
                    // the biz date; blank days count as 0, and the date becomes the start moved to
                    // the next collection day.
                    item.dCreditStart = dcreditstart;
                    item.iCreditDays = (o == null || o == DBNull.Value || o.ToString().Trim().Length == 0) ? 0 : Convert.ToInt32(o);
                    dgatheringdate = item.dGatheringDate;
                    break;
                // Any other column triggers a full recompute only when it is the plan's biz date
                // column; when no plan row is found, BizDateField is null and nothing happens.
                default:
                    item = GetGatheringPlanItem();
                    if (field == item.BizDateField)
                    {
                        ChangedByGatheringPlan();
                    }
                    break;
            }
        }

		/// <summary>
		/// Ids are matched case-insensitively; any unlisted id maps to ExportInvoice, which
		/// GetCellEditState then treats as an export invoice.
		/// </summary>
		private static AccountingVoucher ObjectIdToAccountingVoucher(string objectid)
		{
			switch (objectid.ToLower())
			{
				case "ex24":
				case "ex25":
					return AccountingVoucher.ExportConsignment;
				case "ex26":
				case "ex27":
					return AccountingVoucher.ExportInvoice;
				case "ex29":
					return AccountingVoucher.OtherAPVoucher;
				case "im90":
					return AccountingVoucher.ImInvoice;
				default:
					return AccountingVoucher.ExportInvoice;
					
			}
		}

		private static string ToVoucherType(int iaccordvoucher)
		{
			switch (iaccordvoucher)
			{
				case 2:
					return "EX24";
				default:
					return null;
			}
		}

		/// <summary>
		/// Unknown codes fall back to ddate, so a plan that was found always has a biz date column.
		/// </summary>
		private static string BizDateFieldName(int bizdate)
		{
			switch (bizdate)
			{
				case 0:
					return _ddate;
				case 1:
					return _dconsignmentdate;
				case 4:
					return _darrivedate;
				case 2:
					return _dendbrokerdate;
				case 3:
					return _dbldate;
				default:
					return _ddate;
			}
		}


		/// <summary>
		/// Looks up the plan by the row's plan code and party: the vendor for system IM or object
		/// id ex29, the customer otherwise. Only the first returned row is used. An empty result
		/// gives blank code and name, default numbers and a null BizDateField. A null in a parsed
		/// numeric column makes the parse throw; only icustomercreditdays reads null as 0.
		/// </summary>
		private GatheringPlanItem GetGatheringPlanItem()
		{
			GatheringPlanItem item = new GatheringPlanItem();
			UFDataSet ds = null;
			if (_systemid == "IM" ||  _objectid.ToLower() == "ex29")
			{
				ds = _gpbf.GetGatheringPlanVen(cgatheringplan, cvencode);
			}
			else 
			{
				ds = _gpbf.GetGatheringPlan(cgatheringplan, ccuscode);
			}
			if (ds.Tables[0].Rows.Count == 0)
			{
				item.Code = "";
				item.Name = "";
				return item;
			}
			UFDataRow row = ds.Tables[0].Rows[0];
			item.Code = row["code"].ToString();
			item.Name = row["name"].ToString();
			item.AccordVoucher = Convert.ToInt32(row["iaccordvoucher"]);
			item.AccountType = int.Parse(row["iaccounttype"].ToString());
			item.ifixmonth = int.Parse(row["ifixmonth"].ToString());
			item.ifixday1 = int.Parse(row["ifixday1"].ToString());
			item.ifixday2 = int.Parse(row["ifixday2"].ToString());
			item.ifixday3 = int.Parse(row["ifixday3"].ToString());
			item.BizDateField = BizDateFieldName(Convert.ToInt32(row["bizdatefield"]));
			item.idivateday = int.Parse(row["idivateday"].ToString());
			item.iPlanCreditDays = int.Parse(row[_icreditdays].ToString());
			// Compares the boxed value with the int 1, so this is true only when the column holds
			// an int 1.
			item.bcreditfromcustomer = row["bcreditfromcustomer"].Equals(1);
			item.ccreditcuscode = row["ccreditcuscode"].ToString();
			item.icustomercreditdays = row["icustomercreditdays"] == DBNull.Value ? 0 : (int)row["icustomercreditdays"];
			item.igatheringday1 = int.Parse(row["igatheringday1"].ToString());
			item.igatheringday2 = int.Parse(row["igatheringday2"].ToString());
			item.igatheringday3 = int.Parse(row["igatheringday3"].ToString());
			return item;
		}

		/// <summary>
		/// Copies the row's value in the plan's biz date column into the item, using
		/// UFNull.DateValue when it is null; this must run before the item's dCreditStart is first
		/// read.
		/// </summary>
		private void SetBizDate(GatheringPlanItem item)
		{
			if (row[item.BizDateField] == DBNull.Value)
			{
				item.BizDate = UFNull.DateValue;
				return;
			}
			item.BizDate = Convert.ToDateTime(row[item.BizDateField]);
		}

		#region ICellEditState 成员

		/// <summary>
		/// The row index is not used; the parameter shadows the row property, and every check reads
		/// the header row. An export invoice whose credit flag is 0 locks every column. Columns
		/// outside the switch, and the plan columns of an ex29-type voucher that has a vendor, keep
		/// the state passed in.
		/// </summary>
		public void GetCellEditState(int row, string columnname, ref CellEditState state)
		{
			if (ObjectIdToAccountingVoucher(_objectid.ToLower()) == AccountingVoucher.ExportInvoice &&　bcredit == 0)
			{
				state = CellEditState.Readonly;
				return;
			}

			switch (columnname)
			{
				case _cgatheringplan:
				case _cgatheringplanname:
					// For other payable vouchers the plan stays locked until a vendor is chosen,
					// because the plan lookup for them uses cvencode.
					if (ObjectIdToAccountingVoucher(_objectid.ToLower()) == AccountingVoucher.OtherAPVoucher)
					{
						if (cvencode == null || cvencode == string.Empty)
						{
							state = CellEditState.Readonly;
							return;
						}
					}
					else
					{
						state = CellEditState.CanModify;
						return;
					}
					break;
				case _dcreditstart:
				case _icreditdays:
				case _dgatheringdate:
					// Credit fields are editable only when a plan is chosen and the credit flag is
					// 1; outside EX, bcredit always reads 1.
					if (cgatheringplan == null || cgatheringplan == string.Empty)
					{
						state = CellEditState.Readonly;
						return;
					}
					else
					{
						if (bcredit == 1)
						{
							state = CellEditState.CanModify;
							return;
						}
						else
						{
							state = CellEditState.Readonly;
							return;
						}
					}
			}
		}

		#endregion
	}

	/// <summary>
	/// 收款计划
	/// </summary>
	public class GatheringPlanItem
	{
		/// <summary>
		/// Holds one plan row plus the voucher's biz date and works out the credit start, credit
		/// days and collection date. Those three are cached: each getter computes its value while
		/// the field holds its UFNull sentinel, and a setter either overrides the value or, by
		/// setting the sentinel, turns the computation back on.
		/// </summary>
		private string _Code;
		private string _Name;
		private int _AccountType;
		private int _AccordVoucher;
		private string _BizDateField;
		private DateTime _BizDate;
		private int _ifixmonth, _ifixday1, _ifixday2, _ifixday3;
		private int _idivateday;
		/// <summary>
		/// Starting as UFNull marks these as not yet computed.
		/// </summary>
		private int _iPlanCreditDays = UFNull.IntValue;
		private int _iCreditDays  = UFNull.IntValue;
		private bool _bcreditfromcustomer;
		private int _icustomercreditdays;
		private string _ccreditcuscode;
		private DateTime _dGatheringDate = UFNull.DateValue;
		private DateTime _dCreditStart = UFNull.DateValue;
		
		//收款天1
		private int _igatheringday1;

		//收款天2
		private int _igatheringday2;

		//收款天3
		private int _igatheringday3;

		/// <summary>
		/// Takes the customer's days when the plan says credit comes from the customer, and the
		/// plan's own days otherwise.
		/// </summary>
		public int GetCreditDays()
		{
			if (bcreditfromcustomer)
			{
				return icustomercreditdays;
			}
			else
			{
				return _iPlanCreditDays;
			}
		}

		/// <summary>
		/// No start gives no date. Example with collection day 10: a start on the 5th of a 31-day
		/// month plus 30 days lands on the 4th of the next month, which moves to the 10th.
		/// </summary>
		private DateTime GetGatheringDate()
		{
			if (dCreditStart == UFNull.DateValue)
			{
				return UFNull.DateValue;
			}
			DateTime gatheringdate = dCreditStart.AddDays(iCreditDays);
			return GetNextDate( gatheringdate,igatheringday1, igatheringday2, igatheringday3);
		}

		/// <summary>
		/// Moves a date forward to the first of day1, day2 or day3 in its own month that is on or
		/// after it, checked in that order. If none fits, it takes day1 of the next month, rolling
		/// into the next year after December. A zero day1 returns the date unchanged, and a zero
		/// day2 or day3 is skipped. With days 10 and 25, the 20th becomes the 25th and the 28th
		/// becomes the 10th of the next month.
		/// </summary>
		private DateTime GetNextDate(DateTime date, int iday1, int iday2, int iday3)
		{
			DateTime gatheringdate = date;
			int year  = date.Year;
			int month = date.Month;
			if (iday1!= 0)
			{
				bool bGet = false;
				if (gatheringdate <= MakeDate( year , month ,iday1 ))
				{
					gatheringdate = MakeDate( year , month ,iday1 );
					bGet = true;
				}
				else if (iday2!= 0 && gatheringdate <= MakeDate( year , month ,iday2 ))
				{
					
					gatheringdate = MakeDate( year , month ,iday2 );
					bGet = true;
				}
				else if (iday3!= 0 && gatheringdate <= MakeDate( year , month ,iday3 ))
				{
					
					gatheringdate = MakeDate( year , month ,iday3 );
					bGet = true;
				}
				if (!bGet)
				{
					if (month == 12)
					{
						gatheringdate = MakeDate( year + 1, 1, iday1);
					}
					else
					{
						gatheringdate = MakeDate( year ,month + 1 ,iday1 );
					}					
				}
			}
			return gatheringdate;
		}

		/// <summary>
		/// Clamps the day to the month's length, so day 31 in a 30-day month gives the 30th.
		/// </summary>
		private DateTime MakeDate(int year, int month, int day)
		{
			int iday = DateTime.DaysInMonth(year, month);
			if (day > iday)
			{
				day = iday;
			}
			return new DateTime(year, month, day);
		}

		/// <summary>
		/// Type 0 starts on the biz date, type 1 at the end of its month, and type 2 after
		/// ifixmonth months moved to the fixed days; idivateday is then added in every case. For
		/// type 2 with one month, fixed day 15 and 5 days, a biz date on the 20th goes to the 20th
		/// of the next month, then the 15th of the month after, then the 20th.
		/// </summary>
		private DateTime GetCreditStartDate()
		{
			DateTime creditstartdate = BizDate;
			if (BizDate == UFNull.DateValue)
			{
				return UFNull.DateValue;
			}
			switch (AccountType)
			{
				case 0:
					creditstartdate = BizDate;
					break;
				case 1:
					creditstartdate = new DateTime(BizDate.Year, BizDate.Month, DateTime.DaysInMonth(BizDate.Year, BizDate.Month));
					break;
				case 2:
					creditstartdate = creditstartdate.AddMonths(ifixmonth);
					creditstartdate = GetNextDate(creditstartdate, ifixday1, ifixday2, ifixday3);
					break;
				// Any other type fails the assertion and keeps the biz date as the start before
				// idivateday is added.
				default:
					System.Diagnostics.Trace.Assert(false, "illegal accounting type");
					break;
			}
			creditstartdate = creditstartdate.AddDays(idivateday);
			return creditstartdate;
		}

		public GatheringPlanItem()
		{
			
		}


		public string Code
		{
			get { return _Code; }
			set { _Code = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public int AccordVoucher
		{
			get { return _AccordVoucher; }
			set { _AccordVoucher = value; }
		}

		public int AccountType
		{
			get { return _AccountType; }
			set { _AccountType = value; }
		}

		public string BizDateField
		{
			get { return _BizDateField; }
			set { _BizDateField = value; }
		}

		public DateTime BizDate
		{
			get { return _BizDate; }
			set { _BizDate = value; }
		}

		public int ifixmonth
		{
			get { return _ifixmonth; }
			set { _ifixmonth = value; }
		}

		public int ifixday1
		{
			get { return _ifixday1; }
			set { _ifixday1 = value; }
		}

		public int ifixday2
		{
			get { return _ifixday2; }
			set { _ifixday2 = value; }
		}

		public int ifixday3
		{
			get { return _ifixday3; }
			set { _ifixday3 = value; }
		}

		public int idivateday
		{
			get { return _idivateday; }
			set { _idivateday = value; }
		}

		public bool bcreditfromcustomer
		{
			get { return _bcreditfromcustomer; }
			set { _bcreditfromcustomer = value; }
		}

		public int icustomercreditdays
		{
			get { return _icustomercreditdays; }
			set { _icustomercreditdays = value; }
		}

		public int igatheringday1
		{
			get { return _igatheringday1; }
			set { _igatheringday1 = value; }
		}

		public int igatheringday2
		{
			get { return _igatheringday2; }
			set { _igatheringday2 = value; }
		}

		public int igatheringday3
		{
			get { return _igatheringday3; }
			set { _igatheringday3 = value; }
		}

		public int iPlanCreditDays
		{
			get { return _iPlanCreditDays; }
			set { _iPlanCreditDays = value; }
		}

		/// <summary>
		/// Computed from BizDate on first read while unset; if BizDate is still UFNull, the result
		/// stays UFNull and is computed again on the next read.
		/// </summary>
		public DateTime dCreditStart
		{
			get
			{
				if (_dCreditStart == UFNull.DateValue)
				{
					_dCreditStart = GetCreditStartDate();
				}
				return _dCreditStart;
			}
			set
			{
				_dCreditStart = value;
			}
		}

		public int iCreditDays
		{
			get
			{
				if (_iCreditDays == UFNull.IntValue)
				{
					_iCreditDays = GetCreditDays();
				}
				return _iCreditDays;
			}
			set
			{
				_iCreditDays = value;
			}
		}
		/// <summary>
		/// Computed from dCreditStart and iCreditDays on first read, so BizDate and those two
		/// values must be set before this is read.
		/// </summary>
		public DateTime dGatheringDate
		{
			get
			{
				if (_dGatheringDate == UFNull.DateValue)
				{
					_dGatheringDate = GetGatheringDate();
				}
				return _dGatheringDate;

			}
			set
			{
				_dGatheringDate = value;
			}
		}

		public string ccreditcuscode
		{
			get { return _ccreditcuscode; }
			set { _ccreditcuscode = value; }
		}
	}
}
