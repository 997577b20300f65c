/*
 * Presents the entries of the inherited Items collection as read-only EntityItem properties. Each
 * getter repeats its literal-key lookup on every call, and there are no setters, so writes go
 * through the returned EntityItem or Items itself.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.EM;

	/// <summary>
	/// hr_wm_pay_wm55
	/// </summary>
	public class hr_wm_pay_wm55 : EntityManaged
	{

		/// <summary>
		/// hr_wm_docu_wm11's key begins with lowercase pk_, but this key begins with capital PK_.
		/// The literal string is what gets looked up.
		/// </summary>
		public EntityItem PK_wm_pay_wm55
		{
			get { return Items["PK_wm_pay_wm55"]; }
		}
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
		public EntityItem rpaytype
		{
			get { return Items["rpaytype"]; }
		}
		public EntityItem dpaydate
		{
			get { return Items["dpaydate"]; }
		}
		public EntityItem vpayyear
		{
			get { return Items["vpayyear"]; }
		}
		public EntityItem vpaymonth
		{
			get { return Items["vpaymonth"]; }
		}
		public EntityItem vpaycause
		{
			get { return Items["vpaycause"]; }
		}
		public EntityItem dstartdate
		{
			get { return Items["dstartdate"]; }
		}
		public EntityItem denddate
		{
			get { return Items["denddate"]; }
		}
		/// <summary>
		/// vpaymonths is a separate key from vpaymonth two entries up; the two differ only by the
		/// trailing s.
		/// </summary>
		public EntityItem vpaymonths
		{
			get { return Items["vpaymonths"]; }
		}
		public EntityItem ninviprice
		{
			get { return Items["ninviprice"]; }
		}
		public EntityItem ncorpprice
		{
			get { return Items["ncorpprice"]; }
		}
		public EntityItem ncorppullprice
		{
			get { return Items["ncorppullprice"]; }
		}
		/// <summary>
		/// Seven nPatch keys follow. Four mirror hr_wm_docu_wm11's ncustbase, ninviscale,
		/// ncorpscale and ncorppullscale, and three mirror ninviprice, ncorpprice and
		/// ncorppullprice above, each as a separate entry.
		/// </summary>
		public EntityItem nPatchcustbase
		{
			get { return Items["nPatchcustbase"]; }
		}
		public EntityItem nPatchinviscale
		{
			get { return Items["nPatchinviscale"]; }
		}
		public EntityItem nPatchcorpscale
		{
			get { return Items["nPatchcorpscale"]; }
		}
		public EntityItem nPatchcorppullscale
		{
			get { return Items["nPatchcorppullscale"]; }
		}
		public EntityItem nPatchinviprice
		{
			get { return Items["nPatchinviprice"]; }
		}
		public EntityItem nPatchcorpprice
		{
			get { return Items["nPatchcorpprice"]; }
		}
		public EntityItem nPatchcorppullprice
		{
			get { return Items["nPatchcorppullprice"]; }
		}
		public EntityItem vmemo
		{
			get { return Items["vmemo"]; }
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
		/// <summary>
		/// nFund comes after the shared status keys rather than with the other amount keys.
		/// Property order has no effect on lookups, since each getter names its own key.
		/// </summary>
		public EntityItem nFund
		{
			get { return Items["nFund"]; }
		}

	}
}
