/*
 * Gives typed, read-only access to five entries of the inherited Items collection; every getter
 * looks up its entry by a key spelled like the property.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class HR_BD_QueryShareField : EntityManaged
    {
    	public EntityItem vClsCode { get { return Items["vClsCode"]; } }
    	public EntityItem vSubClsCode { get { return Items["vSubClsCode"]; } }
    	public EntityItem vTableCode { get { return Items["vTableCode"]; } }
    	public EntityItem vField { get { return Items["vField"]; } }
    	public EntityItem vAsField { get { return Items["vAsField"]; } }
    }
}
