// ForecastDs: the demand classification code of a forecast line, which the forecast entity reads
// and the designer part does not declare as a row property.
using System;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    public partial class ForecastDs
    {
        public partial class ForecastDetailRow
        {
            public string DemandCode
            {
                get { return IsNull("DemandCode") ? null : (string)this["DemandCode"]; }
                set { this["DemandCode"] = value; }
            }

            public bool IsDemandCodeNull()
            {
                return IsNull("DemandCode");
            }
        }
    }
}
