/*
 * Presents the entries of the inherited Items collection as read-only EntityItem properties. Each
 * getter performs a literal-key lookup on every call with no caching, checks or conversions, so
 * the EntityItem returned is whatever Items holds under that key.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.EM;

	/// <summary>
	/// hr_wm_docu_wm11
	/// </summary>
	public class hr_wm_docu_wm11 : EntityManaged
	{

		public EntityItem pk_wm_docu_wm11
		{
			get { return Items["pk_wm_docu_wm11"]; }
		}
		/// <summary>
		/// Year and month are kept as two separate keys, vdocuyear and vdocumonth, so code that
		/// works on a period has to read both entries.
		/// </summary>
		public EntityItem vdocuyear
		{
			get { return Items["vdocuyear"]; }
		}
		public EntityItem vdocumonth
		{
			get { return Items["vdocumonth"]; }
		}
		/// <summary>
		/// cpsn_num, cpsn_name and cdepcode are spelled the same way in hr_wm_pay_wm55, as are
		/// dstartdate, denddate and the trailing status keys. Code handling both entities can
		/// therefore share those key strings.
		/// </summary>
		public EntityItem cpsn_num
		{
			get { return Items["cpsn_num"]; }
		}
		public EntityItem cpsn_name
		{
			get { return Items["cpsn_name"]; }
		}
		public EntityItem cdepcode
		{
			get { return Items["cdepcode"]; }
		}
		public EntityItem vperaccount
		{
			get { return Items["vperaccount"]; }
		}
		public EntityItem vcumputercode
		{
			get { return Items["vcumputercode"]; }
		}
		public EntityItem vensurecode
		{
			get { return Items["vensurecode"]; }
		}
		/// <summary>
		/// The four keys ncustbase, ninviscale, ncorpscale and ncorppullscale have counterparts in
		/// hr_wm_pay_wm55 that carry an nPatch prefix. Nothing here copies values between the two.
		/// </summary>
		public EntityItem ncustbase
		{
			get { return Items["ncustbase"]; }
		}
		public EntityItem ninviscale
		{
			get { return Items["ninviscale"]; }
		}
		public EntityItem ncorpscale
		{
			get { return Items["ncorpscale"]; }
		}
		public EntityItem ncorppullscale
		{
			get { return Items["ncorppullscale"]; }
		}
		public EntityItem vstartpaydate
		{
			get { return Items["vstartpaydate"]; }
		}
		public EntityItem daccountdate
		{
			get { return Items["daccountdate"]; }
		}
		public EntityItem dstartdate
		{
			get { return Items["dstartdate"]; }
		}
		public EntityItem denddate
		{
			get { return Items["denddate"]; }
		}
		public EntityItem iregardmon
		{
			get { return Items["iregardmon"]; }
		}
		public EntityItem ifactmon
		{
			get { return Items["ifactmon"]; }
		}
		public EntityItem baccountflag
		{
			get { return Items["baccountflag"]; }
		}
		public EntityItem vaddcause
		{
			get { return Items["vaddcause"]; }
		}
		public EntityItem vreducause
		{
			get { return Items["vreducause"]; }
		}
		/// <summary>
		/// bswitchflag stands beside the dswitchindate/vswitchinunit and
		/// dswitchoutdate/vswitchoutunit pairs. No getter ties them together, so keeping the flag
		/// consistent with those entries is up to callers.
		/// </summary>
		public EntityItem bswitchflag
		{
			get { return Items["bswitchflag"]; }
		}
		public EntityItem dswitchindate
		{
			get { return Items["dswitchindate"]; }
		}
		public EntityItem vswitchinunit
		{
			get { return Items["vswitchinunit"]; }
		}
		public EntityItem dkeepdate
		{
			get { return Items["dkeepdate"]; }
		}
		public EntityItem dopendate
		{
			get { return Items["dopendate"]; }
		}
		public EntityItem ddestroydate
		{
			get { return Items["ddestroydate"]; }
		}
		public EntityItem dswitchoutdate
		{
			get { return Items["dswitchoutdate"]; }
		}
		public EntityItem vswitchoutunit
		{
			get { return Items["vswitchoutunit"]; }
		}
		public EntityItem rperclass
		{
			get { return Items["rperclass"]; }
		}
		public EntityItem hrts
		{
			get { return Items["hrts"]; }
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

	}
}
