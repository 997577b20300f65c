using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The parts on the server.</summary>
    public class BOPart : BusinessObject
    {
        /// <summary>The part of the inventory code and free items; 0 when there is none.</summary>
        public int GetIdByInvFree(string invCode, string[] frees)
        {
            DACPart dac = new DACPart();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetIdByInvFree(invCode, frees);
        }
    }
}
