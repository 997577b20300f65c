using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>
    /// The units of a document line: the unit group of its item (GroupCode, not stored on the
    /// line), and the line's auxiliary unit (column AuxUnitCode) and its conversion rate (column
    /// ChangeRate).
    /// </summary>
    [Serializable]
    public class MainAuxUnitInfo : BusinessItem
    {
        private string __groupCode;

        public MainAuxUnitInfo(DataRow data, string[] cols)
            : base("MainAuxUnitInfo")
        {
            _Init(data);
        }

        public string GroupCode
        {
            get { return __groupCode; }
            set { __groupCode = value; }
        }

        public string AuxUnitCode
        {
            get { return (string)_GetPropertyValue("AuxUnitCode"); }
            set { _SetProperty("AuxUnitCode", value); }
        }

        /// <summary>The auxiliary unit; null when the line has none.</summary>
        public MetricUnitRefItem AuxUnit
        {
            get { return AuxUnitCode == null ? null : MetricUnitRef.Instance[AuxUnitCode]; }
        }

        public decimal ChangeRate
        {
            get { return IsPropertyNull("ChangeRate") ? 0 : Convert.ToDecimal(_GetPropertyValue("ChangeRate")); }
            set { _SetProperty("ChangeRate", value); }
        }
    }
}
