/*
 * Presents six entries of the inherited Items collection as read-only EntityItem properties.
 * Unlike the other entities here, it has no pk-, iRecordID-, blastflag- or hrts-style key, only
 * cpsn_num, two code-like keys and status keys.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.EM;

	/// <summary>
	/// hr_wa_adjustman_temp
	/// </summary>
	public class hr_wa_adjustman_temp : EntityManaged
	{

		public EntityItem cpsn_num
		{
			get { return Items["cpsn_num"]; }
		}
		public EntityItem vadjustoptcode
		{
			get { return Items["vadjustoptcode"]; }
		}
		public EntityItem nflag
		{
			get { return Items["nflag"]; }
		}
		public EntityItem vnote
		{
			get { return Items["vnote"]; }
		}
		public EntityItem vstatus1
		{
			get { return Items["vstatus1"]; }
		}
		public EntityItem nstatus2
		{
			get { return Items["nstatus2"]; }
		}

	}
}
