/*
 * Defines a single-table DataSet of internal sales between two firms, keyed by nothing but tied to
 * a SurfaceID: each row holds both firms' codes and names, the sales income, the gross profit rate
 * and the opening inventory balance. The parameterless constructor builds the table; the
 * serialization constructor leaves the layout to the base class.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// SellData 的摘要说明。
	/// </summary>
	[Serializable()]
	[DesignerCategory("Code")]
	public class SellData : DataBase
	{
		/// <summary>
		/// Deserialization path; BuildDataTables is not called, so the table comes from what the
		/// base constructor restores.
		/// </summary>
		public SellData(SerializationInfo info, StreamingContext context) 
			: 
			base(info, context) 
		{
		}

		public SellData()
		{
			BuildDataTables();
		}
		#region 表及其学段名称定义
		/// <summary>
		/// 内部交易表-----联系传过来的工作表信息
		/// </summary>
		public const string SELL_TABLE = "Sell";
		#endregion

		#region 表的学段定义
		/// <summary>
		/// 方案表ID
		/// </summary>
		public const string SURFACE_ID  = "SurfaceID";
		/// <summary>
		/// 己方企业内码
		/// </summary>
		public const string SELFFIRM_CODE = "SelfFirmCode";
		/// <summary>
		/// 对方企业内码
		/// </summary>
		public const string OTHERFIRM_CODE="OtherFirmCode";
		/// <summary>
		/// 己方企业名称
		/// </summary>
		public const string SELFFIRM_NAME = "SelfFirmName";
		/// <summary>
		/// 对方企业名称
		/// </summary>
		public const string OTHERFIRM_NAME = "OtherFirmName";
		/// <summary>
		/// 内部交易收入
		/// </summary>
		public const string SELL_INCOME = "SellIncome";
		/// <summary>
		/// 毛利率
		/// </summary>
		public const string SELL_GROSSPROFITS_RATE = "SellGrossProfitsRate";
		/// <summary>
		/// 年初存货余额
		/// </summary>
		public const string SELL_INNERSTOCK = "SellInnerStock";
	
		#endregion

		private void BuildDataTables()
		{
			DataTable sellTbl = new DataTable(SELL_TABLE);
			DataColumnCollection sellTblColumns=sellTbl.Columns;
			sellTblColumns.Add( SURFACE_ID, typeof( int ) );
			sellTblColumns.Add( SELFFIRM_CODE, typeof( string ) );
			sellTblColumns.Add( OTHERFIRM_CODE, typeof( string ) );
			sellTblColumns.Add( SELFFIRM_NAME, typeof( string ) );
			sellTblColumns.Add( OTHERFIRM_NAME, typeof( string ) );
			// The three amounts are decimal, so they keep exact decimal digits instead of binary
			// floating-point rounding; none has a default value, so an unset amount reads as
			// DBNull.
			sellTblColumns.Add( SELL_INCOME, typeof( decimal ) );
			sellTblColumns.Add( SELL_GROSSPROFITS_RATE, typeof( decimal ) );
			sellTblColumns.Add( SELL_INNERSTOCK, typeof( decimal ) );
			this.Tables.Add( sellTbl );

		}

	}
}
