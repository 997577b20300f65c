/*
 * Operation and resource lookups, each calling a typed DACBas method with a query name and one
 * @-named value. The file also holds __NewDAC, which these lookups and those of the archives part
 * call.
 */
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The standard operations and resources by id or code.</summary>
    public partial class BOBas
    {
        /// <summary>
        /// Returns _DAC&lt;DACBas&gt;() on each call; the lookups never keep the DAC in a field.
        /// </summary>
        private DACBas __NewDAC()
        {
            return _DAC<DACBas>();
        }

        public StdOpRefDs LoadOperationById(int operationId)
        {
            return __NewDAC().RetrieveOperation("RetrieveOperationById", "@OperationId", operationId);
        }

        public StdOpRefDs LoadOperationByCode(string code)
        {
            return __NewDAC().RetrieveOperation("RetrieveOperationByCode", "@Code", code);
        }

        public ResRefDs LoadResourceById(int resId)
        {
            return __NewDAC().RetrieveResource("RetrieveResourceById", "@ResId", resId);
        }

        public ResRefDs LoadResourceByCode(string code)
        {
            return __NewDAC().RetrieveResource("RetrieveResourceByCode", "@Code", code);
        }
    }
}
