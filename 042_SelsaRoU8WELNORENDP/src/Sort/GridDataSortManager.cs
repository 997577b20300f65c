/*
 * Sorts the rows of a grid archive. Scratch row j holds the key for stored row j and one value per
 * sort key. Each value is read from SortDataTableObject when that table is set and has the column,
 * and otherwise from the archive's grid property. Missing values become the smallest value of
 * their type or an empty string, so they come first in ascending order.
 */
using System;
using System.Data;

using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    public class GridDataSortManager : BaseDataSortManager, IGridDataSorterOfDPManager
    {
        private DataTable __dataTable = null;

        public GridDataSortManager(DPArchive dpInstance)
            :base(dpInstance, EnumDPType.Grid, EnumDPSortBaseType.Increment)
        {
        }

        protected override int _AppendSortData(System.Data.DataTable sortTable, SortDataMaper oldSortDataMaper)
        {
            // The old mapping is not used; rows are read in stored order.
            return __RefDataTableRows(sortTable, _DPInstance as IBizArchive);
        }

        private int __RefDataTableRows(DataTable sortTable, IBizArchive bizArch)
        {
            for (int j = 0; j < bizArch.DataCount; j++)
            {
                DataRow row = sortTable.NewRow();
                // The key comes from the new map, created on demand for row j.
                row[SortConstDef.DCol_SortedKeyValue] = this.__sortMap.GetSortedKeyValueByDataRowNo(j);
                object fieldValue;
                foreach (SortInfoObject sortInfoObj in _SortKeyColl)
                {
                    fieldValue = __GetSortFieldData(j, sortInfoObj.SortKey);
                    // Type names are compared with exact case, as in the bill sorter.
                    switch (sortInfoObj.ValueType)
                    {
                        case "Decimal":
                            if (fieldValue == null)
                            {
                                // decimal.MinValue stands in for a missing number so that the cell
                                // is never DBNull.
                                row[sortInfoObj.SortKey] = decimal.MinValue;
                                break;
                            }
                            row[sortInfoObj.SortKey] = DataConvertor.ToDecimal(fieldValue); break;
                        case "Int":
                            if (fieldValue == null)
                            {
                                row[sortInfoObj.SortKey] = int.MinValue;
                                break;
                            }
                            row[sortInfoObj.SortKey] = DataConvertor.ToInt32(fieldValue);
                            break;
                        case "DateTime":
                            if (fieldValue == null)
                            {
                                row[sortInfoObj.SortKey] = DateTime.MinValue;
                                break;
                            }
                            row[sortInfoObj.SortKey] = DataConvertor.ToDateTime(fieldValue);
                            break;
                        default:
                            if (fieldValue == null)
                            {
                                row[sortInfoObj.SortKey] = string.Empty;
                                break;
                            }
                            row[sortInfoObj.SortKey] = fieldValue;
                            break;
                    }
                    
                    
                }

                sortTable.Rows.Add(row);
            }

            return sortTable.Rows.Count;
        }

        private object __GetSortFieldData(int rowIndex, string fieldName)
        {
            object fieldValue;
            if (__dataTable != null && __dataTable.Columns.Contains(fieldName))
            {
                // The table must have at least DataCount rows, because row j of the table is read
                // for archive row j.
                fieldValue = __dataTable.Rows[rowIndex][fieldName];

                if (fieldValue == DBNull.Value)
                {
                    fieldValue = null;
                }
            }
            else
            {
                fieldValue = (_DPInstance as IBizArchive).GetGridProperty(rowIndex, fieldName);
                // An empty string is treated as missing, the same as DBNull from the table.
                if (fieldValue != null && fieldValue.ToString().Length == 0)
                {
                    fieldValue = null;
                }
            }

            return fieldValue;
        }

        /// <summary>
        /// Set this before DataSort for its columns to be used in place of the archive's grid
        /// properties.
        /// </summary>
        public DataTable SortDataTableObject
        {
            get
            {
                return __dataTable;
            }
            set
            {
                this.__dataTable = value;
            }
        }
    }
}
