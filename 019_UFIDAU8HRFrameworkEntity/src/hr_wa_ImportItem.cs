/*
 * Exposes nine entries of the inherited Items collection as read-only properties; each key literal
 * matches its property name exactly, including the mixed casing of URecordID, CGZGradeNum and
 * iGZItem_id.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_wa_ImportItem : EntityManaged
    {
    	public EntityItem URecordID { get { return Items["URecordID"]; } }
    	public EntityItem CGZGradeNum { get { return Items["CGZGradeNum"]; } }
    	public EntityItem iGZItem_id { get { return Items["iGZItem_id"]; } }
    	public EntityItem VItemType { get { return Items["VItemType"]; } }
    	/// <summary>
    	/// IItemLen and IItemDec are separate items; nothing here checks one against the other or
    	/// against VItemType.
    	/// </summary>
    	public EntityItem IItemLen { get { return Items["IItemLen"]; } }
    	public EntityItem IItemDec { get { return Items["IItemDec"]; } }
    	public EntityItem VImportTable { get { return Items["VImportTable"]; } }
    	public EntityItem VImportField { get { return Items["VImportField"]; } }
    	public EntityItem VImportCon { get { return Items["VImportCon"]; } }
    }
}
