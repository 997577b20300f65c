/*
 * Offers read-only properties over the inherited Items collection, one per string key. Each getter
 * indexes Items with a literal equal to its own name at the time of the read, so the class holds
 * no values and derives none. The keys group into a person and department part (cpsn_num,
 * cpsn_name, cdepcode), four n-prefixed scale or base keys, a run of d-prefixed dates, and paired
 * switch-in and switch-out keys. Casing is lower throughout, except for iRecordID.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_wm_docu_wm15 : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem pk_wm_docu_wm15
        {
            get
            {
                // The primary-key entry is read on demand like every other key. This class imposes
                // no order in which entries must be read.
                return Items["pk_wm_docu_wm15"];
            }
        }

        public EntityItem vdocuyear
        {
            get
            {
                // vdocuyear and vdocumonth are separate entries. This class does not combine them
                // into a date or check the month range.
                return Items["vdocuyear"];
            }
        }

        public EntityItem vdocumonth
        {
            get
            {
                return Items["vdocumonth"];
            }
        }

        public EntityItem cpsn_num
        {
            get
            {
                return Items["cpsn_num"];
            }
        }

        public EntityItem cpsn_name
        {
            get
            {
                return Items["cpsn_name"];
            }
        }

        public EntityItem cdepcode
        {
            get
            {
                return Items["cdepcode"];
            }
        }

        public EntityItem vperaccount
        {
            get
            {
                return Items["vperaccount"];
            }
        }

        public EntityItem vensurecode
        {
            get
            {
                return Items["vensurecode"];
            }
        }

        public EntityItem ncustbase
        {
            get
            {
                // ncustbase is returned as stored. No amount is computed from it here.
                return Items["ncustbase"];
            }
        }

        public EntityItem ninviscale
        {
            get
            {
                // ninviscale, ncorpscale and ncorppullscale are independent keys. Any product of a
                // scale with ncustbase has to be worked out by callers, since these getters only
                // look up.
                return Items["ninviscale"];
            }
        }

        public EntityItem ncorpscale
        {
            get
            {
                return Items["ncorpscale"];
            }
        }

        public EntityItem ncorppullscale
        {
            get
            {
                return Items["ncorppullscale"];
            }
        }

        public EntityItem vstartpaydate
        {
            get
            {
                // vstartpaydate is v-prefixed, while the neighbouring date keys start with d. Each
                // getter returns whatever Items holds, with no conversion in this class.
                return Items["vstartpaydate"];
            }
        }

        public EntityItem daccountdate
        {
            get
            {
                return Items["daccountdate"];
            }
        }

        public EntityItem dstartdate
        {
            get
            {
                // dstartdate and denddate are read separately. Nothing here checks that the start
                // comes before the end.
                return Items["dstartdate"];
            }
        }

        public EntityItem denddate
        {
            get
            {
                return Items["denddate"];
            }
        }

        public EntityItem baccountflag
        {
            get
            {
                // baccountflag is looked up on its own. Its relation to daccountdate is not
                // enforced in this class.
                return Items["baccountflag"];
            }
        }

        public EntityItem vaddcause
        {
            get
            {
                return Items["vaddcause"];
            }
        }

        public EntityItem vreducause
        {
            get
            {
                return Items["vreducause"];
            }
        }

        public EntityItem vhousecase
        {
            get
            {
                return Items["vhousecase"];
            }
        }

        public EntityItem bhouseloan
        {
            get
            {
                // bhouseloan, bmatefund and bswitchflag are flags with their own keys, and none of
                // them controls whether another getter returns a value.
                return Items["bhouseloan"];
            }
        }

        public EntityItem vmatename
        {
            get
            {
                return Items["vmatename"];
            }
        }

        public EntityItem vmateidcard
        {
            get
            {
                // vmateidcard is passed through unchanged, with no format or length check applied
                // here.
                return Items["vmateidcard"];
            }
        }

        public EntityItem bmatefund
        {
            get
            {
                return Items["bmatefund"];
            }
        }

        public EntityItem bswitchflag
        {
            get
            {
                return Items["bswitchflag"];
            }
        }

        public EntityItem dswitchindate
        {
            get
            {
                // dswitchindate and vswitchinunit form the switch-in pair. Each key is read
                // separately.
                return Items["dswitchindate"];
            }
        }

        public EntityItem vswitchinunit
        {
            get
            {
                return Items["vswitchinunit"];
            }
        }

        public EntityItem dkeepdate
        {
            get
            {
                return Items["dkeepdate"];
            }
        }

        public EntityItem dopendate
        {
            get
            {
                return Items["dopendate"];
            }
        }

        public EntityItem ddestroydate
        {
            get
            {
                return Items["ddestroydate"];
            }
        }

        public EntityItem dswitchoutdate
        {
            get
            {
                // dswitchoutdate and vswitchoutunit mirror the switch-in pair with their own
                // literals. Editing one pair's key does not affect the other.
                return Items["dswitchoutdate"];
            }
        }

        public EntityItem vswitchoutunit
        {
            get
            {
                return Items["vswitchoutunit"];
            }
        }

        public EntityItem rperclass
        {
            get
            {
                return Items["rperclass"];
            }
        }

        public EntityItem hrts
        {
            get
            {
                return Items["hrts"];
            }
        }

        public EntityItem iRecordID
        {
            get
            {
                // iRecordID keeps upper-case ID, unlike the lower-case keys around it. The literal
                // is used exactly as written.
                return Items["iRecordID"];
            }
        }

        public EntityItem blastflag
        {
            get
            {
                return Items["blastflag"];
            }
        }

        public EntityItem vstatus1
        {
            get
            {
                return Items["vstatus1"];
            }
        }

        public EntityItem nstatus2
        {
            get
            {
                // nstatus2 is the last key. A new field needs its own getter and literal, because
                // the class keeps no other list of its keys.
                return Items["nstatus2"];
            }
        }
	}
}
