/*
 * Reads the account's decimal scales over DACScale: the main and auxiliary scale pass straight
 * through, and LoadByCode returns a data set it creates itself.
 */
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The decimals the account keeps of quantities and rates.</summary>
    public class BOScale : BusinessObject
    {
        private DACScale __NewDAC()
        {
            return _DAC<DACScale>();
        }

        public int GetScale()
        {
            return __NewDAC().GetScale();
        }

        public int GetAuxScale()
        {
            return __NewDAC().GetAuxScale();
        }

        public ScaleDs LoadByCode(string code)
        {
            ScaleDs ds = new ScaleDs();
            // The same new instance is returned, so it holds nothing from an earlier call.
            __NewDAC().RetrieveByCode(ds, code);
            return ds;
        }
    }
}
