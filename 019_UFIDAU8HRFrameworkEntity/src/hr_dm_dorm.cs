/*
 * Exposes twenty-one entries of the inherited Items collection as read-only properties of class
 * hr_dm_Dorm, whose name differs in case from this file's name. Each getter indexes Items by a
 * literal equal to the property name; nothing is cached, so repeated reads repeat the lookup.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_dm_Dorm : EntityManaged
    {
    	public EntityItem DormCode { get { return Items["DormCode"]; } }
    	public EntityItem DormName { get { return Items["DormName"]; } }
    	public EntityItem TypeID { get { return Items["TypeID"]; } }
    	public EntityItem DormAddress { get { return Items["DormAddress"]; } }
    	public EntityItem DormMemo { get { return Items["DormMemo"]; } }
    	public EntityItem ParentCode { get { return Items["ParentCode"]; } }
    	public EntityItem IsFemale { get { return Items["IsFemale"]; } }
    	/// <summary>
    	/// The key here is lowercase rent, a separate literal from the Rent key in
    	/// hr_dm_Personfees; each class reads its own Items.
    	/// </summary>
    	public EntityItem rent { get { return Items["rent"]; } }
    	public EntityItem CreateDate { get { return Items["CreateDate"]; } }
    	public EntityItem RoomType { get { return Items["RoomType"]; } }
    	public EntityItem IsUsed { get { return Items["IsUsed"]; } }
    	public EntityItem Equipment { get { return Items["Equipment"]; } }
    	public EntityItem isAssigned { get { return Items["isAssigned"]; } }
    	public EntityItem hrts { get { return Items["hrts"]; } }
    	public EntityItem PsnNumbers { get { return Items["PsnNumbers"]; } }
    	public EntityItem iRecordID { get { return Items["iRecordID"]; } }
    	public EntityItem blastflag { get { return Items["blastflag"]; } }
    	public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
    	public EntityItem nstatus2 { get { return Items["nstatus2"]; } }
    	/// <summary>
    	/// BedTotalNumbers and UselessBedNumbers are exposed as separate items; this class computes
    	/// nothing from them.
    	/// </summary>
    	public EntityItem BedTotalNumbers { get { return Items["BedTotalNumbers"]; } }
    	public EntityItem UselessBedNumbers { get { return Items["UselessBedNumbers"]; } }
    }
}
