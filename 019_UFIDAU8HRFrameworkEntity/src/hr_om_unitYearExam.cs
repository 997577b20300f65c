/*
 * Gives read-only typed access to the yearly examination entries of a unit record. Each getter
 * indexes the inherited Items collection by its own property name, so adding a field needs only
 * one more property whose key matches the entry name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_om_unitYearExam, 机构年度考核信息
    /// </summary>
    public class hr_om_unitYearExam : EntityManaged
    {
        public EntityItem PK_hr_om_unitYearExam { get { return base.Items["PK_hr_om_unitYearExam"]; } }		
        public EntityItem cUnitCode { get { return base.Items["cUnitCode"]; } }		
        public EntityItem iRecordID { get { return base.Items["iRecordID"]; } }		
        public EntityItem blastflag { get { return base.Items["blastflag"]; } }		
        public EntityItem vstatus1 { get { return base.Items["vstatus1"]; } }		
        public EntityItem nstatus2 { get { return base.Items["nstatus2"]; } }		
        /// <summary>
        /// dYear and dExamDate are separate keys, and each property returns only the entry named by
        /// its literal.
        /// </summary>
        public EntityItem dYear { get { return base.Items["dYear"]; } }		
        public EntityItem dExamDate { get { return base.Items["dExamDate"]; } }		
        public EntityItem vExamContent { get { return base.Items["vExamContent"]; } }		
        public EntityItem vExamResultNote { get { return base.Items["vExamResultNote"]; } }		
        public EntityItem rExamResult { get { return base.Items["rExamResult"]; } }		
        public EntityItem vExamPerson { get { return base.Items["vExamPerson"]; } }		
        /// <summary>
        /// The last key follows the same pattern, and its literal must equal the entry name
        /// exactly.
        /// </summary>
        public EntityItem vExamExtra { get { return base.Items["vExamExtra"]; } }		
    }
}
