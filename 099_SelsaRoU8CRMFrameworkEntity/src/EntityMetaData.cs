/*
 * Builds, once per entity type, the array of field maps that drives every load and save. Public
 * fields come first, then public properties. Each member gets a column name from its
 * FieldAttribute, or from its own name when it has none. A member is kept only when
 * DataType.GetDataType can resolve a data type for it.
 */
namespace SelsaRo.U8.CRM.Framework.Entity
{
	using System;
	using System.Collections;
	using System.Reflection;


	/// <summary>
	/// 实体类型元数据
	/// </summary>
	public class EntityMetaData
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="entityType">实体类型</param>
		public EntityMetaData( Type entityType )
		{
			_entityType = entityType;
			
			ArrayList arrl = new ArrayList();

			ArrayList members =
				new ArrayList( entityType.GetFields() );
			members.AddRange( entityType.GetProperties() );

			foreach( MemberInfo m in members )
			{
                EntityMember member = new EntityMember(m);

				FieldAttribute fieldAttr =
					(FieldAttribute)Attribute.GetCustomAttribute(
						m,
						typeof( FieldAttribute ) );

                // A member without FieldAttribute is treated as loaded and saved, with a column
                // named after the member.
                if (fieldAttr == null)
                {
                    fieldAttr = new FieldAttribute();
                }
				
				// A FieldAttribute with no column name falls back to the member name, so a
				// property Code maps to column "Code".
				if( fieldAttr.ColumnName == null )
				{
					fieldAttr.ColumnName = member.Name;
				}
				
                // 主要的处理由GetFieldMap来执行
				FieldMap fieldMap = GetFieldMap( m, fieldAttr );

				// 添加至数组
                if (fieldMap != null)
				    arrl.Add( fieldMap );
			}

			_fieldMaps = (FieldMap[]) arrl.ToArray( typeof(FieldMap) );
		}
		
		/// <summary>
		/// 得到字段映射
		/// </summary>
		/// <param name="member">成员</param>
		/// <param name="fieldAttr">字段特性</param>
		private FieldMap GetFieldMap( 
			MemberInfo member, 
			FieldAttribute fieldAttr )
		{
			// 从DataTypeAttribute中得到数据类型
			DataType dataType = DataType.GetDataType( member );

			// Members of unsupported types, such as an arbitrary class, get no map and are
			// silently left out of loading and saving.
			if( dataType != null )
			{
                // 实际的结果在FieldMap里边处理
				return
				   new FieldMap(
				   	   member,
				       fieldAttr.ColumnName,
                       dataType,
				       fieldAttr.IsLoaded,
				       fieldAttr.IsSaved );
			}

			return null;
		}

		
		/// <summary>
		/// 字段映射
		/// </summary>
		public FieldMap[] FieldMaps
		{
			get{ return _fieldMaps; }
		}

		private FieldMap[] _fieldMaps;
		private Type _entityType;
	}
}
