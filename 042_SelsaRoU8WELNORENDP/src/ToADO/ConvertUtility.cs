/*
 * Maps a .NET column type to two target vocabularies: the dt:type string used in the ADO XML
 * rowset schema that ToRecordSet writes, and a SqlDbType. Both mappings switch on Type.Name alone,
 * so the namespace is ignored. Any type whose short name is not listed, such as Guid, Object or
 * Nullable`1, falls back to a string type.
 */
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DP.ToADO
{
    internal sealed class ConvertUtility
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated, since every member is
        /// static.
        /// </summary>
        private ConvertUtility()
        {
        }
        /// <summary>
        /// 将Type 类型转换为记录集的数据类型的字符串
        /// </summary>
        /// <param name="columnDataType"></param>
        /// <returns></returns>
        public static string ToRecordSetDataTypeString(System.Type columnDataType)
        {
            // Matching is on the short type name. For example, typeof(long).Name is "Int64", which
            // yields "int", and a byte array's Name is "Byte[]", which yields "bin.hex".
            switch (columnDataType.Name)
            {
                case "Boolean":
                    return "boolean";
                case "Byte":
                    return "int";
                case "Char":
                    return "char";
                case "DateTime":
                    return "dateTime";
                case "Decimal":
                    return "number";
                case "Double":
                    return "number";
                case "Int16":
                    return "int";
                case "Int32":
                    return "int";
                case "Int64":
                    return "int";
                case "SByte":
                    return "uint";
                case "Single":
                    return "float";
                case "String":
                    return "string";
                case "TimeSpan":
                    return "string";
                case "UInt16":
                    return "uint";
                case "UInt32":
                    return "uint";
                case "UInt64":
                    return "uint";
                case "Byte[]":
                    return "bin.hex";
                // Unlisted types are declared as strings. This matches ToRecordSet, which writes
                // each non-binary cell as its ToString() text.
                default:
                    return "string";
            }
        }
        /// <summary>
        /// 将二进制数组转换为字符串
        /// </summary>
        ///<param name="bytes"></param>
        /// <returns></returns>
        public static string BytesToString(byte[] bytes)
        {
            // Returns an empty string for every input, null included, without reading the bytes.
            return "";
        }

        /// <summary>
        /// 将Type类型转换为SQL数据类型的字符串
        /// </summary>
        /// <param name="columnDataType"></param>
        /// <returns></returns>
        public static System.Data.SqlDbType ToSqlDbType(System.Type columnDataType)
        {
            // Uses the same name-keyed dispatch as ToRecordSetDataTypeString, over the same list
            // of names and with a string-type fallback.
            switch (columnDataType.Name)
            {
                case "Boolean":
                    return System.Data.SqlDbType.Bit;
                case "Byte":
                    return System.Data.SqlDbType.TinyInt;
                case "Char":
                    return System.Data.SqlDbType.Char;
                case "DateTime":
                    return System.Data.SqlDbType.DateTime;
                case "Decimal":
                    return System.Data.SqlDbType.Decimal;
                // Double maps to Decimal, so values read back through this type may lose
                // fraction or range.
                case "Double":
                    return System.Data.SqlDbType.Decimal;
                case "Int16":
                    return System.Data.SqlDbType.SmallInt;
                case "Int32":
                    return System.Data.SqlDbType.Int;
                case "Int64":
                    return System.Data.SqlDbType.BigInt;
                // SByte and the unsigned integer types map to the SQL type of the same byte width:
                // SByte to TinyInt, UInt16 to SmallInt, UInt32 to Int and UInt64 to BigInt.
                case "SByte":
                    return System.Data.SqlDbType.TinyInt;
                case "Single":
                    return System.Data.SqlDbType.Real;
                case "String":
                    return System.Data.SqlDbType.VarChar;
                // TimeSpan gets DateTime here but "string" in the record-set mapping.
                case "TimeSpan":
                    return System.Data.SqlDbType.DateTime;
                case "UInt16":
                    return System.Data.SqlDbType.SmallInt;
                case "UInt32":
                    return System.Data.SqlDbType.Int;
                case "UInt64":
                    return System.Data.SqlDbType.BigInt;
                // Byte[] maps to Binary with no size chosen here.
                case "Byte[]":
                    return System.Data.SqlDbType.Binary;
                default:
                    return System.Data.SqlDbType.VarChar;
            }
        }
    }
}
