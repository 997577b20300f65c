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

    /// <summary>Plan projects (mps_planproject); the columns the code reads so far.</summary>
    [Serializable]
    public partial class PlanProjectDs : DataSet
    {
        private PlanProjectDataTable __planProject;

        public PlanProjectDs()
        {
            __planProject = new PlanProjectDataTable();
            Tables.Add(__planProject);
        }

        protected PlanProjectDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            if (Tables.Count == 0)
            {
                __planProject = new PlanProjectDataTable();
                Tables.Add(__planProject);
                GetSerializationData(info, context);
            }
            else
            {
                __planProject = (PlanProjectDataTable)Tables["PlanProject"];
            }
        }

        public PlanProjectDataTable PlanProject
        {
            get { return __planProject; }
        }

        [Serializable]
        public class PlanProjectDataTable : DataTable
        {
            public PlanProjectDataTable()
                : base("PlanProject")
            {
                Columns.Add("ProjectId", typeof(int));
                Columns.Add("PlanCodeId", typeof(int));
                Columns.Add("ActiveFlag", typeof(bool));
            }

            protected PlanProjectDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public PlanProjectRow this[int index]
            {
                get { return (PlanProjectRow)Rows[index]; }
            }

            public PlanProjectRow NewPlanProjectRow()
            {
                return (PlanProjectRow)NewRow();
            }

            public void AddPlanProjectRow(PlanProjectRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(PlanProjectRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PlanProjectRow(builder);
            }
        }

        public class PlanProjectRow : DataRow
        {
            internal PlanProjectRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int ProjectId
            {
                get { return (int)this["ProjectId"]; }
                set { this["ProjectId"] = value; }
            }

            public int PlanCodeId
            {
                get { return (int)this["PlanCodeId"]; }
                set { this["PlanCodeId"] = value; }
            }

            public bool ActiveFlag
            {
                get { return (bool)this["ActiveFlag"]; }
                set { this["ActiveFlag"] = value; }
            }
        }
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
