/*
 * Wraps six entries of the inherited Items collection as read-only properties; the class holds no
 * state of its own, so each get repeats the keyed lookup in Items.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class HR_BD_Query_DeptPriv : EntityManaged
    {
    	public EntityItem vClsCode { get { return Items["vClsCode"]; } }
    	public EntityItem bThis { get { return Items["bThis"]; } }
    	public EntityItem vDeptField { get { return Items["vDeptField"]; } }
    	public EntityItem vPKField { get { return Items["vPKField"]; } }
    	public EntityItem vSelField { get { return Items["vSelField"]; } }
    	public EntityItem vFromTable { get { return Items["vFromTable"]; } }
    }
}
