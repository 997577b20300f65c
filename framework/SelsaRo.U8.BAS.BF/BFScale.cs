/*
 * Scale lookups on a facade derived directly from BFObject, which lacks the _NewBO of BFBasObject.
 * __NewBO makes the BOScale and passes the user context. Each method unwraps the parameter, stores
 * the answer in a new ServiceReturn and wraps it with the same parameter.
 */
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>The scale facade: the decimals of quantities, auxiliary quantities and rates; "Code" names the kind.</summary>
    public class BFScale : BFObject
    {
        private BOScale __NewBO()
        {
            BOScale bo = new BOScale();
            UserContextHelper.TransUserContext(this, bo);
            return bo;
        }

        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = __NewBO().LoadByCode((string)param["Code"]);
            return _WrapObject(param, serviceReturn);
        }

        public IServiceReturn GetScale(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn serviceReturn = new ServiceReturn();
            // GetScale and GetAuxScale read no key, yet they still unwrap and wrap the parameter
            // like LoadByCode.
            serviceReturn.Datas.DataObject = __NewBO().GetScale();
            return _WrapObject(param, serviceReturn);
        }

        public IServiceReturn GetAuxScale(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = __NewBO().GetAuxScale();
            return _WrapObject(param, serviceReturn);
        }
    }
}
