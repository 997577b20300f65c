/*
 * Exposes five entries of the inherited Items collection through read-only getters, each indexing
 * Items by a literal key identical to its own property name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class HR_BD_RPT_PAGEATTRIB : EntityManaged
    {
    	public EntityItem iRptCode { get { return Items["iRptCode"]; } }
    	public EntityItem iBeginRow { get { return Items["iBeginRow"]; } }
    	public EntityItem iEndRow { get { return Items["iEndRow"]; } }
    	public EntityItem iBeginCol { get { return Items["iBeginCol"]; } }
    	public EntityItem iEndCol { get { return Items["iEndCol"]; } }
    }
}
