// DataSets of this namespace that other parts name and 003 does not ship: plainest form, typed
// tables are added where a job reads them.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.ECN
{
    [Serializable]
    public partial class EcnApplyDs : DataSet
    {
    }

    [Serializable]
    public partial class EcnApplyProcessDs : DataSet
    {
    }

    [Serializable]
    public partial class EcnReasonDs : DataSet
    {
    }

}
