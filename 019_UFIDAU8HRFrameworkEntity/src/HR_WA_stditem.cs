/*
 * Presents nine entries of an EntityManaged record as read-only properties, each indexing the
 * inherited Items collection with a string key spelled exactly like the property. No state or
 * logic is added, so every value comes from Items at the moment it is read.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_WA_stditem : EntityManaged
    {
        public EntityItem vStdcode
        {
            get { return Items["vStdcode"];}
        }
        public EntityItem vReferitem
        {
            get { return Items["vReferitem"];}
        }
        public EntityItem vReferValue
        {
            get { return Items["vReferValue"];}
        }
        public EntityItem ustdId
        {
            get { return Items["ustdId"];}
        }
        public EntityItem vItemCode
        {
            get { return Items["vItemCode"];}
        }
        public EntityItem vRelateTable
        {
            get { return Items["vRelateTable"];}
        }
        /// <summary>
        /// vReferValueCode and vReferValue are distinct keys, looked up separately, and nothing in
        /// this class ties one to the other.
        /// </summary>
        public EntityItem vReferValueCode
        {
            get { return Items["vReferValueCode"];}
        }
        public EntityItem iitemturn
        {
            get { return Items["iitemturn"];}
        }
        public EntityItem vRealField
        {
            get { return Items["vRealField"];}
        }
       
    }
}
