// DataSets of this namespace that other parts name and 003 does not ship: plainest form, typed
// tables are added where a job reads them.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.SF
{
    [Serializable]
    public partial class CommonPRoutingDs : DataSet
    {
    }

    [Serializable]
    public partial class OpTransformDs : DataSet
    {
    }

    [Serializable]
    public partial class WorkCenterDs : DataSet
    {
    }

    [Serializable]
    public partial class WorkShiftDs : DataSet
    {
    }

}
