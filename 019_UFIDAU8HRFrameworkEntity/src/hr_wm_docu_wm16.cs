/*
 * Exposes the items of an EntityManaged record as read-only properties, from PK_hr_wm_docu_wm16 to
 * hrts. Each getter indexes the inherited Items collection with a literal key spelled like the
 * property and returns the EntityItem stored there, making a new lookup on every access. No dates,
 * rates or flags are converted, compared or validated here, so this class enforces no rules that
 * link related fields.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 基础数据类，一个表对应一个基础数据类对象
	/// </summary>
	#region hr_wm_docu_wm16
    public class hr_wm_docu_wm16 :  EntityManaged
	{ 
        /// <summary>
        /// PK_hr_wm_docu_wm16
        /// </summary>
        public  EntityItem PK_hr_wm_docu_wm16
        {
            // The key "PK_hr_wm_docu_wm16" differs from the "pk_wm_docu_wm16" read further down.
            // They are separate literals, so each property returns the item under its own key.
            get { return this.Items["PK_hr_wm_docu_wm16"]; }
        }

        /// <summary>
        /// cPsn_Num
        /// </summary>
        public  EntityItem cPsn_Num
        {
            // cPsn_Num uses the same key text as hr_hi_person, but the name key here is
            // "cpsn_name" in lowercase rather than "cPsn_Name".
            get { return this.Items["cPsn_Num"]; }
        }

        /// <summary>
        /// iRecordID
        /// </summary>
        public  EntityItem iRecordID
        {
            get { return this.Items["iRecordID"]; }
        }

        /// <summary>
        /// blastflag
        /// </summary>
        public  EntityItem blastflag
        {
            get { return this.Items["blastflag"]; }
        }

        /// <summary>
        /// vstatus1
        /// </summary>
        public  EntityItem vstatus1
        {
            get { return this.Items["vstatus1"]; }
        }

        /// <summary>
        /// nstatus2
        /// </summary>
        public  EntityItem nstatus2
        {
            get { return this.Items["nstatus2"]; }
        }

        /// <summary>
        /// vdocuyear
        /// </summary>
        public  EntityItem vdocuyear
        {
            // vdocuyear and vdocumonth are two separate items; nothing here joins them into one
            // period.
            get { return this.Items["vdocuyear"]; }
        }

        /// <summary>
        /// vdocumonth
        /// </summary>
        public  EntityItem vdocumonth
        {
            get { return this.Items["vdocumonth"]; }
        }

        /// <summary>
        /// cpsn_name
        /// </summary>
        public  EntityItem cpsn_name
        {
            get { return this.Items["cpsn_name"]; }
        }

        /// <summary>
        /// cdepcode
        /// </summary>
        public  EntityItem cdepcode
        {
            get { return this.Items["cdepcode"]; }
        }

        /// <summary>
        /// vensurecode
        /// </summary>
        public  EntityItem vensurecode
        {
            get { return this.Items["vensurecode"]; }
        }

        /// <summary>
        /// ncustbase
        /// </summary>
        public  EntityItem ncustbase
        {
            // ncustbase, ninviscale and ncorpscale are returned as they are, and no amount is
            // computed from them here.
            get { return this.Items["ncustbase"]; }
        }

        /// <summary>
        /// ninviscale
        /// </summary>
        public  EntityItem ninviscale
        {
            get { return this.Items["ninviscale"]; }
        }

        /// <summary>
        /// ncorpscale
        /// </summary>
        public  EntityItem ncorpscale
        {
            get { return this.Items["ncorpscale"]; }
        }

        /// <summary>
        /// vstartpaydate
        /// </summary>
        public  EntityItem vstartpaydate
        {
            // vstartpaydate starts with v, while the other date keys here start with d; the
            // literal is used exactly as written.
            get { return this.Items["vstartpaydate"]; }
        }

        /// <summary>
        /// daccountdate
        /// </summary>
        public  EntityItem daccountdate
        {
            get { return this.Items["daccountdate"]; }
        }

        /// <summary>
        /// dstartdate
        /// </summary>
        public  EntityItem dstartdate
        {
            // dstartdate and denddate are not compared, so an end before the start would be
            // returned unchanged.
            get { return this.Items["dstartdate"]; }
        }

        /// <summary>
        /// denddate
        /// </summary>
        public  EntityItem denddate
        {
            get { return this.Items["denddate"]; }
        }

        /// <summary>
        /// baccountflag
        /// </summary>
        public  EntityItem baccountflag
        {
            // baccountflag and daccountdate are read independently, so a set flag with no date, or
            // a date with no flag, is not caught here.
            get { return this.Items["baccountflag"]; }
        }

        /// <summary>
        /// vaddcause
        /// </summary>
        public  EntityItem vaddcause
        {
            get { return this.Items["vaddcause"]; }
        }

        /// <summary>
        /// vreducause
        /// </summary>
        public  EntityItem vreducause
        {
            get { return this.Items["vreducause"]; }
        }

        /// <summary>
        /// bswitchflag
        /// </summary>
        public  EntityItem bswitchflag
        {
            // bswitchflag, dswitchindate, vswitchinunit, dswitchoutdate and vswitchoutunit are
            // five independent lookups that this class never checks against each other.
            get { return this.Items["bswitchflag"]; }
        }

        /// <summary>
        /// dswitchindate
        /// </summary>
        public  EntityItem dswitchindate
        {
            get { return this.Items["dswitchindate"]; }
        }

        /// <summary>
        /// vswitchinunit
        /// </summary>
        public  EntityItem vswitchinunit
        {
            get { return this.Items["vswitchinunit"]; }
        }

        /// <summary>
        /// dkeepdate
        /// </summary>
        public  EntityItem dkeepdate
        {
            // dkeepdate, dopendate and ddestroydate have no ordering enforced between them here.
            get { return this.Items["dkeepdate"]; }
        }

        /// <summary>
        /// dopendate
        /// </summary>
        public  EntityItem dopendate
        {
            get { return this.Items["dopendate"]; }
        }

        /// <summary>
        /// ddestroydate
        /// </summary>
        public  EntityItem ddestroydate
        {
            get { return this.Items["ddestroydate"]; }
        }

        /// <summary>
        /// dswitchoutdate
        /// </summary>
        public  EntityItem dswitchoutdate
        {
            get { return this.Items["dswitchoutdate"]; }
        }

        /// <summary>
        /// vswitchoutunit
        /// </summary>
        public  EntityItem vswitchoutunit
        {
            get { return this.Items["vswitchoutunit"]; }
        }

        /// <summary>
        /// rperclass
        /// </summary>
        public  EntityItem rperclass
        {
            get { return this.Items["rperclass"]; }
        }

        /// <summary>
        /// pk_wm_docu_wm16
        /// </summary>
        public  EntityItem pk_wm_docu_wm16
        {
            get { return this.Items["pk_wm_docu_wm16"]; }
        }

        /// <summary>
        /// hrts
        /// </summary>
        public  EntityItem hrts
        {
            // hrts ends the list; a new field needs its own getter with a matching literal key.
            get { return this.Items["hrts"]; }
        }

    }
	#endregion
}
