/*
 * Maps four read-only properties onto entries of the inherited Items collection; the string
 * literal in each getter, not the property name, decides which entry is returned.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class HR_BD_RPT_BASECONDDIR : EntityManaged
    {
    	public EntityItem iDirID { get { return Items["iDirID"]; } }
    	public EntityItem vDirName { get { return Items["vDirName"]; } }
    	public EntityItem iParentID { get { return Items["iParentID"]; } }
    	public EntityItem vClsCode { get { return Items["vClsCode"]; } }
    }
}
