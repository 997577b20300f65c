/*
 * Wraps an hr_tr_resevaluate record as a set of read-only EntityItem properties over the inherited
 * Items collection, one per key. Unlike the hr_tm classes, it carries no [Serializable] attribute.
 */
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;
namespace UFIDA.U8.HR.Framework.Entity
{	
	///
	/// hr_tr_resevaluate，	
	///
	/// 模块名：hr 
	///
	public class hr_tr_resevaluate : EntityManaged
	{
		///===URS1.1自动生成属性的字段名:PK_hr_tr_resevaluate
		public EntityItem PK_hr_tr_resevaluate {
			get {
				// The property name and key both use the capitalised "PK_hr_tr_resevaluate",
				// unlike the lower-case keys of the other members in this class.
				return this.Items["PK_hr_tr_resevaluate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vactcode
		public EntityItem vactcode {
			get {
				return this.Items["vactcode"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:fk_PK_hr_tr_activity
		public EntityItem fk_PK_hr_tr_activity {
			get {
				// The key is passed as written on each get, and no conversion or caching happens
				// before Items is indexed.
				return this.Items["fk_PK_hr_tr_activity"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:rrestype
		public EntityItem rrestype {
			get {
				return this.Items["rrestype"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vrescode
		public EntityItem vrescode {
			get {
				return this.Items["vrescode"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:revaluateresult
		public EntityItem revaluateresult {
			get {
				return this.Items["revaluateresult"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:hrts
		public EntityItem hrts {
			get {
				return this.Items["hrts"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:irecordid
		public EntityItem irecordid {
			get {
				return this.Items["irecordid"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:blastflag
		public EntityItem blastflag {
			get {
				return this.Items["blastflag"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vwholeevaluate
		public EntityItem vwholeevaluate {
			get {
				return this.Items["vwholeevaluate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:nstatus2
		public EntityItem nstatus2 {
			get {
				// nstatus2 and vstatus1 keep lower-case keys here, while hr_tm_Vac looks up
				// "nStatus2" and "vStatus1".
				return this.Items["nstatus2"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vstatus1
		public EntityItem vstatus1 {
			get {
				return this.Items["vstatus1"];
			}
		}
	}
}
