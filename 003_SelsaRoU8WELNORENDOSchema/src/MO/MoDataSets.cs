// DataSets of this namespace that other parts name and 003 does not ship: plainest form, typed
// tables are added where a job reads them.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO
{
    [Serializable]
    public partial class MoTypeDs : DataSet
    {
    }

    [Serializable]
    public partial class MOQcRejectGenDataDs : DataSet
    {
    }

    [Serializable]
    public partial class MOrderAllocatesDs : DataSet
    {
    }

    [Serializable]
    public partial class MOrderAllocateSubsDs : DataSet
    {
    }

    [Serializable]
    public partial class MOProcessCLSData : DataSet
    {
    }

    [Serializable]
    public partial class MOGenBaseDataDs : DataSet
    {
    }

    [Serializable]
    public partial class MO03005MoRoutingsDs : DataSet
    {
    }

    [Serializable]
    public partial class MO03005ListDs : DataSet
    {
    }

}
