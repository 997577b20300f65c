/*
 * Sort manager for relation lists that adds no rows to the scratch table, so DataSort leaves an
 * empty map and later lookups create map rows on demand.
 */
using System.Data;

using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    public class RelationDataSortManager : BaseDataSortManager
    {
        public RelationDataSortManager(DPRelationList dpIstanca)
            :base(dpIstanca, EnumDPType.RelationList, EnumDPSortBaseType.Increment)
        {
        }

        protected override int _AppendSortData(System.Data.DataTable sortTable, SortDataMaper oldSortDataMaper)
        {
            return 0;
        }
    }
}
