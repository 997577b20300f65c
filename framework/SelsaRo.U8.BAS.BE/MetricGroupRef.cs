/*
 * Looks up unit groups by code through one shared Instance. The string indexer hands the code to
 * _GetItem, and the _LoadItem override asks the BAS facade for the group's data set and wraps its
 * first row as a MetricGroupRefItem. The item then reads its values straight from that row.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The unit groups by code.</summary>
    public partial class MetricGroupRef : BASReferenceObject
    {
        public static readonly MetricGroupRef Instance = new MetricGroupRef();

        private MetricGroupRef() { }

        public MetricGroupRefItem this[string groupCode]
        {
            get { return (MetricGroupRefItem)_GetItem(groupCode); }
        }

        protected override object _LoadItem(object key)
        {
            DataSet ds = BASExecutor.BFMetricUnit_LoadMetricGroup((string)key, this);
            // A null data set, one with no tables or one with no rows gives null, so an unknown
            // code yields no item instead of an exception.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new MetricGroupRefItem(ds.Tables[0].Rows[0]);
        }
    }

    /// <summary>A unit group: its name and kind (a single unit, a fixed or a floating rate).</summary>
    [Serializable]
    public partial class MetricGroupRefItem : BusinessRowItem
    {
        public MetricGroupRefItem(DataRow data)
            : base("MetricGroupRefItem", data)
        {
        }

        public string GroupName
        {
            get { return DataRow.IsNull("GroupName") ? null : (string)DataRow["GroupName"]; }
        }

        public EnumMetricType GroupType
        {
            // A null GroupType reads as Single; any other stored integer is cast to the enum
            // without a range check.
            get { return DataRow.IsNull("GroupType") ? EnumMetricType.Single : (EnumMetricType)Convert.ToInt32(DataRow["GroupType"]); }
        }
    }
}
