/*
 * Turns a table's schema from the HR data dictionary into insert, update, delete and select
 * statements for one BaseRecordItem at a time, and checks values against that schema. Column names
 * come from the record and its table code, while every value goes to PersistBroker as a parameter
 * @p0, @p1, … in the same order as its column. Reads turn each database value into the text of an
 * ExtendDataType of the field's item type. Writes turn that text back into a typed database value
 * through ToDb. The table's time stamp is read as text into TimeFlag, and CheckRecordItemStatus
 * compares it to tell whether a record changed since it was read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Common.DataAccessLayer
{
    /// <summary>
    /// Reads, writes and checks single records of a table by its schema in the HR data dictionary;
    /// records are found by the table's key field, values go to the database as parameters.
    /// </summary>
    public class TableRecordAccesser
    {
        /// <summary>Item types the database fills itself: computed fields (8) and time stamps (15).</summary>
        private static bool Writable(SchemaField field)
        {
            // A field missing from the dictionary (null) counts as writable, so records of tables
            // without a schema still write all their columns.
            return field == null || (field.ItemType != 8 && field.ItemType != 15);
        }

        public static ResultInfo Add(BaseRecordItem record)
        {
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            // Columns fills names and values in step, so the i-th name pairs with @pi; for fields
            // A, B and C where C is computed, this gives (A,B) values (@p0,@p1).
            Columns(record, false, names, values);
            string[] marks = new string[names.Count];
            for (int i = 0; i < marks.Length; i++)
                marks[i] = "@p" + i;
            return Execute("insert into " + record.TableCode + " (" + string.Join(",", names.ToArray()) + ") values (" + string.Join(",", marks) + ")", values);
        }

        public static ResultInfo Update(BaseRecordItem record)
        {
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            // The key is left out of the set list and its value is appended last, so its parameter
            // index equals sets.Length; three set columns use @p0..@p2 and the key uses @p3.
            Columns(record, true, names, values);
            string[] sets = new string[names.Count];
            for (int i = 0; i < sets.Length; i++)
                sets[i] = names[i] + " = @p" + i;
            values.Add(record.GUID.Value);
            return Execute("update " + record.TableCode + " set " + string.Join(",", sets) + " where " + record.MainKey + " = @p" + sets.Length, values);
        }

        public static ResultInfo Remove(string tableCode, GuidEX key)
        {
            // MainKey falls back to PK_ and the table code when the dictionary lacks the table,
            // the same rule SchemaTable and BaseRecordItem use.
            return Execute("delete from " + tableCode + " where " + MainKey(tableCode) + " = @p0", new List<object> { key.Value });
        }

        /// <summary>Deletes the records a condition (SQL) selects.</summary>
        public static ResultInfo RemoveList(string tableCode, string where)
        {
            return Execute("delete from " + tableCode + " where " + where, new List<object>());
        }

        /// <summary>A record by key, with its time stamp; null for no key or no such record.</summary>
        public static BaseRecordItem GetRecordItem(string tableCode, GuidEX key)
        {
            if (key == null || key.IsNull)
                return null;
            SchemaTable schema = TableSchemaDataLoader.GetTableSchemaRecord(tableCode);
            SchemaField stamp = schema == null ? null : schema.TimeStampField;
            // The time stamp is converted through money to char (style 2) and aliased hr_timeflag,
            // giving a text form that TimeFlag keeps and CheckRecordItemStatus compares.
            DataTable data = new PersistBroker().Fill("select *" + (stamp == null ? "" : ", convert(char, convert(money, " + stamp.itemCode + "), 2) as hr_timeflag")
                + " from " + tableCode + " where " + MainKey(tableCode) + " = @p0", key.Value);
            if (data.Rows.Count == 0)
                return null;
            BaseRecordItem record = new BaseRecordItem();
            record.TableCode = tableCode;
            foreach (DataColumn column in data.Columns)
            {
                // The alias column is not a field of the table, so it must not become a record
                // value.
                if (column.ColumnName == "hr_timeflag")
                    continue;
                SchemaField field = schema == null ? null : schema.GetField(column.ColumnName);
                // A column the dictionary does not know is kept as StringEX text.
                ExtendDataType value = field == null ? new StringEX() : SchemaField.NewValue(field.ItemType);
                // The stamp field gets the converted text instead of its raw bytes; other values
                // go through ToText, so dates are yyyy-MM-dd, numbers use invariant format and
                // DBNull is null.
                value.Value = stamp != null && field == stamp ? data.Rows[0]["hr_timeflag"].ToString().Trim() : SchemaField.ToText(data.Rows[0][column]);
                record.SetFieldValue(column.ColumnName, value);
            }
            if (stamp != null)
                record.TimeFlag = new StringEX(data.Rows[0]["hr_timeflag"].ToString().Trim());
            return record;
        }

        /// <summary>A new record of the table with the dictionary's defaults and a new key; null for a table the dictionary lacks.</summary>
        public static BaseRecordItem GetDefaultRecordItem(string tableCode)
        {
            SchemaTable schema = TableSchemaDataLoader.GetTableSchemaRecord(tableCode);
            if (schema == null)
                return null;
            BaseRecordItem record = new BaseRecordItem();
            record.TableCode = tableCode;
            // Fields are set in the dictionary's display order, each holding its default value
            // from the dictionary.
            foreach (SchemaField field in schema.GetFieldSchemas())
                record.SetFieldValue(field.itemCode, field.NewValue());
            // The new key is set after the defaults, so it overwrites any default the key field
            // has.
            record.GUID = new GuidEX(Guid.NewGuid().ToString());
            return record;
        }

        /// <summary>
        /// Exist when the record is there with the time stamp given; Modified when it is gone or has been
        /// written since.
        /// </summary>
        public static DataExistType CheckRecordItemStatus(string tableCode, GuidEX key, StringEX timeFlag)
        {
            BaseRecordItem record = GetRecordItem(tableCode, key);
            // A stored stamp is compared with the given one trimmed; a record that is gone or a
            // null timeFlag counts as Modified.
            if (record == null || timeFlag == null || record.TimeFlag.Value != timeFlag.Value.Trim())
                return DataExistType.Modified;
            return DataExistType.Exist;
        }

        /// <summary>Checks a value against its field: required, type, length and decimals.</summary>
        public static ResultInfo FieldCheck(string tableCode, string fieldCode, ExtendDataType value)
        {
            ResultInfo info = new ResultInfo(true);
            SchemaField field = TableSchemaDataLoader.GetFieldSchemaRecord(tableCode, fieldCode);
            if (field == null)
                return info;
            // A null or IsNull value counts as empty, so it is only checked against the required
            // rule.
            string text = value == null || value.IsNull ? "" : value.Value.Trim();
            string error = null;
            if (text.Length == 0)
            {
                // Computed fields and time stamps are never required, because the database fills
                // them.
                if (field.NotNull && Writable(field))
                    error = "[" + field.itemName + "]不能为空";
            }
            else
            {
                switch (field.ItemType)
                {
                    case 3:
                        long l;
                        if (!long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
                            error = "[" + field.itemName + "]必须是整数";
                        break;
                    case 4:
                        decimal d;
                        if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            error = "[" + field.itemName + "]必须是数值";
                        else if (field.ItemLength > 0)
                        {
                            // The sign is dropped and the text is split at the point. For length
                            // 10 and 2 decimals, 12345678.905 passes the integer test (8 ≤ 8) but
                            // fails the decimal test ("905" has 3). Leading and trailing zeros are
                            // trimmed, so 1.50 counts one decimal.
                            string[] parts = Math.Abs(d).ToString(CultureInfo.InvariantCulture).Split('.');
                            if (parts[0].TrimStart('0').Length > field.ItemLength - field.ItemDec)
                                error = "[" + field.itemName + "]的整数位数不能超过" + (field.ItemLength - field.ItemDec);
                            else if (parts.Length > 1 && parts[1].TrimEnd('0').Length > field.ItemDec)
                                error = "[" + field.itemName + "]的小数位数不能超过" + field.ItemDec;
                        }
                        break;
                    case 5:
                        DateTime t;
                        // Dates are parsed in the current culture, unlike the numbers above.
                        if (!DateTime.TryParse(text, out t))
                            error = "[" + field.itemName + "]必须是日期";
                        break;
                    case 1: case 2:
                        // For char and varchar, the length is counted in characters of the trimmed
                        // text.
                        if (field.ItemLength > 0 && text.Length > field.ItemLength)
                            error = "[" + field.itemName + "]的长度不能超过" + field.ItemLength;
                        break;
                }
            }
            if (error != null)
            {
                info.ISSuccess = false;
                info.ErrorMessage = error;
                // ErrorCode carries the field code so the caller can point at the failing cell.
                info.ErrorCode = field.itemCode;
            }
            return info;
        }

        /// <summary>Checks every value of a record against its field; the first failure is returned.</summary>
        public static ResultInfo RecordCheck(BaseRecordItem record)
        {
            // Fields are checked in the record's insertion order, and checking stops at the first
            // failure.
            foreach (string name in record.GetFieldNameList())
            {
                ResultInfo info = FieldCheck(record.TableCode, name, record.GetFieldValue(name));
                if (!info.ISSuccess)
                    return info;
            }
            return new ResultInfo(true);
        }

        /// <summary>The name (display field) of the record that a reference field's value points at; "" for none.</summary>
        public static string GetRefVal(string tableCode, string fieldCode, string value)
        {
            SchemaField field = TableSchemaDataLoader.GetFieldSchemaRecord(tableCode, fieldCode);
            // A name is found only when the field has a reference object, the dictionary knows
            // that table, and the table has a display item.
            SchemaTable target = field == null || field.ReferenceObject.Length == 0 ? null : TableSchemaDataLoader.GetTableSchemaRecord(field.ReferenceObject);
            if (target == null || target.DisplayItem.Length == 0)
                return "";
            DataTable data = new PersistBroker().Fill("select " + target.DisplayItem + " from " + target.TableCode + " where " + target.MainKey + " = @p0", value);
            return data.Rows.Count == 0 ? "" : Convert.ToString(data.Rows[0][0]);
        }

        /// <summary>Success when no record of the table meets the condition (SQL).</summary>
        public static ResultInfo NoRepeatInfo(string tableCode, string where)
        {
            // The condition is required here, and a failure carries no ErrorCode, unlike
            // BaseCollectionManager.NoRepeatInfo.
            DataTable data = new PersistBroker().Fill("select count(*) from " + tableCode + " where " + where);
            return new ResultInfo(Convert.ToInt32(data.Rows[0][0]) == 0);
        }

        /// <summary>The value of a recordset field as the database gave it.</summary>
        public static object GetDBFieldValue(ADODB.Field field)
        {
            return field.Value;
        }

        internal static string MainKey(string tableCode)
        {
            SchemaTable schema = TableSchemaDataLoader.GetTableSchemaRecord(tableCode);
            return schema == null ? "PK_" + tableCode : schema.MainKey;
        }

        /// <summary>The writable fields of a record (without the key for an update) and their database values.</summary>
        private static void Columns(BaseRecordItem record, bool update, List<string> names, List<object> values)
        {
            SchemaTable schema = TableSchemaDataLoader.GetTableSchemaRecord(record.TableCode);
            foreach (string name in record.GetFieldNameList())
            {
                SchemaField field = schema == null ? null : schema.GetField(name);
                // When a schema exists, columns it lacks are skipped. Without a schema every
                // column is written as text (type 2). An update skips the key, whatever its case.
                if ((schema != null && field == null) || !Writable(field) || (update && string.Equals(name, record.MainKey, StringComparison.OrdinalIgnoreCase)))
                    continue;
                names.Add(name);
                values.Add(ToDb(record.GetFieldValue(name), field == null ? 2 : field.ItemType));
            }
        }

        /// <summary>A field value for the database: empty non-text values and nulls as DBNull.</summary>
        internal static object ToDb(ExtendDataType value, int itemType)
        {
            // A value that does not parse throws here, outside Execute's try, so Add and Update
            // pass it to the caller as an exception.
            if (value == null || value.IsNull)
                return DBNull.Value;
            string text = value.Value.Trim();
            switch (itemType)
            {
                // An empty integer, numeric, date or bit value becomes DBNull instead of a parse
                // error.
                case 3: return text.Length == 0 ? (object)DBNull.Value : long.Parse(text, CultureInfo.InvariantCulture);
                case 4: return text.Length == 0 ? (object)DBNull.Value : decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                case 5: return text.Length == 0 ? (object)DBNull.Value : DateTime.Parse(text);
                // Only "1" or "true" (any case) is stored as true; any other non-empty text is
                // false.
                case 6: return text.Length == 0 ? (object)DBNull.Value : (text == "1" || text.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase));
                // Text types keep the untrimmed value, so surrounding spaces reach the database.
                default: return value.Value;
            }
        }

        private static ResultInfo Execute(string sql, List<object> values)
        {
            ResultInfo info = new ResultInfo(true);
            try
            {
                // The affected row count is not looked at, so an update or delete that matches no
                // row still reports success; only an exception gives an unsuccessful result.
                new PersistBroker().Execute(sql, values.ToArray());
            }
            catch (Exception e)
            {
                info.ISSuccess = false;
                info.ErrorMessage = e.Message;
            }
            return info;
        }
    }
}
