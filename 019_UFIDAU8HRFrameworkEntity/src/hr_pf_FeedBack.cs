/*
 * Presents eighteen entries of the inherited Items collection as read-only EntityItem properties.
 * There are no setters and no caching, so each get repeats the literal-key lookup and any write
 * has to go through the returned EntityItem or Items itself.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.EM;

	/// <summary>
	/// hr_pf_FeedBack
	/// </summary>
	public class hr_pf_FeedBack : EntityManaged
	{

		public EntityItem PK_hr_pf_FeedBack
		{
			get { return Items["PK_hr_pf_FeedBack"]; }
		}
		public EntityItem rFeedBackPsn
		{
			get { return Items["rFeedBackPsn"]; }
		}
		public EntityItem cDepCode
		{
			get { return Items["cDepCode"]; }
		}
		public EntityItem bIsDepFeedBack
		{
			get { return Items["bIsDepFeedBack"]; }
		}
		public EntityItem vCheckOpinion
		{
			get { return Items["vCheckOpinion"]; }
		}
		public EntityItem vOpinionForSup
		{
			get { return Items["vOpinionForSup"]; }
		}
		public EntityItem vWantTraining
		{
			get { return Items["vWantTraining"]; }
		}
		public EntityItem vWantHelp
		{
			get { return Items["vWantHelp"]; }
		}
		public EntityItem vNextWork
		{
			get { return Items["vNextWork"]; }
		}
		public EntityItem vOtherOpinion
		{
			get { return Items["vOtherOpinion"]; }
		}
		public EntityItem bSubmitState
		{
			get { return Items["bSubmitState"]; }
		}
		/// <summary>
		/// hrts is also a key in hr_pf_NumMode, hr_wm_docu_wm11 and hr_wm_pay_wm55, spelled in
		/// lowercase everywhere.
		/// </summary>
		public EntityItem hrts
		{
			get { return Items["hrts"]; }
		}
		public EntityItem fk_PK_hr_pf_PfTable
		{
			get { return Items["fk_PK_hr_pf_PfTable"]; }
		}
		/// <summary>
		/// These two keys are spelled nStatus2 and vStatus1 with capitals, while hr_om_jobdesc and
		/// several others use nstatus2 and vstatus1. Whether both spellings reach the same entry
		/// depends on how Items compares keys.
		/// </summary>
		public EntityItem nStatus2
		{
			get { return Items["nStatus2"]; }
		}
		public EntityItem vStatus1
		{
			get { return Items["vStatus1"]; }
		}
		public EntityItem iRecordID
		{
			get { return Items["iRecordID"]; }
		}
		public EntityItem blastflag
		{
			get { return Items["blastflag"]; }
		}
		public EntityItem vRemark
		{
			get { return Items["vRemark"]; }
		}

	}
}
