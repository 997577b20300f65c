/*
 * Maps a long list of keys in the inherited Items collection to read-only EntityItem getters.
 * Every getter does one independent lookup with a literal key and returns the result without
 * converting it. Getters do not call one another, no state is shared between them, and no order of
 * calls is required. Any typing, parsing or checking of values is left to EntityItem and to
 * callers.
 */
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_HRSM_jobApply:EntityManaged 
	{
		#region 属性
		
		/// <summary>
		/// This key starts with lowercase "pk_", unlike the "PK_" keys of several other entities in
		/// this namespace; the literal goes to Items exactly as written.
		/// </summary>
		public	  EntityItem pk_hr_HRSM_jobApply
		{
			get{return this.Items["pk_hr_HRSM_jobApply"];}
		}
		
		public	  EntityItem cPsn_Num
		{
			get{return this.Items["cPsn_Num"];}
		}
		
		public	  EntityItem cpsn_name
		{
			get{return this.Items["cpsn_name"];}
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
		
		public	  EntityItem vtypeCode
		{
			get{return this.Items["vtypeCode"];}
		}
		
		public	  EntityItem vreasonCode
		{
			get{return this.Items["vreasonCode"];}
		}
		
		/// <summary>
		/// From here the getters come in pairs: a key starting with r and a matching key ending in
		/// Name. Each pair is two separate Items lookups, so nothing in this class keeps the two
		/// values in step.
		/// </summary>
		public	  EntityItem rinDept
		{
			get{return this.Items["rinDept"];}
		}
		
		public	  EntityItem cinDeptName
		{
			get{return this.Items["cinDeptName"];}
		}
		
		public	  EntityItem routDept
		{
			get{return this.Items["routDept"];}
		}
		
		public	  EntityItem coutDeptName
		{
			get{return this.Items["coutDeptName"];}
		}
		
		public	  EntityItem rupJob
		{
			get{return this.Items["rupJob"];}
		}
		
		public	  EntityItem cupJobName
		{
			get{return this.Items["cupJobName"];}
		}
		
		public	  EntityItem rdownJob
		{
			get{return this.Items["rdownJob"];}
		}
		
		public	  EntityItem cdownJobName
		{
			get{return this.Items["cdownJobName"];}
		}
		
		public	  EntityItem rupDuty
		{
			get{return this.Items["rupDuty"];}
		}
		
		public	  EntityItem cupDutyName
		{
			get{return this.Items["cupDutyName"];}
		}
		
		/// <summary>
		/// Casing inside these keys varies, as with rDownDuty next to rdownJob. The getter does not
		/// normalise the key, so each literal must stay spelled the way Items expects.
		/// </summary>
		public	  EntityItem rDownDuty
		{
			get{return this.Items["rDownDuty"];}
		}
		
		public	  EntityItem cDownDutyName
		{
			get{return this.Items["cDownDutyName"];}
		}
		
		public	  EntityItem rpartDept
		{
			get{return this.Items["rpartDept"];}
		}
		
		public	  EntityItem cpartDeptName
		{
			get{return this.Items["cpartDeptName"];}
		}
		
		public	  EntityItem rpartJob
		{
			get{return this.Items["rpartJob"];}
		}
		
		public	  EntityItem cpartJobName
		{
			get{return this.Items["cpartJobName"];}
		}
		
		public	  EntityItem rpartDuty
		{
			get{return this.Items["rpartDuty"];}
		}
		
		public	  EntityItem cpartDutyName
		{
			get{return this.Items["cpartDutyName"];}
		}
		
		public	  EntityItem rDownpartDuty
		{
			get{return this.Items["rDownpartDuty"];}
		}
		
		public	  EntityItem cDownpartDutyName
		{
			get{return this.Items["cDownpartDutyName"];}
		}
		
		/// <summary>
		/// The remaining keys, through hrts, follow the same pattern: one literal lookup per
		/// getter. The value is returned as EntityItem with no conversion.
		/// </summary>
		public	  EntityItem vpSalaryLev
		{
			get{return this.Items["vpSalaryLev"];}
		}
		
		public	  EntityItem npSalary
		{
			get{return this.Items["npSalary"];}
		}
		
		public	  EntityItem dpDate
		{
			get{return this.Items["dpDate"];}
		}
		
		public	  EntityItem dappDate
		{
			get{return this.Items["dappDate"];}
		}
		
		public	  EntityItem rapplier
		{
			get{return this.Items["rapplier"];}
		}
		
		public	  EntityItem voldDeptopi
		{
			get{return this.Items["voldDeptopi"];}
		}
		
		public	  EntityItem vnewDeptopi
		{
			get{return this.Items["vnewDeptopi"];}
		}
		
		public	  EntityItem vhrDeptopi
		{
			get{return this.Items["vhrDeptopi"];}
		}
		
		public	  EntityItem rCheckFlag
		{
			get{return this.Items["rCheckFlag"];}
		}
		
		public	  EntityItem dchangeDate
		{
			get{return this.Items["dchangeDate"];}
		}
		
		public	  EntityItem hrts
		{
			get{return this.Items["hrts"];}
		}
		#endregion
	}
}
