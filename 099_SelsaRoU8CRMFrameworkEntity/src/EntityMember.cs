/*
 * Wraps one reflected field or property behind one interface, so callers can read, write and
 * type-check a member without knowing which kind it is. The kind is fixed once in the constructor,
 * and every accessor switches on it.
 */
using System;
using System.Reflection;

namespace SelsaRo.U8.CRM.Framework.Entity
{
	/// <summary>
	/// 实体成员
	/// </summary>
	public class EntityMember
	{
		private MemberTypeEnum _memberType;
		private MemberInfo _member;

		private FieldInfo _field;
		private PropertyInfo _property;
        
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="member">成员</param>
		public EntityMember( MemberInfo member )
		{
			_member = member;

			// Only fields and properties are accepted. Each branch returns early, so any other
			// MemberInfo reaches the throw.
			if( member is FieldInfo )
			{
				_memberType = MemberTypeEnum.Field;
				_field = (FieldInfo)member;
				return;
			}

			if( member is PropertyInfo )
			{
				_memberType = MemberTypeEnum.Property;
				_property = (PropertyInfo)member;
				return;
			}

			// Methods, events, constructors and nested types are rejected here, before any
			// accessor can run against a null _field or _property.
			throw new InvalidOperationException();
		}
        
		public string Name
		{
			get
			{
				return _member.Name;
			}
		}
        
		/// <summary>
		/// 设置值
		/// </summary>
		/// <param name="entity">实体</param>
		/// <param name="value">值</param>
		public void SetValue( object entity, object value )
		{
			// Reflection failures are rethrown as ApplicationException with " [Field :Name]"
			// appended to the message. Examples are a wrong value type or a property with no
			// setter. The original exception is not kept as the inner exception.
			try
			{
				switch( _memberType )
				{
					case MemberTypeEnum.Field:
						_field.SetValue( entity, value );
						break;
					case MemberTypeEnum.Property:
						// The null index argument means only non-indexed properties are handled.
						_property.SetValue( entity, value, null );
						break;
					default:
						throw new InvalidOperationException();
				}
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message + " [Field :" + this.Name + "]" );
			}
		}
		
		/// <summary>
		/// 得到值
		/// </summary>
		/// <param name="entity">实体</param>
		/// <returns>值</returns>
		public object GetValue( object entity )
		{
			try
			{
				switch( _memberType )
				{
					case MemberTypeEnum.Field:
						return _field.GetValue( entity );
					case MemberTypeEnum.Property:
						return _property.GetValue( entity, null );
					default:
						throw new InvalidOperationException();
				}
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message + " [Field :" + this.Name + "]" );
			}
		}
        
		/// <summary>
		/// MEMBER类型
		/// </summary>
		public Type MemberType
		{
			get
			{
				switch( _memberType )
				{
					case MemberTypeEnum.Field:
						return _field.FieldType;
					case MemberTypeEnum.Property:
						return _property.PropertyType;
					default:
						throw new InvalidOperationException();
				}
			}
		}

		/// <summary>
		/// 得到数据区类型
		/// </summary>
		/// <returns>数据类型</returns>
		public DataType GetDataType()
		{
			// Delegates to DataType.GetDataType. That returns null when the member has no data
			// type attribute, is not an enum, and its type is not in the default table.
			return DataType.GetDataType( _member );
		}

		private enum MemberTypeEnum
		{
			Field = 1,
			Property = 2
		}
	}
}
