/*
 * Wraps the CP report and detail queries, each taking a Hashtable of criteria and returning a
 * DataSet. All nine methods are identical except for their names. Each builds a NotSupported
 * client action named after itself, puts the Hashtable under the single key "Paras", calls
 * BFDExecutor.Execute with the caller context, and casts the reply to DataSet. The method name is
 * the only thing that selects which query runs, so renaming a method changes the action requested.
 * Nothing in the Hashtable is read or checked on this side.
 */
using System.Collections;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.Framework.ServiceMarkable;
using System.Data;
using SelsaRo.U8.WELNOREN.DOSchema.CRP;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    public partial class CRPExecutor
    {
        #region BFCrp_CP02002
        /// <summary>
        /// A null Paras is passed on as a null entry, and whatever keys it holds are interpreted
        /// only by the receiving action.
        /// </summary>
        public static DataSet BFCrp_CP02002(System.Collections.Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Paras", Paras);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            // This is a reference cast, so a null reply returns null, and a typed dataset subclass
            // also passes. Callers need to check for null before reading tables.
            return (System.Data.DataSet)redt.Datas.DataObject;
        }

        #endregion

        #region BFCrp_CP03002
        /// <summary>
        /// Same body as BFCrp_CP02002; only the name, and so the action, differs.
        /// </summary>
        public static DataSet BFCrp_CP03002(System.Collections.Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Paras", Paras);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (System.Data.DataSet)redt.Datas.DataObject;
        }

        #endregion

        #region BFCrp_CP03003
        /// <summary>
        /// Sent as action "BFCrp_CP03003", with the name read from the stack.
        /// </summary>
        public static DataSet BFCrp_CP03003(System.Collections.Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Paras", Paras);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (System.Data.DataSet)redt.Datas.DataObject;
        }

        #endregion

        #region BFCrp_CP04002
        /// <summary>
        /// CP04002, CP04002Detail, CP04002Data and CP04002OpSeq are separate actions reached only
        /// through their distinct method names. All four share the "Paras" key.
        /// </summary>
        public static DataSet BFCrp_CP04002(System.Collections.Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Paras", Paras);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (System.Data.DataSet)redt.Datas.DataObject;
        }

        #endregion

        #region BFCrp_CP04002Detail
        /// <summary>
        /// Runs with NotSupported, like every query in this file, whereas the CP04002 save asks for
        /// RequiresNew.
        /// </summary>
        public static DataSet BFCrp_CP04002Detail(System.Collections.Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Paras", Paras);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (System.Data.DataSet)redt.Datas.DataObject;
        }

        #endregion

        #region BFCrp_CP04002Data
        public static DataSet BFCrp_CP04002Data(System.Collections.Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Paras", Paras);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (System.Data.DataSet)redt.Datas.DataObject;
        }

        #endregion

        #region BFCrp_CP04002OpSeq
        public static DataSet BFCrp_CP04002OpSeq(System.Collections.Hashtable Paras, IContextContainer caller)
        {
            // The helper call must come straight from this method. Moving it into a shared private
            // method would send that method's name instead.
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Paras", Paras);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (System.Data.DataSet)redt.Datas.DataObject;
        }

        #endregion

        #region BFCrp_CP04003
        /// <summary>
        /// A reply that is a plain DataTable rather than a DataSet throws InvalidCastException at
        /// the cast.
        /// </summary>
        public static DataSet BFCrp_CP04003(System.Collections.Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Paras", Paras);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (System.Data.DataSet)redt.Datas.DataObject;
        }

        #endregion

        #region BFCrp_CP04004
        /// <summary>
        /// A new query added to this group follows the same pattern, with its method calling the
        /// helper directly so the stack lookup finds the new method's name.
        /// </summary>
        public static DataSet BFCrp_CP04004(System.Collections.Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            _queryParameterBase.Add("Paras", Paras);
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (System.Data.DataSet)redt.Datas.DataObject;
        }
        #endregion


    }
}
