/*
 * Exposes twenty-six entries of the inherited Items collection as read-only EntityItem properties.
 * Every getter indexes Items with a literal equal to its own property name and the class keeps no
 * state, so each read repeats the lookup.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_wm_pay_wm56 : EntityManaged
    {
    	/// <summary>
    	/// PK_hr_wm_pay_wm56 here and pk_wm_pay_wm56 further down are two distinct key literals,
    	/// read as two separate items.
    	/// </summary>
    	public EntityItem PK_hr_wm_pay_wm56 { get { return Items["PK_hr_wm_pay_wm56"]; } }
    	public EntityItem cPsn_Num { get { return Items["cPsn_Num"]; } }
    	public EntityItem iRecordID { get { return Items["iRecordID"]; } }
    	public EntityItem blastflag { get { return Items["blastflag"]; } }
    	public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
    	public EntityItem nstatus2 { get { return Items["nstatus2"]; } }
    	public EntityItem cpsn_name { get { return Items["cpsn_name"]; } }
    	public EntityItem cdepcode { get { return Items["cdepcode"]; } }
    	public EntityItem rpaytype { get { return Items["rpaytype"]; } }
    	public EntityItem dpaydate { get { return Items["dpaydate"]; } }
    	public EntityItem vpayyear { get { return Items["vpayyear"]; } }
    	public EntityItem vpaymonth { get { return Items["vpaymonth"]; } }
    	public EntityItem vpaycause { get { return Items["vpaycause"]; } }
    	/// <summary>
    	/// dstartdate and denddate are not compared here, and vpaymonths is its own item rather
    	/// than a value computed from them.
    	/// </summary>
    	public EntityItem dstartdate { get { return Items["dstartdate"]; } }
    	public EntityItem denddate { get { return Items["denddate"]; } }
    	public EntityItem vpaymonths { get { return Items["vpaymonths"]; } }
    	public EntityItem ninviprice { get { return Items["ninviprice"]; } }
    	public EntityItem ncorpprice { get { return Items["ncorpprice"]; } }
    	/// <summary>
    	/// The npatch keys are separate items from ninviprice and ncorpprice above; this class
    	/// relates none of them.
    	/// </summary>
    	public EntityItem npatchcustbase { get { return Items["npatchcustbase"]; } }
    	public EntityItem npatchinviscale { get { return Items["npatchinviscale"]; } }
    	public EntityItem npatchcorpscale { get { return Items["npatchcorpscale"]; } }
    	public EntityItem npatchinviprice { get { return Items["npatchinviprice"]; } }
    	public EntityItem npatchcorpprice { get { return Items["npatchcorpprice"]; } }
    	public EntityItem vmemo { get { return Items["vmemo"]; } }
    	public EntityItem pk_wm_pay_wm56 { get { return Items["pk_wm_pay_wm56"]; } }
    	public EntityItem hrts { get { return Items["hrts"]; } }
    }
}
