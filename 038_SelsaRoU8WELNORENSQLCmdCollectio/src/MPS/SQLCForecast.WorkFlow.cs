using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
    /// <summary>The workflow state of a forecast (the audit plug-in of MP21).</summary>
    public partial class SQLCForecast
    {
        /// <summary>The forecast's verify state; with an active flag, its lines' and their period lines' flag too.</summary>
        protected SqlCommand _newUpdateWorkFlowState()
        {
            SqlCommand cmd = new SqlCommand(
                "update mps_forecast set iVerifyState = @VerifyState, UpdCount = UpdCount + 1 where ForecastId = @ForecastId; " +
                "if @ActiveFlag is not null begin " +
                " update mps_forecastdetail set ActiveFlag = @ActiveFlag where ForecastId = @ForecastId; " +
                " update mps_forecastdata set ActiveFlag = @ActiveFlag where ForecastId = @ForecastId " +
                "end");
            cmd.Parameters.Add(new SqlParameter("@ForecastId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@VerifyState", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@ActiveFlag", SqlDbType.Bit));
            return cmd;
        }
    }
}
