using System;
using System.Collections.Specialized;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Common.DataAccessLayer
{
    /// <summary>
    /// One record of a table: field values by field code (a "table-field" name is taken by its field
    /// part, case ignored). Made for a table, it holds that table's fields, empty.
    /// </summary>
    public class BaseRecordItem
    {
        private string _tableCode = "";
        private readonly OrderedDictionary _values = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
        private StringEX _timeFlag = new StringEX();

        public BaseRecordItem()
        {
        }

        public BaseRecordItem(string tableCode)
        {
            _tableCode = tableCode;
            SchemaTable schema = TableSchemaDataLoader.GetTableSchemaRecord(tableCode);
            if (schema != null)
                foreach (SchemaField field in schema.GetFieldSchemas())
                    _values[field.itemCode] = SchemaField.NewValue(field.ItemType);
        }

        public string TableCode
        {
            get { return _tableCode; }
            set { _tableCode = value; }
        }

        /// <summary>The key of the record: the value of the table's key field.</summary>
        public GuidEX GUID
        {
            get
            {
                ExtendDataType value = GetFieldValue(MainKey);
                return value as GuidEX ?? new GuidEX(value == null || value.IsNull ? null : value.Value);
            }
            set { SetFieldValue(MainKey, value); }
        }

        /// <summary>The time stamp (hrts) of the record as it was read.</summary>
        public StringEX TimeFlag
        {
            get { return _timeFlag; }
            set { _timeFlag = value ?? new StringEX(); }
        }

        internal string MainKey
        {
            get
            {
                SchemaTable schema = TableSchemaDataLoader.GetTableSchemaRecord(_tableCode);
                return schema == null ? "PK_" + _tableCode : schema.MainKey;
            }
        }

        public void SetFieldValue(string fieldName, ExtendDataType value)
        {
            _values[FieldCode(fieldName)] = value;
        }

        /// <summary>The value of a field; null when the record has no such field.</summary>
        public ExtendDataType GetFieldValue(string fieldName)
        {
            return (ExtendDataType)_values[FieldCode(fieldName)];
        }

        public StringCollection GetFieldNameList()
        {
            StringCollection names = new StringCollection();
            foreach (string name in _values.Keys)
                names.Add(name);
            return names;
        }

        private static string FieldCode(string fieldName)
        {
            return fieldName.Substring(fieldName.IndexOf('-') + 1).Trim();
        }
    }
}
