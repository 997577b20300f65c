/*
 * Exposes two columns of an hr_tm_OverTimeBalance record as EntityItem handles. Each handle is
 * read from the inherited Items collection by its string key.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;
namespace UFIDA.U8.HR.Framework.Entity
{	
	///
	/// hr_tm_OverTimeBalance，	
	///
	/// 模块名：hr 
	///
	[Serializable()]
	public class hr_tm_OverTimeBalance : EntityManaged
	{		
		///===URS1.1自动生成属性的字段名:cPsn_Num
		public EntityItem cPsn_Num {
			get {
				return this.Items["cPsn_Num"];
			}
		}
		
		
		///===URS1.1自动生成属性的字段名:nOverTimeBalance
		public EntityItem nOverTimeBalance {
			get {
				return this.Items["nOverTimeBalance"];
			}
		}	
	}
}
