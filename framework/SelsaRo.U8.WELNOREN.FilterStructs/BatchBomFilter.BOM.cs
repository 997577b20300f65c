using System;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.FilterStructs.BOM
{
    /// <summary>
    /// The BOMs a batch BOM process works on: the BOMs from StartBom to EndBom (parent code,
    /// additional code and free items; version and date of a standard BOM, code of a substitute
    /// one), of the types and in the states chosen, that hold the component (when one is given).
    /// </summary>
    public partial class BatchBomFilter
    {
        public BomRangeItem StartBom = new BomRangeItem();
        public BomRangeItem EndBom = new BomRangeItem();
        public BomStateRange BomStateRange = new BomStateRange();
        public EnumBomTypeSelection BomTypeRange = EnumBomTypeSelection.ALL;
        public ComponentFilterItem Component = new ComponentFilterItem();
    }

    /// <summary>One end of a range of BOMs.</summary>
    [Serializable]
    public class BomRangeItem
    {
        public PartRangeItem Parent = new PartRangeItem();
        public StandardBomRangeInfo StdInfo = new StandardBomRangeInfo();
        public SubstituteBomRangeInfo SubInfo = new SubstituteBomRangeInfo();
    }

    /// <summary>A parent part: inventory code, additional code and its ten free items (InvFreeItems[1] to [10], as the screens number them).</summary>
    [Serializable]
    public class PartRangeItem
    {
        public string InvCode = string.Empty;
        public string InvAddCode = string.Empty;
        public string[] InvFreeItems = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
    }

    /// <summary>The version and the effective date of a standard BOM (0 and no date: open).</summary>
    [Serializable]
    public class StandardBomRangeInfo
    {
        public int VersionID;
        public DateTime StartDate = DateTime.MinValue;
    }

    /// <summary>The identification code of a substitute BOM (empty: open).</summary>
    [Serializable]
    public class SubstituteBomRangeInfo
    {
        public string SubCode = string.Empty;
    }

    /// <summary>The states to take: new (NA), in use (OP), closed (CL).</summary>
    [Serializable]
    public class BomStateRange
    {
        public bool NA = true;
        public bool OP = true;
        public bool CL;
    }

    /// <summary>The component the BOMs must hold: its part, inventory code, additional code and free items 1 to 10 (empty: any).</summary>
    [Serializable]
    public class ComponentFilterItem
    {
        public int PartId;
        public string InvCode = string.Empty;
        public string InvAddCode = string.Empty;
        private readonly string[] __frees = new string[] { "", "", "", "", "", "", "", "", "", "", "" };

        /// <summary>The ten free items.</summary>
        public string[] InvFrees
        {
            get
            {
                string[] frees = new string[10];
                Array.Copy(__frees, 1, frees, 0, 10);
                return frees;
            }
        }

        public string GetInvFree(int index)
        {
            return __frees[index];
        }

        public void SetInvFree(int index, string value)
        {
            __frees[index] = value ?? string.Empty;
        }
    }
}
