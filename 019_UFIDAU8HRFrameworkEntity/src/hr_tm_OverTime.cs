/*
 * Gives read-only, named access to entries of the inherited Items collection, and the class is
 * marked serializable. Each getter indexes Items with a literal equal to its own name, so nothing
 * is computed or cached here. The keys include three parallel groups, each made of a Num key, a
 * plain name key and a time key: cAuditorNum/cAuditor/dAuditTime, cCreatorNum/cCreator/dCreatTime
 * and cOperatorNum/cOperator/dOperatTime.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// The attribute covers this class only. Serializing an instance also needs EntityManaged and
    /// the contents of Items to support it.
    /// </summary>
    [Serializable]
    public class hr_tm_OverTime : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem uOvertimeCode
        {
            get
            {
                return Items["uOvertimeCode"];
            }
        }

        public EntityItem vOverTimeName
        {
            get
            {
                return Items["vOverTimeName"];
            }
        }

        public EntityItem nManHours
        {
            get
            {
                // nManHours is handed back exactly as Items holds it. This class performs no
                // arithmetic or range check on it.
                return Items["nManHours"];
            }
        }

        public EntityItem dJbDate
        {
            get
            {
                return Items["dJbDate"];
            }
        }

        public EntityItem bOverDate
        {
            get
            {
                return Items["bOverDate"];
            }
        }

        public EntityItem vJbCode
        {
            get
            {
                return Items["vJbCode"];
            }
        }

        public EntityItem vReason
        {
            get
            {
                return Items["vReason"];
            }
        }

        public EntityItem vApprover
        {
            get
            {
                return Items["vApprover"];
            }
        }

        public EntityItem vRemark
        {
            get
            {
                return Items["vRemark"];
            }
        }

        public EntityItem cAuditorNum
        {
            get
            {
                // cAuditorNum and cAuditor are separate entries. Nothing here keeps them
                // consistent with each other or with bAuditFlag, so any such rule lives in
                // callers.
                return Items["cAuditorNum"];
            }
        }

        public EntityItem cAuditor
        {
            get
            {
                return Items["cAuditor"];
            }
        }

        public EntityItem dAuditTime
        {
            get
            {
                return Items["dAuditTime"];
            }
        }

        public EntityItem bAuditFlag
        {
            get
            {
                return Items["bAuditFlag"];
            }
        }

        public EntityItem cCreatorNum
        {
            get
            {
                return Items["cCreatorNum"];
            }
        }

        public EntityItem cCreator
        {
            get
            {
                return Items["cCreator"];
            }
        }

        public EntityItem dCreatTime
        {
            get
            {
                // The key is spelled dCreatTime, and direct Items lookups must match it exactly to
                // reach this entry.
                return Items["dCreatTime"];
            }
        }

        public EntityItem cOperatorNum
        {
            get
            {
                return Items["cOperatorNum"];
            }
        }

        public EntityItem cOperator
        {
            get
            {
                return Items["cOperator"];
            }
        }

        public EntityItem dOperatTime
        {
            get
            {
                // The key is spelled dOperatTime. As elsewhere in this class, the literal alone
                // decides which entry is read.
                return Items["dOperatTime"];
            }
        }
	}
}
