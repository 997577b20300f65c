/*
 * Exposes six entries of the inherited Items collection as read-only properties keyed by their
 * names; four of the keys repeat in the other record classes here.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_dm_DormAccountablity : EntityManaged
    {
    	public EntityItem TypeID { get { return Items["TypeID"]; } }
    	public EntityItem DormCode { get { return Items["DormCode"]; } }
    	public EntityItem iRecordID { get { return Items["iRecordID"]; } }
    	public EntityItem blastflag { get { return Items["blastflag"]; } }
    	public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
    	public EntityItem nstatus2 { get { return Items["nstatus2"]; } }
    }
}
