using System;
using System.Data;
using System.Text;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.WorkFlow.TM
{
	/// <summary>
	/// 考勤工具: the checks and lookups the attendance bills share: text and time checks, sealed periods, time units,
	/// overtime card allowances, and the people of a manager's bill.
	/// </summary>
	public class TMTools : EntityBiz
	{
		/// <summary>The bill kinds whose time unit (hr_tm_TimeUnit.iCode) the bills read.</summary>
		public enum TMTimeEnum
		{
			Leave = 1,
			Vac = 2,
			Errand = 3,
			OverTime = 4,
			OverTimeToRest = 10
		}

		/// <summary>A text is valid without the characters that would break the bill's XML or SQL: &lt; &gt; &amp; ' " [ ].</summary>
		public static bool IsValidStr(string text)
		{
			return DataChecker.ToStr(text).IndexOfAny(new char[] { '<', '>', '&', '\'', '"', '[', ']' }) < 0;
		}

		/// <summary>
		/// The length of a bill from begin to end: days for a business trip (kind "03"), hours for the others ("01"
		/// leave, "02" vacation, "04" overtime to rest), to two places.
		/// </summary>
		public static double GetTMDays(string kind, DateTime begin, DateTime end)
		{
			TimeSpan span = end - begin;
			return Math.Round(kind == "03" ? span.TotalDays : span.TotalHours, 2);
		}

		/// <summary>The end must come after the begin.</summary>
		public static bool CheckDiffDatetime(DateTime begin, DateTime end, out string message)
		{
			message = end > begin ? "" : "截止时间必须晚于开始时间!";
			return message == "";
		}

		/// <summary>The difference of two times as VB's DateDiff takes it: "d" days, "h" hours, "n" minutes, "s" seconds.</summary>
		public static double DateDiff(string interval, DateTime begin, DateTime end)
		{
			TimeSpan span = end - begin;
			switch (interval.ToLower())
			{
				case "d": return span.TotalDays;
				case "h": return span.TotalHours;
				case "n": return span.TotalMinutes;
				case "s": return span.TotalSeconds;
				default: throw new ArgumentException("interval: " + interval);
			}
		}

		/// <summary>
		/// The length must keep to the kind's time unit: no less than its least value (when it has one) and a whole
		/// number of its steps (nCoefficient). No unit set: any length.
		/// </summary>
		public static bool CheckWithTimeUnit(hr_tm_TimeUnit unit, DateTime begin, DateTime end, double length, out string message)
		{
			message = "";
			if (unit == null)
				return true;
			string name = DataChecker.ToInt(unit.iUnit.Value) == 1 ? "天" : "小时";
			double least = DataChecker.ToNum(unit.nMinValue.Value);
			if (DataChecker.ToBool(unit.bUseMinValue.Value) && length < least)
				message = string.Format("时长不能小于{0}{1}!", least, name);
			double step = DataChecker.ToNum(unit.nCoefficient.Value);
			if (message == "" && step > 0 && Math.Abs(length / step - Math.Round(length / step)) > 1e-6)
				message = string.Format("时长必须是{0}{1}的整数倍!", step, name);
			return message == "";
		}

		/// <summary>The address of the date page for a box of the page (the HR reference pages' RefDate.aspx).</summary>
		public static string GetRefDatePath(string clientId)
		{
			return "../../Common/RefDate.aspx?target=" + clientId;
		}

		/// <summary>The days a card time may fall on, relative to the overtime's date: text and value (days).</summary>
		public static DataTable GetKTList()
		{
			DataTable table = new DataTable();
			table.Columns.Add("text");
			table.Columns.Add("value");
			table.Rows.Add("前日", "-1");
			table.Rows.Add("当日", "0");
			table.Rows.Add("次日", "1");
			return table;
		}

		/// <summary>True when no sealed attendance period (hr_tm_Period.bSeal) falls between begin and end.</summary>
		public bool CheckPeriodSeal(DateTime begin, DateTime end)
		{
			return Query("SELECT uPeroidId FROM hr_tm_Period WHERE bSeal = 1 AND dBeginDate <= @p1 AND dEndDate >= @p0", begin.Date, end.Date).Rows.Count == 0;
		}

		public hr_tm_TimeUnit GetTmTimeUnit(int code)
		{
			return (hr_tm_TimeUnit)Read((em, s) => em.GetEntity2(typeof(hr_tm_TimeUnit), "iCode = " + code));
		}

		public hr_tm_TimeUnit GetTmTimeUnit(TMTimeEnum kind)
		{
			return GetTmTimeUnit((int)kind);
		}

		/// <summary>
		/// How many minutes a card may come before the overtime's begin and after its end
		/// (hr_tm_OverTimeCardExcursion): "" when read, else why not.
		/// </summary>
		public string GetOverTimeCardExcursion(ref int beginAhead, ref int endForward)
		{
			DataTable dt = Query("SELECT BeginCardAhead, EndCardForward FROM hr_tm_OverTimeCardExcursion");
			if (dt.Rows.Count == 0)
				return "没有设置加班刷卡的提前和延后时间!";
			beginAhead = DataChecker.ToInt(dt.Rows[0]["BeginCardAhead"]);
			endForward = DataChecker.ToInt(dt.Rows[0]["EndCardForward"]);
			return "";
		}

		/// <summary>The people of a manager's bill, as a key list ("'a','b'").</summary>
		public string GetAppPersonIds(string voucherId, string voucherType)
		{
			StringBuilder ids = new StringBuilder();
			foreach (DataRow row in Query("SELECT PsnCode FROM HR_TM_App_Items WHERE VoucherId = @p0 AND VoucherType = @p1", voucherId, voucherType).Rows)
				ids.Append(ids.Length == 0 ? "" : ",").Append(DataChecker.QuotedStr(row[0]));
			return ids.ToString();
		}

		private const string PersonColumns = "SELECT p.cPsn_Num, p.cPsn_Name, d.cDepName FROM hr_hi_person p LEFT JOIN department d ON d.cDepCode = p.cDept_num";

		/// <summary>Code, name and department of the people of a manager's bill.</summary>
		public DataTable GetAppPersonDetail(string voucherId, string voucherType)
		{
			return Query(PersonColumns + " INNER JOIN HR_TM_App_Items i ON i.PsnCode = p.cPsn_Num WHERE i.VoucherId = @p0 AND i.VoucherType = @p1 ORDER BY p.cPsn_Num",
				voucherId, voucherType);
		}

		/// <summary>Code, name and department of the people a key list ("'a','b'") names.</summary>
		public DataTable GetPersonDetailByIDs(string psnIds)
		{
			string[] ids = SplitKeys(psnIds);
			if (ids.Length == 0)
				return Query(PersonColumns + " WHERE 1 = 0");
			StringBuilder names = new StringBuilder();
			for (int i = 0; i < ids.Length; i++)
				names.Append(i == 0 ? "" : ",").Append("@p" + i);
			return Query(PersonColumns + " WHERE p.cPsn_Num IN (" + names + ") ORDER BY p.cPsn_Num", ids);
		}
	}
}
