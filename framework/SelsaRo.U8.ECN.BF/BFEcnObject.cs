using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.ECN.BF
{
    /// <summary>What the ECN facades share: a business object with the call's context.</summary>
    public abstract class BFEcnObject : BFObject
    {
        protected T _BO<T>() where T : BusinessObject, new()
        {
            T bo = new T();
            UserContextHelper.TransUserContext(this, bo);
            return bo;
        }
    }
}
