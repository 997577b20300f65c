/*
 * Exposes four items of an EntityManaged record by string key. vSubClsCode1 and vSubClsCode2 are
 * separate keys, and the trailing digit is the only thing that tells their lookups apart.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_QuerySubClsRelation : EntityManaged
    {
        public EntityItem vClsCode { get { return Items["vClsCode"]; } }
        public EntityItem vSubClsCode1 { get { return Items["vSubClsCode1"]; } }
        public EntityItem vSubClsCode2 { get { return Items["vSubClsCode2"]; } }
        public EntityItem vCondExp { get { return Items["vCondExp"]; } }
    }
}
