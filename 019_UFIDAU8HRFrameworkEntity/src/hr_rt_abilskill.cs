/*
 * Presents one row as read-only getters over the inherited Items collection, one literal key per
 * property, with no other logic and no order of calls required.
 */
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_rt_abilskill:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem pk_hr_rt_abilskill
		{
			get{return this.Items["pk_hr_rt_abilskill"];}
		}
		
		public	  EntityItem cAbBillNo
		{
			get{return this.Items["cAbBillNo"];}
		}
		
		public	  EntityItem cBusinessId
		{
			get{return this.Items["cBusinessId"];}
		}
		
		public	  EntityItem vName
		{
			get{return this.Items["vName"];}
		}
		
		public	  EntityItem vLevel
		{
			get{return this.Items["vLevel"];}
		}
		
		public	  EntityItem vCertificate
		{
			get{return this.Items["vCertificate"];}
		}
		
		public	  EntityItem dFetchDate
		{
			get{return this.Items["dFetchDate"];}
		}
		
		public	  EntityItem vCertNumber
		{
			get{return this.Items["vCertNumber"];}
		}
		
		public	  EntityItem vMemo
		{
			get{return this.Items["vMemo"];}
		}
		
		public	  EntityItem iRecordID
		{
			get{return this.Items["iRecordID"];}
		}
		
		/// <summary>
		/// This key is written "bLastFlag" while sibling entities use "blastflag". The getter
		/// passes the literal unchanged, so whether the two match depends on how Items compares
		/// keys.
		/// </summary>
		public	  EntityItem bLastFlag
		{
			get{return this.Items["bLastFlag"];}
		}
		
		public	  EntityItem vStatus1
		{
			get{return this.Items["vStatus1"];}
		}
		
		public	  EntityItem nStatus2
		{
			get{return this.Items["nStatus2"];}
		}
		#endregion
	}
}
