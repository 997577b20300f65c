using System;

namespace SelsaRo.U8.WELNOREN.FilterStructs.BOM
{
    /// <summary>The selection of BOMs a batch BOM process works on.</summary>
    [Serializable]
    public partial class BatchBomFilter
    {
    }
}
