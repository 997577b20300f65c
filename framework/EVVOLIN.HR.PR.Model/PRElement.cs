using System;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>A value element (取值要素) of the piece-rate records.</summary>
    [Serializable]
    public class PRElement : PRField
    {
        public string ManuFactureFld
        {
            get { return ManufactureFld; }
            set { ManufactureFld = value; }
        }
    }
}
