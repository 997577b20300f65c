/*
 * Declares no members; its parameterless constructor does nothing.
 */
namespace SELSARO.U8.Budget.Common.Data
{
    public class ForeignCurrencyData
    {
        public ForeignCurrencyData()
        {
        }
    }
}
