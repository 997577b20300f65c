/*
 * Presents one row as read-only getters over the inherited Items collection. Unlike most entities
 * in this namespace, it has no getter for a PK_-style key; cTableCode is its first key. Each
 * getter is an independent literal lookup with no conversion or checks.
 */
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// All members are non-virtual getters, so a derived class can add keys but can only hide these
	/// getters with new, not override them.
	/// </summary>
	public class hr_sys_setdict_Base:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem cTableCode
		{
			get{return this.Items["cTableCode"];}
		}
		
		public	  EntityItem vTableName
		{
			get{return this.Items["vTableName"];}
		}
		
		public	  EntityItem vdescription
		{
			get{return this.Items["vdescription"];}
		}
		
		public	  EntityItem iTableGroup
		{
			get{return this.Items["iTableGroup"];}
		}
		
		public	  EntityItem iTableClass
		{
			get{return this.Items["iTableClass"];}
		}
		
		public	  EntityItem icodeLen
		{
			get{return this.Items["icodeLen"];}
		}
		
		public	  EntityItem bMultiLevel
		{
			get{return this.Items["bMultiLevel"];}
		}
		
		public	  EntityItem vcodeFormat
		{
			get{return this.Items["vcodeFormat"];}
		}
		
		public	  EntityItem iTableType
		{
			get{return this.Items["iTableType"];}
		}
		
		public	  EntityItem bsysFlag
		{
			get{return this.Items["bsysFlag"];}
		}
		
		public	  EntityItem vParentTable
		{
			get{return this.Items["vParentTable"];}
		}
		
		public	  EntityItem bChildFlag
		{
			get{return this.Items["bChildFlag"];}
		}
		
		public	  EntityItem bdelFlag
		{
			get{return this.Items["bdelFlag"];}
		}
		
		public	  EntityItem ishowOrder
		{
			get{return this.Items["ishowOrder"];}
		}
		
		public	  EntityItem vdisplayItem
		{
			get{return this.Items["vdisplayItem"];}
		}
		
		public	  EntityItem vmainKey
		{
			get{return this.Items["vmainKey"];}
		}
		
		public	  EntityItem bDisplay
		{
			get{return this.Items["bDisplay"];}
		}
		
		public	  EntityItem vMemo
		{
			get{return this.Items["vMemo"];}
		}
		
		public	  EntityItem bGradeWay
		{
			get{return this.Items["bGradeWay"];}
		}
		
		public	  EntityItem vFatherPtrField
		{
			get{return this.Items["vFatherPtrField"];}
		}
		
		public	  EntityItem bFieldsLock
		{
			get{return this.Items["bFieldsLock"];}
		}
		
		public	  EntityItem vParLocalField
		{
			get{return this.Items["vParLocalField"];}
		}
		
		/// <summary>
		/// LocaleID is just another Items key; this class does no locale-based selection itself.
		/// </summary>
		public	  EntityItem LocaleID
		{
			get{return this.Items["LocaleID"];}
		}
		
		public	  EntityItem vBusTypeCode
		{
			get{return this.Items["vBusTypeCode"];}
		}
		#endregion
	}
}
