using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The plan codes and ATP rules as the reference caches read them (SQLC870), and the lead time accumulation of the items.</summary>
    public partial class DACBas870 : DACBasObject
    {
        public DACBas870()
            : base("SQLC870")
        {
        }

        public int LoadPlanCodeRefByCode(DataSet ds, string code)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@PlanCode", code);
            return _Fill(ds, "PlanCode", "BAS", "SQLC870", "RetrievePlanCodeByCode", EnumSqlFunctionType.Select, parameters);
        }

        public int LoadPlanCodeRefById(DataSet ds, int id)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@PlanCodeId", id);
            return _Fill(ds, "PlanCode", "BAS", "SQLC870", "PlanCode", EnumSqlFunctionType.SelectById, parameters);
        }
    }

    public partial class DACBasProcess
    {
        /// <summary>Accumulates the lead times of the items down their BOMs (a stored procedure of the plan).</summary>
        public void AccuLeadTimeProcess()
        {
            _ExecuteNonQuery("BAS", "SQLCBasProcess", "AccuLeadTimeProcess", EnumSqlFunctionType.StoredProcedure);
        }
    }
}
