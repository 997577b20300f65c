/*
 * Builds client-action descriptors and hands their execution to BFDExecutor. The service name
 * comes from an assembly name, a method name split on underscores, and a transaction option. The
 * two helpers are protected and static, so derived classes build an action first, then pass it
 * with parameters and the caller context to Execute.
 */
using System;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using System.Security.Principal;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Log;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.ObjectWrap;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.LoginContext;
namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    public class ExecutorObject
    {
        /// <summary>
        /// Example: assemblyName "A", methodName "X_Y" and Required give "A.X_R.Y". A null
        /// methodName throws at the Split call.
        /// </summary>
        protected static IClientActionBase _ConstructClientActionBase(
            string assemblyName, string methodName, EnterpriseServiceOption transType)
        {
            IClientActionBase _ret = null;
            string clientServiceName = null;
            string lastDimention = null;
            string[] methodParts;
            clientServiceName = assemblyName;
            // An empty methodName yields one empty part, so Required gives "A._R".
            methodParts = methodName.Split("_".ToCharArray());
            for (int i = 0; i < methodParts.Length; i++)
            {
                // Only the first segment carries the transaction suffix; any other option value
                // adds the segment with no suffix.
                if (i == 0)
                {
                  
                        switch (transType)
                        {
                            case EnterpriseServiceOption.Disabled:
                                clientServiceName = clientServiceName + "." + methodParts[i] + "_D";
                                break;
                            case EnterpriseServiceOption.NotSupported:
                                clientServiceName = clientServiceName + "." + methodParts[i] + "_N";
                                break;
                            case EnterpriseServiceOption.Required:
                                clientServiceName = clientServiceName + "." + methodParts[i] + "_R";
                                break;
                            case EnterpriseServiceOption.RequiredNew:
                                clientServiceName = clientServiceName + "." + methodParts[i] + "_RN";
                                break;
                            default:
                                clientServiceName = clientServiceName + "." + methodParts[i];
                                break;
                        }
                    
                }
                else
                {
                    // Later segments are appended unchanged, in their original order, each after a
                    // dot.
                    clientServiceName = clientServiceName + "." + methodParts[i];
                }
            }
            // lastDimention is never assigned, so the second constructor argument is always null
            // here.
            _ret = new ClientActionBase(clientServiceName, lastDimention);
            return _ret;
        }

        /// <summary>Runs the action through the dispatcher (BASExecutor's calls).</summary>
        protected static IServiceReturn Execute(IClientActionBase action, IParameterBase para, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            return BFDExecutor.Execute(action, para, caller);
        }
    }
}
