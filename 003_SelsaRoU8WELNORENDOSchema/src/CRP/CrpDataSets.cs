// DataSets of this namespace that other parts name and 003 does not ship: plainest form, typed
// tables are added where a job reads them.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.CRP
{
    [Serializable]
    public partial class CrpParamterDs : DataSet
    {
    }

    [Serializable]
    public partial class CrpPlanProjectDs : DataSet
    {
    }

}
