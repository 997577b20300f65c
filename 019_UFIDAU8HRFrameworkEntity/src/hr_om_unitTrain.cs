/*
 * Exposes eleven entries of the inherited Items collection as read-only EntityItem properties,
 * each looked up by a key equal to its name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_om_unitTrain : EntityManaged
    {
    	public EntityItem PK_hr_om_unitTrain { get { return Items["PK_hr_om_unitTrain"]; } }
    	public EntityItem cUnitCode { get { return Items["cUnitCode"]; } }
    	public EntityItem iRecordID { get { return Items["iRecordID"]; } }
    	public EntityItem blastflag { get { return Items["blastflag"]; } }
    	public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
    	public EntityItem nstatus2 { get { return Items["nstatus2"]; } }
    	/// <summary>
    	/// dYear, iTrainSeason and iTrainMonth are independent items; nothing in this class ties
    	/// the month to the season or year.
    	/// </summary>
    	public EntityItem dYear { get { return Items["dYear"]; } }
    	public EntityItem iTrainSeason { get { return Items["iTrainSeason"]; } }
    	public EntityItem iTrainMonth { get { return Items["iTrainMonth"]; } }
    	public EntityItem nTrainCost { get { return Items["nTrainCost"]; } }
    	public EntityItem iTrainNum { get { return Items["iTrainNum"]; } }
    }
}
