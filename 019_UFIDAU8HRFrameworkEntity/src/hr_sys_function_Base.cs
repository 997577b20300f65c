/*
 * Maps the entries of a function record to read-only properties over the inherited Items
 * collection. Each getter passes its own name as the key and stores nothing locally, so every
 * value comes from the base collection at the moment of the call.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_sys_function_Base : EntityManaged
    {
        public EntityItem cSub_ID { get { return base.Items["cSub_ID"]; } }
        public EntityItem cSub_Name { get { return base.Items["cSub_Name"]; } }
        public EntityItem cAuth_ID { get { return base.Items["cAuth_ID"]; } }
        public EntityItem cSupAuth_ID { get { return base.Items["cSupAuth_ID"]; } }
        public EntityItem cAuth_Name { get { return base.Items["cAuth_Name"]; } }
        public EntityItem bSetConfig { get { return base.Items["bSetConfig"]; } }
        public EntityItem bNeedVoucher { get { return base.Items["bNeedVoucher"]; } }
        /// <summary>
        /// The key is spelled vVourcherType exactly as the property is, and changing either
        /// spelling alone would break the match.
        /// </summary>
        public EntityItem vVourcherType { get { return base.Items["vVourcherType"]; } }
        public EntityItem bNeedCarded { get { return base.Items["bNeedCarded"]; } }
        public EntityItem iSetType { get { return base.Items["iSetType"]; } }
        public EntityItem cCardDriveTable { get { return base.Items["cCardDriveTable"]; } }
        public EntityItem vClsCode { get { return base.Items["vClsCode"]; } }
        /// <summary>
        /// LocaleID is the final key, looked up the same way as the others.
        /// </summary>
        public EntityItem LocaleID { get { return base.Items["LocaleID"]; } }
    }
}
