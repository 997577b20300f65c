using System;

namespace SelsaRo.U8.CRM.Framework.Entity
{
	/// <summary>
	/// Child特性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	[Serializable] 
	public class ChildAttribute : Attribute
	{
		/// <summary>
		/// 子级类型
		/// </summary>
		public Type ChildType;
		/// <summary>
		/// 外键
		/// </summary>
		public string ForeignKey;

		/// <summary>
		/// 动态从指定列填充
		/// </summary>
		public string ChildPosition;

		/// <summary>
		/// ChildAttribute constructor.
		/// </summary>
		public ChildAttribute()
		{
		}
		
		/// <summary>
		/// ChildAttribute constructor.
		/// </summary>
		public ChildAttribute( Type childType ) 
		{
			// Nothing in the mapping shown reads ChildType, ForeignKey or ChildPosition, so
			// setting them does not change how fields are filled.
			ChildType = childType;
		}
	}
}
