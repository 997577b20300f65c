/*
 * Wraps the resource list calls: a rate lookup, an id lookup, a load and a save. Each sends its
 * own method name as the action through the shared helper. The three reads use NotSupported, and
 * the save uses RequiresNew with the dataset as DataObject.
 */
using System.Collections;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.DOSchema.CRP;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    public partial class CRPExecutor
    {
        #region BFResList_GetWcResEffRate
        /// <summary>
        /// The action name sent is "BFResList_GetGetWcResEffRate", taken from the method name
        /// rather than the region label. The Hashtable goes in whole under "Paras", and the
        /// (decimal) unboxing throws if the reply is null or a double.
        /// </summary>
        public static decimal BFResList_GetGetWcResEffRate(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Paras", Paras);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (decimal)redt.Datas.DataObject;
        }
        #endregion

        #region BFResList_GetParIdByPartId
        /// <summary>
        /// Here too the action name is "BFResList_GetIdByPartId", taken from the method rather than
        /// the region label, and the key is the lower-case "partId".
        /// </summary>
        public static int BFResList_GetIdByPartId(int partId, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("partId", partId);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (int)redt.Datas.DataObject;
        }
        #endregion
        #region BFResList_LoadData
        public static ResourceListDs BFResList_LoadData(string command, int Id, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Command",command);
            // The id is sent under "ResListId", not "Id" as in BFCrpProcess_ResCopy.
            _queryParameterBase.Add("ResListId", Id);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (ResourceListDs)redt.Datas.DataObject;
        }
        #endregion

        #region BFResList_Save
        public static int BFResList_Save(ResourceListDs ds, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase _persistParameterBase = new PersistParameterBase();
            _persistParameterBase.DataObject = ds;
            //操作方式
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _persistParameterBase, caller);
            // The save reply is unboxed as int, so a null reply throws NullReferenceException.
            return (int)redt.Datas.DataObject;
        }
        #endregion
    }
}
