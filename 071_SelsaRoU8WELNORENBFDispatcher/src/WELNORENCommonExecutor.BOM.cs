using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    public partial class WELNORENCommonExecutor
    {
        /// <summary>Has the server wait the given seconds (a check that a call can outlast its timeout); what the server says when done.</summary>
        public static string BFSystem_TestThreadSleeps(int seconds, IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase();
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("Seconds", seconds);
            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return (string)aReturn.Datas.DataObject;
        }
    }
}
