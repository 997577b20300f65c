/*
 * Exposes six columns as EntityItem properties, each indexing the inherited Items collection with
 * its own name as the key.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class Hr_bd_VoucherItem : EntityManaged
	{
		/// <summary>
		/// The lower-case id is the only key here that does not begin with c or i.
		/// </summary>
		public EntityItem id{ get{ return this.Items["id"];}}
		public EntityItem cBusinessID{ get{ return this.Items["cBusinessID"];}}
		public EntityItem cTableCode{ get{ return this.Items["cTableCode"];}}
		public EntityItem iVoucherState{ get{ return this.Items["iVoucherState"];}}
		public EntityItem cItemCode{ get{ return this.Items["cItemCode"];}}
		public EntityItem iItemState{ get{ return this.Items["iItemState"];}}

		public Hr_bd_VoucherItem()
		{

		}
	}

}
