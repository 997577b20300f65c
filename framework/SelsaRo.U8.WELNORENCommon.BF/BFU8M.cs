using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNORENCommon.DAC;

namespace SelsaRo.U8.WELNORENCommon.BF
{
    /// <summary>Shared reads of the manufacturing screens.</summary>
    public class BFU8M : BFObject
    {
        /// <summary>Whether the record "CurrentID" of the screen "UIPName" is its first ("IsFirst") and last ("IsLast").</summary>
        public IServiceReturn GetDataNavigateInfo(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            DACU8M dac = new DACU8M();
            UserContextHelper.TransUserContext(this, dac);
            bool isFirst;
            bool isLast;
            dac.GetDataNavigateInfo((string)param["UIPName"], param["CurrentID"], out isFirst, out isLast);
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas["IsFirst"] = isFirst;
            serviceReturn.Datas["IsLast"] = isLast;
            return _WrapObject(param, serviceReturn);
        }
    }
}
