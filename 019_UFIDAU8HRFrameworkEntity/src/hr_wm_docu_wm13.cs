/*
 * Exposes the columns of an hr_wm_docu_wm13 record, the largest entity here, as read-only
 * EntityItem properties. Each getter indexes the inherited Items collection with a string key
 * equal to its own name and returns the result without caching or conversion, so the record's
 * values, dates and flags all live in Items. Callers read or set a column through the EntityItem
 * they receive. The class adds no checks, defaults or ordering between members.
 */
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;
namespace UFIDA.U8.HR.Framework.Entity
{	
	///
	/// hr_wm_docu_wm13，	
	///
	/// 模块名：hr 
	///
	public class hr_wm_docu_wm13 : EntityManaged
	{
		///===URS1.1自动生成属性的字段名:pk_wm_docu_wm13
		public EntityItem pk_wm_docu_wm13 {
			get {
				// pk_wm_docu_wm13 is looked up like any other column, and nothing in this class
				// treats it differently.
				return this.Items["pk_wm_docu_wm13"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vdocuyear
		public EntityItem vdocuyear {
			get {
				return this.Items["vdocuyear"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vdocumonth
		public EntityItem vdocumonth {
			get {
				return this.Items["vdocumonth"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:cpsn_num
		public EntityItem cpsn_num {
			get {
				// The key "cpsn_num" is lower-case, while hr_tm_Vac and hr_tm_OverTimeBalance look
				// up "cPsn_Num" for their cPsn_Num member.
				return this.Items["cpsn_num"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:cpsn_name
		public EntityItem cpsn_name {
			get {
				return this.Items["cpsn_name"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:cdepcode
		public EntityItem cdepcode {
			get {
				return this.Items["cdepcode"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vcumputercode
		public EntityItem vcumputercode {
			get {
				// The key is spelled "vcumputercode", matching the property name, so string
				// lookups elsewhere need that exact spelling.
				return this.Items["vcumputercode"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vensurecode
		public EntityItem vensurecode {
			get {
				return this.Items["vensurecode"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:ncustbase
		public EntityItem ncustbase {
			get {
				return this.Items["ncustbase"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:ninviscale
		public EntityItem ninviscale {
			get {
				return this.Items["ninviscale"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:ncorpscale
		public EntityItem ncorpscale {
			get {
				return this.Items["ncorpscale"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:ncorppullscale
		public EntityItem ncorppullscale {
			get {
				return this.Items["ncorppullscale"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vstartpaydate
		public EntityItem vstartpaydate {
			get {
				return this.Items["vstartpaydate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:daccountdate
		public EntityItem daccountdate {
			get {
				return this.Items["daccountdate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:dstartdate
		public EntityItem dstartdate {
			get {
				// dstartdate and denddate are independent keys, and nothing here requires the
				// start to precede the end or either one to be set.
				return this.Items["dstartdate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:denddate
		public EntityItem denddate {
			get {
				return this.Items["denddate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:itotalpaymon
		public EntityItem itotalpaymon {
			get {
				// itotalpaymon is an independent item and is not computed from the dates or any
				// other member of this class.
				return this.Items["itotalpaymon"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:baccountflag
		public EntityItem baccountflag {
			get {
				return this.Items["baccountflag"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vaddcause
		public EntityItem vaddcause {
			get {
				return this.Items["vaddcause"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vreducause
		public EntityItem vreducause {
			get {
				return this.Items["vreducause"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:bswitchflag
		public EntityItem bswitchflag {
			get {
				return this.Items["bswitchflag"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:dswitchindate
		public EntityItem dswitchindate {
			get {
				// The switch members (bswitchflag, dswitchindate, vswitchinunit, dswitchoutdate,
				// vswitchoutunit) are separate keys, and this class enforces no link between them.
				return this.Items["dswitchindate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vswitchinunit
		public EntityItem vswitchinunit {
			get {
				return this.Items["vswitchinunit"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:dkeepdate
		public EntityItem dkeepdate {
			get {
				return this.Items["dkeepdate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:dopendate
		public EntityItem dopendate {
			get {
				return this.Items["dopendate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:ddestroydate
		public EntityItem ddestroydate {
			get {
				return this.Items["ddestroydate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:dswitchoutdate
		public EntityItem dswitchoutdate {
			get {
				return this.Items["dswitchoutdate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vswitchoutunit
		public EntityItem vswitchoutunit {
			get {
				return this.Items["vswitchoutunit"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:hrts
		public EntityItem hrts {
			get {
				return this.Items["hrts"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:rperclass
		public EntityItem rperclass {
			get {
				return this.Items["rperclass"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:iRecordID
		public EntityItem iRecordID {
			get {
				// Unlike the other lower-case keys in this class, "iRecordID" ends in capitals,
				// and it is passed to Items as written.
				return this.Items["iRecordID"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:blastflag
		public EntityItem blastflag {
			get {
				return this.Items["blastflag"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vstatus1
		public EntityItem vstatus1 {
			get {
				return this.Items["vstatus1"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:nstatus2
		public EntityItem nstatus2 {
			get {
				// The getter adds no handling of its own for a key that Items lacks, so the
				// outcome is whatever the indexer does.
				return this.Items["nstatus2"];
			}
		}
	}
}
