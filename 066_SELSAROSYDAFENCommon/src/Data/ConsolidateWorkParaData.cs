/*
 * Defines a data container for consolidation work parameters: a parent table of per-user settings
 * and a child table of branch rows, linked on the UserCode column. The public string constants are
 * the table and column names that callers use to index Tables and rows. The parameterless
 * constructor creates both tables and the relation between them. The serialization constructor
 * adds nothing and depends on the base class to restore whatever was serialized.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.Common.Data
{
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class ConsolidateWorkParaData : DataBase
	{
		/// <summary>
		/// Name of the parent table, and the key the ConsolidateWorkPara property looks up.
		/// </summary>
		public const string CONSOLIDATEWORKPARA_TABLE = "ConsolidateWorkPara";

		public const string USERCODE = "UserCode";
		public const string USERNAME = "UserName";
		public const string INSTANCE_ID = "InstanceID";
		public const string SAMPLE_ID="SampleID";
		public const string SAMPLE_NAME="SampleName";
		public const string SAMPLE_TYPE="SampleType";
		public const string SORT_ID="SortID";
		public const string SORT_NAME="SortName";
		public const string DURING="During";
		public const string DURINGINPAGE="DuringInPage";
		public const string FATHERFIRM_CODE="FatherFirmCode";
		public const string FATHERFIRM_NAME="FatherFirmName";
		public const string FIRM_SORT_ID="FirmSortID";
		public const string FIRM_SORT_VERSION_ID = "FirmSortVersionID";
		public const string INSTANCE_STAMP="InstanceStamp";
		public const string WORK_PARA_STATUS = "WorkParaStatus";
		
		/// <summary>
		/// Name of the child table; its UserCode column (USERCODE_SON holds the same text as
		/// USERCODE) is the child side of the relation built in BuildDataTables.
		/// </summary>
		public const string CONSOLIDATEWORKPARA_SON_TABLE="ConsolidateWorkParaSon";
		public const string USERCODE_SON="UserCode";
		public const string BRANCH_INSTANCE_ID="BranchInstanceID";
		public const string BRANCH_SORT_ID="BranchSortID";
		public const string JOINFIRM_CODE="JoinFirmCode";
		public const string JOINFIRM_NAME="JoinFirmName";
		public const string REPORTFIRMSTAMP="ReportFirmStamp";
		public const string BRANCHCODE = "BranchCode";
		public const string BRANCHNAME = "BranchName";
		public const string VERSION = "Version";
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		public ConsolidateWorkParaData(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ 
		}
		/// <summary>
		/// Only this constructor builds the tables. The serialization constructor relies on the
		/// base class to restore them from the stream.
		/// </summary>
		/// <summary>汇总工作参数母表</summary>
		public DataTable ConsolidateWorkPara
		{
			// Looks the table up by name, so it returns null if the instance was deserialized from
			// data that lacks this table.
			get { return Tables[CONSOLIDATEWORKPARA_TABLE]; }
		}

		/// <summary>汇总工作参数子表</summary>
		public DataTable ConsolidateWorkParaSon
		{
			get { return Tables[CONSOLIDATEWORKPARA_SON_TABLE]; }
		}

		public ConsolidateWorkParaData():base()
		{
			BuildDataTables();
		}
		private void BuildDataTables()
		{
			DataTable tblSheetPara = new DataTable(CONSOLIDATEWORKPARA_TABLE);

			DataColumnCollection tblSheetParaColumns = tblSheetPara.Columns;
			DataColumn colParentCol ;
			DataColumn colChildCol;
			
			// The returned column is kept because Relations.Add at the end needs it as the parent
			// side.
			colParentCol = tblSheetParaColumns.Add(USERCODE,typeof(string)); 			
			tblSheetParaColumns.Add(USERNAME,typeof(string));
			tblSheetParaColumns.Add(INSTANCE_ID,typeof(int));
			tblSheetParaColumns.Add(FIRM_SORT_ID,typeof(int));
			tblSheetParaColumns.Add(FIRM_SORT_VERSION_ID,typeof(int));
			tblSheetParaColumns.Add(SAMPLE_ID,typeof(int));
			tblSheetParaColumns.Add(SAMPLE_NAME,typeof(string));
			tblSheetParaColumns.Add(SAMPLE_TYPE,typeof(string));
			tblSheetParaColumns.Add(SORT_ID,typeof(int));
			tblSheetParaColumns.Add(SORT_NAME,typeof(string));
			tblSheetParaColumns.Add(DURING,typeof(string));
			tblSheetParaColumns.Add(DURINGINPAGE,typeof(string));
			tblSheetParaColumns.Add(FATHERFIRM_CODE,typeof(string));
			tblSheetParaColumns.Add(FATHERFIRM_NAME,typeof(string));	
			tblSheetParaColumns.Add(INSTANCE_STAMP,typeof(string));	
			tblSheetParaColumns.Add(WORK_PARA_STATUS,typeof(string));	
			
			// The parent table must join the set before the relation is created, since both
			// columns of a relation have to belong to tables in the same set.
			Tables.Add(tblSheetPara);

			DataTable tblSheetParaSon = new DataTable(CONSOLIDATEWORKPARA_SON_TABLE);

			DataColumnCollection tblSheetParaSonColumns = tblSheetParaSon.Columns;
			
			colChildCol = tblSheetParaSonColumns.Add(USERCODE_SON,typeof(string));
			// INSTANCE_ID is reused, so the child column has the same name as the parent's
			// InstanceID column.
			tblSheetParaSonColumns.Add(INSTANCE_ID,typeof(int));
			tblSheetParaSonColumns.Add(BRANCH_INSTANCE_ID,typeof(int));
			tblSheetParaSonColumns.Add(BRANCH_SORT_ID,typeof(int));
			tblSheetParaSonColumns.Add(JOINFIRM_CODE,typeof(string));
			tblSheetParaSonColumns.Add(JOINFIRM_NAME,typeof(string));
			tblSheetParaSonColumns.Add(REPORTFIRMSTAMP,typeof(string));
			tblSheetParaSonColumns.Add(BRANCHNAME,typeof(string));
			tblSheetParaSonColumns.Add(BRANCHCODE,typeof(string));
			tblSheetParaSonColumns.Add(VERSION,typeof(int));
			
			Tables.Add(tblSheetParaSon);

			// Adding a relation from two columns also creates constraints by default: UserCode
			// becomes unique in the parent table, and each child row's UserCode must match a
			// parent row, so parent rows have to be added before their children.
			Relations.Add( colParentCol, colChildCol );
		}
	}
}
