/*
 * Reads the fields of one ATP rule row as loaded by ATPRuleRef, giving a default value in place of
 * DBNull for each field.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>An ATP rule: from which date supply counts as unlimited.</summary>
    [Serializable]
    public partial class ATPRuleRefItem : BusinessRowItem
    {
        public ATPRuleRefItem(DataRow data)
            : base("ATPRuleRefItem", data)
        {
        }

        public int ATPId
        {
            // A null id reads as 0; a null code or description reads as null.
            get { return DataRow.IsNull("ATPId") ? 0 : Convert.ToInt32(DataRow["ATPId"]); }
        }

        public string ATPCode
        {
            get { return DataRow.IsNull("ATPCode") ? null : (string)DataRow["ATPCode"]; }
        }

        public string Description
        {
            get { return DataRow.IsNull("Description") ? null : (string)DataRow["Description"]; }
        }

        public DateTime InfiniteSupplyDate
        {
            // A rule stored without this date gives DateTime.MinValue.
            get { return DataRow.IsNull("InfiniteSupplyDate") ? DateTime.MinValue : Convert.ToDateTime(DataRow["InfiniteSupplyDate"]); }
        }
    }
}
