/*
 * Finds units by code. The indexer passes the code to _GetItem, and the _LoadItem override loads
 * the unit through the BAS facade and wraps the first row of the data set as a MetricUnitRefItem.
 * That item reads code, name, group and rate from the row, and a null column gives null or 0.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>Units by code, with their group and rate to the group's main unit.</summary>
    public partial class MetricUnitRef
    {
        public bool IsValidRefItem(MetricUnitRefItem item)
        {
            // Valid means only that an item came back; none of its fields is checked.
            return item != null;
        }

        public MetricUnitRefItem this[string unitCode]
        {
            get { return (MetricUnitRefItem)_GetItem(unitCode); }
        }

        protected override object _LoadItem(object key)
        {
            DataSet ds = BASExecutor.BFMetricUnit_LoadMetricUnit((string)key, this);
            // No data set, no table or no row gives null instead of an item.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new MetricUnitRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class MetricUnitRefItem
    {
        public string UnitCode
        {
            get { return DataRow.IsNull("UnitCode") ? null : (string)DataRow["UnitCode"]; }
        }

        public string UnitName
        {
            get { return DataRow.IsNull("UnitName") ? null : (string)DataRow["UnitName"]; }
        }

        public string GroupCode
        {
            get { return DataRow.IsNull("GroupCode") ? null : (string)DataRow["GroupCode"]; }
        }

        public decimal ChangeRate
        {
            get { return DataRow.IsNull("ChangeRate") ? 0 : Convert.ToDecimal(DataRow["ChangeRate"]); }
        }
    }
}
