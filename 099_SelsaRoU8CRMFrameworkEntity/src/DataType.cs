using System;
using System.Collections;
using System.Reflection;

namespace SelsaRo.U8.CRM.Framework.Entity
{
	/// <summary>
	/// DataType 属性
	/// </summary>
	[Serializable]
	public abstract class DataTypeAttribute : Attribute
	{
		/// <summary>
		/// 类型
		/// </summary>
		public readonly string FullName;
		/// <summary>
		/// 构造参数
		/// </summary>
		protected object[] _constructorArgs;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="fullName">类型</param>
		public DataTypeAttribute( string fullName )
		{
			// FullName must be an assembly-qualified name that Type.GetType can resolve, because
			// GetDataType instantiates the DataType from it by reflection.
			FullName = fullName;
			_constructorArgs = new object[0];
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="fullName">类型</param>
		/// <param name="constructorArgs">构造参数</param>
		public DataTypeAttribute( string fullName, object[] constructorArgs ) : this ( fullName )
		{
			// These arguments are passed to the DataType constructor, so their count and types
			// must match one of its constructors or Activator.CreateInstance throws.
			_constructorArgs = constructorArgs;
		}

		/// <summary>
		/// 构造参数
		/// </summary>
		public virtual object[] ConstructorArgs
		{
			get{ return _constructorArgs; }
		}
	}

	/// <summary>
	/// 数据类型
	/// </summary>
	public abstract class DataType
	{
		private static Hashtable _defaultDataTypeAttributeTable;

		/// <summary>
		/// 获取字段指定的数据类型
		/// </summary>
		/// <param name="member">memberInfo</param>
		/// <returns>数据库字段类型</returns>
		public static DataType GetDataType( MemberInfo member )
		{
			// The table is built lazily on first use under a lock, so no thread reads it before
			// it is completely filled.
			lock( typeof(DataType) )
			{
			if( _defaultDataTypeAttributeTable == null )
			{
				_defaultDataTypeAttributeTable = new Hashtable();

				_defaultDataTypeAttributeTable.Add( typeof(System.Boolean).FullName, new BoolDataTypeAttribute() );
				_defaultDataTypeAttributeTable.Add( typeof(System.Single).FullName, new SingleDataTypeAttribute() );
				_defaultDataTypeAttributeTable.Add( typeof(System.Int32).FullName, new IntDataTypeAttribute() );
				_defaultDataTypeAttributeTable.Add( typeof(System.Double).FullName, new DoubleDataTypeAttribute() );
				_defaultDataTypeAttributeTable.Add( typeof(System.Decimal).FullName, new DecimalDataTypeAttribute() );
				_defaultDataTypeAttributeTable.Add( typeof(System.Guid).FullName, new GuidDataTypeAttribute() );
				// Strings mapped by default are nullable, unlike an explicit parameterless
				// StringDataTypeAttribute, which passes false.
				_defaultDataTypeAttributeTable.Add( typeof(System.String).FullName, new StringDataTypeAttribute( true ) );
				_defaultDataTypeAttributeTable.Add( typeof(System.TimeSpan).FullName, new TimeDataTypeAttribute() );
				_defaultDataTypeAttributeTable.Add( typeof(System.DateTime).FullName, new DateTimeDataTypeAttribute() );
				_defaultDataTypeAttributeTable.Add( typeof(DateTimeObject).FullName, new DateTimeObjectDataTypeAttribute() );
				_defaultDataTypeAttributeTable.Add( typeof(System.Byte).FullName, new ByteDataTypeAttribute() );
				_defaultDataTypeAttributeTable.Add( typeof(System.Byte[]).FullName, new ByteArrayDataTypeAttribute() );
				_defaultDataTypeAttributeTable.Add( typeof(System.Char).FullName, new CharDataTypeAttribute() );
			}
			}

            // An explicit DataTypeAttribute on the member always wins over the enum rule and the
            // default table.
            DataTypeAttribute dataTypeAttribute =
                (DataTypeAttribute)Attribute.GetCustomAttribute(
                    member,
                    typeof( DataTypeAttribute ) );
			
			Type memberType;

			// Any MemberInfo that is not a FieldInfo is cast to PropertyInfo; callers only pass
			// fields and properties.
			if (member is FieldInfo)
			{
				memberType = ((FieldInfo)member).FieldType;
			}
			else
			{
				memberType = ((PropertyInfo)member).PropertyType;
			}

            if (dataTypeAttribute == null)
            {
                // Enums are checked before the table lookup because each enum type needs its own
                // EnumDataType built with that type.
                if (memberType.IsEnum)
                {
                    // 枚举
                    dataTypeAttribute =
                        new EnumDataTypeAttribute(
                        memberType);
                }
                else
                {
                    // 从预定义的类型表中找,如果没有则为null
                    dataTypeAttribute =
                       (DataTypeAttribute)_defaultDataTypeAttributeTable[
                          memberType.FullName];
                }
            }

			// Members whose type is neither an enum, in the table, nor marked with a
			// DataTypeAttribute get no DataType and are left out of the field maps.
			if( dataTypeAttribute == null )
			{
				return null;
			}
			
			// 通过DataTypeAttribute产生相应的DataType
            Type type = Type.GetType(dataTypeAttribute.FullName);
			
			// A new DataType instance is created on every call; instances are not shared through
			// the table.
			DataType dataType =
				(DataType)Activator.CreateInstance(
				type,
				dataTypeAttribute.ConstructorArgs );

			return dataType;
		}
		
		/// <summary>
		/// 是否为基本类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>是否为基本类型</returns>
		public virtual bool IsValidValue( object p_Value )
		{
			// The base rule requires the exact runtime type, so a boxed long is not valid for an
			// int field here; most subclasses relax this with Convert.
			if( p_Value == null )
			{
				return IsNullable;
			}

			return p_Value.GetType().Equals( BaseType );
		}

		/// <summary>
		/// 得到错误信息
		/// </summary>
		/// <param name="p_FieldValue">字段值</param>
		/// <returns>错误信息</returns>
		public virtual string GetErrorMessage( object p_FieldValue )
		{
			return String.Format( "{0} is not a valid value", p_FieldValue ); 
		}

		/// <summary>
		/// 基本数据类型
		/// </summary>
		public abstract Type BaseType
		{
			get;
		}

		/// <summary>
		/// 转换
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>转换后的值</returns>
		public abstract object ConvertValue( object p_Value );

		/// <summary>
		/// 是否可为空
		/// </summary>
		public bool IsNullable
		{
			get{ return _isNullable; }
		}
		/// <summary>
		/// 是否可为空
		/// </summary>
		protected bool _isNullable;

		/// <summary>
		/// 得到要保存的值
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>要保存的值</returns>
		public virtual object GetStorageValue( object p_Value )
		{
			// Null becomes DBNull so that it can be assigned to a DataRow column.
			if ( p_Value == null )
			{
				return DBNull.Value;
			}

			return p_Value;
		}
		
		/// <summary>
		/// 得到数据库存储长度
		/// </summary>
		public virtual int StorageLength
		{
			// -1 means no storage length is declared; no subclass shown overrides it.
			get{ return -1; }
		}
		
		/// <summary>
		/// 返回格式化后的字串,便于展示
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>格式化后的字串</returns>
		public virtual string GetFormattedValue( object p_Value )
		{
			// Throws on null; callers must pass a value.
			return p_Value.ToString();
		}
	}


	// ******************************************** 以下是常见的数据类型 *******************************************************
	/// <summary>
	/// 布尔数据类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class BoolDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public BoolDataTypeAttribute() 
			: base(typeof(BoolDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// 布尔数据类型
	/// </summary>
	public class BoolDataType : DataType
	{
		/// <summary>
		/// 基本数据类型
		/// </summary>
		public override Type BaseType 
		{
			get
			{
				return typeof(System.Boolean);
			}
		}

		/// <summary>
		/// 是否为基本类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>是否为基本类型</returns>
		public override bool IsValidValue( object p_Value )
		{
			// Validity means Convert.ToBoolean succeeds; Convert returns false for null, so null
			// is accepted.
			try
			{
				Convert.ToBoolean( p_Value );
				return true;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// 转换
		/// </summary>
		/// <param name="p_Value">转换</param>
		/// <returns>转换后的值</returns>
		public override object ConvertValue( object p_Value )
		{
			return Convert.ToBoolean( p_Value );
		}

	}

	/// <summary>
	/// 整型数据类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class IntDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public IntDataTypeAttribute() 
			: base(typeof(IntDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// 整型数据类型
	/// </summary>
	public class IntDataType : DataType
	{
		public override Type BaseType 
		{
			get
			{
				return typeof(System.Int32);
			}
		}

		public override bool IsValidValue( object p_Value )
		{
			try
			{
				// Convert.ToInt32 returns 0 for null, so null counts as valid; fractional values
				// round rather than fail, e.g. 2.5 becomes 2 and 3.5 becomes 4.
				Convert.ToInt32( p_Value );
				return true;
			}
			catch 
			{
				return false;
			}
		}

		public override object ConvertValue( object p_Value )
		{
			return Convert.ToInt32( p_Value );
		}
	}

	/// <summary>
	/// 实数数据类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class SingleDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public SingleDataTypeAttribute() 
			: base(typeof(SingleDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// 实数数据类型
	/// </summary>
	public class SingleDataType : DataType
	{
		/// <summary>
		/// 基本数据类型
		/// </summary>
		public override Type BaseType 
		{
			get
			{
				return typeof(System.Single);
			}
		}

		/// <summary>
		/// 是否为基本类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>是否为基本类型</returns>
		public override bool IsValidValue( object p_Value )
		{
			try
			{
				// Null converts to 0 and is accepted; values too large for float become infinity
				// rather than failing.
				Convert.ToSingle( p_Value );
				return true;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// 转换
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>转换后的值</returns>
		public override object ConvertValue( object p_Value )
		{
			return Convert.ToSingle( p_Value );
		}
	}

	/// <summary>
	/// Decimal数据类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class DecimalDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public DecimalDataTypeAttribute() 
			: base(typeof(DecimalDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// Decimal数据类型
	/// </summary>
	public class DecimalDataType : DataType
	{
		public override Type BaseType 
		{
			get
			{
				return typeof(System.Decimal);
			}
		}

		public override bool IsValidValue( object p_Value )
		{
			try
			{
				// Null converts to 0 and is accepted, so this type never reports a null as
				// invalid.
				Convert.ToDecimal( p_Value );
				return true;
			}
			catch 
			{
				return false;
			}
		}

		public override object ConvertValue( object p_Value )
		{
			return Convert.ToDecimal( p_Value );
		}
	}

	/// <summary>
	/// 双精度类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class DoubleDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public DoubleDataTypeAttribute() 
			: base(typeof(DoubleDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// 双精度类型
	/// </summary>
	public class DoubleDataType : DataType
	{
		/// <summary>
		/// 基本数据类型
		/// </summary>
		public override Type BaseType 
		{
			get
			{
				return typeof(System.Double);
			}
		}

		/// <summary>
		/// 是否为基本类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>是否为基本类型</returns>
		public override bool IsValidValue( object p_Value )
		{
			try
			{
				// Null converts to 0 and is accepted.
				Convert.ToDouble( p_Value );
				return true;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// 转换
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>转换后的值</returns>
		public override object ConvertValue( object p_Value )
		{
			return Convert.ToDouble( p_Value );
		}
	}

	/// <summary>
	/// Guid类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class GuidDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GuidDataTypeAttribute() 
			: base(typeof(GuidDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// Guid类型
	/// </summary>
	public class GuidDataType : DataType
	{
		/// <summary>
		/// Only the base IsValidValue applies, so the value must already be a boxed Guid, or null
		/// when nullable, which is false by default.
		/// </summary>
		public override Type BaseType 
		{
			get
			{
				return typeof(System.Guid);
			}
		}

		public override object ConvertValue( object p_Value )
		{
			// No conversion is done; the reader or row value is stored as it comes.
			return p_Value;
		}
	}

	/// <summary>
	/// 整型范围类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class IntRangeDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="p_MinValue">最小值</param>
		/// <param name="p_MaxValue">最大值</param>
		public IntRangeDataTypeAttribute( int p_MinValue, int p_MaxValue ) 
			: base(typeof(IntRangeDataType).AssemblyQualifiedName)
		{
			// The order must match the IntRangeDataType constructor parameters, minimum first.
			_constructorArgs = new object[] { p_MinValue, p_MaxValue };
		}
	}

	/// <summary>
	/// 整型范围类型
	/// </summary>
	public class IntRangeDataType : IntDataType
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="p_MinValue">最小值</param>
		/// <param name="p_MaxValue">最大值</param>
		public IntRangeDataType( int p_MinValue, int p_MaxValue )
		{
			m_MinValue = p_MinValue;
			m_MaxValue = p_MaxValue;
		}


		private int m_MinValue;
		/// <summary>
		/// 是否为基本类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>是否为基本类型</returns>
		public override bool IsValidValue( object p_Value )
		{
			int intValue;

			try
			{
				intValue = Convert.ToInt32( p_Value );
			}
			catch 
			{
				return false;
			}
			// Both bounds are inclusive: with range 1 to 10, 1 and 10 pass and 11 fails. Null
			// converts to 0, so it passes only when 0 is in range.
			return m_MinValue <= intValue && intValue <= m_MaxValue;
		}

		/// <summary>
		/// 得到错误信息
		/// </summary>
		/// <param name="p_FieldValue">字段值</param>
		/// <returns>错误信息</returns>
		public override string GetErrorMessage( object p_FieldValue )
		{
			return String.Format( "{0} must be in the range {1} to {2}", p_FieldValue, m_MinValue, m_MaxValue ); 
		}

		private int m_MaxValue;
	}

	/// <summary>
	/// 字串类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class StringDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public StringDataTypeAttribute() 
			: base(typeof(StringDataType).AssemblyQualifiedName)
		{
			// Strings declared with the parameterless attribute reject null.
			_constructorArgs = new Object[] { false };
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="p_IsNullable">是否可为空</param>
		public StringDataTypeAttribute( bool p_IsNullable ) 
			: base(typeof(StringDataType).AssemblyQualifiedName)
		{
			_constructorArgs = new Object[] { p_IsNullable };
		}
	}

	/// <summary>
	/// 字串类型
	/// </summary>
	public class StringDataType : DataType
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="p_IsNullable">是否可为空</param>
		public StringDataType( bool p_IsNullable )
		{
			_isNullable = p_IsNullable;
		}

		public override Type BaseType 
		{
			get { return typeof(System.String); }
		}
		
		/// <summary>
		/// Any non-null object is valid; only null is checked, against the nullable flag.
		/// </summary>
		public override bool IsValidValue( object p_Value )
		{
			return ( p_Value != null || _isNullable );
		}

		public override string GetErrorMessage( object p_FieldValue )
		{
			if( p_FieldValue == null )
				return "Value must not be null";

			// An empty message is returned for non-null values, since they never fail validation.
			return String.Empty;
		}

		/// <summary>
		/// 转换
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>转换后的值</returns>
		public override object ConvertValue( object p_Value )
		{
            // 当p_Value是DateTime及DateTimeObject类型时所创建的DateTimeObject对象
            // 一定不为null.
            if (p_Value != null)
            {
                // 解决Oracle获取Field的类型是近似 System.DateTime的类型，显示的类型却是DateTimeObject的事情
                if (p_Value.GetType().FullName.Equals(typeof(DateTime).FullName)
                    || p_Value.GetType().FullName.Equals(typeof(DateTimeObject).FullName)
                    || p_Value.GetType().FullName.Equals(typeof(DateTimeDataType).FullName)
                    || p_Value.GetType().FullName.Equals(typeof(DateTimeDataTypeAttribute).FullName)
                    || p_Value.GetType().FullName.Equals(typeof(DateTimeObjectDataType).FullName)
                    || p_Value.GetType().FullName.Equals(typeof(DateTimeObjectDataTypeAttribute).FullName)
                    )
                {
                    // 转换为稳定的时间格式
                    DateTimeObject date = new DateTimeObject(DateTime.Parse(p_Value.ToString()));
                    // Date values become a fixed text form, e.g. 2024-03-05 14:07:09, independent
                    // of the current culture.
                    return date.ToString();
                }
            }
			// Throws on null input; loaders convert DBNull to null before calling, so they never
			// pass null here.
			return p_Value.ToString();
		}
	}

	/// <summary>
	/// DateTime数据类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class DateTimeDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public DateTimeDataTypeAttribute() 
			: base(typeof(DateTimeDataType).AssemblyQualifiedName)
		{
		}
	}

    /// <summary>
    /// DateTime数据类型
    /// </summary>
	public class DateTimeDataType : DataType
	{
		public override Type BaseType 
		{
			get
			{
				return typeof(System.DateTime);
			}
		}

		public override bool IsValidValue( object p_Value )
		{
            // Null is always valid for this type, whatever IsNullable says.
            if( p_Value == null )
                return true;
            else
            try
            {
                Convert.ToDateTime( p_Value );
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override object ConvertValue(object p_Value)
        {
            // Convert.ToDateTime of null gives DateTime.MinValue, not an error.
            return Convert.ToDateTime(p_Value);
        }
    }

	/// <summary>
	/// DateTimeObject 数据类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class DateTimeObjectDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// DateTimeObjectDataTypeAttribute的构造函数
		/// </summary>
		public DateTimeObjectDataTypeAttribute() 
			: base(typeof(DateTimeObjectDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// DateTimeObject类型
	/// </summary>
	public class DateTimeObjectDataType : DataType
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public DateTimeObjectDataType()
		{
			// Always nullable, so null passes the base rules and is stored as DBNull.
			_isNullable = true;
		}

		/// <summary>
		/// 基本类型
		/// </summary>
		public override Type BaseType 
		{
			get
			{
				return typeof(System.DateTime);
			}
		}

		/// <summary>
		/// 是否为基本类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>为基本类型时，返回为真，否则为假</returns>
		public override bool IsValidValue( object p_Value )
		{
			try
			{
				Convert.ToDateTime( p_Value );
				return true;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// 得到要保存的值
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>要保存的值</returns>
		public override object GetStorageValue( object p_Value )
		{
			if ( p_Value == null )
			{
				return DBNull.Value;
			}

			// The value must be a DateTimeObject; the underlying DateTime is what gets written to
			// the column.
			return ((DateTimeObject)p_Value).Value;
		}

		/// <summary>
		/// 转换值
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>转换后的值</returns>
		public override object ConvertValue( object p_Value )
		{
			// Wraps the value so the entity member holds a DateTimeObject rather than a DateTime.
			return new DateTimeObject( Convert.ToDateTime( p_Value ) );
		}
	}

	/// <summary>
	/// 枚举数据类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class EnumDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="p_EnumType">枚举类型</param>
		public EnumDataTypeAttribute( Type p_EnumType )
			: base( typeof(EnumDataType).AssemblyQualifiedName)
		{
			_constructorArgs = new Object[] { p_EnumType };
		}
	}

	/// <summary>
	/// 枚举数据类型
	/// </summary>
	public class EnumDataType : DataType
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="p_EnumType">枚数类型</param>
		public EnumDataType( Type p_EnumType )
		{
			m_EnumType = p_EnumType;
		}

		/// <summary>
		/// 基本类型
		/// </summary>
		public override Type BaseType 
		{
			get
			{
				// The base type is the enum's underlying integral type, e.g. Int32 for a default
				// enum.
				return Enum.GetUnderlyingType( m_EnumType );
			}
		}

		/// <summary>
		/// 主要判断一个对象的成员是否为枚举类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>是否为基本类型</returns>
		public override bool IsValidValue( object p_Value )
		{
			// Enum.IsDefined throws rather than returning false when the value is null or of a
			// type it cannot compare with the enum.
			return Enum.IsDefined( m_EnumType, p_Value );
		}

		public override string GetErrorMessage( object p_FieldValue )
		{
			return String.Format( "{0} is not a valid {1} enumerated value", p_FieldValue, m_EnumType.Name ); 
		}

		/// <summary>
		/// 将已有的值转换为指定的枚举类型
		/// </summary>
		/// <param name="p_StorageValue">值</param>
		/// <returns>转换后的值</returns>
		public override object ConvertValue( object p_StorageValue )
		{
			// Enum.ToObject accepts integral values not among the defined names; only IsValidValue
			// checks membership.
			return Enum.ToObject( m_EnumType, p_StorageValue );
		}

		/// <summary>
		/// 指定的枚举类型
		/// </summary>
		private Type m_EnumType;
	}

	/// <summary>
	/// Date数据类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class DateDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public DateDataTypeAttribute() 
			: base(typeof(DateDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// Date数据类型
	/// </summary>
	public class DateDataType : DataType
	{
		public override Type BaseType 
		{
			get
			{
				return typeof(System.DateTime);
			}
		}

		public override bool IsValidValue( object p_Value )
		{
			try
			{
				Convert.ToDateTime( p_Value );
				return true;
			}
			catch 
			{
				return false;
			}
		}

		public override object ConvertValue( object p_Value )
		{
			// The time part is dropped: 2024-03-05 14:07 becomes 2024-03-05 00:00.
			return Convert.ToDateTime( p_Value ).Date;
		}

		public override object GetStorageValue( object p_Value )
		{
			// Storage goes through the same truncation, so the time part is never saved.
			return ConvertValue( p_Value );
		}
	}

	/// <summary>
	/// 时间数据类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class TimeDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public TimeDataTypeAttribute() 
			: base(typeof(TimeDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// 时间数据类型
	/// </summary>
	public class TimeDataType : DataType
	{
		/// <summary>
		/// 基本类型
		/// </summary>
		public override Type BaseType 
		{
			get
			{
				return typeof(System.TimeSpan);
			}
		}

		/// <summary>
		/// 是否为基本类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>是否为基本类型</returns>
		public override bool IsValidValue( object p_Value )
		{
			// A TimeSpan passes directly; otherwise the value must parse as a DateTime, whose time
			// of day is used.
			if ( p_Value is TimeSpan )
			{
				return true;
			}

			try
			{
				Convert.ToDateTime( p_Value );
				return true;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// 转换值
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>转换后的值</returns>
		public override object ConvertValue( object p_Value )
		{
			if ( p_Value is TimeSpan )
			{
				return p_Value;
			}

			// A long is taken as a tick count, matching GetStorageValue, so saved values load back
			// unchanged.
			if ( p_Value is long )
			{
				return TimeSpan.FromTicks( (long) p_Value );
			}

			// Only the time of day is kept: 2024-03-05 14:07:09 becomes 14:07:09.
			return Convert.ToDateTime( p_Value ).TimeOfDay;
		}
		
		/// <summary>
		/// 得到要保存的值
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>要保存的值</returns>
		public override object GetStorageValue( object p_Value )
		{
			// Stored as ticks: one second is 10000000. Null throws here, since this override skips
			// the DBNull case.
			return ((TimeSpan)p_Value).Ticks;
		}
	}

	/// <summary>
	/// 二进制数据类型属性
	/// </summary>
	public class ByteDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ByteDataTypeAttribute() 
			: base( typeof(ByteDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// 二进制数据类型
	/// </summary>
	public class ByteDataType : DataType
	{
		/// <summary>
		/// 基本类型
		/// </summary>
		public override Type BaseType 
		{
			get
			{
				return typeof(System.Byte);
			}
		}

		/// <summary>
		/// 是否为基本类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>是否为基本类型</returns>
		public override bool IsValidValue( object p_Value )
		{
			try
			{
				// Values outside 0 to 255 fail; null converts to 0 and passes.
				Convert.ToByte( p_Value );
				return true;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// 转换值
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>转换后的值</returns>
		public override object ConvertValue( object p_Value )
		{
			return Convert.ToByte( p_Value );
		}
	}

	/// <summary>
	/// 二组数据类型属性
	/// </summary>
	public class ByteArrayDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ByteArrayDataTypeAttribute() 
			: base( typeof(ByteArrayDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// 二组数据类型
	/// </summary>
	public class ByteArrayDataType : DataType
	{
		/// <summary>
		/// 基本类型
		/// </summary>
		public override Type BaseType 
		{
			get
			{
				return typeof(byte[]);
			}
		}

		/// <summary>
		/// 是否为基本类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>是否为基本类型</returns>
		public override bool IsValidValue( object p_Value )
		{
			try
			{
				// The cast only checks the type; a null reference cast succeeds, so null is
				// accepted.
				byte[] notIgnored = (byte[]) p_Value;
				return true;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// 转换值
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>转换后的值</returns>
		public override object ConvertValue( object p_Value )
		{
			return (byte[]) p_Value;
		}
	}
	/// <summary>
	/// 单字符类型属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Field )]
	public class CharDataTypeAttribute : DataTypeAttribute
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CharDataTypeAttribute() 
			: base( typeof(CharDataType).AssemblyQualifiedName)
		{
		}
	}

	/// <summary>
	/// 单字符类型
	/// </summary>
	public class CharDataType : DataType
	{
		/// <summary>
		/// 基本类型
		/// </summary>
		public override Type BaseType 
		{
			get
			{
				return typeof(System.Char);
			}
		}

		/// <summary>
		/// 是否为基本类型
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>是否为基本类型</returns>
		public override bool IsValidValue( object p_Value )
		{
			try
			{
				// Convert.ToChar accepts only one-character strings; longer or empty strings fail.
				Convert.ToChar( p_Value );
				return true;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// 转换值
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>转换后的值</returns>
		public override object ConvertValue( object p_Value )
		{
			return Convert.ToChar( p_Value );
		}

		/// <summary>
		/// 得到要保存的值
		/// </summary>
		/// <param name="p_Value">值</param>
		/// <returns>要保存的值</returns>
		public override object GetStorageValue( object p_Value )
		{
			// A char is saved as a one-character string. Null throws here.
			return p_Value.ToString();
		}
	}
}
