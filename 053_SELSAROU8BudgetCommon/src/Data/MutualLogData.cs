/*
 * Defines a DataSet with one empty BG_MutualLog table whose columns describe an exchanged file: an
 * id, organ code, operation and export times, email, operation type, audit value and file name.
 * The parameterless constructor builds that table. The serialization constructor instead lets the
 * base DataSet restore its tables from the serialized data.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.U8.Budget.Common.Data
{
    /// <summary>
    /// Xml文件交换记录
    /// </summary>
	[Serializable()]
	[System.ComponentModel.DesignerCategory("Code")]
	public class MutualLogData : DataSet
	{
		public const string MULUALLOG_TABLE = "BG_MutualLog";
		
		//文件唯一标识--GUID
		public const string GUID = "cGLId";
		
		//单位编码
		public const string ORGAN_CODE = "cOrganCode";

		//备注-此次登陆信息
		public const string LOGIN_DATE = "cLoginDate";

		//操作时间
		public const string OPERATE_DATE = "dOperateDate";

		//Email
		public const string EMAIL = "cEmail";

		//操作业务类型
		public const string OP_TYPE = "iOpType";

		//授权用户ID
		public const string AUDIT_AUTH = "iAuditAuth";

		//文件名
		public const string FILESNAME = "FilesName";

		//导出时间
		public const string STAMP = "Stamp";

		/// <summary>
		/// Called during deserialization. It does not call BuildDataTables, so the tables come only
		/// from the serialized data.
		/// </summary>
		public MutualLogData(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}

		public MutualLogData() : base()
		{
			this.BuildDataTables();
		}

		private void BuildDataTables()
		{

			DataTable objMutualLog = new DataTable(MULUALLOG_TABLE);
			DataColumnCollection listColumn = objMutualLog.Columns;
			listColumn.Add(GUID, typeof(string));
			listColumn.Add(ORGAN_CODE, typeof(string));
			// This column is added before LOGIN_DATE, so column positions differ from the order of
			// the constants. It is the only DateTime column.
			listColumn.Add(OPERATE_DATE, typeof(DateTime));
			listColumn.Add(LOGIN_DATE, typeof(string));
			listColumn.Add(EMAIL, typeof(string));
			listColumn.Add(OP_TYPE, typeof(int));
			listColumn.Add(AUDIT_AUTH, typeof(int));
			listColumn.Add(FILESNAME, typeof(string));
			listColumn.Add(STAMP, typeof(string));

		

			this.Tables.Add(objMutualLog);
		}
	}
}
