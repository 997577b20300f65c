/*
 * Four read-only properties, each returning the Items entry whose key is the property's own name;
 * the class declares nothing else.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class HR_BD_RptDetail : EntityManaged
    {
    	public EntityItem vClsCode { get { return Items["vClsCode"]; } }
    	public EntityItem vField { get { return Items["vField"]; } }
    	public EntityItem vRef { get { return Items["vRef"]; } }
    	public EntityItem iOrder { get { return Items["iOrder"]; } }
    }
}
