// Part of the budget data-access layer (see AccessBase.cs): the account's foreign currencies (U8 table
// foreigncurrency) and their rate per period (U8 table exch).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Reads and writes foreign currencies and their rate for each period. Reads return an
	/// ExchangeRateData dataset, and the list is written back from that dataset's XML form.
	/// </summary>
	public class ExchangeRateAccess : AccessBase
	{
		public ExchangeRateAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		/// <summary>
		/// Takes a connection string instead of a login and an outer transaction.
		/// </summary>
		public ExchangeRateAccess(string connectionString)
			: base(connectionString)
		{
		}

		/// <summary>
		/// 上次更新汇率时的出错信息，成功时为空
		/// </summary>
		public string ShareString { get; set; }

		/// <summary>
		/// 外币(ForeignCurrency)及各期汇率(Rate)
		/// </summary>
		public ExchangeRateData GetRateData()
		{
			ExchangeRateData data = new ExchangeRateData();
			// Both tables are filled into the same dataset, so GetRateList serializes currencies
			// and rates together.
			FillInto(data.Tables["ForeignCurrency"], "select cexch_name, bcal, idec, nerror from foreigncurrency order by cexch_name");
			FillInto(data.Tables["Rate"], "select cexch_name, iperiod, nflat from exch order by cexch_name, iperiod");
			return data;
		}

		public string GetRateList()
		{
			return GetRateData().GetXml();
		}

		/// <summary>
		/// 按汇率列表(ExchangeRateData 的 XML)改各期汇率；出错信息放在 ShareString
		/// </summary>
		public void UpdateRateList(string updateXml)
		{
			// Cleared before anything else, so a message from an earlier call never survives a new
			// one.
			ShareString = "";
			ExchangeRateData data = new ExchangeRateData();
			// With IgnoreSchema, rows are read into the dataset's own schema and any inline schema
			// in the XML is not applied. Parse errors here are not caught and go to the caller.
			data.ReadXml(new System.IO.StringReader(updateXml), XmlReadMode.IgnoreSchema);
			try
			{
				InTransaction(delegate
				{
					foreach (DataRow row in data.Tables["Rate"].Rows)
					{
						// Upsert for each row: the update returns its affected count, and a row is
						// inserted only when no row exists yet for that currency and period.
						if (Execute("update exch set nflat=@p2 where cexch_name=@p0 and iperiod=@p1", row["cexch_name"], row["iperiod"], row["nflat"]) == 0)
							Execute("insert into exch (cexch_name, iperiod, nflat) values (@p0, @p1, @p2)", row["cexch_name"], row["iperiod"], row["nflat"]);
					}
				});
			}
			catch (SqlException e)
			{
				// Only a SqlException is turned into a message; any other exception propagates.
				ShareString = e.Message;
			}
		}

		/// <summary>
		/// 外币的小数位数
		/// </summary>
		public int GetCurrencyPrecision(string currencyName)
		{
			object value = Scalar("select idec from foreigncurrency where cexch_name=@p0", currencyName);
			// Scalar gives null when there is no such currency and DBNull when idec is null, and
			// both cases raise AppException.
			if (value == null || value == DBNull.Value)
				throw new AppException("外币[" + currencyName + "]不存在", 0);
			return Convert.ToInt32(value);
		}
	}
}
