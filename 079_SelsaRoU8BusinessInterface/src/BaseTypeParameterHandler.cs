/*
 * Maps the BaseType names used in parameter configuration to .NET primitives, string, DateTime,
 * Array and the COM Currency and Variant wrappers. It tells whether a value can be converted
 * between two such types, converts values and creates default values. GetType resolves a name and
 * BeSupport approves a conversion. ConvertTo checks the target and passes the value to
 * InnerConvertTo, which handles the wrappers and uses Convert.ChangeType for the rest. No state is
 * kept, so one instance can serve any number of calls.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Business.Interface
{
	[Guid("150703C4-816D-4a46-9FCD-7CD4DA7923DF")]
	[ProgId("SelsaRo.U8.Business.Interface.BaseTypeParameterHandler")]
	[ClassInterface(ClassInterfaceType.None)]
	public class  BaseTypeParameterHandler:IAPIParameterHandler
	{
		/// <summary>
		/// Names are compared with these constants after trimming and lowercasing, so
		/// "basetype.int32 " resolves the same as "BaseType.Int32". Currency maps to
		/// CurrencyWrapper and Variant to VariantWrapper.
		/// </summary>
		public const string HandlerName="BaseType";
		public const string SByte="BaseType.SByte";
		public const string Int16="BaseType.Int16";
		public const string Int32="BaseType.Int32";
		public const string Int64="BaseType.Int64";
		public const string Byte="BaseType.Byte";
		public const string UInt16="BaseType.UInt16";
		public const string UInt32="BaseType.UInt32";
		public const string UInt64="BaseType.UInt64";
		public const string Single="BaseType.Single";
		public const string Double="BaseType.Double";
		public const string Decimal="BaseType.Decimal";
		public const string Currency="BaseType.Currency";
		public const string Boolean="BaseType.Boolean";
		public const string Char="BaseType.Char";
		public const string String="BaseType.String";
		public const string DateTime="BaseType.DateTime";
		public const string Array="BaseType.Array";
		public const string Object="BaseType.Object";
		public const string Variant="BaseType.Variant";

		public BaseTypeParameterHandler()
		{
		}

		#region IAPIParameterHandler 成员

		public bool BeSupport(Type fromType, Type toType)
		{
			// A target of object or VariantWrapper is accepted from any source type, even one that
			// is not in the lists below.
			if(toType==typeof(object) || toType==typeof(VariantWrapper))
				return true;
			// When the two types differ and either one is Array, the conversion is refused. Array
			// converts only to Array.
			if(fromType!=toType)
			{
				if(fromType==typeof(Array)|| toType==typeof(Array))
					return false;
			}
			// Both types must come from the same set: scalars, string, DateTime, Array and
			// CurrencyWrapper. An object or VariantWrapper source gives false unless the target
			// was object or VariantWrapper.
			if(fromType==typeof(sbyte)||
				fromType==typeof(short)||
				fromType==typeof(int)||
				fromType==typeof(long)||
				fromType==typeof(byte)||
				fromType==typeof(ushort)||
				fromType==typeof(uint)||
				fromType==typeof(ulong)||
				fromType==typeof(float)||
				fromType==typeof(double)||
				fromType==typeof(decimal)||
				fromType==typeof(bool) ||
				fromType==typeof(char)||
				fromType==typeof(string)||
				fromType==typeof(DateTime)||
				fromType==typeof(Array)||
				fromType==typeof(CurrencyWrapper)
				)
			{ 
				if(toType==typeof(sbyte) ||
					toType==typeof(short) ||
					toType==typeof(int) ||
					toType==typeof(long) ||
					toType==typeof(byte) ||
					toType==typeof(ushort) ||
					toType==typeof(uint) ||
					toType==typeof(ulong) ||
					toType==typeof(float) ||
					toType==typeof(double) ||
					toType==typeof(decimal) ||
					toType==typeof(bool) ||
					toType==typeof(char) ||
					toType==typeof(string) ||
					toType==typeof(DateTime) ||
					toType==typeof(Array) ||
					toType==typeof(CurrencyWrapper))
					return true;
			}
			return false;
		}

		public Type GetType(string typeName)
		{
			// A null, empty or whitespace name gives null, the same result as an unknown name.
			if(typeName==null || typeName.Trim()=="")
				return null;
			typeName=typeName.ToLower().Trim();
			if(typeName==BaseTypeParameterHandler.SByte.ToLower())
				return typeof(sbyte);
			if(typeName==BaseTypeParameterHandler.Int16.ToLower())
				return typeof(short);
			if(typeName==BaseTypeParameterHandler.Int32.ToLower())
				return typeof(int);
			if(typeName==BaseTypeParameterHandler.Int64.ToLower())
				return typeof(long);
			if(typeName==BaseTypeParameterHandler.Byte.ToLower())
				return typeof(byte);
			if(typeName==BaseTypeParameterHandler.UInt16.ToLower())
				return typeof(ushort);
			if(typeName==BaseTypeParameterHandler.UInt32.ToLower())
				return typeof(uint);
			if(typeName==BaseTypeParameterHandler.UInt64.ToLower())
				return typeof(ulong);
			if(typeName==BaseTypeParameterHandler.Single.ToLower())
				return typeof(float);
			if(typeName==BaseTypeParameterHandler.Double.ToLower())
				return typeof(double);
			if(typeName==BaseTypeParameterHandler.Decimal.ToLower())
				return typeof(decimal);
			if(typeName==BaseTypeParameterHandler.Boolean.ToLower())
				return typeof(bool);
			if(typeName==BaseTypeParameterHandler.Char.ToLower())
				return typeof(char);
			if(typeName==BaseTypeParameterHandler.String.ToLower())
				return typeof(string);
			if(typeName==BaseTypeParameterHandler.DateTime.ToLower())
				return typeof(DateTime);
			if(typeName==BaseTypeParameterHandler.Object.ToLower())
				return typeof(object);
			if(typeName==BaseTypeParameterHandler.Array.ToLower())
				return typeof(Array);
			if(typeName==BaseTypeParameterHandler.Currency.ToLower())
				return typeof(CurrencyWrapper);
			if(typeName==BaseTypeParameterHandler.Variant.ToLower())
				return typeof(VariantWrapper);

			return null;
		}

		public object ConvertTo(object paramValue, Type toType)
		{
			// A null value is returned unchanged for any target, before the target is checked.
			if(paramValue==null)
				return paramValue;
			// A target outside the supported set throws NotSupportedException, and no conversion
			// is attempted.
			if(toType!=typeof(sbyte) &&
				toType!=typeof(short) &&
				toType!=typeof(int) &&
				toType!=typeof(long) &&
				toType!=typeof(byte) &&
				toType!=typeof(ushort) &&
				toType!=typeof(uint) &&
				toType!=typeof(ulong) &&
				toType!=typeof(float) &&
				toType!=typeof(double) &&
				toType!=typeof(decimal) &&
				toType!=typeof(bool) &&
				toType!=typeof(char) &&
				toType!=typeof(string) &&
				toType!=typeof(DateTime) &&
				toType!=typeof(Array) &&
				toType!=typeof(CurrencyWrapper) &&
				toType!=typeof(VariantWrapper)&&
				toType!=typeof(object))
				throw new NotSupportedException("the target Type can'nt "+toType);
			return InnerConvertTo(paramValue,toType);
		}

		public object NewInstance(string typeInfo)
		{
			// An unknown name throws here, while GetType returns null for it.
			Type t=GetType(typeInfo);
			if(t==null)
				throw new NotSupportedException("BaseTypeParameterHandler not support "+typeInfo+" !");
            if (t == typeof(sbyte))
                return (sbyte)0;
            if (t == typeof(short))
                return (short)0;
            if (t == typeof(int))
                return 0;
            if (t == typeof(long))
                return 0L;
            if (t == typeof(byte))
                return (byte)0;
            if (t == typeof(ushort))
                return (ushort)0;
            if (t == typeof(uint))
                return (uint)0;
            if (t == typeof(ulong))
                return (ulong)0;
            if (t == typeof(float))
                return 0F;
            if (t == typeof(double))
                return 0D;
            if (t == typeof(decimal))
                return new decimal(0);
            if (t == typeof(bool))
                return false;
            // The default char is a space, not '\0'.
            if (t == typeof(char))
                return ' ';
            if (t == typeof(string))
                return "";
            // DateTime(0) is zero ticks, which is midnight on 1 January of year 1.
            if (t == typeof(DateTime))
                return new DateTime(0);
            // Array and object have no default instance and give null.
            if (t == typeof(Array))
                return null;
            if (t == typeof(object))
                return null;
            if (t == typeof(CurrencyWrapper))
                return new CurrencyWrapper(0D);
            if (t == typeof(VariantWrapper))
                return new VariantWrapper(null);
            return null;
		}

		#endregion

		private object InnerConvertTo(object paramValue, Type toType)
		{
			// A value that is already of the target type is returned as it is, for example a
			// string requested as string.
			if(toType.IsInstanceOfType(paramValue))
				return paramValue;
			if(paramValue is CurrencyWrapper)
			{
				if(toType==typeof(object))
					return ((CurrencyWrapper)paramValue).WrappedObject;
				// A Currency value requested as VariantWrapper wraps the inner value, not the
				// CurrencyWrapper itself.
				if(toType==typeof(VariantWrapper))
					return new VariantWrapper(((CurrencyWrapper)paramValue).WrappedObject);
			}
			else if(paramValue is VariantWrapper)
			{
				if(toType==typeof(object))
					return ((VariantWrapper)paramValue).WrappedObject;
			}
			else
			{
				if(toType==typeof(object))
					return paramValue;
				if(toType==typeof(VariantWrapper))
					return new VariantWrapper(paramValue);
			}

			// A CurrencyWrapper source is unwrapped first. A CurrencyWrapper target is converted
			// as decimal and wrapped again at the end. For example, int 5 to Currency becomes
			// ChangeType(5, decimal) = 5m, then new CurrencyWrapper(5m).
			object tparamValue=paramValue;
			Type tToType=toType;
			if(paramValue is CurrencyWrapper )
				tparamValue=((CurrencyWrapper)paramValue).WrappedObject;
			if(toType==typeof(CurrencyWrapper))
				tToType=typeof(decimal);
			object ret;
			// The test is on the unwrapped value, so Currency to int converts the wrapped decimal.
			if(tparamValue is IConvertible)
			{
				// Convert.ChangeType throws on impossible or overflowing conversions. For example,
				// 300 to sbyte gives OverflowException and "abc" to int gives FormatException.
				ret=Convert.ChangeType(tparamValue,tToType);
			}
			else
			{
				// A value that is not IConvertible, such as an array requested as a scalar, ends
				// here. The message names the original types.
				throw new NotSupportedException(string.Format("not support convert from {0} to {1}",paramValue.GetType().Name,toType.Name));
			}
			if(toType==typeof(System.Runtime.InteropServices.CurrencyWrapper))
			{
				ret=new CurrencyWrapper(ret);
			}
			return ret;
		}
	}
}
