/*
 * Provides read-only properties over the inherited Items collection, each returning the entry
 * stored under a literal equal to its own name. The class keeps no fields, and every read repeats
 * the lookup. Key casing varies here: blastflag, vstatus1 and nstatus2 are all lower case, while
 * PK_hr_hi_Contact, cPsn_Num and iRecordID are mixed.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_hi_Contact : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem PK_hr_hi_Contact
        {
            get
            {
                return Items["PK_hr_hi_Contact"];
            }
        }

        public EntityItem cPsn_Num
        {
            get
            {
                return Items["cPsn_Num"];
            }
        }

        public EntityItem iRecordID
        {
            get
            {
                return Items["iRecordID"];
            }
        }

        public EntityItem blastflag
        {
            // The literal is all lower case. Other entity classes use bLastFlag for a similar key,
            // and whether those spellings reach the same entry depends on how Items compares keys.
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
                return Items["nstatus2"];
            }
        }

        public EntityItem vmobilephone
        {
            get
            {
                // These getters only read. No format check is applied to any value returned from
                // here on.
                return Items["vmobilephone"];
            }
        }

        public EntityItem vAddress
        {
            get
            {
                return Items["vAddress"];
            }
        }

        public EntityItem vZipcode
        {
            get
            {
                return Items["vZipcode"];
            }
        }

        public EntityItem vHomephone
        {
            get
            {
                return Items["vHomephone"];
            }
        }

        public EntityItem eEmail
        {
            get
            {
                return Items["eEmail"];
            }
        }

        public EntityItem hHomepage
        {
            get
            {
                return Items["hHomepage"];
            }
        }
	}
}
