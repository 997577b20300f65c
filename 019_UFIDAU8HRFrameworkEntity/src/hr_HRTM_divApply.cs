/*
 * Exposes twenty-one entries of the inherited Items collection as read-only EntityItem properties,
 * one per key. The class declares no fields or logic, so every getter indexes Items afresh with a
 * literal string equal to its name, and what a caller sees depends wholly on what the base class
 * holds under that key.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_HRTM_divApply : EntityManaged
    {
    	public EntityItem pk_hr_HRTM_divApply { get { return Items["pk_hr_HRTM_divApply"]; } }
    	public EntityItem cPsn_Num { get { return Items["cPsn_Num"]; } }
    	public EntityItem cpsn_name { get { return Items["cpsn_name"]; } }
    	public EntityItem cdept_num { get { return Items["cdept_num"]; } }
    	public EntityItem cdept_name { get { return Items["cdept_name"]; } }
    	public EntityItem iRecordID { get { return Items["iRecordID"]; } }
    	/// <summary>
    	/// The keys iRecordID, blastflag, vstatus1 and nstatus2 recur in several other entity
    	/// classes here; each instance still reads only its own Items.
    	/// </summary>
    	public EntityItem blastflag { get { return Items["blastflag"]; } }
    	public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
    	public EntityItem nstatus2 { get { return Items["nstatus2"]; } }
    	public EntityItem vtypeCode { get { return Items["vtypeCode"]; } }
    	public EntityItem vreasonCode { get { return Items["vreasonCode"]; } }
    	public EntityItem dpDate { get { return Items["dpDate"]; } }
    	public EntityItem dappDate { get { return Items["dappDate"]; } }
    	public EntityItem rapplier { get { return Items["rapplier"]; } }
    	public EntityItem voldDeptopi { get { return Items["voldDeptopi"]; } }
    	public EntityItem vhrdeptopi { get { return Items["vhrdeptopi"]; } }
    	public EntityItem vhrmanageopi { get { return Items["vhrmanageopi"]; } }
    	public EntityItem vgeneralOpi { get { return Items["vgeneralOpi"]; } }
    	public EntityItem rCheckFlag { get { return Items["rCheckFlag"]; } }
    	public EntityItem dchangeDate { get { return Items["dchangeDate"]; } }
    	public EntityItem hrts { get { return Items["hrts"]; } }
    }
}
