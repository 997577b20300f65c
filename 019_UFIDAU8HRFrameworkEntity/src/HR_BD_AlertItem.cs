/*
 * Exposes eighteen columns of one record as EntityItem properties over the Items collection
 * inherited from EntityManaged. Each getter looks up Items with a string key identical to its own
 * property name. The class therefore holds no data of its own, and every read goes through the
 * base collection.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// Callers can reach a column through these properties or by indexing Items with the same key
	/// string. Both paths make the same indexer call with the same key.
	/// </summary>
	public class HR_BD_AlertItem : EntityManaged
	{
		public EntityItem iAlertID{ get{ return this.Items["iAlertID"];}}
		public EntityItem iQueryItemID{ get{ return this.Items["iQueryItemID"];}}
		public EntityItem vQueryItemName{ get{ return this.Items["vQueryItemName"];}}
		public EntityItem vTableCode{ get{ return this.Items["vTableCode"];}}
		public EntityItem iSetType{ get{ return this.Items["iSetType"];}}
		public EntityItem iAnalysisWay{ get{ return this.Items["iAnalysisWay"];}}
		public EntityItem vTargetTable{ get{ return this.Items["vTargetTable"];}}
		public EntityItem vTargetField{ get{ return this.Items["vTargetField"];}}
		public EntityItem iTargetFieldDataType{ get{ return this.Items["iTargetFieldDataType"];}}
		public EntityItem vTargetFieldDesc{ get{ return this.Items["vTargetFieldDesc"];}}
		public EntityItem vSubID{ get{ return this.Items["vSubID"];}}
		public EntityItem vFilterExpress{ get{ return this.Items["vFilterExpress"];}}
		public EntityItem vFunc{ get{ return this.Items["vFunc"];}}
		public EntityItem vTargetDesc{ get{ return this.Items["vTargetDesc"];}}
		public EntityItem iXmlID{ get{ return this.Items["iXmlID"];}}
		public EntityItem vClsCode{ get{ return this.Items["vClsCode"];}}
		public EntityItem vStatContent{ get{ return this.Items["vStatContent"];}}
		public EntityItem bRepeat{ get{ return this.Items["bRepeat"];}}

		/// <summary>
		/// The empty body leaves any preparation of Items to the EntityManaged constructor, which
		/// C# runs before this one.
		/// </summary>
		public HR_BD_AlertItem()
		{

		}
	}

}
