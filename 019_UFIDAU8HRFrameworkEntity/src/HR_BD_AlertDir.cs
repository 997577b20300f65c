/*
 * Exposes three entries of the inherited Items collection as read-only EntityItem properties, each
 * fetched by a key equal to its name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class HR_BD_AlertDir : EntityManaged
    {
    	public EntityItem iDirID { get { return Items["iDirID"]; } }
    	public EntityItem vDirName { get { return Items["vDirName"]; } }
    	public EntityItem iParentID { get { return Items["iParentID"]; } }
    }
}
