/*
 * Exposes nineteen entries of the inherited Items collection as read-only EntityItem properties.
 * Every getter indexes Items with a literal equal to its property name, and the class keeps no
 * state, so exposing another stored value means adding a property whose literal matches the key
 * held in Items.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_dm_Personfees : EntityManaged
    {
    	public EntityItem pk_hr_dm_Personfees { get { return Items["pk_hr_dm_Personfees"]; } }
    	public EntityItem cPsn_Num { get { return Items["cPsn_Num"]; } }
    	public EntityItem year { get { return Items["year"]; } }
    	public EntityItem month { get { return Items["month"]; } }
    	public EntityItem IsAudit { get { return Items["IsAudit"]; } }
    	public EntityItem FeeitemAmount001 { get { return Items["FeeitemAmount001"]; } }
    	public EntityItem FeeitemAmount002 { get { return Items["FeeitemAmount002"]; } }
    	public EntityItem FeeitemAmount003 { get { return Items["FeeitemAmount003"]; } }
    	public EntityItem FeeitemAmount004 { get { return Items["FeeitemAmount004"]; } }
    	public EntityItem Rent { get { return Items["Rent"]; } }
    	public EntityItem hrts { get { return Items["hrts"]; } }
    	public EntityItem memo { get { return Items["memo"]; } }
    	public EntityItem iRecordID { get { return Items["iRecordID"]; } }
    	public EntityItem blastflag { get { return Items["blastflag"]; } }
    	public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
    	public EntityItem nstatus2 { get { return Items["nstatus2"]; } }
    	public EntityItem DormCode { get { return Items["DormCode"]; } }
    	public EntityItem pk_hr_dm_dormassign { get { return Items["pk_hr_dm_dormassign"]; } }
    	/// <summary>
    	/// The key is spelled FeeItemAmount005 with a capital I, unlike FeeitemAmount001 to 004
    	/// above; the literal is passed to Items exactly as written.
    	/// </summary>
    	public EntityItem FeeItemAmount005 { get { return Items["FeeItemAmount005"]; } }
    }
}
