/*
 * Static helpers that translate between DataTypeEnum, SQL Server type names, text and runtime
 * values. Parse reads SQL type names or enum names into the enum, and ToSqlDbType maps the enum
 * back to a SQL type name. ConvertTo turns a stored value, usually text, into a typed value, and
 * ToString turns a typed value back into text, using Base64 for byte arrays. GetDefaultValue
 * returns a starting value for each type, and DataTypeToTable lists the enum members as rows of a
 * DataTable.
 */
using System;
using System.Data;

//Version:2006.07.17.01
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 数据类型帮助类
    /// </summary>
    public class DataTypeUtil
    {
        /// <summary>
        /// 将字符串解析为数据类型枚举
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataTypeEnum Parse(string str)
        {
            // Trimming and lowercasing make the match case-insensitive; a null argument throws on
            // Trim. For example, " NVarChar " becomes "nvarchar" and maps to String, while "Int32"
            // matches the enum name and maps to Int32. "long" and "short" are accepted as aliases.
            // Any unmatched name, such as "xml", falls through to Object.
            str = str.Trim().ToLower();
            if (str == "bigint" ||
                str == DataTypeEnum.Int64.ToString().ToLower() ||
                str == "long")
                return DataTypeEnum.Int64;
            else if (str == "int" ||
                str == DataTypeEnum.Int32.ToString().ToLower())
                return DataTypeEnum.Int32;
            else if (str == "smallint" ||
                str == DataTypeEnum.Int16.ToString().ToLower() ||
                str == "short")
                return DataTypeEnum.Int16;
            else if (str == "tinyint" ||
                str == DataTypeEnum.Byte.ToString().ToLower())
                return DataTypeEnum.Byte;
            else if (str == "bit" ||
                str == DataTypeEnum.Boolean.ToString().ToLower())
                return DataTypeEnum.Boolean;
            else if (str == "smallmoney" ||
                str == "money" || str == "numeric" ||
                str == DataTypeEnum.Decimal.ToString().ToLower())
                return DataTypeEnum.Decimal;
            else if (str == "float" ||
                str == DataTypeEnum.Double.ToString().ToLower())
                return DataTypeEnum.Double;
            else if (str == "real" ||
                str == DataTypeEnum.Single.ToString().ToLower())
                return DataTypeEnum.Single;
            else if (str == "smalldatetime" ||
                str == DataTypeEnum.DateTime.ToString().ToLower())
                return DataTypeEnum.DateTime;
            else if (str == "char" || str == "varchar" || str == "text" ||
                str == "nchar" || str == "nvarchar" || str == "ntext" ||
                str == DataTypeEnum.String.ToString().ToLower())
                return DataTypeEnum.String;
            else if (str == "binary" || str == "varbinary" || str == "image" ||
                str == "timestamp" ||
                str == DataTypeEnum.Array.ToString().ToLower())
                return DataTypeEnum.Array;
            else if (str == "uniqueidentifier" ||
                str == DataTypeEnum.Guid.ToString().ToLower())
                return DataTypeEnum.Guid;
            else
                return DataTypeEnum.Object;
        }

        /// <summary>
        /// 根据数据类型进行相应的转型。
        /// </summary>
        /// <param name="value">要进行转型的值。</param>
        /// <param name="type">类型。</param>
        /// <returns>转型过后的值。</returns>
        public static object ConvertTo(object value, DataTypeEnum type)
        {
            // For Byte, Int16, Int32, Int64 and Single, a null or empty-string input returns the
            // int literal 0, boxed as an int and not as the target type. Any other input goes
            // through the matching Convert method, which throws on text that is not a number.
            switch (type)
            {
                case DataTypeEnum.Byte:
                    if (value == null || (value is string && (string)value == ""))
                        return 0;
                    return Convert.ToByte(value);
                case DataTypeEnum.Int16:
                    if (value == null || (value is string && (string)value == ""))
                        return 0;
                    return Convert.ToInt16(value);
                case DataTypeEnum.Int32:
                    if (value == null || (value is string && (string)value == ""))
                        return 0;
                    return Convert.ToInt32(value);
                case DataTypeEnum.Int64:
                    if (value == null || (value is string && (string)value == ""))
                        return 0;
                    return Convert.ToInt64(value);
                case DataTypeEnum.Single:
                    if (value == null || (value is string && (string)value == ""))
                        return 0;
                    return Convert.ToSingle(value);
                // Decimal and Double have no empty check. Convert returns 0 for null but throws
                // FormatException for "".
                case DataTypeEnum.Decimal:
                    return Convert.ToDecimal(value);
                case DataTypeEnum.Double:
                    return Convert.ToDouble(value);
                case DataTypeEnum.Boolean:
                    if (value == null || (value is string && (string)value == ""))
                        return false;
                    return Convert.ToBoolean(value);
                // A null or empty input gives DateTime.MinValue. Any other value is cast to
                // string, so passing a DateTime object throws InvalidCastException, and the parse
                // follows the current culture.
                case DataTypeEnum.DateTime:
                    if (value == null || (value is string && (string)value == ""))
                        return DateTime.MinValue;
                    return DateTime.Parse((string)value);
                case DataTypeEnum.String:
                    // Convert.ToString returns "" for null.
                    return Convert.ToString(value);
                case DataTypeEnum.Array:
                    // Expects Base64 text, which is the inverse of the Array case in ToString. For
                    // example, "AQI=" becomes the bytes {1, 2}.
                    return Convert.FromBase64String((string)value);
                case DataTypeEnum.Guid:
                    // Expects a Guid string; a null or malformed value throws.
                    return new Guid((string)value);
                default:
                    // Object and any other unlisted type return the input unchanged.
                    return value;
            }
        }

        /// <summary>
        /// 根据数据类型进行相应的转型，转型为字符串。
        /// </summary>
        /// <param name="value">要进行转型的值。</param>
        /// <param name="type">类型。</param>
        /// <returns>转型过后的值。</returns>
        public static string ToString(object value, DataTypeEnum type)
        {
            switch (type)
            {
                // Byte arrays become Base64, so ConvertTo with Array restores the same bytes. The
                // value must be a byte[], or the cast throws.
                case DataTypeEnum.Array:
                    return Convert.ToBase64String((byte[])value);
                case DataTypeEnum.Guid:
                    // The value must be a boxed Guid; the standard Guid string form is also what
                    // ConvertTo accepts back.
                    return ((Guid)value).ToString();
                default:
                    // All other types use Convert.ToString, so numbers and dates follow the
                    // current culture.
                    return Convert.ToString(value);
            }
        }

        /// <summary>
        /// 取得指定类型的默认值。
        /// </summary>
        /// <param name="type">值类型。</param>
        /// <returns></returns>
        public static object GetDefaultValue(DataTypeEnum type)
        {
            // Each numeric branch returns a value of the exact CLR type, so a caller can unbox it
            // directly. DateTime and Guid produce a new value on each call rather than a constant.
            switch (type)
            {
                case DataTypeEnum.Byte:
                    return (byte)0;
                case DataTypeEnum.Int16:
                    return (Int16)0;
                case DataTypeEnum.Int32:
                    return 0;
                case DataTypeEnum.Int64:
                    return (Int64)0;
                case DataTypeEnum.Single:
                    return (float)0;
                case DataTypeEnum.Decimal:
                    return (decimal)0;
                case DataTypeEnum.Double:
                    return (double)0;
                case DataTypeEnum.Boolean:
                    return false;
                case DataTypeEnum.DateTime:
                    return DateTime.Now;
                case DataTypeEnum.String:
                    return "";
                case DataTypeEnum.Array:
                    return new byte[0];
                case DataTypeEnum.Guid:
                    return Guid.NewGuid();
                default:
                    return new object();
            }
        }

        /// <summary>
        /// 将DataTypeEnum的所有类型转换为数据表。
        /// </summary>
        /// <returns>转换后的数据表。</returns>
        public static DataTable DataTypeToTable()
        {
            // The rows follow a fixed order starting with Object. The DataType column is typed
            // int, so it stores the numeric value of each enum member.
            DataTable dataTable = new DataTable("DataTypes");
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("DataType", typeof(int));
            dataTable.Rows.Add(new object[] { DataTypeEnum.Object.ToString(), DataTypeEnum.Object });
            dataTable.Rows.Add(new object[] { DataTypeEnum.Byte.ToString(), DataTypeEnum.Byte });
            dataTable.Rows.Add(new object[] { DataTypeEnum.Int16.ToString(), DataTypeEnum.Int16 });
            dataTable.Rows.Add(new object[] { DataTypeEnum.Int32.ToString(), DataTypeEnum.Int32 });
            dataTable.Rows.Add(new object[] { DataTypeEnum.Int64.ToString(), DataTypeEnum.Int64 });
            dataTable.Rows.Add(new object[] { DataTypeEnum.Single.ToString(), DataTypeEnum.Single });
            dataTable.Rows.Add(new object[] { DataTypeEnum.Decimal.ToString(), DataTypeEnum.Decimal });
            dataTable.Rows.Add(new object[] { DataTypeEnum.Double.ToString(), DataTypeEnum.Double });
            dataTable.Rows.Add(new object[] { DataTypeEnum.Boolean.ToString(), DataTypeEnum.Boolean });
            dataTable.Rows.Add(new object[] { DataTypeEnum.DateTime.ToString(), DataTypeEnum.DateTime });
            dataTable.Rows.Add(new object[] { DataTypeEnum.String.ToString(), DataTypeEnum.String });
            dataTable.Rows.Add(new object[] { DataTypeEnum.Array.ToString(), DataTypeEnum.Array });
            dataTable.Rows.Add(new object[] { DataTypeEnum.Guid.ToString(), DataTypeEnum.Guid });
            return dataTable;
        }

        /// <summary>
        /// 将 DataTypeEnum 转换为 SqlDbType
        /// </summary>
        /// <param name="type">DataTypeEnum</param>
        /// <returns></returns>
        public static string ToSqlDbType(DataTypeEnum type)
        {
            // Returns a SQL type name as text, not a SqlDbType value. Most results parse back
            // through Parse to the same member: "float" gives Double, "real" gives Single and
            // "datetime" gives DateTime. Parse compares whole strings, so the sized names
            // "varbinary(8000)" and "nvarchar(4000)" map to Object rather than back to their
            // original members.
            switch (type)
            {
                case DataTypeEnum.Array:
                    return "varbinary(8000)";
                case DataTypeEnum.Boolean:
                    return "bit";
                case DataTypeEnum.Byte:
                    // Byte maps to tinyint, which Parse reads back as Byte.
                    return "tinyint";
                case DataTypeEnum.DateTime:
                    return "datetime";
                case DataTypeEnum.Decimal:
                    return "decimal";
                case DataTypeEnum.Double:
                    return "float";
                case DataTypeEnum.Guid:
                    return "uniqueidentifier";
                case DataTypeEnum.Int16:
                    return "smallint";
                case DataTypeEnum.Int32:
                    return "int";
                case DataTypeEnum.Int64:
                    return "bigint";
                case DataTypeEnum.Single:
                    return "real";
                case DataTypeEnum.String:
                    return "nvarchar(4000)";
                case DataTypeEnum.Object:
                    // Object has no matching SQL type and is stored as a wide Unicode string, the
                    // same as unknown members.
                    return "nvarchar(4000)";
                default:
                    return "nvarchar(4000)";
            }
        }
    }
}
