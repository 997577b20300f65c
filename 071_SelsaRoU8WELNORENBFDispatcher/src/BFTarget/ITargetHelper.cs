/*
 * Declares the three lookups a target helper provides for a client action: the object to call, the
 * method name to invoke, and the parameters reworked for that call.
 */
using SelsaRo.U8.Framework.Common;

namespace SelsaRo.U8.WELNOREN.BFDispatcher.BFTarget
{
    public interface ITargetHelper
    {
        object GetTargetInstance(IClientActionBase aAction);
        string GetInvokeMethodName(IClientActionBase aAction);
        IParameterBase ProcessInvokeParameters(IParameterBase aPara, IClientActionBase aAction);
    }
}
