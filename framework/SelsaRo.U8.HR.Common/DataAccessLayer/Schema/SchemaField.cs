using System;
using System.Data;
using System.Globalization;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Common.DataAccessLayer.Schema
{
    /// <summary>
    /// One field of a table as the HR data dictionary (hr_sys_itemdict) describes it. ItemType is the
    /// dictionary's item type: 1 char, 2 varchar, 3 int, 4 numeric, 5 date, 6 bit, 8 computed,
    /// 9 reference, 12 text, 13 GUID, 15 time stamp.
    /// </summary>
    public class SchemaField
    {
        public string TableCode;
        public string itemCode;
        public string itemName;
        public int ItemType;
        public int ItemLength;
        public int ItemDec;
        /// <summary>the field must have a value</summary>
        public bool NotNull;
        public string ReferenceObject;
        public object DefaultValue;

        internal SchemaField(DataRow row)
        {
            TableCode = Text(row["ctablecode"]);
            itemCode = Text(row["citemcode"]);
            itemName = Text(row["vitemname"]);
            ItemType = Number(row["iitemtype"]);
            ItemLength = Number(row["iitemlen"]);
            ItemDec = Number(row["iitemdec"]);
            NotNull = row["bnullflag"] != DBNull.Value && Convert.ToBoolean(row["bnullflag"]);
            ReferenceObject = Text(row["vreferenceobj"]);
            DefaultValue = Text(row["vdefault"]);
        }

        /// <summary>A value of the field's type holding the dictionary's default ("" for none).</summary>
        public ExtendDataType NewValue()
        {
            ExtendDataType value = NewValue(ItemType);
            if (DefaultValue.ToString().Length > 0)
                value.Value = DefaultValue.ToString();
            return value;
        }

        /// <summary>An empty value of an item type: keys and references as GuidEX, text as StringEX.</summary>
        public static ExtendDataType NewValue(int itemType)
        {
            switch (itemType)
            {
                case 3: return new LongEx();
                case 4: return new DoubleEx();
                case 5: return new DateEX();
                case 6: return new BoolEx();
                case 9: case 13: return new GuidEX();
                default: return new StringEX();
            }
        }

        /// <summary>The text of a database value as the field keeps it; null for a database null.</summary>
        public static string ToText(object value)
        {
            if (value == null || value == DBNull.Value)
                return null;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd");
            if (value is IFormattable)
                return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        private static string Text(object value)
        {
            return value == DBNull.Value ? "" : value.ToString().Trim();
        }

        private static int Number(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
    }
}
