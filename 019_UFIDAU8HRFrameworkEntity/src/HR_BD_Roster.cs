/*
 * Exposes seven entries of the inherited Items collection as read-only EntityItem properties; the
 * class adds no fields, so all its data lives in Items and each getter repeats the lookup by key.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class HR_BD_Roster : EntityManaged
    {
    	public EntityItem iDirID { get { return Items["iDirID"]; } }
    	public EntityItem iRosterID { get { return Items["iRosterID"]; } }
    	public EntityItem vRosterName { get { return Items["vRosterName"]; } }
    	public EntityItem iSetType { get { return Items["iSetType"]; } }
    	public EntityItem vSubID { get { return Items["vSubID"]; } }
    	public EntityItem vMultiRecordSet { get { return Items["vMultiRecordSet"]; } }
    	public EntityItem vDrvTable { get { return Items["vDrvTable"]; } }
    }
}
