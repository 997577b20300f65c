/*
 * Presents six columns as EntityItem properties, each a pass-through to the inherited Items
 * indexer keyed by the property's own name.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_BD_RosterItem : EntityManaged
	{
		/// <summary>
		/// No value is cached in a field, so every read repeats the Items lookup.
		/// </summary>
		public EntityItem iRosterID{ get{ return this.Items["iRosterID"];}}
		public EntityItem iItemID{ get{ return this.Items["iItemID"];}}
		public EntityItem vTableCode{ get{ return this.Items["vTableCode"];}}
		public EntityItem vFieldCode{ get{ return this.Items["vFieldCode"];}}
		public EntityItem vFieldName{ get{ return this.Items["vFieldName"];}}
		public EntityItem iDataType{ get{ return this.Items["iDataType"];}}

		public HR_BD_RosterItem()
		{

		}
	}

}
