/*
 * Maps .NET type names to two ADO type vocabularies: TypeToADODataType(string) returns lowercase
 * type-name strings such as "int" or "bin.hex", while TypeNameToADODataType and the Type overload
 * return ADODB.DataTypeEnum values. Both compare against full type names like "System.Int32", so
 * short aliases such as "int" never match. The two tables are independent and differ, for example
 * Decimal becomes "number" in one and adDecimal in the other.
 */
using System;
using ADODB;
namespace UFIDA.U8.UAP.Services.BizDAE
{
	/// <summary>
	/// Summary description for ADODBDataTypeUtil.
	/// </summary>
	public class ADODBDataTypeUtil
	{			
		/// <summary>
		/// Every member is static, so an instance carries nothing.
		/// </summary>
		public ADODBDataTypeUtil()
		{}

        /// <summary>
        /// Picks by exact, case-sensitive match on the full type name, and any name not listed,
        /// including "System.Char" and the unsigned integer types, falls to "variant". Example:
        /// "System.Guid" gives "uuid".
        /// </summary>
        public static string TypeToADODataType(string typeName)
        {
            switch (typeName)
            {
                case "System.Byte":
                {
                    return "ui1";
                }
                case "System.Int16":
                {
                    return "i2";
                }
                case "System.Int32":
                {
                    return "int";
                }
                case "System.Int64":
                {
                    return "i8";
                }
                case "System.Single":
                {
                    return "r4";
                }
                case "System.Decimal":
                {
                    return "number";
                }
                case "System.Double":
                {
                    return "float";
                }

                case "System.Boolean":
                {
                    return "boolean";
                }
                case "System.DateTime":
                {
                    return "dateTime";
                }
                case "System.String":
                {
                    return "string";
                }
                // Only the literal names "System.Array" and "System.Byte[]" reach this branch;
                // other array names such as "System.Int32[]" go to the default.
                case "System.Array":
                case "System.Byte[]":
                {
                    Console.WriteLine("byte[]");
                    return "bin.hex";
                }
                case "System.Guid":
                {
                    return "uuid";
                }
                default:
                {
                    return "variant";
                }
            }
        }

        /// <summary>
        /// Shares its name with the string overload but returns the enum, because it delegates to
        /// TypeNameToADODataType with Type.ToString(). Example: typeof(int) gives "System.Int32",
        /// then adInteger. A generic type such as Nullable&lt;int&gt; produces a bracketed name
        /// that matches no case and yields adEmpty.
        /// </summary>
        public static ADODB.DataTypeEnum TypeToADODataType(Type t)
        {
            return TypeNameToADODataType(t.ToString());
        }
        public static ADODB.DataTypeEnum TypeNameToADODataType(string strType)
        {
           // adEmpty is the result for every name not listed, as well as for the explicit
           // "System.DBNull" and "System.Empty" cases.
           ADODB.DataTypeEnum myTypeEnum=ADODB.DataTypeEnum.adEmpty;
           switch (strType)
           {
               case "System.Boolean":
                   myTypeEnum = ADODB.DataTypeEnum.adBoolean;
                   break;
               case "System.Char":
                   myTypeEnum = ADODB.DataTypeEnum.adChar;
                   break;
               case "System.DateTime":
                   myTypeEnum = ADODB.DataTypeEnum.adDBDate;
                   break;
               case "System.DBNull":
                   myTypeEnum = ADODB.DataTypeEnum.adEmpty;
                   break;
               case "System.Decimal":
                   myTypeEnum = ADODB.DataTypeEnum.adDecimal;
                   break;
               case "System.Double":
                   myTypeEnum = ADODB.DataTypeEnum.adDouble;
                   break;
               case "System.Empty":
                   myTypeEnum = ADODB.DataTypeEnum.adEmpty;
                   break;
               case "System.Int16":
                   myTypeEnum = ADODB.DataTypeEnum.adSmallInt;
                   break;
               case "System.Int32":
                   myTypeEnum =ADODB.DataTypeEnum.adInteger;
                   break;
               case "System.Int64":
                   myTypeEnum =  ADODB.DataTypeEnum.adBigInt;
                   break;
               case "System.Single":
                   myTypeEnum =  ADODB.DataTypeEnum.adSingle;
                   break;
               case "System.String":
                   // Strings map to the long variable-length Unicode type rather than a
                   // fixed-width one.
                   myTypeEnum =  ADODB.DataTypeEnum.adLongVarWChar;
                   break;
               case "System.UInt16":
                   myTypeEnum = ADODB.DataTypeEnum.adUnsignedSmallInt;
                   break;
               case "System.UInt32":
                   myTypeEnum = ADODB.DataTypeEnum.adUnsignedInt;
                   break;
               case "System.UInt64":
                   myTypeEnum = ADODB.DataTypeEnum.adUnsignedBigInt;
                   break;
               case "System.Byte[]":
                   myTypeEnum = ADODB.DataTypeEnum.adVarBinary;
                   break;
               case "System.Byte":
                   myTypeEnum = ADODB.DataTypeEnum.adUnsignedTinyInt;
                   break;
               case "System.Guid":
                   myTypeEnum = ADODB.DataTypeEnum.adGUID;
                   break; 
           }
           return myTypeEnum;
        }	
    }      
}
