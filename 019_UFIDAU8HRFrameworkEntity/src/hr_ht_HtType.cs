using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Exposes eleven items of an EntityManaged record. Each getter indexes the inherited Items by
    /// its property name and keeps no copy.
    /// </summary>
    public class hr_ht_HtType : EntityManaged
    {
        public EntityItem vHtTypeNum { get { return Items["vHtTypeNum"]; } }
        public EntityItem vHtTypeName { get { return Items["vHtTypeName"]; } }
        /// <summary>
        /// The key vHTTypeDescript uses an upper-case HT, unlike vHtTypeNum and vHtTypeName around
        /// it, and the property name carries the same spelling.
        /// </summary>
        public EntityItem vHTTypeDescript { get { return Items["vHTTypeDescript"]; } }
        public EntityItem vCompFormula { get { return Items["vCompFormula"]; } }
        public EntityItem vAmenFormula { get { return Items["vAmenFormula"]; } }
        public EntityItem nPay { get { return Items["nPay"]; } }
        public EntityItem iHtBookNum { get { return Items["iHtBookNum"]; } }
        public EntityItem vHtTypeRemark { get { return Items["vHtTypeRemark"]; } }
        public EntityItem iRecordID { get { return Items["iRecordID"]; } }
        public EntityItem vVouchNum { get { return Items["vVouchNum"]; } }
        public EntityItem hrts { get { return Items["hrts"]; } }
    }
}
