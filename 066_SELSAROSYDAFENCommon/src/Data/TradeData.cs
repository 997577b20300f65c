/*
 * Builds a one-table data container of values between a firm and another firm per item code, with
 * the value stored as decimal. It shares its first five column names with the investment
 * container, but here they are added in declaration order, so positions differ: OtherFirmCode is
 * zero-based index 3 here and 2 there.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SELSARO.SYDAFEN.Common.Data
{
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class TradeData : DataBase
	{
		public const string TRADE_TABLE = "Trade";

		public const string SURFACE_ID = "SurfaceID";
		public const string SELFFIRM_CODE = "SelfFirmCode";
		public const string SELFFIRM_NAME = "SelfFirmName";
		public const string OTHERFIRM_CODE = "OtherFirmCode";
		public const string OTHERFIRM_NAME = "OtherFirmName";
		public const string ITEM_CODE = "ItemCode";
		public const string TRADE_VALUE = "TradeValue";

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		public TradeData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{			 
		}
		public TradeData():base()
		{
			BuildDataTables();
		}
		private void BuildDataTables()
		{
			DataTable tblTrade = new DataTable(TRADE_TABLE);
			DataColumnCollection tblCollegeColumns = tblTrade.Columns;
			
			tblCollegeColumns.Add(SURFACE_ID,typeof(int));
			tblCollegeColumns.Add(SELFFIRM_CODE,typeof(string));
			tblCollegeColumns.Add(SELFFIRM_NAME,typeof(string));
			tblCollegeColumns.Add(OTHERFIRM_CODE,typeof(string));
			tblCollegeColumns.Add(OTHERFIRM_NAME,typeof(string));
			tblCollegeColumns.Add(ITEM_CODE,typeof(string));
			tblCollegeColumns.Add(TRADE_VALUE,typeof(System.Decimal));
			
			Tables.Add(tblTrade);
		}
	}
}
