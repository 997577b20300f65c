using System;
using System.Data;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Common
{
    public class ConvertItemData
    {
        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="svalue">The value.</param>
        public static void SetValue(UFDataTable table, int row, string column, object svalue)
        {
            // Throws when the column does not exist, before any row is touched.
            Type ColumnType = table.InnerTable.Columns[column].DataType;

            // Null, empty or whitespace-only input is stored as DBNull.
            if (svalue == null || svalue.ToString().Trim().Length == 0)
            {
                SetValue(table.PrimaryView[row].Row,
                    column,
                    DBNull.Value);
            }
            else
            {
                SetValue(table.PrimaryView[row].Row,
                    column,
                    Convert.ChangeType(svalue, ColumnType));
            }

        }

        /// <summary>Sets a plain row's value, converted to the column's type (blank text is DBNull).</summary>
        public static void SetValue(DataRow row, string column, object svalue)
        {
            row[column] = svalue == null || svalue.ToString().Trim().Length == 0 ? DBNull.Value : Convert.ChangeType(svalue, row.Table.Columns[column].DataType);
        }

        private static void SetValue(UFDataRowView rowView, string column, object value)
        {
            // Writes only on change, so an unchanged value does not mark the row as modified.
            if (!rowView[column].Equals(value))
                rowView[column] = value;
        }
        private static void SetValue(UFDataRow row, string column, object value)
        {
            if (!row[column].Equals(value))
                row[column] = value;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="svalue">The value.</param>
        public static void SetValue(UFDataView table, int row, string column, object svalue)
        {
            // Edit is switched on for the view and is left switched on.
            table.AllowEdit = true;
            Type ColumnType = table.DataTable.InnerTable.Columns[column].DataType;

            if (svalue == null || svalue.ToString().Trim().Length == 0)
            {
                SetValue(table[row],
                    column,
                    DBNull.Value);
            }
            else
            {
                SetValue(table[row],
                    column,
                    Convert.ChangeType(svalue, ColumnType));

            }
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="svalue">The value.</param>
        public static void SetValue(UFDataTable table, UFDataRow row, string column, object svalue)
        {
            Type ColumnType = table.InnerTable.Columns[column].DataType;

            if (svalue == null || svalue.ToString().Trim().Length == 0)
            {
                SetValue(row,
                    column,
                    DBNull.Value);
            }
            else
            {
                SetValue(row,
                    column,
                    Convert.ChangeType(svalue, ColumnType));
            }
        }

        /// <summary>
        /// Sets the value from a FieldInfo Object
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="row">The row.</param>
        /// <param name="field">The field.</param>
        public static void SetValue(UFDataTable table, UFDataRow row, FieldInfo field)
        {
            SetValue(table, row, field.FieldName, field.FieldValue);
        }

        public static void SetValue(UFDataTable table, int row, FieldInfo field)
        {
            SetValue(table, row, field.FieldName, field.FieldValue);
        }

        public static void SetValue(UFDataTable table, FieldInfo field)
        {
            // Header fields (row -1) are written to the first row.
            SetValue(table, ConvertToRowIndex(field.Row), field.FieldName, field.FieldValue);
        }



        private static int ConvertToRowIndex(int row)
        {
            if (row == -1)
            {
                return 0;
            }
            else
            {
                return row;
            }
        }
    }
}
