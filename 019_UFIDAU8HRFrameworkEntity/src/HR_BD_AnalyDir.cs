/*
 * Exposes three entity items, each fetched from the inherited Items collection by a key spelled
 * exactly like its property name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_AnalyDir : EntityManaged
    {
        public EntityItem iDirID { get { return Items["iDirID"]; } }
        public EntityItem vDirName { get { return Items["vDirName"]; } }
        public EntityItem iParentID { get { return Items["iParentID"]; } }
    }
}
