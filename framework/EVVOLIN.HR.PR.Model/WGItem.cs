using System;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>An item of the work-group wage assignment.</summary>
    [Serializable]
    public class WGItem : PRField
    {
        /// <summary>the rounding of the item's amounts</summary>
        public string Precision = "1";
    }
}
