/*
 * Exposes twenty-four columns as EntityItem properties, each a getter that indexes the inherited
 * Items collection with a key equal to the property name. Most form numbered fee groups of
 * Quantity, Rate and Amount keys. Beside them sit iRecordID, blastflag, vstatus1, nstatus2 and
 * hrts, which also appear on other entities in this namespace.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_dm_DormFees : EntityManaged
	{
		public EntityItem pk_hr_dm_DormFees{ get{ return this.Items["pk_hr_dm_DormFees"];}}
		public EntityItem DormCode{ get{ return this.Items["DormCode"];}}
		public EntityItem year{ get{ return this.Items["year"];}}
		public EntityItem month{ get{ return this.Items["month"];}}
		/// <summary>
		/// Groups 001 to 003 each have all three keys, in the order Quantity, Rate, Amount.
		/// </summary>
		public EntityItem FeeitemQuantity001{ get{ return this.Items["FeeitemQuantity001"];}}
		public EntityItem FeeitemRate001{ get{ return this.Items["FeeitemRate001"];}}
		public EntityItem FeeitemAmount001{ get{ return this.Items["FeeitemAmount001"];}}
		public EntityItem FeeitemQuantity002{ get{ return this.Items["FeeitemQuantity002"];}}
		public EntityItem FeeitemRate002{ get{ return this.Items["FeeitemRate002"];}}
		public EntityItem FeeitemAmount002{ get{ return this.Items["FeeitemAmount002"];}}
		public EntityItem FeeitemQuantity003{ get{ return this.Items["FeeitemQuantity003"];}}
		public EntityItem FeeitemRate003{ get{ return this.Items["FeeitemRate003"];}}
		public EntityItem FeeitemAmount003{ get{ return this.Items["FeeitemAmount003"];}}
		/// <summary>
		/// Group 004 has only an Amount key, with no Quantity or Rate partner.
		/// </summary>
		public EntityItem FeeitemAmount004{ get{ return this.Items["FeeitemAmount004"];}}
		public EntityItem memo{ get{ return this.Items["memo"];}}
		public EntityItem hrts{ get{ return this.Items["hrts"];}}
		public EntityItem RepairInfo{ get{ return this.Items["RepairInfo"];}}
		public EntityItem iRecordID{ get{ return this.Items["iRecordID"];}}
		public EntityItem blastflag{ get{ return this.Items["blastflag"];}}
		public EntityItem vstatus1{ get{ return this.Items["vstatus1"];}}
		public EntityItem nstatus2{ get{ return this.Items["nstatus2"];}}
		/// <summary>
		/// Group 005 lists Amount first and spells it FeeItemAmount005 with a capital I, unlike
		/// FeeitemAmount001 to 004 and its own Quantity and Rate keys, so direct lookups in Items
		/// should copy that spelling.
		/// </summary>
		public EntityItem FeeItemAmount005{ get{ return this.Items["FeeItemAmount005"];}}
		public EntityItem FeeitemQuantity005{ get{ return this.Items["FeeitemQuantity005"];}}
		public EntityItem FeeitemRate005{ get{ return this.Items["FeeitemRate005"];}}

		public hr_dm_DormFees()
		{

		}
	}

}
