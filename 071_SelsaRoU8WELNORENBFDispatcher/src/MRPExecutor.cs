/*
 * Client-side wrappers that send MRP, BRP and SRP planning requests to a business-function
 * dispatcher. Each public static method builds an action object named after itself. It packs its
 * arguments into a query or persist parameter object under fixed string keys. It then passes the
 * action, the parameters and the caller context to BFDExecutor.Execute. Methods with results cast
 * the returned Datas.DataObject to DataSet or bool, and no state is kept between calls.
 */
using System.Collections;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using System.Data;
using System.Diagnostics;
using SelsaRo.U8.WELNOREN.Log;
using SelsaRo.U8.WELNOREN.Common;
using System.Reflection;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    /// <summary>
    /// 物料需求计划
    /// </summary>
    public  class MRPExecutor : BFDispatcher.ExecutorObject
    {
        /// <summary>
        /// 物料需求计划测算
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="mpsFlag">计划类型</param>
        /// <param name="caller">调用者</param>
        public static  void BFMrpProcess_MrpProcess(int projectId, EnumPlanType mpsFlag, IContextContainer caller)
        {
            // The action name comes from this method's own name, read off the stack, so renaming
            // BFMrpProcess_MrpProcess changes which action the dispatcher is asked to run.
            IClientActionBase actionObj = __ConstructClientActionBase();

            //先构造输入数据s
            IQueryParameterBase queryPara = new QueryParameterBase();
                // Values travel under the literal keys "ProjectId" and "MpsFlag"; the key text is
                // what is sent, not the C# parameter names.
                queryPara.Add("ProjectId", projectId);
                queryPara.Add("MpsFlag", mpsFlag);
	            //构造输入数据e

            BFDExecutor.Execute(actionObj, queryPara, caller);
        }
		        /// <summary>
        /// 获取销售订单列表
        /// </summary>
        /// <param name="paras">参数列表</param>
        /// <param name="caller">调用者</param>
        /// <returns>返回销售计划订单,或者生产计划订单</returns>
        public static System.Data.DataSet BFBrpProcess_MQ04002GetSODs(Hashtable paras, IContextContainer caller)
        {
            IClientActionBase actionObj = __ConstructClientActionBase();

            //先构造输入数据s
            IQueryParameterBase queryPara = new QueryParameterBase();
                // The whole Hashtable goes in as a single entry keyed "paras" rather than being
                // spread into separate keys.
                queryPara.Add("paras", paras);
	            //构造输入数据e

            IServiceReturn returnValue = BFDExecutor.Execute(actionObj, queryPara, caller);
            // This is a reference cast: a null DataObject gives null, while any object that is not
            // a DataSet throws InvalidCastException.
            return (DataSet)returnValue.Datas.DataObject;
        }
		        /// <summary>
        /// 获取销售订单
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <returns>返回销售计划订单,或者生产计划订单</returns>
        public static System.Data.DataSet BFBrpProcess_MQ04003GetSO(IContextContainer caller)
        {
            // No entries are added to queryPara, so the request carries only the action name and
            // the caller context.
            IClientActionBase actionObj = __ConstructClientActionBase();

            //先构造输入数据s
            IQueryParameterBase queryPara = new QueryParameterBase();
	            //构造输入数据e

            IServiceReturn returnValue = BFDExecutor.Execute(actionObj, queryPara, caller);
            return (DataSet)returnValue.Datas.DataObject;
        }
		        /// <summary>
        /// 检查当期物料需求计划中是否已有计划数据
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <returns>true 表示有相关信息</returns>
        public static bool BFBrpProcess_IsExistMPSInInventory(IContextContainer caller)
        {
            IClientActionBase actionObj = __ConstructClientActionBase();

            //先构造输入数据s
            IQueryParameterBase queryPara = new QueryParameterBase();
	            //构造输入数据e

            IServiceReturn returnValue = BFDExecutor.Execute(actionObj, queryPara, caller);
            // Unboxing to bool throws NullReferenceException if DataObject is null, and
            // InvalidCastException if it holds anything other than a boxed bool.
            return (bool)returnValue.Datas.DataObject;
        }
		        /// <summary>
        /// 检查当期物料需求计划中是否已有需求数据
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <returns>true 表示有相关信息</returns>
        public static bool BFBrpProcess_IsExistMRPInInventory(IContextContainer caller)
        {
            IClientActionBase actionObj = __ConstructClientActionBase();

            //先构造输入数据s
            IQueryParameterBase queryPara = new QueryParameterBase();
	            //构造输入数据e

            IServiceReturn returnValue = BFDExecutor.Execute(actionObj, queryPara, caller);
            // Same unboxing rule as the MPS check: the result must be a boxed bool, or the call
            // throws.
            return (bool)returnValue.Datas.DataObject;
        }
		        /// <summary>
        /// BRP计划测算
        /// </summary>
        /// <param name="ds">销售计划订单，或者生产计划订单</param>
        /// <param name="Paras">参数列表</param>
        /// <param name="caller">调用者</param>
        public static  void BFBrpProcess_BrpProcess(DataSet ds, Hashtable Paras, IContextContainer caller)
        {
            // Unlike the query wrappers, this one uses a persist parameter, with the DataSet
            // carried in DataObject and the hashtable under "paras".
            IClientActionBase actionObj = __ConstructClientActionBase();

            //先构造输入数据s
            IPersistParameterBase persistPara = new PersistParameterBase();
                persistPara.Add("paras", Paras);
                persistPara.DataObject = ds;
	            //构造输入数据e

            BFDExecutor.Execute(actionObj, persistPara, caller);
        }
		        /// <summary>
        /// 刷新物料需求计划
        /// </summary>
        /// <param name="caller">调用者</param>
        public static  void BFMrpProcess_RefreshOnlineOrder(IContextContainer caller)
        {
            // No inputs are added; only the action name derived from this method and the caller
            // context reach the dispatcher.
            IClientActionBase actionObj = __ConstructClientActionBase();

            //先构造输入数据s
            IQueryParameterBase queryPara = new QueryParameterBase();
	            //构造输入数据e

            BFDExecutor.Execute(actionObj, queryPara, caller);
        }
		        /// <summary>
        /// SRP生成ROP
        /// </summary>
        /// <param name="ds">包含了rop和相关订单信息</param>
        /// <param name="mpsProjectId">可以为0</param>
        /// <param name="mrpProjectId">必须</param>
        /// <param name="caller">调用者</param>
        public static  void BFMrpProcess_SrpProcess(DataSet ds, int mpsProjectId, int mrpProjectId, IContextContainer caller)
        {
            IClientActionBase actionObj = __ConstructClientActionBase();

            //先构造输入数据s
            IPersistParameterBase persistPara = new PersistParameterBase();
				// The DataSet is carried in DataObject, and the two project ids go in as separate
				// entries keyed "MpsProjId" and "MrpProjId".
				persistPara.DataObject = ds;
                persistPara.Add("MpsProjId", mpsProjectId);
                persistPara.Add("MrpProjId", mrpProjectId);
	            //构造输入数据e

            BFDExecutor.Execute(actionObj, persistPara, caller);
        }
		        /// <summary>
        /// 获取销售订单列表
        /// </summary>
        /// <param name="paras">参数列表</param>
        /// <param name="caller">调用者</param>
        /// <returns>返回销售计划订单,或者生产计划订单</returns>
        public static System.Data.DataSet BFMrp_MQ04010GetSODs(Hashtable paras, IContextContainer caller)
        {
            IClientActionBase actionObj = __ConstructClientActionBase();

            //先构造输入数据s
            IQueryParameterBase queryPara = new QueryParameterBase();
                queryPara.Add("paras", paras);
	            //构造输入数据e

            IServiceReturn returnValue = BFDExecutor.Execute(actionObj, queryPara, caller);
            
            // Same cast rule as the other DataSet getters: null passes through as null, and a
            // non-DataSet result throws.
            return (DataSet)returnValue.Datas.DataObject;
        }

        /// <summary>
        /// StackTrace(1,false) skips this helper's own frame and gathers no file or line
        /// information, so frame 0 is the method that called it.
        /// </summary>
        private static IClientActionBase __ConstructClientActionBase()
        {
            //先构造ClientActionBaseInfo对象
            StackTrace st = new StackTrace(1,false);
            // Because exactly one frame is skipped, this helper must be called directly from the
            // public wrapper; calling it through another method would make that method's name the
            // action name.
            StackFrame sf =st.GetFrame(0);
            // Every action built here targets "SelsaRo.U8.MRP.BF" with
            // EnterpriseServiceOption.required.
            return ExecutorObject._ConstructClientActionBase("SelsaRo.U8.MRP.BF", sf.GetMethod().Name, EnterpriseServiceOption.required);
        }
        /// <summary>
        /// Builds the action the same way, except that the caller supplies the transaction option
        /// instead of required.
        /// </summary>
        private static IClientActionBase __ConstructClientActionBase(EnterpriseServiceOption transType)
        {
            //先构造ClientActionBaseInfo对象
            StackTrace st = new StackTrace(1, false);
            StackFrame sf = st.GetFrame(0);
            return ExecutorObject._ConstructClientActionBase("SelsaRo.U8.MRP.BF", sf.GetMethod().Name, transType);
        }

    }
}
