/*
 * Three read-only properties, each returning the Items entry stored under the key that matches its
 * name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_wa_AdjustMarkedMessage : EntityManaged
    {
    	public EntityItem MessageID { get { return Items["MessageID"]; } }
    	public EntityItem MarkTime { get { return Items["MarkTime"]; } }
    	public EntityItem BusID { get { return Items["BusID"]; } }
    }
}
