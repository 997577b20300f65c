using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///课程安排
	///</summary>	
	public class hr_tr_subjectarrange : EntityManaged
	{		
		///<summary>
		///fk_PK_hr_tr_subject
		///</summary>
		public EntityItem fk_PK_hr_tr_subject{ get { return Items["fk_PK_hr_tr_subject"]; } }
		///<summary>
		///fk_PK_hr_tr_activity
		///</summary>
		public EntityItem fk_PK_hr_tr_activity{ get { return Items["fk_PK_hr_tr_activity"]; } }
		///<summary>
		///讲师
		///</summary>
		public EntityItem rteacher{ get { return Items["rteacher"]; } }
		///<summary>
		///讲师地点
		///</summary>
		public EntityItem vteachaddress{ get { return Items["vteachaddress"]; } }
		///<summary>
		///教学目的及主要内容
		///</summary>
		public EntityItem vteachcontent{ get { return Items["vteachcontent"]; } }
		///<summary>
		///教学时数
		///</summary>
		public EntityItem nteachperiod{ get { return Items["nteachperiod"]; } }
		///<summary>
		///起始日期
		///</summary>
		public EntityItem dteachstart{ get { return Items["dteachstart"]; } }
		///<summary>
		///起始时分
		///</summary>
		public EntityItem vteachstarttime{ get { return Items["vteachstarttime"]; } }
		///<summary>
		///结束日期
		///</summary>
		public EntityItem dteachend{ get { return Items["dteachend"]; } }
		///<summary>
		///结束时分
		///</summary>
		public EntityItem vteachendtime{ get { return Items["vteachendtime"]; } }
		///<summary>
		///时间戳
		///</summary>
		public EntityItem hrts{ get { return Items["hrts"]; } }
		///<summary>
		///版本记录
		///</summary>
		public EntityItem irecordid{ get { return Items["irecordid"]; } }
		///<summary>
		///差异分析标记
		///</summary>
		public EntityItem blastflag{ get { return Items["blastflag"]; } }
		///<summary>
		///合并信息
		///</summary>
		public EntityItem nstatus2{ get { return Items["nstatus2"]; } }
		///<summary>
		///视图控制信息
		///</summary>
		public EntityItem vstatus1{ get { return Items["vstatus1"]; } }
		///<summary>
		///安排编码
		///</summary>
		public EntityItem PK_hr_tr_subjectarrange{ get { return Items["PK_hr_tr_subjectarrange"]; } }
		/// <summary>
		/// Start and end are each split into a date field and a separate hours-and-minutes text
		/// field, so a full start or end time needs both parts together. The row's own key appears
		/// last and belongs to one course and one training activity through the two foreign keys.
		/// </summary>
		public hr_tr_subjectarrange()
			:base()
		{
		}
	}
}
