using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///考评分表
	///</summary>	
	public class hr_pf_EVGrade : EntityManaged
	{		
		/// <summary>
		/// Primary key of the score row. The two foreign keys below tie the score to one appraisal
		/// table and one indicator, so a row is one scorer's grade for one person on one indicator.
		/// </summary>
		public EntityItem PK_hr_pf_EVGrade{ get { return Items["PK_hr_pf_EVGrade"]; } }
		///<summary>
		///屏蔽
		///</summary>
		public EntityItem fk_PK_hr_pf_PfTable{ get { return Items["fk_PK_hr_pf_PfTable"]; } }
		///<summary>
		///屏蔽
		///</summary>
		public EntityItem fk_PK_hr_pf_Indexes{ get { return Items["fk_PK_hr_pf_Indexes"]; } }
		///<summary>
		///被考评人员
		///</summary>
		public EntityItem rPersonChecked{ get { return Items["rPersonChecked"]; } }
		///<summary>
		///部门
		///</summary>
		public EntityItem cDepCode{ get { return Items["cDepCode"]; } }
		///<summary>
		///考评关系
		///</summary>
		public EntityItem rCheckRelation{ get { return Items["rCheckRelation"]; } }
		///<summary>
		///考评人
		///</summary>
		public EntityItem rCheckPerson{ get { return Items["rCheckPerson"]; } }
		///<summary>
		///实际分值
		///</summary>
		public EntityItem vRealValue{ get { return Items["vRealValue"]; } }
		///<summary>
		///标准分值
		///</summary>
		public EntityItem vStandardValue{ get { return Items["vStandardValue"]; } }
		///<summary>
		///标准分值
		///</summary>
		public EntityItem nStandardValue{ get { return Items["nStandardValue"]; } }
		///<summary>
		///提交状态
		///</summary>
		public EntityItem bSubmitState{ get { return Items["bSubmitState"]; } }
		///<summary>
		///时间戳
		///</summary>
		public EntityItem hrts{ get { return Items["hrts"]; } }
		///<summary>
		///是否已合并差异
		///</summary>
		public EntityItem nStatus2{ get { return Items["nStatus2"]; } }
		///<summary>
		///指标范围
		///</summary>
		public EntityItem vStatus1{ get { return Items["vStatus1"]; } }
		///<summary>
		///版本记录
		///</summary>
		public EntityItem iRecordID{ get { return Items["iRecordID"]; } }
		///<summary>
		///blastflag
		///</summary>
		public EntityItem blastflag{ get { return Items["blastflag"]; } }
		/// <summary>
		/// The real score is kept beside the standard score in both a text and a numeric column, so
		/// code that compares them must choose which of the two standard columns it reads.
		/// </summary>
		public hr_pf_EVGrade()
			:base()
		{
		}
	}
}
