using System;

namespace SelsaRo.U8.CRM.Framework.Entity
{
	/// <summary>
	/// Field特性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)] 
	[Serializable] 
	public class FieldAttribute : Attribute
	{
		/// <summary>
		/// 列名
		/// </summary>
		public string ColumnName;
		/// <summary>
		/// 是否被加载
		/// </summary>
		public bool IsLoaded = true;
		/// <summary>
		/// 是否被保存
		/// </summary>
		public bool IsSaved = true;

		/// <summary>
		/// FieldAttribute constructor
		/// </summary>
		public FieldAttribute() 
		{
		}
		
		/// <summary>
		/// FieldAttribute constructor
		/// </summary>
		public FieldAttribute( string columnName )
		{
			// A null column name here is replaced later by the member name when metadata is built,
			// so passing null behaves like the parameterless constructor.
			ColumnName = columnName;
		}

		/// <summary>
		/// FieldAttribute constructor
		/// </summary>
		public FieldAttribute( string columnName, bool isLoaded, bool isSaved ) 
		{
			// Load and save flags are independent; a field can be read from queries but never
			// written back, or the reverse.
			ColumnName = columnName;
			IsLoaded = isLoaded;
			IsSaved = isSaved;
		}
	}

}
