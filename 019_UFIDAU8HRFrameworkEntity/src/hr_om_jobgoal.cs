/*
 * Exposes nine read-only EntityItem properties, each returning the entry of the inherited Items
 * collection whose key is the property's own name. The class holds no state and performs no
 * checks.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		hr_om_jobgoal 的摘要说明。
	/// </summary>
	public class hr_om_jobgoal : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem pk_hr_om_jobgoal
		{
			get { return this.Items["pk_hr_om_jobgoal"]; }
		}     

		public EntityItem cJobcode
		{
			get { return this.Items["cJobcode"]; }
		}     

		public EntityItem iRecordID
		{
			get { return this.Items["iRecordID"]; }
		}     

		public EntityItem blastflag
		{
			get { return this.Items["blastflag"]; }
		}     

		public EntityItem vstatus1
		{
			get { return this.Items["vstatus1"]; }
		}     

		public EntityItem nstatus2
		{
			get { return this.Items["nstatus2"]; }
		}     

		/// <summary>
		/// vgoalcode and vgoal are separate keys, and this class does not look one up from the
		/// other.
		/// </summary>
		public EntityItem vgoalcode
		{
			get { return this.Items["vgoalcode"]; }
		}     

		public EntityItem vgoal
		{
			get { return this.Items["vgoal"]; }
		}     

		public EntityItem vdesc
		{
			get { return this.Items["vdesc"]; }
		}    
    
		#endregion
	}
}
