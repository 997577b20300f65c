using System;
using System.Collections;

namespace SelsaRo.U8.HR.Common.DataAccessLayer.Schema
{
    /// <summary>A table as the HR data dictionary (hr_sys_setdict) describes it, with its fields in display order.</summary>
    public class SchemaTable
    {
        private readonly string _tableCode;
        private readonly string _mainKey;
        private readonly string _displayItem;
        private readonly ArrayList _fields = new ArrayList();

        internal SchemaTable(string tableCode, string mainKey, string displayItem)
        {
            _tableCode = tableCode;
            _mainKey = mainKey.Length > 0 ? mainKey : "PK_" + tableCode;
            _displayItem = displayItem;
        }

        public string TableCode
        {
            get { return _tableCode; }
        }

        /// <summary>The key field (by default PK_ and the table code).</summary>
        public string MainKey
        {
            get { return _mainKey; }
        }

        /// <summary>The field that names a record when another table refers to it.</summary>
        public string DisplayItem
        {
            get { return _displayItem; }
        }

        public ArrayList GetFieldSchemas()
        {
            return _fields;
        }

        /// <summary>A field by code, whatever its case; null when the table has none.</summary>
        public SchemaField GetField(string code)
        {
            foreach (SchemaField field in _fields)
                if (string.Equals(field.itemCode, code, StringComparison.OrdinalIgnoreCase))
                    return field;
            return null;
        }

        /// <summary>The time stamp field, null when the table has none.</summary>
        public SchemaField TimeStampField
        {
            get
            {
                foreach (SchemaField field in _fields)
                    if (field.ItemType == 15)
                        return field;
                return null;
            }
        }
    }
}
