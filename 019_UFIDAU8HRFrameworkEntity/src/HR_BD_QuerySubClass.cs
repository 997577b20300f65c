/*
 * Wraps four keyed items of an EntityManaged record. Each read indexes the inherited Items again,
 * so this class caches nothing and holds no state of its own.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_QuerySubClass : EntityManaged
    {
        public EntityItem vSubClsCode { get { return Items["vSubClsCode"]; } }
        public EntityItem vSubClsName { get { return Items["vSubClsName"]; } }
        public EntityItem LocaleID { get { return Items["LocaleID"]; } }
        public EntityItem vWhere { get { return Items["vWhere"]; } }
    }
}
