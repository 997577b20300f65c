using System;
using System.Data;
using System.Globalization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>Reads a cell as a typed value (DBNull as the UFNull value of the type) and turns a UFNull value back into DBNull.</summary>
    public sealed class DataValue
    {
        private DataValue()
        {
        }

        public static string ToString(object value)
        {
            return value == null || value == DBNull.Value ? UFNull.StringEmptyValue : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static int ToInt(object value)
        {
            return value == null || value == DBNull.Value || (value is string && ((string)value).Trim().Length == 0) ? UFNull.IntValue : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public static decimal ToDecimal(object value)
        {
            return value == null || value == DBNull.Value || (value is string && ((string)value).Trim().Length == 0) ? UFNull.DecimalValue : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        public static DateTime ToDateTime(object value)
        {
            return value == null || value == DBNull.Value || (value is string && ((string)value).Trim().Length == 0) ? UFNull.DateValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        public static bool ToBool(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return UFNull.BoolValue;
            }
            if (value is string)
            {
                string s = ((string)value).Trim();
                return s == "1" || s == "-1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
            }
            return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Puts a table into a data set under a name, in place of the set's table of that name.</summary>
        public static void SetTable(UFDataSet data, string name, UFDataTable table)
        {
            if (data.Tables.Contains(name))
            {
                data.Tables.Remove(name);
            }
            DataTable inner = table.InnerTable;
            if (inner.DataSet != null)
            {
                inner.DataSet.Tables.Remove(inner);
            }
            inner.TableName = name;
            data.Tables.Add(table);
        }

        /// <summary>The value to store: DBNull for the UFNull value of its type, else the value itself.</summary>
        public static object ToCell(object value)
        {
            if (value == null
                || (value is decimal && (decimal)value == UFNull.DecimalValue)
                || (value is int && (int)value == UFNull.IntValue)
                || (value is DateTime && (DateTime)value == UFNull.DateValue))
            {
                return DBNull.Value;
            }
            return value;
        }
    }
}
