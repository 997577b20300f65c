/*
 * Exposes thirteen read-only EntityItem properties over Items from EntityManaged, each a direct
 * lookup by a literal equal to its name. The three fk_ properties return their items as they are,
 * and nothing here resolves them to other entity objects.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		hr_pf_GradeResult 的摘要说明。
	/// </summary>
	public class hr_pf_GradeResult : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem PK_hr_pf_GradeResult
		{
			get { return this.Items["PK_hr_pf_GradeResult"]; }
		}     

		public EntityItem fk_PK_hr_pf_Plan
		{
			get { return this.Items["fk_PK_hr_pf_Plan"]; }
		}     

		public EntityItem fk_PK_hr_pf_PfTable
		{
			get { return this.Items["fk_PK_hr_pf_PfTable"]; }
		}     

		public EntityItem fk_PK_hr_pf_Indexes
		{
			get { return this.Items["fk_PK_hr_pf_Indexes"]; }
		}     

		public EntityItem cPsn_Num
		{
			get { return this.Items["cPsn_Num"]; }
		}     

		public EntityItem cDepCode
		{
			get { return this.Items["cDepCode"]; }
		}     

		/// <summary>
		/// vGradeResult and nGradeResult are two keys read independently, and no conversion between
		/// them happens here.
		/// </summary>
		public EntityItem vGradeResult
		{
			get { return this.Items["vGradeResult"]; }
		}     

		public EntityItem nGradeResult
		{
			get { return this.Items["nGradeResult"]; }
		}     

		public EntityItem hrts
		{
			get { return this.Items["hrts"]; }
		}     

		/// <summary>
		/// nStatus2 and vStatus1 use an upper-case S here, unlike nstatus2 and vstatus1 in
		/// hr_ht_secret, and each class passes its own literal to Items.
		/// </summary>
		public EntityItem nStatus2
		{
			get { return this.Items["nStatus2"]; }
		}     

		public EntityItem vStatus1
		{
			get { return this.Items["vStatus1"]; }
		}     

		public EntityItem iRecordID
		{
			get { return this.Items["iRecordID"]; }
		}     

		public EntityItem blastflag
		{
			get { return this.Items["blastflag"]; }
		}    
    
		#endregion
	}
}
