/*
 * Exposes a long list of entries from the inherited Items collection through named properties.
 * Every getter indexes Items with a literal key equal to its own name and returns the resulting
 * EntityItem, with no conversion, validation or caching here. The first block of keys follows the
 * same naming pattern as hr_rt_plan, and the rest are per-person details. The class holds no
 * state, so any order of reads gives the same results as the base collection at that moment.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
    using UFIDA.U8.HR.Framework.EM;

    public class hr_rt_abilitypsn : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        public EntityItem pk_hr_rt_abilitypsn
        {
            get { return this.Items["pk_hr_rt_abilitypsn"]; }
        }
        /// <summary>
        /// cAbBusinessId through vAbMemo match hr_rt_plan's cBusinessId through vMemo, with Ab
        /// inserted after the first letter. The two sets are independent strings, so a change on
        /// one side is not reflected on the other.
        /// </summary>
        public EntityItem cAbBusinessId
        {
            get { return this.Items["cAbBusinessId"]; }
        }
        public EntityItem cAbBillNo
        {
            get { return this.Items["cAbBillNo"]; }
        }
        public EntityItem dAbMakeDate
        {
            get { return this.Items["dAbMakeDate"]; }
        }
        public EntityItem cAbMaker
        {
            get { return this.Items["cAbMaker"]; }
        }
        public EntityItem cAbVerifier
        {
            get { return this.Items["cAbVerifier"]; }
        }
        public EntityItem dAbVerifyDate
        {
            get { return this.Items["dAbVerifyDate"]; }
        }
        public EntityItem vAbVerifyNote
        {
            get { return this.Items["vAbVerifyNote"]; }
        }
        public EntityItem cAbInvalider
        {
            get { return this.Items["cAbInvalider"]; }
        }
        public EntityItem vAbMemo
        {
            get { return this.Items["vAbMemo"]; }
        }
        /// <summary>
        /// This entity reads a ufts key where hr_rt_plan and hr_pf_CheckObject read hrts. Code that
        /// handles these entities together must use each one's own key.
        /// </summary>
        public EntityItem ufts
        {
            get { return this.Items["ufts"]; }
        }
        /// <summary>
        /// From vName onward, the keys cover personal details such as the ID card number, contact
        /// address, e-mail and phone numbers. Each is returned as a plain EntityItem, with no
        /// formatting or checking in this class.
        /// </summary>
        public EntityItem vName
        {
            get { return this.Items["vName"]; }
        }
        public EntityItem rSex
        {
            get { return this.Items["rSex"]; }
        }
        public EntityItem dBirthDate
        {
            get { return this.Items["dBirthDate"]; }
        }
        public EntityItem rNation
        {
            get { return this.Items["rNation"]; }
        }
        public EntityItem rWedlock
        {
            get { return this.Items["rWedlock"]; }
        }
        public EntityItem nDesiredSalary
        {
            get { return this.Items["nDesiredSalary"]; }
        }
        public EntityItem rHouseRegister
        {
            get { return this.Items["rHouseRegister"]; }
        }
        public EntityItem rNativePlace
        {
            get { return this.Items["rNativePlace"]; }
        }
        public EntityItem vIDCardNo
        {
            get { return this.Items["vIDCardNo"]; }
        }
        public EntityItem rMaxEdu
        {
            get { return this.Items["rMaxEdu"]; }
        }
        public EntityItem vSpecialty
        {
            get { return this.Items["vSpecialty"]; }
        }
        public EntityItem vSchool
        {
            get { return this.Items["vSchool"]; }
        }
        public EntityItem dGraDate
        {
            get { return this.Items["dGraDate"]; }
        }
        public EntityItem vContactAddr
        {
            get { return this.Items["vContactAddr"]; }
        }
        public EntityItem eEmail
        {
            get { return this.Items["eEmail"]; }
        }
        public EntityItem vPhone
        {
            get { return this.Items["vPhone"]; }
        }
        public EntityItem vMobile
        {
            get { return this.Items["vMobile"]; }
        }
        public EntityItem dReceDate
        {
            get { return this.Items["dReceDate"]; }
        }
        public EntityItem vRelaDispose
        {
            get { return this.Items["vRelaDispose"]; }
        }
        public EntityItem bHaveRela
        {
            get { return this.Items["bHaveRela"]; }
        }
        public EntityItem vRelaName
        {
            get { return this.Items["vRelaName"]; }
        }
        public EntityItem vSelfAssessment
        {
            get { return this.Items["vSelfAssessment"]; }
        }
        /// <summary>
        /// mPhoto and mPhotoqpb are two separate keys, and reading one never touches the other.
        /// </summary>
        public EntityItem mPhoto
        {
            get { return this.Items["mPhoto"]; }
        }
        public EntityItem mPhotoqpb
        {
            get { return this.Items["mPhotoqpb"]; }
        }
        public EntityItem dJoinJob
        {
            get { return this.Items["dJoinJob"]; }
        }
        public EntityItem vPostCode
        {
            get { return this.Items["vPostCode"]; }
        }
        public EntityItem vExpeDate
        {
            get { return this.Items["vExpeDate"]; }
        }

    }
}
