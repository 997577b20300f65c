using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The account settings the manufacturing documents read.</summary>
    public partial class BOBas : BusinessObject
    {
        public bool IsHYStart()
        {
            return _DAC<DACBas>().IsHYStart();
        }
    }
}
