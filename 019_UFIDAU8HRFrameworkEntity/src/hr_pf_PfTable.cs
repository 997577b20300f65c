/*
 * Exposes one hr_pf_PfTable record as a set of named fields: each read-only property fetches its
 * EntityItem from the inherited Items collection using a fixed string key. Nothing is cached or
 * computed here. Every get repeats the lookup, so callers see whatever the base class holds for
 * that key at call time. The ID override gives the entity a fixed identifier string.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Entity hr_pf_PfTable 的摘要说明。
    /// </summary>
    [Serializable]
    public class hr_pf_PfTable : EntityManaged
    {
        /// <summary>
        /// The returned value is its own string literal that happens to equal the class name, so
        /// renaming the class leaves this value unchanged.
        /// </summary>
        public override string ID
        {
            get { return "hr_pf_PfTable"; }
        }

        /// <summary>
        /// Each key literal is separate from the property name, so renaming a property keeps the
        /// same lookup. Only editing the string changes which item is fetched.
        /// </summary>
        public EntityItem PK_hr_pf_PfTable
        {
            get { return Items["PK_hr_pf_PfTable"]; }
        }
        public EntityItem fk_PK_hr_pf_Plan
        {
            get { return Items["fk_PK_hr_pf_Plan"]; }
        }
        public EntityItem vMeasureTableCode
        {
            get { return Items["vMeasureTableCode"]; }
        }
        public EntityItem vMeasureTableName
        {
            get { return Items["vMeasureTableName"]; }
        }
        public EntityItem rApplyTemplet
        {
            get { return Items["rApplyTemplet"]; }
        }
        public EntityItem vCheckObject
        {
            get { return Items["vCheckObject"]; }
        }
        public EntityItem rCheckType
        {
            get { return Items["rCheckType"]; }
        }
        public EntityItem vDepartment
        {
            get { return Items["vDepartment"]; }
        }
        public EntityItem nStatus2
        {
            get { return Items["nStatus2"]; }
        }
        public EntityItem vStatus1
        {
            get { return Items["vStatus1"]; }
        }
        public EntityItem hrts
        {
            get { return Items["hrts"]; }
        }
        public EntityItem bStartup
        {
            get { return Items["bStartup"]; }
        }
        public EntityItem vRemark
        {
            get { return Items["vRemark"]; }
        }
        public EntityItem iRecordID
        {
            get { return Items["iRecordID"]; }
        }
        public EntityItem blastflag
        {
            get { return Items["blastflag"]; }
        }
        public EntityItem rTableType
        {
            get { return Items["rTableType"]; }
        }

    }
}
