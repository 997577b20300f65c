/*
 * Exposes thirty-six entries of the inherited Items collection as read-only EntityItem properties.
 * The class adds no fields or behaviour: every getter indexes Items with a literal identical to
 * its property name, so that literal is the only link between a property and its stored value, and
 * any checking of the values lies outside this class.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_wm_docu_wm12 : EntityManaged
    {
    	public EntityItem pk_wm_docu_wm12 { get { return Items["pk_wm_docu_wm12"]; } }
    	/// <summary>
    	/// vdocuyear and vdocumonth are separate items from the date items below; nothing here
    	/// derives one from another.
    	/// </summary>
    	public EntityItem vdocuyear { get { return Items["vdocuyear"]; } }
    	public EntityItem vdocumonth { get { return Items["vdocumonth"]; } }
    	public EntityItem cpsn_num { get { return Items["cpsn_num"]; } }
    	public EntityItem cpsn_name { get { return Items["cpsn_name"]; } }
    	public EntityItem cdepcode { get { return Items["cdepcode"]; } }
    	public EntityItem vperaccount { get { return Items["vperaccount"]; } }
    	public EntityItem vensurecode { get { return Items["vensurecode"]; } }
    	public EntityItem vmedcardflag { get { return Items["vmedcardflag"]; } }
    	public EntityItem vbearinstance { get { return Items["vbearinstance"]; } }
    	/// <summary>
    	/// ncustbase, ninviscale, ncorpscale and ncorppullscale are exposed as raw items; any
    	/// arithmetic on them happens outside this class.
    	/// </summary>
    	public EntityItem ncustbase { get { return Items["ncustbase"]; } }
    	public EntityItem ninviscale { get { return Items["ninviscale"]; } }
    	public EntityItem ncorpscale { get { return Items["ncorpscale"]; } }
    	public EntityItem ncorppullscale { get { return Items["ncorppullscale"]; } }
    	public EntityItem vstartpaydate { get { return Items["vstartpaydate"]; } }
    	public EntityItem daccountdate { get { return Items["daccountdate"]; } }
    	public EntityItem dstartdate { get { return Items["dstartdate"]; } }
    	public EntityItem denddate { get { return Items["denddate"]; } }
    	public EntityItem baccountflag { get { return Items["baccountflag"]; } }
    	public EntityItem vaddcause { get { return Items["vaddcause"]; } }
    	public EntityItem vreducause { get { return Items["vreducause"]; } }
    	public EntityItem vworktype { get { return Items["vworktype"]; } }
    	public EntityItem bswitchflag { get { return Items["bswitchflag"]; } }
    	public EntityItem dswitchindate { get { return Items["dswitchindate"]; } }
    	public EntityItem vswitchinunit { get { return Items["vswitchinunit"]; } }
    	public EntityItem dkeepdate { get { return Items["dkeepdate"]; } }
    	public EntityItem dopendate { get { return Items["dopendate"]; } }
    	public EntityItem ddestroydate { get { return Items["ddestroydate"]; } }
    	public EntityItem dswitchoutdate { get { return Items["dswitchoutdate"]; } }
    	public EntityItem vswitchoutunit { get { return Items["vswitchoutunit"]; } }
    	public EntityItem hrts { get { return Items["hrts"]; } }
    	public EntityItem rperclass { get { return Items["rperclass"]; } }
    	/// <summary>
    	/// These last four keys recur across several entity classes in this namespace, such as
    	/// hr_dm_Dorm and hr_wm_pay_wm56.
    	/// </summary>
    	public EntityItem iRecordID { get { return Items["iRecordID"]; } }
    	public EntityItem blastflag { get { return Items["blastflag"]; } }
    	public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
    	public EntityItem nstatus2 { get { return Items["nstatus2"]; } }
    }
}
