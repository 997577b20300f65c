/*
 * Exposes one hr_pf_TableDetail record as named EntityItem properties, each read from the
 * inherited Items collection by a string key spelled the same as the property. This class does not
 * override ID, so its identifier comes from EntityManaged's own implementation. The class holds no
 * state of its own, so every property access goes straight back to Items.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Entity hr_pf_TableDetail 的摘要说明。
    /// </summary>
    public class hr_pf_TableDetail : EntityManaged
    {
        /// <summary>
        /// Each getter performs a fresh Items lookup with no caching or conversion. The returned
        /// EntityItem is whatever the base collection holds under that key when the getter runs.
        /// </summary>
        public EntityItem PK_hr_pf_TableDetail
        {
            get { return Items["PK_hr_pf_TableDetail"]; }
        }
        public EntityItem vAimValue
        {
            get { return Items["vAimValue"]; }
        }
        public EntityItem rPersonChecked
        {
            get { return Items["rPersonChecked"]; }
        }
        public EntityItem cDepCode
        {
            get { return Items["cDepCode"]; }
        }
        public EntityItem rCheckRelation
        {
            get { return Items["rCheckRelation"]; }
        }
        public EntityItem nCheckRelationPower
        {
            get { return Items["nCheckRelationPower"]; }
        }
        public EntityItem rCheckPerson
        {
            get { return Items["rCheckPerson"]; }
        }
        public EntityItem nCheckPersonPower
        {
            get { return Items["nCheckPersonPower"]; }
        }
        public EntityItem fk_PK_hr_pf_GradeMode
        {
            get { return Items["fk_PK_hr_pf_GradeMode"]; }
        }
        public EntityItem fk_PK_hr_pf_Indexes
        {
            get { return Items["fk_PK_hr_pf_Indexes"]; }
        }
        /// <summary>
        /// This class holds no reference to an hr_pf_PfTable object. fk_PK_hr_pf_PfTable is just
        /// another item read from Items, and nothing here checks that it matches an existing table.
        /// </summary>
        public EntityItem fk_PK_hr_pf_PfTable
        {
            get { return Items["fk_PK_hr_pf_PfTable"]; }
        }
        public EntityItem hrts
        {
            get { return Items["hrts"]; }
        }
        public EntityItem nStatus2
        {
            get { return Items["nStatus2"]; }
        }
        public EntityItem vStatus1
        {
            get { return Items["vStatus1"]; }
        }
        public EntityItem iRecordID
        {
            get { return Items["iRecordID"]; }
        }
        public EntityItem blastflag
        {
            get { return Items["blastflag"]; }
        }
    }
}
