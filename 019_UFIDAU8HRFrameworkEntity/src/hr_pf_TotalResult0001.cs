/*
 * Exposes nine items of an EntityManaged record, with each getter indexing the inherited Items by
 * its own name. Numeric suffixes such as those in vGradeResult0001 and vGradeResult0002 are part
 * of the literal keys, so each suffix reaches a different item.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_pf_TotalResult0001 : EntityManaged
    {
        public EntityItem PK_hr_pf_TotalResult0001 { get { return Items["PK_hr_pf_TotalResult0001"]; } }
        public EntityItem fk_PK_hr_pf_Plan { get { return Items["fk_PK_hr_pf_Plan"]; } }
        public EntityItem fk_PK_hr_pf_PfTable { get { return Items["fk_PK_hr_pf_PfTable"]; } }
        public EntityItem rCheckType { get { return Items["rCheckType"]; } }
        public EntityItem cPsn_Num { get { return Items["cPsn_Num"]; } }
        public EntityItem cDepCode { get { return Items["cDepCode"]; } }
        public EntityItem vGatherGrade { get { return Items["vGatherGrade"]; } }
        public EntityItem vGradeResult0001 { get { return Items["vGradeResult0001"]; } }
        public EntityItem vGradeResult0002 { get { return Items["vGradeResult0002"]; } }
    }
}
