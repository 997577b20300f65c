/*
 * Presents one row as read-only getters over the inherited Items collection, one literal key each.
 * The fk_PK_hr_pf_grademode getter only returns the stored value; no related entity is loaded or
 * followed here.
 */
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_pf_CharMode:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem PK_hr_pf_CharMode
		{
			get{return this.Items["PK_hr_pf_CharMode"];}
		}
		
		public	  EntityItem fk_PK_hr_pf_grademode
		{
			get{return this.Items["fk_PK_hr_pf_grademode"];}
		}
		
		public	  EntityItem vRankCode
		{
			get{return this.Items["vRankCode"];}
		}
		
		public	  EntityItem vRankName
		{
			get{return this.Items["vRankName"];}
		}
		
		public	  EntityItem vRankDesc
		{
			get{return this.Items["vRankDesc"];}
		}
		
		/// <summary>
		/// nUpperGrade, nLowerGrade and nStandardGrade are three separate lookups, and this class
		/// checks no ordering between them.
		/// </summary>
		public	  EntityItem nUpperGrade
		{
			get{return this.Items["nUpperGrade"];}
		}
		
		public	  EntityItem nLowerGrade
		{
			get{return this.Items["nLowerGrade"];}
		}
		
		public	  EntityItem nStandardGrade
		{
			get{return this.Items["nStandardGrade"];}
		}
		
		public	  EntityItem nStatus2
		{
			get{return this.Items["nStatus2"];}
		}
		
		public	  EntityItem vStatus1
		{
			get{return this.Items["vStatus1"];}
		}
		
		public	  EntityItem hrts
		{
			get{return this.Items["hrts"];}
		}
		
		public	  EntityItem iRecordID
		{
			get{return this.Items["iRecordID"];}
		}
		
		public	  EntityItem blastflag
		{
			get{return this.Items["blastflag"];}
		}
		#endregion
	}
}
