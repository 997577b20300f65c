using System;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>What the BOM entities ask of an inventory's attributes.</summary>
    public partial class PartAttribute
    {
        /// <summary>A phantom part: one the inventory supplies as a phantom (its WIPType).</summary>
        public bool IsVirtual
        {
            get { return __row.Table.Columns.Contains("WIPType") && !__row.IsNull("WIPType") && Convert.ToInt32(__row["WIPType"]) == (int)EnumWIPType.Virtual; }
        }

        /// <summary>Whether the part's cost accumulates into its parent's (the inventory's bInTotalCost, read as IsAcuCost).</summary>
        public bool BInTotalCost
        {
            get { return __Flag("IsAcuCost"); }
        }
    }
}
