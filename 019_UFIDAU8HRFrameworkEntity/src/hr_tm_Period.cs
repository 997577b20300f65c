/*
 * Gives typed access to the columns of one hr_tm_Period record. Every property is read-only and
 * fetches its EntityItem from the inherited Items collection by a fixed string key, so values are
 * changed through the returned item rather than by assigning the property.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;
namespace UFIDA.U8.HR.Framework.Entity
{	
	///
	/// hr_tm_Period，	
	///
	/// 模块名：hr 
	///
	[Serializable()]
	public class hr_tm_Period : EntityManaged
	{		
		///===URS1.1自动生成属性的字段名:uPeroidId
		public EntityItem uPeroidId {
			get {
				// The key is spelled "uPeroidId", the same as the property name, so code that
				// addresses this column by string must use that spelling.
				return this.Items["uPeroidId"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:cYear
		public EntityItem cYear {
			get {
				return this.Items["cYear"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:cMonth
		public EntityItem cMonth {
			get {
				return this.Items["cMonth"];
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
		
		
		///===URS1.1自动生成属性的字段名:cWageYear
		public EntityItem cWageYear {
			get {
				return this.Items["cWageYear"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:cWageMonth
		public EntityItem cWageMonth {
			get {
				return this.Items["cWageMonth"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:bSeal
		public EntityItem bSeal {
			get {
				// Like every getter here, this repeats the lookup on each read and caches nothing.
				return this.Items["bSeal"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:nMonWorkHours
		public EntityItem nMonWorkHours {
			get {
				return this.Items["nMonWorkHours"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:nMonWorkDays
		public EntityItem nMonWorkDays {
			get {
				return this.Items["nMonWorkDays"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:bIsCompBalance
		public EntityItem bIsCompBalance {
			get {
				return this.Items["bIsCompBalance"];
			}
		}		
	}
}
