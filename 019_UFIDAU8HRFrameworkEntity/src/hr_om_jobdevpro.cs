/*
 * Presents nine entries of the inherited Items collection as read-only EntityItem properties, each
 * looked up again by its literal key on every get.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.EM;

	/// <summary>
	/// hr_om_jobdevpro
	/// </summary>
	public class hr_om_jobdevpro : EntityManaged
	{

		public EntityItem pk_hr_om_jobdevpro
		{
			get { return Items["pk_hr_om_jobdevpro"]; }
		}
		public EntityItem cJobcode
		{
			get { return Items["cJobcode"]; }
		}
		public EntityItem iRecordID
		{
			get { return Items["iRecordID"]; }
		}
		public EntityItem blastflag
		{
			get { return Items["blastflag"]; }
		}
		public EntityItem vstatus1
		{
			get { return Items["vstatus1"]; }
		}
		public EntityItem nstatus2
		{
			get { return Items["nstatus2"]; }
		}
		/// <summary>
		/// The three keys starting with r are the only ones here not shared with hr_om_jobdesc.
		/// Apart from the pk_ key, the rest match its keys exactly.
		/// </summary>
		public EntityItem rplanType
		{
			get { return Items["rplanType"]; }
		}
		public EntityItem rdevpDirection
		{
			get { return Items["rdevpDirection"]; }
		}
		public EntityItem rJob
		{
			get { return Items["rJob"]; }
		}

	}
}
