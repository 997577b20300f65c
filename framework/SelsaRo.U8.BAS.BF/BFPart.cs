using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>The part facade: the part of an inventory code and its free items ("InvCode", "Free").</summary>
    public class BFPart : BFObject
    {
        public IServiceReturn GetIdByInvFree(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            BOPart bo = new BOPart();
            UserContextHelper.TransUserContext(this, bo);
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = bo.GetIdByInvFree((string)param["InvCode"], (string[])param["Free"]);
            return _WrapObject(param, serviceReturn);
        }
    }
}
