/*
 * Exposes seven entries of the inherited Items collection as read-only properties, each fetched by
 * a literal key equal to its name; the class defines no other members.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_wm_typeset : EntityManaged
    {
    	public EntityItem pk_wm_typeset { get { return Items["pk_wm_typeset"]; } }
    	public EntityItem vtypecode { get { return Items["vtypecode"]; } }
    	public EntityItem vtypename { get { return Items["vtypename"]; } }
    	public EntityItem vbooncode { get { return Items["vbooncode"]; } }
    	public EntityItem napportscal { get { return Items["napportscal"]; } }
    	public EntityItem vpzclass { get { return Items["vpzclass"]; } }
    	public EntityItem hrts { get { return Items["hrts"]; } }
    }
}
