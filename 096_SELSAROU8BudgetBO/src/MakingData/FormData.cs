/*
 * Sets up the in-memory table layout for form data on top of StateData. The constructor names the
 * inherited BG_State table BG_FormData and adds the audit opinion column and three period columns
 * to it.
 */
namespace SELSARO.U8.Budget.BO.MakingData
{
	/// <summary>
	/// FormData 的摘要说明。
	/// </summary>
	public class FormData : StateData
	{
		/// <summary>
		/// BG_FormData表名
		/// </summary>
		public const string TableName = "BG_FormData";

		/// <summary>
		/// BG_GroupFormData表名
		/// </summary>
		public const string GroupTableName = "BG_GroupFormData";
		
		public const string FormCode_Field = "cFormCode";
		public const string OrganCode_Field = "cOrganCode";
		public const string VersionCode_Field = "cVersionCode";
		public const string Organizer_Field = "cOrganizer";
		public const string Submit_Field = "cSubmit";
		public const string Auditor_Field = "cAuditor";
		public const string State_Field = "iState";
		public const string FormOrder_Field = "iFormOrder";
		public const string Source_Field = "iSource";
		public const string AuditOpinion_Field = "cAuditOpinion";
		public const string FormType_Field = "iFormType";

		/// <summary>
		/// 期间类型，0-月份，1-季度，2-年
		/// </summary>
		public const string PeriodType_Field = "iPeriodType";
	
		/// <summary>
		/// 汇总的期间数
		///1）	取值范围：[1,12]；
		///2）	一个月 = 1，一个季度 = 3，一年 = 12；
		/// </summary>
		public const string AuditPeriod_Field = "iAuditPeriod";

		/// <summary>
		/// 填报的期间数
		///1）	取值范围：[1,12]；
		///2）	一个月 = 1，一个季度 = 3，一年 = 12；
		/// </summary>
		public const string SubmitPeriod_Field = "iSubmitPeriod";

		public FormData()
		{
			// Runs during construction, so each new FormData already carries the extra columns.
			this.BuildDataTables();
		}

		/// <summary>
		/// Column names come from the constants above. The audit opinion column is added without a
		/// type, which DataColumnCollection.Add treats as string, and the three period columns are
		/// typed short.
		/// </summary>
		private void BuildDataTables()
		{
			this.BG_State.TableName = TableName;

			this.BG_State.Columns.Add(AuditOpinion_Field);
			this.BG_State.Columns.Add(PeriodType_Field,typeof(short));
			this.BG_State.Columns.Add(AuditPeriod_Field,typeof(short));
			this.BG_State.Columns.Add(SubmitPeriod_Field,typeof(short));

		}
	}
}
