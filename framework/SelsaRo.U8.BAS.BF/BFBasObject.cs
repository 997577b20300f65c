using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>What the BAS facades share: a business object for the call (its parameters unwrapped first).</summary>
    public abstract class BFBasObject : BFObject
    {
        protected T _NewBO<T>(IParameterBase param) where T : BusinessObject, new()
        {
            _UnWrapObject(param);
            T bo = new T();
            UserContextHelper.TransUserContext(this, bo);
            return bo;
        }
    }
}
