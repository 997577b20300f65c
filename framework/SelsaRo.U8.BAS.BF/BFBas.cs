/*
 * Answers one account flag query through a fresh BOBas and builds the service return by hand
 * instead of using _Return.
 */
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>The account settings facade (BASExecutor's BFBas calls).</summary>
    public partial class BFBas : BFBasObject
    {
        public IServiceReturn IsHYStart(IQueryParameterBase param)
        {
            // Unwrapping comes first. The flag is read without any parameter entry, and the return
            // is then wrapped with the same parameter.
            _UnWrapObject(param);
            BOBas bo = new BOBas();
            UserContextHelper.TransUserContext(this, bo);
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = bo.IsHYStart();
            return _WrapObject(param, serviceReturn);
        }
    }
}
