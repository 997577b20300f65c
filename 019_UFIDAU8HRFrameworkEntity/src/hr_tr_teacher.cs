/*
 * Gives named, read-only access to entries of the inherited Items collection. Each getter performs
 * a lookup with a literal identical to its name on every read, and the class stores nothing of its
 * own. Keys here begin with v, r, b, n or i, plus hrts and PK_hr_tr_teacher, and these getters
 * apply no type conversion to any of them. Casing is mostly lower, with vPsnCode and
 * PK_hr_tr_teacher as the mixed-case keys.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_tr_teacher : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem vteachercode
        {
            get
            {
                return Items["vteachercode"];
            }
        }

        public EntityItem rteachertype
        {
            get
            {
                // rteachertype is returned as the stored EntityItem. This class does not resolve
                // it into anything else.
                return Items["rteachertype"];
            }
        }

        public EntityItem vPsnCode
        {
            get
            {
                // vPsnCode is mixed case, unlike the all-lower vteachercode next to it. Each
                // literal is used exactly as written.
                return Items["vPsnCode"];
            }
        }

        public EntityItem vteachername
        {
            get
            {
                return Items["vteachername"];
            }
        }

        public EntityItem rsex
        {
            get
            {
                // The r-prefixed keys (rsex, reducation, rmajor, rtechpostitle) are plain lookups
                // like the rest. No value list is checked here.
                return Items["rsex"];
            }
        }

        public EntityItem reducation
        {
            get
            {
                return Items["reducation"];
            }
        }

        public EntityItem rmajor
        {
            get
            {
                return Items["rmajor"];
            }
        }

        public EntityItem vworkcmp
        {
            get
            {
                return Items["vworkcmp"];
            }
        }

        public EntityItem vdpt
        {
            get
            {
                return Items["vdpt"];
            }
        }

        public EntityItem vjob
        {
            get
            {
                return Items["vjob"];
            }
        }

        public EntityItem vduty
        {
            get
            {
                return Items["vduty"];
            }
        }

        public EntityItem rtechpostitle
        {
            get
            {
                return Items["rtechpostitle"];
            }
        }

        public EntityItem vconnectphone
        {
            get
            {
                // vconnectphone is passed through unchanged, with no format rule applied in this
                // class.
                return Items["vconnectphone"];
            }
        }

        public EntityItem vteacherbrief
        {
            get
            {
                return Items["vteacherbrief"];
            }
        }

        public EntityItem vremark
        {
            get
            {
                return Items["vremark"];
            }
        }

        public EntityItem hrts
        {
            get
            {
                return Items["hrts"];
            }
        }

        public EntityItem bvalid
        {
            get
            {
                return Items["bvalid"];
            }
        }

        public EntityItem irecordid
        {
            get
            {
                return Items["irecordid"];
            }
        }

        public EntityItem blastflag
        {
            get
            {
                return Items["blastflag"];
            }
        }

        public EntityItem PK_hr_tr_teacher
        {
            get
            {
                // The primary-key entry is read like any other key. This class does not require it
                // to be set before other entries are read.
                return Items["PK_hr_tr_teacher"];
            }
        }

        public EntityItem nstatus2
        {
            get
            {
                return Items["nstatus2"];
            }
        }

        public EntityItem vstatus1
        {
            get
            {
                // vstatus1 is the last key. Adding a field means adding a getter with a matching
                // literal, because the class does not list its keys anywhere else.
                return Items["vstatus1"];
            }
        }
	}
}
