using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_WA_StdCat : EntityManaged
    {
        public EntityItem vcatcode { get { return Items["vcatcode"]; } }
        public EntityItem vcatname { get { return Items["vcatname"]; } }
        public EntityItem iLevel { get { return Items["iLevel"]; } }
        public EntityItem vPCode { get { return Items["vPCode"]; } }
        public EntityItem bChildFlag { get { return Items["bChildFlag"]; } }
    }
}
