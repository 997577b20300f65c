/*
 * Exposes entries of the inherited Items collection through read-only properties and marks the
 * class serializable. Each getter looks up a literal identical to its property name on every
 * access, with no local state. Among the keys are two record identifiers (uRecordId and iRecordId)
 * and two time keys (dDateTime and dOldDateTime).
 */
using System;
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// SerializableAttribute is not inherited and applies to this class alone. Whether
    /// serialization succeeds also rests on EntityManaged and the stored EntityItem values.
    /// </summary>
    [Serializable]
    public class hr_tm_SignCardData : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem uRecordId
        {
            get
            {
                // uRecordId and iRecordId differ in their first letter, so they are two keys and
                // two entries. Mixing them up reads a different value.
                return Items["uRecordId"];
            }
        }

        public EntityItem cPsn_Num
        {
            get
            {
                return Items["cPsn_Num"];
            }
        }

        public EntityItem vCardNo
        {
            get
            {
                return Items["vCardNo"];
            }
        }

        public EntityItem dDateTime
        {
            get
            {
                // dDateTime and dOldDateTime are read independently. This class neither copies one
                // into the other nor compares them.
                return Items["dDateTime"];
            }
        }

        public EntityItem bDuty
        {
            get
            {
                return Items["bDuty"];
            }
        }

        public EntityItem bOverTime
        {
            get
            {
                return Items["bOverTime"];
            }
        }

        public EntityItem bManual
        {
            get
            {
                // bDuty, bOverTime and bManual are separate flags. No rule across them is enforced
                // here.
                return Items["bManual"];
            }
        }

        public EntityItem iPeriodId
        {
            get
            {
                return Items["iPeriodId"];
            }
        }

        public EntityItem iFlag
        {
            get
            {
                return Items["iFlag"];
            }
        }

        public EntityItem cOptPsn_Num
        {
            get
            {
                return Items["cOptPsn_Num"];
            }
        }

        public EntityItem dSysTime
        {
            get
            {
                return Items["dSysTime"];
            }
        }

        public EntityItem vRemark
        {
            get
            {
                return Items["vRemark"];
            }
        }

        public EntityItem vReason
        {
            get
            {
                return Items["vReason"];
            }
        }

        public EntityItem iRecordId
        {
            get
            {
                return Items["iRecordId"];
            }
        }

        public EntityItem bLastFlag
        {
            get
            {
                // This class spells the key bLastFlag, while some others use blastflag. The
                // literal is passed as written, and Items decides whether case matters.
                return Items["bLastFlag"];
            }
        }

        public EntityItem vStatus1
        {
            get
            {
                return Items["vStatus1"];
            }
        }

        public EntityItem nStatus2
        {
            get
            {
                return Items["nStatus2"];
            }
        }

        public EntityItem bEffect
        {
            get
            {
                return Items["bEffect"];
            }
        }

        public EntityItem dOldDateTime
        {
            get
            {
                // Each read returns the entry currently held under dOldDateTime, without caching.
                return Items["dOldDateTime"];
            }
        }
	}
}
