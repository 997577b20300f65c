/*
 * Sorts the detail rows of a bill. For each displayed position it finds the stored row through the
 * previous map, reads that row's detail properties as strings, converts those whose type is named
 * Decimal, Int or DateTime, and adds one scratch row per detail. It runs in Increment mode, so
 * rows are fed in the order left by the last sort.
 */
using System;
using System.Data;

using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    public class BillDataSortManager : BaseDataSortManager
    {
        public BillDataSortManager(DPObject dpInstance)
            :base(dpInstance, EnumDPType.Bill, EnumDPSortBaseType.Increment)
        {
        }

        /// <summary>
        /// Must fill sortTable with rows whose SortedKeyValue comes from the new map in __sortMap,
        /// because ReBuildSortResult resolves every key against that map.
        /// </summary>
        protected override int _AppendSortData(System.Data.DataTable sortTable, SortDataMaper oldSortDataMaper)
        {
            return __RefDataTableRows(sortTable, _DPInstance as IBill, oldSortDataMaper);
        }

        private int __RefDataTableRows(DataTable sortTable, IBill bill, SortDataMaper oldSortDataMaper)
        {
            sortTable.Rows.Clear();
            
            for (int j = 0; j < bill.DetailCount; j++)
            {
                // j is a displayed position. On an empty old map, calling this for j = 0, 1, 2 in
                // turn creates rows that send each j to the same stored number.
                int dataRowNo = oldSortDataMaper.GetDataRowNo(j);

                DataRow row = sortTable.NewRow();
                // __sortMap already refers to the new map here, so the key is created in the map
                // that ReBuildSortResult will read.
                row[SortConstDef.DCol_SortedKeyValue] = this.__sortMap.GetSortedKeyValueByDataRowNo(dataRowNo);
                string fieldValue;
                foreach (SortInfoObject sortInfoObj in _SortKeyColl)
                {
                    fieldValue = bill.GetDetailProperty(dataRowNo, sortInfoObj.SortKey);

                    // Empty values are skipped and the cell stays DBNull.
                    if (fieldValue == null || fieldValue.Length == 0)
                    {
                        continue;
                    }
                    // Type names are compared with exact case, so for example "INT" falls through
                    // to the default branch and the raw string is stored.
                    switch (sortInfoObj.ValueType)
                    {
                        case "Decimal":
                            row[sortInfoObj.SortKey] = DataConvertor.ToDecimal(fieldValue);
                            break;
                        case "Int":
                            row[sortInfoObj.SortKey] = DataConvertor.ToInt32(fieldValue);
                            break;
                        case "DateTime":
                            row[sortInfoObj.SortKey] = DataConvertor.ToDateTime(fieldValue);
                            break;
                        default:
                            row[sortInfoObj.SortKey] = fieldValue;
                            break;
                    }
                }
                sortTable.Rows.Add(row);
            }

            // Accepting the rows here means the DataView sees them as unchanged rows.
            sortTable.AcceptChanges();
            
            return sortTable.Rows.Count;
        }
    }
}
