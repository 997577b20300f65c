/*
 * Presents an hr_wa_adjustopt record through read-only EntityItem properties. Each property
 * resolves a fixed string key against the inherited Items collection at the moment it is read.
 * Since no property has a setter, callers read or write these columns through the returned
 * EntityItem.
 */
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;
namespace UFIDA.U8.HR.Framework.Entity
{	
	///
	/// hr_wa_adjustopt，	
	///
	/// 模块名：hr 
	///
	public class hr_wa_adjustopt : EntityManaged
	{
		///===URS1.1自动生成属性的字段名:vadjustoptname
		public EntityItem vadjustoptname {
			get {
				return this.Items["vadjustoptname"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vadjustoptcode
		public EntityItem vadjustoptcode {
			get {
				return this.Items["vadjustoptcode"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vadjusttypecode
		public EntityItem vadjusttypecode {
			get {
				// Keys in this class mix cases: vadjusttypecode and vstafftype are lower-case,
				// while vPSNBusy, vStaffTypeCode and vStaffFileCode use capitals, and each is
				// passed to Items as written.
				return this.Items["vadjusttypecode"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vstafftype
		public EntityItem vstafftype {
			get {
				return this.Items["vstafftype"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vstafffile
		public EntityItem vstafffile {
			get {
				return this.Items["vstafffile"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vcardtemplet
		public EntityItem vcardtemplet {
			get {
				return this.Items["vcardtemplet"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vrostertemplet
		public EntityItem vrostertemplet {
			get {
				return this.Items["vrostertemplet"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vexplain
		public EntityItem vexplain {
			get {
				return this.Items["vexplain"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vPSNBusy
		public EntityItem vPSNBusy {
			get {
				return this.Items["vPSNBusy"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vStaffTypeCode
		public EntityItem vStaffTypeCode {
			get {
				// vStaffTypeCode is a separate key from vstafftype, and vStaffFileCode from
				// vstafffile, so the two members of each pair read different items.
				return this.Items["vStaffTypeCode"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vStaffFileCode
		public EntityItem vStaffFileCode {
			get {
				return this.Items["vStaffFileCode"];
			}
		}
	}
}
