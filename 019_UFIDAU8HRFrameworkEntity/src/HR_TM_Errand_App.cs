/*
 * Exposes a record as named, read-only accessors over the string-keyed Items collection inherited
 * from EntityManaged. Each getter only indexes Items with a literal key spelled like the property,
 * so this class holds no state, caches nothing, and its getters can be called in any order.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// [Serializable] marks only this class for runtime serialization; the attribute does not pass
	/// to classes derived from it.
	/// </summary>
	[Serializable]
	public class HR_TM_Errand_App:EntityManaged 
	{
		#region 属性
		
		/// <summary>
		/// There are no setters, so callers cannot assign these properties; values are read or
		/// changed through the returned EntityItem.
		/// </summary>
		public	  EntityItem VoucherId
		{
			get{return this.Items["VoucherId"];}
		}
		
		public	  EntityItem VoucherCode
		{
			get{return this.Items["VoucherCode"];}
		}
		
		public	  EntityItem VoucherType
		{
			get{return this.Items["VoucherType"];}
		}
		
		public	  EntityItem PsnCode
		{
			get{return this.Items["PsnCode"];}
		}
		
		public	  EntityItem DptCode
		{
			get{return this.Items["DptCode"];}
		}
		
		public	  EntityItem Type
		{
			get{return this.Items["Type"];}
		}
		
		public	  EntityItem Reason
		{
			get{return this.Items["Reason"];}
		}
		
		public	  EntityItem Remark
		{
			get{return this.Items["Remark"];}
		}
		
		public	  EntityItem BeginTime
		{
			get{return this.Items["BeginTime"];}
		}
		
		public	  EntityItem EndTime
		{
			get{return this.Items["EndTime"];}
		}
		
		public	  EntityItem Days
		{
			get{return this.Items["Days"];}
		}
		
		public	  EntityItem CreateOn
		{
			get{return this.Items["CreateOn"];}
		}
		
		public	  EntityItem Creater
		{
			get{return this.Items["Creater"];}
		}
		
		public	  EntityItem SubmitOn
		{
			get{return this.Items["SubmitOn"];}
		}
		
		public	  EntityItem AuditOn
		{
			get{return this.Items["AuditOn"];}
		}
		
		public	  EntityItem Auditor
		{
			get{return this.Items["Auditor"];}
		}
		
		public	  EntityItem Status
		{
			get{return this.Items["Status"];}
		}
		
		public	  EntityItem Role
		{
			get{return this.Items["Role"];}
		}
		#endregion
	}
}
