/*
 * Defines a DataSet with two unrelated tables: InvestFetch, which maps a sample's consolidation
 * item code and name to an alias, a cell coordinate and a type, and ConsolidateItem, a plain list
 * of item codes and names. No relation or key links the two tables; they only share the
 * ConsolidateItemCode and ConsolidateItemName column names, so matching rows between them is left
 * to the caller.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// InvestFetchData 的摘要说明。
	/// </summary>
	[Serializable()]
	[DesignerCategory("Code")]
	public class InvestFetchData : DataBase
	{
		

		public InvestFetchData()
		{
			BuildDataTables();
		}
		/// <summary>
		/// Deserialization path; it skips BuildDataTables and relies on the base constructor to
		/// restore the tables.
		/// </summary>
		public InvestFetchData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#region 表及其学段名称定义
		/// <summary>
		/// 合并单元指标表
		/// </summary>
		public const string INVESTFETCH_TABLE="InvestFetch";
		/// <summary>
		/// 汇总指标表
		/// </summary>
		public const string CONSOLIDATEITEM_TABLE="ConsolidateItem";
		#endregion

		#region 表的学段定义
		/// <summary>
		/// Constants are shared by both tables where the names match; ItemID, SampleID, AliasName,
		/// CellCoor and Type exist only in InvestFetch.
		/// </summary>
		public const string ITEMID="ItemID";
		public const string SAMPLEID="SampleID";
		public const string CONSOLIDATEITEMCODE="ConsolidateItemCode";
		public const string CONSOLIDATEITEMNAME="ConsolidateItemName";
		public const string ALIASNAME = "AliasName";
		public const string CELLCOOR="CellCoor";
		public const string TYPE="Type";
		#endregion

		private void BuildDataTables()
		{
			DataTable investFetchTbl = new DataTable(INVESTFETCH_TABLE);
			DataColumnCollection investFetchTblColumns=investFetchTbl.Columns;
			// No column is made a key, unique or non-null, so duplicate ItemID values are
			// accepted.
			investFetchTblColumns.Add(ITEMID,typeof(Int32));
			investFetchTblColumns.Add(SAMPLEID,typeof(Int32));
			investFetchTblColumns.Add(CONSOLIDATEITEMCODE,typeof(String));
			investFetchTblColumns.Add(CONSOLIDATEITEMNAME,typeof(String));
			investFetchTblColumns.Add(ALIASNAME,typeof(String));
			investFetchTblColumns.Add(CELLCOOR,typeof(String));
			investFetchTblColumns.Add(TYPE,typeof(String));
			
			this.Tables.Add(investFetchTbl);

			DataTable consolidateItemTbl = new DataTable(CONSOLIDATEITEM_TABLE);
			DataColumnCollection consolidateItemTblColumns=consolidateItemTbl.Columns;
			consolidateItemTblColumns.Add(CONSOLIDATEITEMCODE,typeof(String));
			consolidateItemTblColumns.Add(CONSOLIDATEITEMNAME,typeof(String));

			this.Tables.Add(consolidateItemTbl);
		}

		
	}
}
