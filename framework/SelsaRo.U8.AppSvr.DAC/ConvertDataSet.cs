/*
 * Each DataTable becomes a disconnected ADO recordset. A field is appended for every column, and
 * the recordset is opened with no source or connection. Each row not marked deleted is added with
 * its values in column order. The batch is then committed and the cursor put back on the first
 * record. The recordsets are gathered in a DOCollection whose Item counts from 1, so the first
 * table is Item(1).
 */
using System;
using System.Data;
using ADODB;

namespace SelsaRo.U8.AppSvr.DAC.DODataTypeConvert
{
    /// <summary>Converts the tables of a DataSet to ADO recordsets, one a table, in table order.</summary>
    public class ConvertDataSet
    {
        public DOCollection ToRecordset(DataSet data)
        {
            DOCollection result = new DOCollection();
            foreach (DataTable table in data.Tables)
            {
                result.Add(ToRecordset(table));
            }
            return result;
        }

        private static Recordset ToRecordset(DataTable table)
        {
            Recordset rs = new RecordsetClass();
            // names is filled by Ordinal, so it lines up with row.ItemArray, which AddNew pairs
            // with it field by field.
            object[] names = new object[table.Columns.Count];
            foreach (DataColumn column in table.Columns)
            {
                // Every field is appended as nullable so that DBNull values in the rows can be
                // added; the length is the column's MaxLength as it stands.
                rs.Fields.Append(column.ColumnName, AdoType(column.DataType), column.MaxLength, FieldAttributeEnum.adFldIsNullable, null);
                names[column.Ordinal] = column.ColumnName;
            }
            rs.Open(null, null, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockBatchOptimistic, -1);
            foreach (DataRow row in table.Rows)
            {
                // Rows marked deleted are skipped, because their ItemArray can't be read, so a
                // table with deleted rows yields fewer records than Rows.Count.
                if (row.RowState != DataRowState.Deleted)
                {
                    rs.AddNew(names, row.ItemArray);
                }
            }
            rs.UpdateBatch(AffectEnum.adAffectAll);
            // After the batch the cursor is set back to the first record for the caller; an empty
            // recordset is left as it is.
            if (rs.RecordCount > 0)
            {
                rs.MoveFirst();
            }
            return rs;
        }

        /// <summary>
        /// The type is mapped by TypeCode, so an Int32 column gives adInteger and a String column
        /// gives adVarWChar. Guid and byte[] have TypeCode Object, so they are checked after the
        /// switch, and any other type falls back to adVariant.
        /// </summary>
        private static DataTypeEnum AdoType(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return DataTypeEnum.adBoolean;
                case TypeCode.Byte: return DataTypeEnum.adUnsignedTinyInt;
                case TypeCode.Int16: return DataTypeEnum.adSmallInt;
                case TypeCode.Int32: return DataTypeEnum.adInteger;
                case TypeCode.Int64: return DataTypeEnum.adBigInt;
                case TypeCode.Single: return DataTypeEnum.adSingle;
                case TypeCode.Double: return DataTypeEnum.adDouble;
                case TypeCode.Decimal: return DataTypeEnum.adDecimal;
                case TypeCode.DateTime: return DataTypeEnum.adDate;
                case TypeCode.String: return DataTypeEnum.adVarWChar;
            }
            if (type == typeof(Guid)) return DataTypeEnum.adGUID;
            if (type == typeof(byte[])) return DataTypeEnum.adVarBinary;
            return DataTypeEnum.adVariant;
        }
    }
}
