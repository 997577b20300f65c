using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Hands the call context of a business layer object on to the object it calls (BF to BO, BO to DAC).</summary>
    public sealed class UserContextHelper
    {
        private UserContextHelper() { }

        public static void TransUserContext(IContextContainer from, IContextContainer to)
        {
            to.context = from.context;
        }
    }
}
