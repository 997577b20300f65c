/*
 * With the trace type NoWip, the demand-trace check is expected to accept the demand sales-order
 * type and refuse the forecast type.
 */
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.WELNOREN.Common;
using Xunit;

namespace MPS.Tests
{
    /// <summary>The demand-trace check of the MPS business entities (117).</summary>
    public class DemandTraceCheckTests
    {
        [Fact]
        public void DemandTraceCheckRunsItsRule()
        {
            Assert.True(Checker.BusinessCheckInventoryRestrainDemandTrace(EnumSoType.DemandType, EnumInventoryTraceType.NoWip));
            Assert.False(Checker.BusinessCheckInventoryRestrainDemandTrace(EnumSoType.ForecastType, EnumInventoryTraceType.NoWip));
        }
    }
}
