using System;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.FilterStructs.BOM
{
    /// <summary>
    /// The component lines of the selected BOMs a batch deletes or replaces: those of the part
    /// (PartID) at the line number (SortSeq, 0 any) and operation (OpSeq, empty any) whose dates
    /// fall in the range (DateRange) around the date (EffDate).
    /// </summary>
    [Serializable]
    public abstract class absComponentFilter
    {
        public int SortSeq;
        public string OpSeq = string.Empty;
        public int PartID;
        public EnumDateSelectRange DateRange = EnumDateSelectRange.today;
        public DateTime EffDate = DateTime.MinValue;

        /// <summary>The part of the lines; null when none is chosen.</summary>
        public PartRefItem Part
        {
            get { return PartID == 0 ? null : PartRef.Instance[PartID]; }
        }
    }

    /// <summary>The component lines to remove from the selected BOMs.</summary>
    [Serializable]
    public class ComponentDeleteFilter : absComponentFilter
    {
    }

    /// <summary>The component lines whose part the selected BOMs replace by another (ReplacePartID).</summary>
    [Serializable]
    public class ComponentReplaceFilter : absComponentFilter
    {
        public int ReplacePartID;

        /// <summary>The part that replaces; null when none is chosen.</summary>
        public PartRefItem ReplacePart
        {
            get { return ReplacePartID == 0 ? null : PartRef.Instance[ReplacePartID]; }
        }

        /// <summary>Chooses the replacing part by inventory code and free items; an empty code clears it.</summary>
        public void SetReplacePartId(string invCode, string[] freeItem)
        {
            if (invCode == null || invCode.Length == 0)
            {
                ReplacePartID = 0;
                return;
            }
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.PartCheck(invCode, freeItem);
            ReplacePartID = PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId;
        }
    }
}
