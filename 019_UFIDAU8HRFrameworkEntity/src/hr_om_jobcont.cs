using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///宣贯记录实体
	///</summary>	
	public class hr_om_jobcont : EntityManaged
	{		
		///<summary>
		///pk_hr_om_jobcont
		///</summary>
		public EntityItem pk_hr_om_jobcont{ get { return Items["pk_hr_om_jobcont"]; } }
		///<summary>
		///岗位代码
		///</summary>
		public EntityItem cJobcode{ get { return Items["cJobcode"]; } }
		///<summary>
		///iRecordID
		///</summary>
		public EntityItem iRecordID{ get { return Items["iRecordID"]; } }
		///<summary>
		///blastflag
		///</summary>
		public EntityItem blastflag{ get { return Items["blastflag"]; } }
		///<summary>
		///vstatus1
		///</summary>
		public EntityItem vstatus1{ get { return Items["vstatus1"]; } }
		///<summary>
		///nstatus2
		///</summary>
		public EntityItem nstatus2{ get { return Items["nstatus2"]; } }
		///<summary>
		///宣贯对象
		///</summary>
		public EntityItem rcontactobj{ get { return Items["rcontactobj"]; } }
		///<summary>
		///宣贯频率
		///</summary>
		public EntityItem vfreq{ get { return Items["vfreq"]; } }
		///<summary>
		///宣贯方式
		///</summary>
		public EntityItem vmode{ get { return Items["vmode"]; } }
		///<summary>
		///备注
		///</summary>
		public EntityItem vmemo{ get { return Items["vmemo"]; } }
		/// <summary>
		/// One row per communication record for a job code. The key strings are lower case here,
		/// unlike the same status fields in other entities, so copying a property from another
		/// class must keep this table's exact casing.
		/// </summary>
		public hr_om_jobcont()
			:base()
		{
		}
	}
}
