/*
 * Presents one row as getters over the inherited Items collection and also overrides ID with a
 * constant. The ID string equals the class name. Apart from ID and the new modifier on the key
 * property, every member is a plain lookup by a literal key.
 */
using UFIDA.U8.HR.Framework.EM;
using System;

namespace UFIDA.U8.HR.Framework.Entity
{
	[Serializable]
	public class hr_hi_jobInfo:EntityManaged 
	{
		#region 属性
		
		/// <summary>
		/// Every instance reports the same ID whatever its item values are. Because this is an
		/// override, code that reads ID through an EntityManaged reference also gets this string.
		/// </summary>
		public override string ID
		{
			get {
				return "hr_hi_jobInfo";}
		}

		/// <summary>
		/// If EntityManaged declares a member with this name, new hides it rather than overriding
		/// it. A caller holding the object as EntityManaged would then reach the base member, and
		/// only a caller typed as hr_hi_jobInfo would run this Items lookup.
		/// </summary>
		public	 new  EntityItem PK_hr_hi_jobInfo
		{
			get{return this.Items["PK_hr_hi_jobInfo"];}
		}
		
		public	  EntityItem cPsn_Num
		{
			get{return this.Items["cPsn_Num"];}
		}
		
		public	  EntityItem iRecordID
		{
			get{return this.Items["iRecordID"];}
		}
		
		public	  EntityItem blastflag
		{
			get{return this.Items["blastflag"];}
		}
		
		public	  EntityItem vstatus1
		{
			get{return this.Items["vstatus1"];}
		}
		
		public	  EntityItem nstatus2
		{
			get{return this.Items["nstatus2"];}
		}
		
		public	  EntityItem rDChgType
		{
			get{return this.Items["rDChgType"];}
		}
		
		public	  EntityItem cDepCode
		{
			get{return this.Items["cDepCode"];}
		}
		
		public	  EntityItem cjobcode
		{
			get{return this.Items["cjobcode"];}
		}
		
		public	  EntityItem cDutycode
		{
			get{return this.Items["cDutycode"];}
		}
		
		public	  EntityItem rDutyLev
		{
			get{return this.Items["rDutyLev"];}
		}
		
		public	  EntityItem rholdpostWay
		{
			get{return this.Items["rholdpostWay"];}
		}
		
		public	  EntityItem rhpreason
		{
			get{return this.Items["rhpreason"];}
		}
		
		public	  EntityItem vhpAuthUnit
		{
			get{return this.Items["vhpAuthUnit"];}
		}
		
		public	  EntityItem vAuthorizeDoc
		{
			get{return this.Items["vAuthorizeDoc"];}
		}
		
		public	  EntityItem dbegindate
		{
			get{return this.Items["dbegindate"];}
		}
		
		public	  EntityItem denddate
		{
			get{return this.Items["denddate"];}
		}
		
		public	  EntityItem dremovDate
		{
			get{return this.Items["dremovDate"];}
		}
		
		public	  EntityItem rremovMode
		{
			get{return this.Items["rremovMode"];}
		}
		
		public	  EntityItem rremovReason
		{
			get{return this.Items["rremovReason"];}
		}
		
		public	  EntityItem vrmAuthUnit
		{
			get{return this.Items["vrmAuthUnit"];}
		}
		
		public	  EntityItem vrmAuthDoc
		{
			get{return this.Items["vrmAuthDoc"];}
		}
		
		public	  EntityItem cSupPerson
		{
			get{return this.Items["cSupPerson"];}
		}
		
		/// <summary>
		/// bPartJob, like every getter here, returns the raw EntityItem; turning it into a bool is
		/// left to the caller.
		/// </summary>
		public	  EntityItem bPartJob
		{
			get{return this.Items["bPartJob"];}
		}
		
		public	  EntityItem hrts
		{
			get{return this.Items["hrts"];}
		}
		#endregion
	}
}
