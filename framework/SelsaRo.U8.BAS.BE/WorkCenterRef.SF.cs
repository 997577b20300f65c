using System;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The work centres by id too, as the shop-floor documents name them.</summary>
    public partial class WorkCenterRef
    {
        public WorkCenterRefItem this[int wcId]
        {
            get { return (WorkCenterRefItem)_GetItem(wcId); }
        }
    }

    /// <summary>A work centre: the columns of sfc_workcenter.</summary>
    public partial class WorkCenterRefItem
    {
        public string WcCode
        {
            get { return RefRows.Text(DataRow, "WcCode"); }
        }

        public string Description
        {
            get { return RefRows.Text(DataRow, "Description"); }
        }

        public string DeptCode
        {
            get { return RefRows.Text(DataRow, "DeptCode"); }
        }
    }
}
