using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ContextSrv;

namespace SelsaRo.U8.WELNOREN.BF
{
    /// <summary>
    /// Where a client's business facade call enters the server. WELNORENInvoke takes the action
    /// named in the parameter "InvokeInfo" ("SelsaRo.U8.MO.BF.BFMom.GetMoIdByCode": assembly of the
    /// first four parts, class of all but the last, method the last), creates the facade, hands it
    /// the caller's context and runs the method with the parameters, as the server: the caller's
    /// context is the call context's user context while it runs.
    /// </summary>
    public class BFEntrance : IContextContainer
    {
        private Context __context;

        public Context context
        {
            get { return __context; }
            set { __context = value; }
        }

        public IServiceReturn WELNORENInvoke(IParameterBase para)
        {
            Dictionary<string, string> info = (Dictionary<string, string>)para["InvokeInfo"];
            string[] parts = info["ActionName"].Split('.');
            if (parts.Length < 6)
            {
                throw new ApplicationException("Invoke Failure , Action Name [ " + info["ActionName"] + " ] is Invalid !");
            }
            string assemblyName = string.Join(".", parts, 0, 4);
            string className = string.Join(".", parts, 0, parts.Length - 1);
            string methodName = parts[parts.Length - 1];

            object previous = CallContext.LogicalGetData(UserContextGetter.SlotName);
            CallContext.LogicalSetData(UserContextGetter.SlotName, __context);
            try
            {
                IContextContainer facade = (IContextContainer)ClassFactory.Instance.Create(assemblyName, className);
                facade.context = __context;
                MethodInfo method = facade.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public);
                if (method == null)
                {
                    throw new ApplicationException("Invoke Failure , Method [ " + methodName + " ] can not be found !");
                }
                try
                {
                    return (IServiceReturn)method.Invoke(facade, new object[] { para });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            finally
            {
                CallContext.LogicalSetData(UserContextGetter.SlotName, previous);
            }
        }
    }
}
