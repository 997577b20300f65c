using System;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.MPS.DAC
{
    /// <summary>The workflow state of a forecast, as its audit plug-in records it.</summary>
    public partial class DACForecast
    {
        /// <summary>Writes the forecast's verify state and, when activeFlag is given, the active flag of all its lines.</summary>
        public void UpdateWorkFlowState(int forecastId, int verifyState, bool? activeFlag)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@ForecastId", forecastId);
            param.Add("@VerifyState", verifyState);
            param.Add("@ActiveFlag", activeFlag);
            this._ExecuteNonQuery("MPS", "SQLCForecast", "UpdateWorkFlowState", param);
        }
    }
}
