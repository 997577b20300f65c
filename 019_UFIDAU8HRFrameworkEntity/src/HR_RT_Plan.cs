/*
 * Lets callers reach each entry of the inherited Items collection through a named property instead
 * of a string index. Every getter does one indexer lookup with a literal key identical to the
 * property's name and returns the EntityItem it finds. The class keeps no fields or state of its
 * own, so values live and change only in the base collection, and it imposes no call order.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
    using UFIDA.U8.HR.Framework.EM;

    public class hr_rt_plan : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        public EntityItem pk_hr_rt_plan
        {
            get { return this.Items["pk_hr_rt_plan"]; }
        }
        /// <summary>
        /// Apart from vPlanName, the keys from cBusinessId through vMemo also appear in
        /// hr_rt_abilitypsn with Ab inserted after the first letter. These are separate literal
        /// strings, so renaming a key here does not change it there.
        /// </summary>
        public EntityItem cBusinessId
        {
            get { return this.Items["cBusinessId"]; }
        }
        public EntityItem cBillNo
        {
            get { return this.Items["cBillNo"]; }
        }
        public EntityItem vPlanName
        {
            get { return this.Items["vPlanName"]; }
        }
        public EntityItem dMakeDate
        {
            get { return this.Items["dMakeDate"]; }
        }
        public EntityItem cMaker
        {
            get { return this.Items["cMaker"]; }
        }
        public EntityItem cVerifier
        {
            get { return this.Items["cVerifier"]; }
        }
        public EntityItem dVerifyDate
        {
            get { return this.Items["dVerifyDate"]; }
        }
        public EntityItem vVerifyNote
        {
            get { return this.Items["vVerifyNote"]; }
        }
        public EntityItem cInvalider
        {
            get { return this.Items["cInvalider"]; }
        }
        public EntityItem vMemo
        {
            get { return this.Items["vMemo"]; }
        }
        public EntityItem cPlanPerCode
        {
            get { return this.Items["cPlanPerCode"]; }
        }
        public EntityItem cPlanDepCode
        {
            get { return this.Items["cPlanDepCode"]; }
        }
        public EntityItem bSealFlag
        {
            get { return this.Items["bSealFlag"]; }
        }
        public EntityItem hrts
        {
            get { return this.Items["hrts"]; }
        }


    }
}
