// DataSets of this namespace that other parts name and 003 does not ship: plainest form, typed
// tables are added where a job reads them.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    [Serializable]
    public partial class ATPRuleDs : DataSet
    {
    }

    [Serializable]
    public partial class ForecastVsDs : DataSet
    {
    }

    [Serializable]
    public partial class MpsParameterDs : DataSet
    {
    }

    [Serializable]
    public partial class PlanCodeDs : DataSet
    {
    }

    [Serializable]
    public partial class PlanProjectDs : DataSet
    {
    }

    [Serializable]
    public partial class ScheduleDs : DataSet
    {
    }

    [Serializable]
    public partial class TimeBucketDs : DataSet
    {
    }

    [Serializable]
    public partial class TimeFenceDs : DataSet
    {
    }

}
