using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.Report.Exhibition
{
	/// <summary>
	/// Works out what an element shows: a column of the current row, a total over a set of rows, a
	/// value of the user table (UserInfo: Key, Value), or an amount in words.
	/// </summary>
	internal class ReportValues
	{
		private readonly Hashtable userInfo = new Hashtable();

		public ReportValues(DataTable userInfoTable)
		{
			if (userInfoTable == null)
				return;
			foreach (DataRow r in userInfoTable.Rows)
				userInfo[r["Key"].ToString()] = r["Value"].ToString();
		}

		public string User(string key)
		{
			object v = userInfo[key];
			return v == null ? "" : v.ToString();
		}

		/// <summary>
		/// A value as shown: the element's format string first, else the decimals of its
		/// precision type taken from the user table.
		/// </summary>
		public string Format(object value, string format, PrecisionType precision)
		{
			if (value == null || value == DBNull.Value)
				return "";
			if (format != null && format.Trim() != "" && value is IFormattable)
				return ((IFormattable)value).ToString(format, CultureInfo.CurrentCulture);
			if (precision != PrecisionType.None && IsNumber(value))
			{
				string digits = User(precision.ToString());
				int d;
				if (int.TryParse(digits, out d))
					return Convert.ToDecimal(value).ToString("N" + d, CultureInfo.CurrentCulture);
			}
			if (value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero)
				return ((DateTime)value).ToShortDateString();
			return value.ToString();
		}

		public static bool IsNumber(object v)
		{
			return v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte;
		}

		/// <summary>
		/// A function over the rows of its scope: Sum, Avg, Max, Min, Count (distinct values),
		/// First, Last; DBNull when the column is not in the table.
		/// </summary>
		public static object Aggregate(FuncExpression f, DataRow[] rows, string column)
		{
			if (rows.Length == 0 || column == null || column == "" || !rows[0].Table.Columns.Contains(column))
				return f == FuncExpression.Count ? (object)0 : DBNull.Value;
			switch (f)
			{
				case FuncExpression.First:
					return rows[0][column];
				case FuncExpression.Last:
					return rows[rows.Length - 1][column];
				case FuncExpression.Count:
					Hashtable seen = new Hashtable();
					foreach (DataRow r in rows)
						if (r[column] != DBNull.Value)
							seen[r[column]] = true;
					return seen.Count;
			}
			decimal sum = 0, max = decimal.MinValue, min = decimal.MaxValue;
			int n = 0;
			foreach (DataRow r in rows)
			{
				if (r[column] == DBNull.Value)
					continue;
				decimal v = Convert.ToDecimal(r[column], CultureInfo.InvariantCulture);
				sum += v;
				max = Math.Max(max, v);
				min = Math.Min(min, v);
				n++;
			}
			if (n == 0)
				return DBNull.Value;
			switch (f)
			{
				case FuncExpression.Avg: return sum / n;
				case FuncExpression.Max: return max;
				case FuncExpression.Min: return min;
				default: return sum;
			}
		}

		/// <summary>
		/// A formula over the row's columns in DataColumn expression syntax ("Price * Qty"); with
		/// more than one row it is totalled.
		/// </summary>
		public static object Algorithm(string algorithm, DataRow[] rows)
		{
			if (rows.Length == 0)
				return DBNull.Value;
			DataTable t = rows[0].Table;
			string name = "__algorithm";
			DataColumn c = new DataColumn(name, typeof(object), algorithm);
			t.Columns.Add(c);
			try
			{
				if (rows.Length == 1)
					return rows[0][name];
				decimal sum = 0;
				foreach (DataRow r in rows)
					if (r[name] != DBNull.Value)
						sum += Convert.ToDecimal(r[name], CultureInfo.InvariantCulture);
				return sum;
			}
			finally
			{
				t.Columns.Remove(c);
			}
		}

		private static readonly string[] ones = { "ZERO", "ONE", "TWO", "THREE", "FOUR", "FIVE", "SIX", "SEVEN", "EIGHT", "NINE", "TEN", "ELEVEN", "TWELVE", "THIRTEEN", "FOURTEEN", "FIFTEEN", "SIXTEEN", "SEVENTEEN", "EIGHTEEN", "NINETEEN" };
		private static readonly string[] tens = { "", "", "TWENTY", "THIRTY", "FORTY", "FIFTY", "SIXTY", "SEVENTY", "EIGHTY", "NINETY" };
		private static readonly string[] thousands = { "", " THOUSAND", " MILLION", " BILLION", " TRILLION" };

		/// <summary>
		/// An amount in English words, e.g. 1234.5 gives "ONE THOUSAND TWO HUNDRED THIRTY FOUR
		/// AND CENTS FIFTY ONLY".
		/// </summary>
		public static string ToEnglish(decimal amount)
		{
			amount = Math.Round(Math.Abs(amount), 2);
			long whole = (long)Math.Floor(amount);
			int cents = (int)((amount - whole) * 100);
			StringBuilder sb = new StringBuilder();
			if (whole == 0)
				sb.Append(ones[0]);
			for (int i = thousands.Length - 1; i >= 0; i--)
			{
				long unit = (long)Math.Pow(1000, i);
				int group = (int)(whole / unit % 1000);
				if (group == 0)
					continue;
				if (sb.Length > 0)
					sb.Append(" ");
				sb.Append(Hundreds(group)).Append(thousands[i]);
			}
			if (cents > 0)
				sb.Append(" AND CENTS ").Append(Hundreds(cents));
			return sb.Append(" ONLY").ToString();
		}

		private static string Hundreds(int n)
		{
			StringBuilder sb = new StringBuilder();
			if (n >= 100)
			{
				sb.Append(ones[n / 100]).Append(" HUNDRED");
				n %= 100;
				if (n > 0)
					sb.Append(" ");
			}
			if (n >= 20)
			{
				sb.Append(tens[n / 10]);
				if (n % 10 > 0)
					sb.Append(" ").Append(ones[n % 10]);
			}
			else if (n > 0 || sb.Length == 0)
				sb.Append(ones[n]);
			return sb.ToString();
		}

		private const string digitsCn = "零壹贰叁肆伍陆柒捌玖";
		private const string unitsCn = "分角元拾佰仟万拾佰仟亿拾佰仟万";

		/// <summary>
		/// An amount in Chinese capital figures as written on cheques, e.g. 1004.5 gives
		/// "壹仟零肆元伍角整".
		/// </summary>
		public static string ToChinese(decimal amount)
		{
			long fen = (long)Math.Round(Math.Abs(amount) * 100);
			if (fen == 0)
				return "零元整";
			string s = fen.ToString();
			StringBuilder sb = new StringBuilder();
			bool zero = false;
			for (int i = 0; i < s.Length; i++)
			{
				int pos = s.Length - 1 - i;
				int d = s[i] - '0';
				if (d == 0)
				{
					zero = true;
					// the yuan, wan and yi units are written even over zeros
					if (pos == 2 || pos == 6 || pos == 10)
					{
						if (sb.Length > 0 && (pos == 2 || sb[sb.Length - 1] != '亿'))
							sb.Append(unitsCn[pos]);
						zero = false;
					}
					continue;
				}
				if (zero && sb.Length > 0)
					sb.Append('零');
				zero = false;
				sb.Append(digitsCn[d]).Append(unitsCn[pos]);
			}
			if (s.EndsWith("0"))
				sb.Append('整');
			string r = sb.ToString().Replace("亿万", "亿");
			return r.StartsWith("元") ? r.Substring(1) : r;
		}
	}
}
