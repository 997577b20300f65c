/*
 * A read-only wrapper over one BOM row that serves its id, type, version, identification and
 * parent scrap. Each property reads its column and gives 0, null or DateTime.MinValue when the
 * value is DBNull.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>A BOM: its type, version or identification, and the parent's scrap.</summary>
    [Serializable]
    public partial class BomRefItem : BusinessRowItem
    {
        /// <summary>
        /// The base gets the name "BomRefItem" and the row. Every property reads from this row.
        /// </summary>
        public BomRefItem(DataRow data)
            : base("BomRefItem", data)
        {
        }

        public int BomId
        {
            // Convert.ToInt32 takes any numeric column type, so a decimal 2.5 becomes 2. A DBNull
            // gives 0, which looks the same as a stored zero.
            get { return DataRow.IsNull("BomId") ? 0 : Convert.ToInt32(DataRow["BomId"]); }
        }

        public int BomType
        {
            get { return DataRow.IsNull("BomType") ? 0 : Convert.ToInt32(DataRow["BomType"]); }
        }

        public int Version
        {
            get { return DataRow.IsNull("Version") ? 0 : Convert.ToInt32(DataRow["Version"]); }
        }

        public string VersionDesc
        {
            // This is a direct cast, so the column must hold a string or DBNull.
            get { return DataRow.IsNull("VersionDesc") ? null : (string)DataRow["VersionDesc"]; }
        }

        public DateTime VersionEffDate
        {
            // DateTime.MinValue means the row has no effective date, so callers must test for it
            // before comparing dates.
            get { return DataRow.IsNull("VersionEffDate") ? DateTime.MinValue : Convert.ToDateTime(DataRow["VersionEffDate"]); }
        }

        public string IdentCode
        {
            get { return DataRow.IsNull("IdentCode") ? null : (string)DataRow["IdentCode"]; }
        }

        public string IdentDesc
        {
            get { return DataRow.IsNull("IdentDesc") ? null : (string)DataRow["IdentDesc"]; }
        }

        public decimal ParentScrap
        {
            // A null scrap reads as 0, which is the same as no scrap.
            get { return DataRow.IsNull("ParentScrap") ? 0 : Convert.ToDecimal(DataRow["ParentScrap"]); }
        }
    }
}
