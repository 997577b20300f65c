/*
 * Gives typed access to four items of an EntityManaged record. Every getter indexes the inherited
 * Items with its own property name as a string key.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_QueryCompareSign : EntityManaged
    {
        public EntityItem vName { get { return Items["vName"]; } }
        public EntityItem vDesc { get { return Items["vDesc"]; } }
        public EntityItem LocaleID { get { return Items["LocaleID"]; } }
        public EntityItem iOrder { get { return Items["iOrder"]; } }
    }
}
