/*
 * Maps the columns of an hr_tm_Vac record onto read-only EntityItem properties. Each property
 * looks up the inherited Items collection under a string key that matches the property name. The
 * class holds no state of its own, so all values live in Items and are read or set through the
 * returned items.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;
namespace UFIDA.U8.HR.Framework.Entity
{
	///
	/// hr_tm_Vac，	
	///
	/// 模块名：hr 
	///
	[Serializable()]
	public class hr_tm_Vac : EntityManaged
	{				
		///===URS1.1自动生成属性的字段名:iRecordId
		public EntityItem iRecordId {
			get {
				// The key casing here ("iRecordId") differs from "irecordid" in hr_tr_resevaluate
				// and "iRecordID" in hr_wm_docu_wm13, and each class passes its own spelling
				// unchanged to Items.
				return this.Items["iRecordId"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:cPsn_Num
		public EntityItem cPsn_Num {
			get {
				return this.Items["cPsn_Num"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:cDepCode
		public EntityItem cDepCode {
			get {
				return this.Items["cDepCode"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:cVacType
		public EntityItem cVacType {
			get {
				return this.Items["cVacType"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:nVacDays
		public EntityItem nVacDays {
			get {
				return this.Items["nVacDays"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:dBeginDate
		public EntityItem dBeginDate {
			get {
				return this.Items["dBeginDate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:dEndDate
		public EntityItem dEndDate {
			get {
				return this.Items["dEndDate"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vApprover
		public EntityItem vApprover {
			get {
				return this.Items["vApprover"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:bLastFlag
		public EntityItem bLastFlag {
			get {
				return this.Items["bLastFlag"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vStatus1
		public EntityItem vStatus1 {
			get {
				return this.Items["vStatus1"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:nStatus2
		public EntityItem nStatus2 {
			get {
				return this.Items["nStatus2"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:vRemark
		public EntityItem vRemark {
			get {
				return this.Items["vRemark"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:pk_hr_tm_Vac
		public EntityItem pk_hr_tm_Vac {
			get {
				// Keys are literal strings, so renaming a property leaves the column it reads
				// unchanged.
				return this.Items["pk_hr_tm_Vac"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:iHourUsed
		public EntityItem iHourUsed {
			get {
				return this.Items["iHourUsed"];
			}
		}
	}
}
