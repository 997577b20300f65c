/*
 * Holds the shared helpers that build a client action for the CRP business layer, plus the
 * parameter and project load, save and lookup wrappers. Each helper takes the name of the method
 * that called it from the stack trace and pairs it with the fixed target "SelsaRo.U8.CRP.BF" and a
 * transaction option. Every wrapper therefore sends its own method name as the action. Loads and
 * id lookups use the parameterless helper with NotSupported, while saves pass RequiresNew and hand
 * the dataset over as the persist parameter's DataObject.
 */
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.DOSchema.CRP;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    public partial class CRPExecutor : ExecutorObject
    {

        /// <summary>
        /// 构造方法
        /// </summary>
        public CRPExecutor() { }


        /// <summary>
        /// Must be called directly from the wrapper method. Any extra method in between would have
        /// its own name sent as the action instead.
        /// </summary>
        private static IClientActionBase __ConstructClientActionBase()
        {
            // Skipping one frame drops this helper's own frame, so frame 0 is the wrapper that
            // called it. The false argument leaves out file and line information, which the helper
            // does not use.
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, false);
            System.Diagnostics.StackFrame sf = st.GetFrame(0);
            // For example, a call from BFCrpProject_LoadByType yields the action name
            // "BFCrpProject_LoadByType" with option NotSupported.
            return ExecutorObject._ConstructClientActionBase("SelsaRo.U8.CRP.BF", sf.GetMethod().Name, EnterpriseServiceOption.NotSupported);
        }
        /// <summary>
        /// The stack walk is repeated here. Calling the other overload instead would add a frame
        /// and make the action name "__ConstructClientActionBase".
        /// </summary>
        private static IClientActionBase __ConstructClientActionBase(EnterpriseServiceOption transType)
        {
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, false);
            System.Diagnostics.StackFrame sf = st.GetFrame(0);
            return ExecutorObject._ConstructClientActionBase("SelsaRo.U8.CRP.BF", sf.GetMethod().Name, transType);
        }


        #region BFCrpParameter_LoadByType
        /// <summary>
        /// 调用业务逻辑层的BFCrpParameter_LoadByType方法
        /// </summary>
        /// <param name="caller">调用者上下文</param>
        /// <returns></returns>
        public static CrpParamterDs BFCrpParameter_LoadByType(EnumPType pType, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            // The enum value is stored as is under "PType", with no range check on this side.
            _queryParameterBase.Add("PType", pType);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            // This is a reference cast, so a null reply comes back as null rather than throwing.
            return (CrpParamterDs)redt.Datas.DataObject;
        }
        #endregion

        #region BFCrpParameter_Save
        /// <summary>
        /// 调用业务逻辑层的BFCrpParameter_Save方法
        /// </summary>
        /// <param name="caller">调用者上下文</param>
        /// <returns></returns>
        public static SelsaRo.U8.WELNOREN.DOSchema.CRP.CrpParamterDs[] BFCrpParameter_Save(
                                                                SelsaRo.U8.WELNOREN.DOSchema.CRP.CrpParamterDs[] ds,
                                                                     IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase _persistParameterBase = new PersistParameterBase();
            // The whole array is the DataObject and no named entries are added, so the receiving
            // action gets only the array.
            _persistParameterBase.DataObject = ds;
            //操作方式
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _persistParameterBase, caller);
            // A reply that is not a CrpParamterDs array, such as a single dataset, throws
            // InvalidCastException.
            return (CrpParamterDs[])redt.Datas.DataObject;
        }
        #endregion

        #region BFCrpProject_LoadByType
        /// <summary>
        /// Mirrors BFCrpParameter_LoadByType with the same "PType" key; only the method name, and
        /// so the action, differs.
        /// </summary>
        public static CrpPlanProjectDs BFCrpProject_LoadByType(EnumPType pType, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("PType", pType);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (CrpPlanProjectDs)redt.Datas.DataObject;
        }
        #endregion

        #region BFCrpProject_Save
        public static SelsaRo.U8.WELNOREN.DOSchema.CRP.CrpPlanProjectDs BFCrpProject_Save(
                                                                SelsaRo.U8.WELNOREN.DOSchema.CRP.CrpPlanProjectDs ds,
                                                                     IContextContainer caller)
        {
            // Saves a single dataset rather than an array, under RequiresNew like the parameter
            // save.
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase _persistParameterBase = new PersistParameterBase();
            _persistParameterBase.DataObject = ds;
            //操作方式
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _persistParameterBase, caller);
            return (CrpPlanProjectDs)redt.Datas.DataObject;
        }
        #endregion

        #region BFCrpProject_GetProjectIdByPlanCodeId
        public static int BFCrpProject_GetProjectIdByPlanCodeId(int PlanCodeId, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("PlanCodeId", PlanCodeId);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            // The (int) unboxing throws if the reply is null or is boxed as another numeric type
            // such as long or decimal.
            return (int)redt.Datas.DataObject;
        }
        #endregion

        #region BFCrpProject_GetPlanCodeIdByProjectId
        /// <summary>
        /// The reverse of the lookup above, keyed "ProjectId"; the same unboxing rules apply to its
        /// result.
        /// </summary>
        public static int BFCrpProject_GetPlanCodeIdByProjectId(int ProjectId, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("ProjectId", ProjectId);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (int)redt.Datas.DataObject;
        }
        #endregion
    }
}
