/*
 * Defines the DataSet for consolidation instances: a parent table with one row per instance and a
 * child table listing the firms that take part in each instance. The parameterless constructor
 * builds both tables and links them through a DataRelation from the parent ID to the child
 * InstanceID. The serialization constructor leaves the layout to the base class. Column names are
 * public constants so callers address columns without repeating string literals.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 【合并工作--合并实例】数据集辅助类。
	/// </summary>
	[Serializable()]
	[DesignerCategory("Code")]
	public class ConsolidateInstanceData : DataBase
	{
		/// <summary>
		/// Used when an instance is rebuilt by deserialization; it does not call BuildDataTables,
		/// so the tables and the relation come only from what the base constructor restores.
		/// </summary>
		public ConsolidateInstanceData(SerializationInfo info, StreamingContext context) 
			: 
			base(info, context) 
		{
		}

		/// <summary>
		/// Builds the two tables and their relation, so a new empty instance accepts rows at once.
		/// </summary>
		public ConsolidateInstanceData()
		{
			BuildDataTables();
		}

		#region 表及其学段名称定义
		/// <summary>
		/// 合并实例表名。
		/// </summary>
		public const string CONSOLIDATEINSTANCE_TABLE	= "ConsolidateInstance";

		/// <summary>
		/// 合并实例从表名。
		/// </summary>
		public const string CONSOLIDATEINSTANCE_SON_TABLE	= "ConsolidateInstanceSon";
		#endregion

		#region 表的学段定义
		/// <summary>
		/// 合并实例主键(母)。
		/// </summary>
		public const string ID	= "ID";
		/// <summary>
		/// 方案分类ID(母)。
		/// </summary>
		public const string SORT_ID	= "SortID";
		/// <summary>
		/// 方案分类名(母)。
		/// </summary>
		public const string SORT_NAME	= "SortName";
		/// <summary>
		/// 合并分方案ID(母)。
		/// </summary>
		public const string SAMPLE_ID	= "SampleID";
		/// <summary>
		/// 合并分方案名(母)。
		/// </summary>
		public const string SAMPLE_NAME	= "SampleName";
		/// <summary>
		/// 合并分方案类型(母)。
		/// </summary>
		public const string SAMPLE_TYPE	= "SampleType";
		/// <summary>
		/// 期间(母)。
		/// </summary>
		public const string DURING	= "During";

		/// <summary>
		/// 年度期间(母)。
		/// </summary>
		public const string DURINGINPAGE	= "DuringInPage";
		/// <summary>
		/// 主企业代码(母)。
		/// </summary>
		public const string FATHERFIRM_CODE	= "FatherFirmCode";
		/// <summary>
		/// 主企业名称(母)。
		/// </summary>
		public const string FATHERFIRM_NAME	= "FatherFirmName";
		/// <summary>
		/// 是否执行内部关联交易抵消(母)。
		/// </summary>
		public const string IF_ELIMINATIONRELATE = "IfEliminationRelate";
		/// <summary>
		/// 是否执行合并(母)。
		/// </summary>
		public const string IF_CONSOLIDATED	= "IfConsolidated";

		/// <summary>
		/// 是否职行折算(母)。
		/// </summary>
		public const string IF_RATE = "IfRate";

		/// <summary>
		/// 企业分类指标ID
		/// </summary>
		public const string FIRM_SORT_ID = "FirmSortID";

		/// <summary>
		/// 企业分类指标版本
		/// </summary>
		public const string FIRM_SORT_VERSION_ID = "FirmSortVersionID";

		/// <summary>
		/// 实例ID(子)。
		/// </summary>
		public const string INSTANCEID	= "InstanceID";
		/// <summary>
		/// 分企业分类ID(子)。
		/// </summary>
		public const string BRANCH_SORT_ID = "BranchSortID";
		/// <summary>
		/// 分企业代码(子)。
		/// </summary>
		public const string JOINFIRM_CODE = "JoinFirmCode";
		/// <summary>
		/// 分企业名称(子)。
		/// </summary>
		public const string JOINFIRM_NAME = "JoinFirmName";
		/// <summary>
		/// 版本号(母)。
		/// </summary>
		public const string INSTANCESTAMP	= "InstanceStamp";
		/// <summary>
		/// 分企业报表版本(子)。
		/// </summary>
		public const string REPORTFIRMSTAMP = "ReportFirmStamp";

		/// <summary>
		/// 电算化分企业编码(子)。
		/// </summary>
		public const string BRANCHCODE = "BranchCode";
		/// <summary>
		/// 电算化分企业名称(子)。
		/// </summary>
		public const string BRANCHNAME = "BranchName";
		/// <summary>
		/// 分企业版本号(子)。
		/// </summary>
		public const string VERSION = "Version";
		#endregion

		/// <summary>
		/// Builds in a fixed order: the parent table with its key, then the child table, then the
		/// relation; the relation needs both key column objects, which is why they are kept in
		/// local variables.
		/// </summary>
		private void BuildDataTables()
		{
			DataTable consolidateInstanceTbl = new DataTable(CONSOLIDATEINSTANCE_TABLE);
			DataColumn consolidateInstanceTbl_ID_DataColumn;
			DataColumnCollection consolidateInstanceTblColumns=consolidateInstanceTbl.Columns;
			// The parent key may not be null and auto-increments from 1 in steps of 1, so rows
			// added without an ID get 1, 2, 3 and so on within this DataSet.
			consolidateInstanceTbl_ID_DataColumn = consolidateInstanceTblColumns.Add(ID,typeof(Int32));
			consolidateInstanceTbl_ID_DataColumn.AllowDBNull = false;
			consolidateInstanceTbl_ID_DataColumn.AutoIncrement = true;
			consolidateInstanceTbl_ID_DataColumn.AutoIncrementSeed = 1;
			consolidateInstanceTbl_ID_DataColumn.AutoIncrementStep = 1 ;
			consolidateInstanceTblColumns.Add(SORT_ID,typeof(Int32));
			consolidateInstanceTblColumns.Add(SORT_NAME,typeof(string));
			consolidateInstanceTblColumns.Add(SAMPLE_ID,typeof(Int32));
			consolidateInstanceTblColumns.Add(SAMPLE_NAME,typeof(string));
			consolidateInstanceTblColumns.Add(SAMPLE_TYPE,typeof(string));
			consolidateInstanceTblColumns.Add(DURING,typeof(string));
			consolidateInstanceTblColumns.Add(DURINGINPAGE,typeof(string));
			consolidateInstanceTblColumns.Add(FIRM_SORT_ID, typeof(int));
			consolidateInstanceTblColumns.Add(FIRM_SORT_VERSION_ID, typeof(int));
			consolidateInstanceTblColumns.Add(FATHERFIRM_CODE,typeof(string));
			consolidateInstanceTblColumns.Add(FATHERFIRM_NAME,typeof(string));
			consolidateInstanceTblColumns.Add(IF_ELIMINATIONRELATE,typeof(string));
			consolidateInstanceTblColumns.Add(IF_CONSOLIDATED,typeof(string));
			consolidateInstanceTblColumns.Add(IF_RATE, typeof(string));
			consolidateInstanceTblColumns.Add(INSTANCESTAMP,typeof(string));

			this.Tables.Add(consolidateInstanceTbl);

			DataTable consolidateInstanceSonTbl = new DataTable(CONSOLIDATEINSTANCE_SON_TABLE);
			DataColumnCollection consolidateInstanceSonTblColumns=consolidateInstanceSonTbl.Columns;
			DataColumn consolidateInstanceSonTbl_INSTANCEID_DataColumn;
			// The child foreign key is a plain nullable Int32 with no auto-increment, so its value
			// must be copied from the parent ID when a child row is added.
			consolidateInstanceSonTbl_INSTANCEID_DataColumn = consolidateInstanceSonTblColumns.Add(INSTANCEID,typeof(Int32));
			consolidateInstanceSonTblColumns.Add(BRANCH_SORT_ID,typeof(Int32));
			consolidateInstanceSonTblColumns.Add(JOINFIRM_CODE,typeof(string));
			consolidateInstanceSonTblColumns.Add(JOINFIRM_NAME,typeof(string));
			consolidateInstanceSonTblColumns.Add(REPORTFIRMSTAMP,typeof(string));
			consolidateInstanceSonTblColumns.Add(BRANCHNAME,typeof(string));
			consolidateInstanceSonTblColumns.Add(BRANCHCODE,typeof(string));
			// Version is numeric here, while ReportFirmStamp and the parent InstanceStamp are
			// stored as strings.
			consolidateInstanceSonTblColumns.Add(VERSION,typeof(Int32));
			// The child table must already belong to this DataSet when the relation is created,
			// because a DataRelation only links tables of the same DataSet. The relation is added
			// with constraints, so the parent ID becomes unique, each non-null child InstanceID
			// must match an existing parent ID, and deleting or changing a parent ID cascades to
			// its child rows.
			this.Tables.Add(consolidateInstanceSonTbl);
			//建立表关系。
			DataRelation consolidateInstanceSonRelation = this.Relations.Add(consolidateInstanceTbl_ID_DataColumn,consolidateInstanceSonTbl_INSTANCEID_DataColumn);
		}

	}
}
