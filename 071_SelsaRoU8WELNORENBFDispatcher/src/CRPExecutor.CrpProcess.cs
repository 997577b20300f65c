/*
 * Wraps the CRP process calls as static methods. Each one builds a client action named after
 * itself, fills a parameter bag, passes both with the caller context to BFDExecutor.Execute, and
 * casts the reply's Datas.DataObject to its return type. The CP processing calls and
 * SpecifyCrpProcess ask for RequiresTransaction, the resource copy and CP04002 save ask for
 * RequiresNew, and the temp insert uses the parameterless helper's NotSupported option. CP01002,
 * CP02001, CP03001, CP04001 and ResCopy send a QueryParameterBase, while the save, temp insert and
 * specify calls send a PersistParameterBase. No state is shared between calls, since each call
 * builds its own objects.
 */
using System;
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
        #region BFCrpProcess_CP01002
        /// <summary>
        /// The range bounds, free array, effective date and three flags travel as named query
        /// entries. Nothing here checks them, so null codes or a null free array are passed on
        /// unchanged.
        /// </summary>
        public static bool BFCrpProcess_CP01002(string sInvCode, 
                                                string eInvCode, 
                                                string[] free, 
                                                DateTime versionEffDate, 
                                                bool KeepAdded, 
                                                bool KeepModified, 
                                                bool bMps, 
                                                IContextContainer caller)
        {
            // The helper reads this method's name from the stack, so the action requested is
            // "BFCrpProcess_CP01002", and renaming the method changes the target action.
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresTransaction);
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            //构造参数
            _queryParameterBase.Add("SInvCode", sInvCode);
            _queryParameterBase.Add("EInvCode", eInvCode);
            // The whole array goes in as one entry under "Free", not one entry per element.
            _queryParameterBase.Add("Free"    , free);
            _queryParameterBase.Add("VersionEffDate", versionEffDate);
            _queryParameterBase.Add("KeepAdded", KeepAdded);
            _queryParameterBase.Add("KeepModified", KeepModified);
            _queryParameterBase.Add("bMps", bMps);
            //执行操作
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            // This is an unboxing cast. A null reply throws NullReferenceException, and a reply of
            // any type other than bool throws InvalidCastException.
            return (bool)redt.Datas.DataObject;
        }
        #endregion

        #region BFCrpProcess_CP02001
        /// <summary>
        /// Sends an empty parameter bag, so only the action name taken from this method and the
        /// caller context tell the other side what to run.
        /// </summary>
        public static bool BFCrpProcess_CP02001(IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresTransaction);
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            //执行操作
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (bool)redt.Datas.DataObject;
        }
        #endregion

        #region BFCrpProcess_CP03001
        /// <summary>
        /// Same body as CP02001; the two differ only by method name, and that name is what selects
        /// the action.
        /// </summary>
        public static bool BFCrpProcess_CP03001(IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresTransaction);
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            //执行操作
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (bool)redt.Datas.DataObject;
        }
        #endregion

        #region BFCrpProcess_CP04001
        /// <summary>
        /// Also identical apart from its name, so CP02001, CP03001 and CP04001 are told apart only
        /// through the stack-derived action name.
        /// </summary>
        public static bool BFCrpProcess_CP04001(IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresTransaction);
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            //执行操作
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            return (bool)redt.Datas.DataObject;
        }
        #endregion

        #region BFCrpProcess_ResCopy
        public static SelsaRo.U8.WELNOREN.DOSchema.CRP.ResourceListDs BFCrpProcess_ResCopy(
                                                                   int id,
                                                                      IContextContainer caller)
        {
            // Asks for RequiresNew rather than the RequiresTransaction used by the CP processing
            // calls above.
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IQueryParameterBase _queryParameterBase = new QueryParameterBase();
            //构造参数
            _queryParameterBase.Add("Id", id);
            //执行操作
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _queryParameterBase, caller);
            // This is a reference cast, so a null reply comes back as null, and a different
            // dataset type throws InvalidCastException.
            return (SelsaRo.U8.WELNOREN.DOSchema.CRP.ResourceListDs)redt.Datas.DataObject;
        }
        #endregion

        #region BFCrpProcess_CP04002Save
        /// <summary>
        /// The same DataSet reference is added under "__cp04002" and also set as DataObject, so the
        /// receiving action can reach it either way. The Hashtable travels as one entry under
        /// "__htb".
        /// </summary>
        public static string BFCrpProcess_CP04002Save(DataSet __cp04002, Hashtable __htb, IContextContainer caller)
        {
            IClientActionBase _clientActionBase  = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase _persistParameterBase = new PersistParameterBase();
            _persistParameterBase.Add("__cp04002", __cp04002);
            _persistParameterBase.Add("__htb", __htb);
            _persistParameterBase.DataObject = __cp04002;
            //执行操作
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _persistParameterBase, caller);
            // A null reply stays null, and any object that is not a string throws
            // InvalidCastException.
            return (string)redt.Datas.DataObject;
        }
        #endregion 

        #region CP04002InsTemp
        /// <summary>
        /// Converts the reply with Convert.ToBoolean instead of casting. A null reply gives false,
        /// a boxed 1 gives true and the string "True" gives true, where the direct casts above
        /// would throw.
        /// </summary>
        public static bool BFCrpProcess_CP04002InsTemp(string spid, int doctype, int docid, IContextContainer caller)
        {
            // Uses the parameterless helper, so this insert is requested with NotSupported even
            // though it goes through PersistParameterBase.
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _persistParameterBase = new PersistParameterBase();
            //参数定义
            _persistParameterBase.Add("Spid", spid);
            _persistParameterBase.Add("DocType", doctype);
            _persistParameterBase.Add("DocId", docid);
            //执行操作
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _persistParameterBase, caller);
            //返回处理信息
            return (System.Convert.ToBoolean(redt.Datas.DataObject));
        }
        #endregion

        #region BFCrpProcess_SpecifyCrpProcess
        /// <summary>
        /// Sends only "Spid" under RequiresTransaction and, like the temp insert, turns the reply
        /// into a bool with Convert.ToBoolean, so a reply of 0 or null reads as false.
        /// </summary>
        public static bool BFCrpProcess_SpecifyCrpProcess(string spid, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresTransaction);
            IPersistParameterBase _persistParameterBase = new PersistParameterBase();
            //参数定义
            _persistParameterBase.Add("Spid", spid); 
            //执行操作
            IServiceReturn redt = BFDExecutor.Execute(_clientActionBase, _persistParameterBase, caller);
            //返回处理信息
            return (System.Convert.ToBoolean(redt.Datas.DataObject));
        }
        #endregion
    }
}
