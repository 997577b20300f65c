/*
 * Gives typed read-only access to the many entries of a work card record held in the inherited
 * Items collection. Each property returns base.Items looked up by a key equal to the property
 * name, so this class holds no state and every read performs a new lookup. Adding or renaming an
 * entry needs only a matching property and string literal.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_wm_docu_wm14, 换(补)领工作卡情况置入工作卡管理簿信息
    /// </summary>
    public class hr_wm_docu_wm14 : EntityManaged
    {
        /// <summary>
        /// Key literals here are mostly lowercase, such as cpsn_num, while other entities use
        /// cPsn_Num, so keep each spelling as written.
        /// </summary>
        public EntityItem pk_wm_docu_wm14 { get { return base.Items["pk_wm_docu_wm14"]; } }		
        public EntityItem vdocuyear { get { return base.Items["vdocuyear"]; } }		
        public EntityItem vdocumonth { get { return base.Items["vdocumonth"]; } }		
        public EntityItem cpsn_num { get { return base.Items["cpsn_num"]; } }		
        public EntityItem cpsn_name { get { return base.Items["cpsn_name"]; } }		
        public EntityItem cdepcode { get { return base.Items["cdepcode"]; } }		
        public EntityItem ncustbase { get { return base.Items["ncustbase"]; } }		
        public EntityItem ncorpscale { get { return base.Items["ncorpscale"]; } }		
        public EntityItem vstartpaydate { get { return base.Items["vstartpaydate"]; } }		
        public EntityItem vcumputercode { get { return base.Items["vcumputercode"]; } }		
        public EntityItem vensurecode { get { return base.Items["vensurecode"]; } }		
        public EntityItem vworktype { get { return base.Items["vworktype"]; } }		
        public EntityItem bworkharm { get { return base.Items["bworkharm"]; } }		
        public EntityItem daccountdate { get { return base.Items["daccountdate"]; } }		
        public EntityItem dstartdate { get { return base.Items["dstartdate"]; } }		
        public EntityItem denddate { get { return base.Items["denddate"]; } }		
        public EntityItem baccountflag { get { return base.Items["baccountflag"]; } }		
        public EntityItem vaddcause { get { return base.Items["vaddcause"]; } }		
        public EntityItem vreducause { get { return base.Items["vreducause"]; } }		
        public EntityItem dkeepdate { get { return base.Items["dkeepdate"]; } }		
        public EntityItem dopendate { get { return base.Items["dopendate"]; } }		
        public EntityItem ddestroydate { get { return base.Items["ddestroydate"]; } }		
        public EntityItem dswitchoutdate { get { return base.Items["dswitchoutdate"]; } }		
        public EntityItem vswitchoutunit { get { return base.Items["vswitchoutunit"]; } }		
        /// <summary>
        /// hrts is read like the other keys, by its exact name, and is returned without conversion.
        /// </summary>
        public EntityItem hrts { get { return base.Items["hrts"]; } }		
        public EntityItem iRecordID { get { return base.Items["iRecordID"]; } }		
        public EntityItem blastflag { get { return base.Items["blastflag"]; } }		
        public EntityItem vstatus1 { get { return base.Items["vstatus1"]; } }		
        public EntityItem nstatus2 { get { return base.Items["nstatus2"]; } }		
        /// <summary>
        /// rperclass is the final key, and its literal must match the entry name in Items exactly.
        /// </summary>
        public EntityItem rperclass { get { return base.Items["rperclass"]; } }		
    }
}
