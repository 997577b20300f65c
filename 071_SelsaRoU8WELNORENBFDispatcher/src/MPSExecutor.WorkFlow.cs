/*
 * Exposes a forecast's workflow steps (audit, unaudit and workflow state update) as static entry
 * points. Each one wraps the workflow's arguments and runs them through BFDExecutor in the
 * caller's context.
 */
using System.Collections;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    /// <summary>The workflow audit of a forecast (MP21), as the workflow plug-in calls it: the audit's arguments go as "Args".</summary>
    public partial class MPSExecutor
    {
        /// <summary>
        /// The Hashtable is passed on whole under the single key "Args". The client action is built
        /// with RequiresNew, and the result of Execute is not used, so nothing is returned to the
        /// caller.
        /// </summary>
        public static void BFForecast_WFAudit(Hashtable args, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.Add("Args", args);
            BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }

        /// <summary>
        /// The body is the same as the audit's. Only the method name differs.
        /// </summary>
        public static void BFForecast_WFUnAudit(Hashtable args, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.Add("Args", args);
            BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }

        /// <summary>
        /// Built the same way as the other two, again with RequiresNew and the "Args" key.
        /// </summary>
        public static void BFForecast_UpdateWorkFlowState(Hashtable args, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.Add("Args", args);
            BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }
    }
}
