/*
 * Wraps the inherited Items collection in read-only properties, one per string key. Each getter
 * indexes Items with a literal equal to its own name. Most keys are all lower case;
 * PK_hr_tr_subject is the exception.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_tr_subject : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem vsubjectcode
        {
            get
            {
                return Items["vsubjectcode"];
            }
        }

        public EntityItem vsubjectname
        {
            get
            {
                return Items["vsubjectname"];
            }
        }

        public EntityItem vsubjectcontent
        {
            get
            {
                return Items["vsubjectcontent"];
            }
        }

        public EntityItem nsubjectperiod
        {
            get
            {
                // nsubjectperiod is returned as stored. No unit or range is applied here.
                return Items["nsubjectperiod"];
            }
        }

        public EntityItem vremark
        {
            get
            {
                return Items["vremark"];
            }
        }

        public EntityItem PK_hr_tr_subject
        {
            get
            {
                // The key keeps its upper-case PK prefix. Lookups elsewhere must use the same
                // spelling, unless Items compares keys without regard to case.
                return Items["PK_hr_tr_subject"];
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

        public EntityItem hrts
        {
            get
            {
                // hrts, irecordid, blastflag, nstatus2 and vstatus1 also appear as keys in other
                // entity classes here. Each class looks them up only in its own Items.
                return Items["hrts"];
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
                return Items["vstatus1"];
            }
        }
	}
}
