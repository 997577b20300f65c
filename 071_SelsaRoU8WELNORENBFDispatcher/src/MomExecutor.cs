/*
 * Forwards manufacturing-order, requisition, order-type, part process-line and parameter requests
 * from server-side callers to business-facade actions through BFDExecutor. Every public static
 * method follows the same path: it builds an IClientActionBase named after itself, packs its
 * arguments into a query or persist parameter object under fixed string keys, runs
 * BFDExecutor.Execute with the caller's context, and then casts or converts Datas.DataObject to
 * its declared return type. The two private __ConstructClientActionBase overloads hold the only
 * shared logic. They read the calling method's name from the runtime stack and pair it with the
 * "SelsaRo.U8.MO.BF" component and a transaction option. The class keeps no state between calls,
 * and its private constructor leaves only the static methods usable.
 */
using System;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.Common;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.FilterStructs;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
	/// <summary>
	/// 服务端调用的业务对象代理类
	/// </summary>
	public partial class MOMExecutor : ExecutorObject
	{
        /// <summary>
        /// 私有构造函数，只提供静态方法调用
        /// </summary>
        private MOMExecutor()
        {}
		
		#region 对应于业务对象中非Static的方法，构造时缺省值为AutoComplete方式
		/// <summary>
		/// 检查领料—获取最初始BOM的领料红冲单
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static System.Data.DataSet BFMom_GetMoBFAllocate(int modid,decimal qty,IContextContainer caller)
		{
			// The action is named after this method, BFMom_GetMoBFAllocate, because
			// __ConstructClientActionBase reads its caller's name from the stack. Renaming the
			// method therefore changes which facade action is invoked. No option is passed, so the
			// call runs with EnterpriseServiceOption.AutoComplete.
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// Keys are literal strings and are the only link to the receiving action, so "MoDId"
			// and "Qty" must keep this exact spelling. The decimal quantity is added as given,
			// with no rounding or range check here.
			_parameterBase.Add("MoDId",modid);
			_parameterBase.Add("Qty",qty);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// This is a plain reference cast. A null DataObject gives a null return, and any
			// object that is not a DataSet throws InvalidCastException on this line.
			return (System.Data.DataSet)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 根据制造单id获取制造单表头，用于GenerateData
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static System.Data.DataSet BFMom_GetDsByMoDId(int modid,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			// Unlike BFMom_GetMoBFAllocate, this lookup packs its single key into a
			// PersistParameterBase rather than a QueryParameterBase. The container type is kept
			// exactly as written for each method.
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			_parameterBase.Add("MoDId",modid);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Data.DataSet)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 根据制造单编号，工序序号取得BOM构成id
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static System.Data.DataSet BFMom_GetBOMbyMO(string code,int seq,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// The order code and the sequence go as two separate keys, "MoCode" and "SortSeq".
			// Neither value is checked here, so an empty code or a zero sequence reaches the
			// action unchanged.
			_parameterBase.Add("MoCode",code);
			_parameterBase.Add("SortSeq",seq);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Data.DataSet) _retVal.Datas.DataObject;
		}
		/// <summary>
		/// 根据制造单编号，工序序号，单据状态获取制造单Id
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFMom_GetMoDIdByCode(string code,int seq,int status,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoCode",code);
			_parameterBase.Add("SortSeq",seq);
			// The status is sent as a plain int next to the code and the sequence, so the caller
			// picks the status value that filters the lookup.
			_parameterBase.Add("Status",status);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// Convert.ToInt32 turns a null DataObject into 0 instead of throwing, so callers
			// receive 0 when nothing comes back. A boxed long 42 becomes 42 and a string "17"
			// becomes 17, while a non-numeric string throws FormatException.
			return Convert.ToInt32(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 根据制造单编号获取制造单Id
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFMom_GetMoIdByCode(string code,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoCode",code);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// This uses the same conversion as BFMom_GetMoDIdByCode. A null result maps to 0, so a
			// 0 return cannot be told apart from an action that actually returned 0.
			return Convert.ToInt32(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 获取制造单的分配状况
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFMom_GetCntByTypeID(int type,int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// "Type" and "AllocateId" are both plain ints. The meaning of each type value is
			// decided by the receiving action, not here.
			_parameterBase.Add("Type",type);
			_parameterBase.Add("AllocateId",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// A null result gives 0, but DBNull.Value would throw InvalidCastException, because
			// Convert.ToInt32 does not treat DBNull as zero.
			return Convert.ToInt32(_retVal.Datas.DataObject);
		}
/// <summary>
		/// 取得要生产的制造单产品数量
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static decimal BFMom_GetMomQtyByMoDId(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoDId",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// Convert.ToDecimal keeps fractional quantities, so 12.5 stays 12.5. A null DataObject
			// becomes 0m.
			return Convert.ToDecimal(_retVal.Datas.DataObject);
		}
        /// <summary>
		/// 获取指定id的Mom表头厂管类型
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFMom_GetMomTypeByMoDId(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoDId",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// Convert.ToInt16 narrows the result before it widens back to the declared int, so the
			// value must lie between -32768 and 32767. For example 3 returns 3, but 40000 throws
			// OverflowException, and null returns 0.
			return Convert.ToInt16(_retVal.Datas.DataObject);
		}
/// <summary>
		/// 获取制造单基本单位组
		/// </summary>
		public static string BFMom_GetMoUnitGroupByMoDId(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoDId",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// Convert.ToString returns String.Empty for a null DataObject, so callers see an empty
			// unit group code rather than null when nothing comes back.
			return Convert.ToString(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 验证MoDId是否存在
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static bool BFMom_IsMoDIdExist(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoDId",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// Convert.ToBoolean maps null to false, so an absent result reads as "does not exist".
			// A string result must be "True" or "False" in any case, or FormatException is thrown,
			// and a number counts as true when it is non-zero.
			return Convert.ToBoolean(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 验证MoId是否存在
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static bool BFMom_IsMoIdExist(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// The check is the same as in BFMom_IsMoDIdExist, but the key is "MoId" rather than
			// "MoDId", so the id passed here is looked up under a different name.
			_parameterBase.Add("MoId",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return Convert.ToBoolean(_retVal.Datas.DataObject);
		}
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static bool BFMom_IsMoTranSfcByMoDId(int id,IContextContainer caller)
		{
			// This method has no summary. Its answer comes back through Convert.ToBoolean, so a
			// null result reads as false.
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoDId",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return Convert.ToBoolean(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// GetMOClass
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFMom_GetMoClassByMoDId(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoDId",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// When the action yields null, the method returns 0 through Convert.ToInt32.
			return Convert.ToInt32(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 检查物料，MO表头，来源单类型是否启用检验
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static bool BFMom_GetQcFlag(string invcode,int sodid, string from,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("InvCode",invcode);
			_parameterBase.Add("SoDId",sodid);
			// The string parameter named from is sent under the key "CFrom". All three inputs go
			// together in one call, and the action returns a single flag.
			_parameterBase.Add("CFrom",from);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return Convert.ToBoolean(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 单据检测：检测制造单是否已经下达
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static bool BFMom_IsMOMUnRelease(int modid,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoDId",modid);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// The flag is returned exactly as the action reports it, with no negation here, so the
			// meaning of true or false belongs to the action.
			return Convert.ToBoolean(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// GetAllocateByproduct
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static bool BFMom_GetAllocateByproduct(int modid,int partid, string opseq,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoDId",modid);
			_parameterBase.Add("PartId",partid);
			// OpSeq is a string here, while SortSeq elsewhere in this class is an int, so callers
			// pass the operation sequence as text.
			_parameterBase.Add("OpSeq",opseq);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return Convert.ToBoolean(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 生产制造单查询返回选择数据
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static System.Data.DataSet BFMom_MO04003ListData(int[] status,string sMoCode,int sMoSeq,string eMoCode,int eMoSeq,DateTime sDate,DateTime eDate,string sCode,string eCode,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The whole status array goes as one parameter value rather than one key per element.
			// An empty or null array is sent as it is.
			_parameterBase.Add("Status",status);
			// The start and end values come in pairs that bound ranges: SMoCode/EMoCode,
			// SMoSeq/EMoSeq, SDate/EDate and SCode/ECode. Nothing here checks that a start value
			// is not after its end value.
			_parameterBase.Add("SMoCode",sMoCode);
			_parameterBase.Add("SMoSeq",sMoSeq);
			_parameterBase.Add("EMoCode",eMoCode);
			_parameterBase.Add("EMoSeq",eMoSeq);
			_parameterBase.Add("SDate",sDate);
			_parameterBase.Add("EDate",eDate);
			_parameterBase.Add("SCode",sCode);
			_parameterBase.Add("ECode",eCode);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// The list result is cast straight to DataSet, so null stays null.
			return (System.Data.DataSet) _retVal.Datas.DataObject;
		}
		/// <summary>
		/// 生产制造单查询返回选择数据至明细表
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static System.Data.DataSet BFMom_MO04003DetailData(int[] moDId,DateTime demDate,bool yn,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The array of detail ids goes whole under "MoDId", the same key name that other
			// methods use for a single int id. The action must therefore tell the two uses apart
			// by its own name.
			_parameterBase.Add("MoDId",moDId);
			_parameterBase.Add("DemDate",demDate);
			// The bool is sent under the two-letter key "YN".
			_parameterBase.Add("YN",yn);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Data.DataSet)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 查询收发记录数据信息
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static System.Data.DataSet BFMom_GetMOMListInterface(int[] Ids,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The id array goes whole under "Ids". An empty array is not filtered out before the
			// call.
			_parameterBase.Add("Ids",Ids);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Data.DataSet)_retVal.Datas.DataObject;
		}
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static bool BFMom_IsMOMRem(int Id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			_parameterBase.Add("Id",Id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// This is (bool) unboxing, not Convert.ToBoolean as in the existence checks. A null
			// DataObject throws NullReferenceException, and a value that is not a boxed bool
			// throws InvalidCastException.
			return (bool)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 获取制造单数据表头
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static System.Data.DataSet BFMom_GetMOMOrderDsH(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The lowercase key "id" is shared by this method, BFMom_GetMOMOrderDsD,
			// BFMom_GetMOAllocateDsHead and BFMom_GetMOAllocateDsDetail, while BFMom_IsMOMRem uses
			// "Id". Each method keeps its own spelling.
			_parameterBase.Add("id",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Data.DataSet)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 获取制造单数据表体
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static System.Data.DataSet BFMom_GetMOMOrderDsD(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The id and key are the same as in BFMom_GetMOMOrderDsH. Only the method name, and so
			// the action name, differs, and that choice selects the detail rows instead of the
			// header.
			_parameterBase.Add("id",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Data.DataSet)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 获取MOAllocate表头数据
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static System.Data.DataSet BFMom_GetMOAllocateDsHead(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The allocation header is read with the same "id" key as the order readers above. The
			// action is picked by this method's name alone.
			_parameterBase.Add("id",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Data.DataSet)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 获取MOAllocate表体数据
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static System.Data.DataSet BFMom_GetMOAllocateDsDetail(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// This is the detail counterpart of BFMom_GetMOAllocateDsHead. The parameters are
			// identical, and the method name is what separates the two calls.
			_parameterBase.Add("id",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Data.DataSet)_retVal.Datas.DataObject;
		}

        /// <summary>
        /// 制造单EXCEL报表功能通过业务对象加载制造单领料单数据
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderAllocatesDs BFMOrder_LoadMoAllocates(string loadAngle, int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            // The variable is named _quParamterBase here, but it is still a QueryParameterBase
            // like the other read calls.
            IQueryParameterBase _quParamterBase = new QueryParameterBase();
            // "LoadAngle" is a string selector, and the receiving action decides which values it
            // accepts. "Id" has a capital I, unlike the lowercase "id" used by the header and
            // detail readers above.
            _quParamterBase.Add("LoadAngle", loadAngle);
            _quParamterBase.Add("Id", id);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            // The result is cast to the typed MOrderAllocatesDs. A plain DataSet returned by the
            // action would fail this cast with InvalidCastException, and null stays null.
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderAllocatesDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 帐表查询  通过业务类型装载数据
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs BFMOrder_LoadData(string command, int moId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();
            // The command string passes through untouched. What each command loads is chosen by
            // the action, not checked here.
            _quParamterBase.Add("Command", command);
            _quParamterBase.Add("MoId", moId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 审核界面执行此方法，通过业务类型装载数据
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs BFMOrder_LoadAuditData(string command, int moId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();

            // This sends the same two keys as BFMOrder_LoadData. Only the method name, and
            // therefore the action name, separates the audit load from the normal load.
            _quParamterBase.Add("Command", command);
            _quParamterBase.Add("MoId", moId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 制造单EXCEL报表功能通过业务对象加载制造单领料单数据
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderAllocateSubsDs BFMOrder_LoadMoAllocateSubs(string loadAngle, int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();
            // The keys match BFMOrder_LoadMoAllocates. The action is told apart only by this
            // method's name, and the result is cast to MOrderAllocateSubsDs instead.
            _quParamterBase.Add("LoadAngle", loadAngle);
            _quParamterBase.Add("Id", id);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderAllocateSubsDs)_retVal.Datas.DataObject;
        }

	    /// <summary>
		/// 帐表查询  通过业务类型装载数据
		/// </summary>
	    public static SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs BFRemOrder_LoadData(string command, int moId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
	    {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();

            // "MoId" feeds a requisition (RemOrderDs) load here, using the same key name as the
            // MOrderDs loaders.
            _quParamterBase.Add("Command", command);
            _quParamterBase.Add("MoId", moId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs)_retVal.Datas.DataObject;
	    }

	    /// <summary>
		/// 审核界面执行此方法，通过业务类型装载数据
		/// </summary>
	    public static SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs BFRemOrder_LoadAuditData(string command, int moId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
	    {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();

            // This is the audit counterpart of BFRemOrder_LoadData. It sends identical keys and
            // differs only by the method name used as the action name.
            _quParamterBase.Add("Command", command);
            _quParamterBase.Add("MoId", moId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs)_retVal.Datas.DataObject;
	    }




        /// <summary>
		/// 生产订单取工厂日历标识
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
        public static int BFRemOrder_GetCalendarIdByPRLId(int id, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            // The id argument is sent as "PartProLineDId". The method name says PRLId, but the key
            // string is what the action reads.
            _parameterBase.Add("PartProLineDId", id);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            // A null result yields 0 through Convert.ToInt32.
            return Convert.ToInt32(_retVal.Datas.DataObject);
        }
        /// <param name="caller">调用者IContextContainer对象引用</param>
        public static bool BFRemOrder_UpdRemOrderCal(int modid, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            // This method has no summary. The result is a flag read through Convert.ToBoolean, so
            // a null result gives false.
            _parameterBase.Add("MoDId", modid);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return Convert.ToBoolean(_retVal.Datas.DataObject);
        }
        /// <summary>
        /// 制造单业务对象修改MO_MOMAIN的给委外供应商产生到货的标记
        /// </summary>
        /// <param name="caller">调用者IContextContainer对象引用</param>
        public static bool BFMomProcess_UpdSfcFlag(int modid, int flagval, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            _parameterBase.Add("MoDId", modid);
            // FlagVal is a plain int, and this method does not restrict which values may be sent.
            _parameterBase.Add("FlagVal", flagval);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return Convert.ToBoolean(_retVal.Datas.DataObject);
        }
		/// <summary>
		/// 业务类型方法中提取的，根据MO单ID串查询有关流水账信息的方法，关闭制造单时执行此方法获取数据
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
        public static System.Collections.Hashtable BFMomProcess_MODCLProcess(SelsaRo.U8.WELNOREN.DOSchema.MO.MOProcessDCLData ds, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            // The whole MOProcessDCLData object goes under "MoDs".
            // BFMomProcess_GetMOProcessDCLData in this class returns this same type, so its result
            // can be passed here.
            _parameterBase.Add("MoDs", ds);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            // This is a Hashtable cast, so null stays null and callers must check it before
            // reading entries.
            return (System.Collections.Hashtable)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 工序跟踪暂存优化,被工序跟踪调用的,方法目的是减库存量和ATP量
        /// </summary>
        public static bool BFMomProcess_UpdComponentQtyBySfc(int moRoutingDId, int moDId, string opSeq, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            // Three keys go together: the routing detail id, the order detail id and the operation
            // sequence. OpSeq is again a string.
            _parameterBase.Add("MoRoutingDId", moRoutingDId);
            _parameterBase.Add("MoDId", moDId);
            _parameterBase.Add("OpSeq", opSeq);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return Convert.ToBoolean(_retVal.Datas.DataObject);
        }

        /// <summary>
        /// 相关预计开工完工日期变化举措,被工序跟踪和工序跟踪调用的,方法目的是UPDATE相关日期
        /// </summary>
        public static bool BFMomProcess_UpdMoDateBySfc(int moRoutingId, string ufts, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            _parameterBase.Add("MoRoutingId", moRoutingId);
            // Ufts is a string here, while BFMomProcess_UpdateStartEndDate, BFMomProcess_Submit
            // and BFMomProcess_UnSubmit send it as byte[]. Each method sends the type that its own
            // signature declares.
            _parameterBase.Add("Ufts", ufts);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return Convert.ToBoolean(_retVal.Datas.DataObject);
        }

        /// <summary>
        /// 回滚相关预计开工完工日期变化
        /// </summary>
        public static bool BFMomProcess_UpdRemMoDateBySfc(int moRoutingId, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            // Only the routing id is sent, with no Ufts, unlike BFMomProcess_UpdMoDateBySfc, which
            // takes the same id plus a Ufts string.
            _parameterBase.Add("MoRoutingId", moRoutingId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return Convert.ToBoolean(_retVal.Datas.DataObject);
        }

        /// <summary>
        /// 完工日期变化引起下固生产量的需求日期变化,被工序跟踪和工序跟踪调用的,方法目的是UPDATE下阶段生产量的需求日期
        /// </summary>
        public static bool BFMomProcess_UpdComponentDemDateBySfc(int moDId, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            // Only the order detail id is sent, and the result comes back as a flag through
            // Convert.ToBoolean.
            _parameterBase.Add("MoDId", moDId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return Convert.ToBoolean(_retVal.Datas.DataObject);
        }
		/// <summary>
		/// 制造业务状态处理，包括关闭，强制关闭，强制关闭撤消，关闭撤消
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
        public static System.Collections.Hashtable BFMomProcess_MOStatusProcess(string type, int modid, int verifyState, DateTime date, string ufts, IContextContainer caller)
        {
            // This method shares its name with the DataSet-returning BFMomProcess_MOStatusProcess
            // overload further down. MethodBase.Name carries no parameter list, so both overloads
            // send the same action name. They differ only in the keys they add (Type, MoDId,
            // ClsDate, Ufts and VerifyState here; Type and ds there) and in the cast they apply to
            // the result.
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            _parameterBase.Add("Type", type);
            _parameterBase.Add("MoDId", modid);
            // The DateTime parameter named date is sent under the key "ClsDate".
            _parameterBase.Add("ClsDate",date);
            _parameterBase.Add("Ufts", ufts);
            _parameterBase.Add("VerifyState", verifyState);

            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (System.Collections.Hashtable)_retVal.Datas.DataObject;
        }
		/// <summary>
		/// 删除制造单数据
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFMomProcess_MODeleteProcess(System.Collections.Hashtable ht,IContextContainer caller)
		{
			// This passes EnterpriseServiceOption.Required instead of the AutoComplete default.
			// The saves, audit, import, date update, refresh and ATP delete methods do the same.
			// Some other writers, such as BFMomProcess_UpdSfcFlag and BFMomProcess_SaveVariation,
			// keep the default.
			IClientActionBase _clientActionBase=__ConstructClientActionBase(EnterpriseServiceOption.Required);
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The Hashtable is sent as one value under "Row". The entries it must hold are defined
			// by the receiving action.
			_parameterBase.Add("Row",ht);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// This is direct (int) unboxing. A null result throws NullReferenceException, and a
			// boxed long or short throws InvalidCastException, so the action has to return exactly
			// an Int32.
			return (int)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 保存制造单表头信息
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFMomProcess_HMOSaveWithDocNoPara(SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs mOrderDs,SelsaRo.U8.WELNOREN.Common.AutoDocNoGenerateParam docNoGenParam,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase(EnterpriseServiceOption.Required);
			IPersistParameterBase _parameterBase =new PersistParameterBase();
            // The document-number generation settings travel as a named parameter, while the order
            // dataset itself is the container's DataObject. Both are set before Execute runs.
            _parameterBase.Add("AutoDocNoGenerateParam", docNoGenParam);
            _parameterBase.DataObject = mOrderDs;
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// The saved result is unboxed as an Int32, with the same null and type rules as
			// BFMomProcess_MODeleteProcess.
			return (int)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 保存领料单表头信息
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFMomProcess_HREMSave(SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs remOrderDs,SelsaRo.U8.WELNOREN.Common.AutoDocNoGenerateParam docNoGenParam,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase(EnterpriseServiceOption.Required);
			IPersistParameterBase _parameterBase =new PersistParameterBase();
            _parameterBase.Add("AutoDocNoGenerateParam", docNoGenParam);
            // This follows the same layout as the order header save: the doc-number parameter goes
            // by name and the RemOrderDs is the DataObject, under the Required option.
            _parameterBase.DataObject = remOrderDs;
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (int)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 批量制造单保存
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static Hashtable BFBatchProcess_AMOSave(SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs[] mOrderDs,SelsaRo.U8.WELNOREN.Common.AutoDocNoGenerateParam docNoGenParam,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase(EnterpriseServiceOption.Required);
			IPersistParameterBase _parameterBase =new PersistParameterBase();
            _parameterBase.Add("AutoDocNoGenerateParam",docNoGenParam);
            // The DataObject is an array of MOrderDs, so one call saves a whole batch, and the
            // result comes back as a Hashtable rather than an int.
            _parameterBase.DataObject = mOrderDs;
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Collections.Hashtable)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 批量领料单保存
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
        public static Hashtable BFBatchProcess_AREMSave(SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs[] remOrderDs, SelsaRo.U8.WELNOREN.Common.AutoDocNoGenerateParam docNoGenParam, IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase(EnterpriseServiceOption.Required);
			IPersistParameterBase _parameterBase =new PersistParameterBase();
            _parameterBase.Add("AutoDocNoGenerateParam",docNoGenParam);
            // This is the batch form for requisitions: a RemOrderDs array as the DataObject, with
            // the result cast to Hashtable.
            _parameterBase.DataObject = remOrderDs;
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Collections.Hashtable)_retVal.Datas.DataObject;
			
		}
		/// <summary>
		/// 审核或审核弃审
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFMomProcess_AuditdMoSave(int type,System.Data.DataSet ds,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase(EnterpriseServiceOption.Required);
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The dataset is the DataObject, and the int type is sent as "Type". Per the summary,
			// type chooses between audit and un-audit, and its value is not checked here.
			_parameterBase.DataObject=ds;
			_parameterBase.Add("Type",type);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (int)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 由生产订单生成制造单接口
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs[] BFMomProcess_AMOProcess(out System.Data.DataSet xmlds,SelsaRo.U8.WELNOREN.Common.EnumMOSelType type,string sInvCode,string eInvCode,string[] sInvFree,string[] eInvFree,string sPerson,string ePerson,string sDept,string eDept,string sSoCode,int sSoSeq,string eSoCode,int eSoSeq,string sExCode,int sExSeq,string eExCode,int eExSeq,DateTime sDate,DateTime eDate,bool IsSub,bool IsRem,bool IsMerge,bool IsSp,string moPrev,string sCustCode,string eCustCode,DateTime sDueDate,DateTime eDueDate,IContextContainer caller)
		{
			// Generating orders runs under the default AutoComplete option even though it produces
			// new MOrderDs objects. Saving them is a separate call, such as
			// BFBatchProcess_AMOSave, which uses Required.
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The EnumMOSelType value is added as the enum itself, not cast to int, unlike
			// BFMomProcess_SaveVariation, which casts its enums.
			_parameterBase.Add("Type",type);
			// From here on, most inputs are start/end pairs that bound ranges: inventory code,
			// InvFree arrays, person, department, sales order code and sequence, Ex code and
			// sequence, dates, customer code and due dates. None of them is validated here.
			_parameterBase.Add("SInvCode",sInvCode);
			_parameterBase.Add("EInvCode",eInvCode);
			_parameterBase.Add("SInvFree",sInvFree);
			_parameterBase.Add("EInvFree",eInvFree);
			_parameterBase.Add("SPerson",sPerson);
			_parameterBase.Add("EPerson",ePerson);
			_parameterBase.Add("SDept",sDept);
			_parameterBase.Add("EDept",eDept);
			_parameterBase.Add("SSoCode",sSoCode);
			_parameterBase.Add("SSoSeq",sSoSeq);
			_parameterBase.Add("ESoCode",eSoCode);
			_parameterBase.Add("ESoSeq",eSoSeq);
			_parameterBase.Add("SExCode",sExCode);
			_parameterBase.Add("SExSeq",sExSeq);
			_parameterBase.Add("EExCode",eExCode);
			_parameterBase.Add("EExSeq",eExSeq);
			_parameterBase.Add("SDate",sDate);
			_parameterBase.Add("EDate",eDate);
			// The four flags IsSub, IsRem, IsMerge and IsSp, and the moPrev string, are passed
			// through with no checks.
			_parameterBase.Add("IsSub",IsSub);
			_parameterBase.Add("IsRem",IsRem);
			_parameterBase.Add("IsMerge",IsMerge);
			_parameterBase.Add("IsSp",IsSp);
			_parameterBase.Add("MoPrev",moPrev);
			_parameterBase.Add("SCustCode",sCustCode);
			_parameterBase.Add("ECustCode",eCustCode);
			_parameterBase.Add("SDueDate",sDueDate);
			_parameterBase.Add("EDueDate",eDueDate);
			
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// xmlds is filled from the named entry "XmlDs" in Datas, separately from DataObject.
			// C# requires the out parameter to be set before the method returns, and this line
			// does that on the only return path. If Execute throws, the exception leaves the
			// method before this line runs.
			xmlds=(DataSet)_retVal.Datas["XmlDs"];
			// The main result is the array of generated MOrderDs. Null stays null, and any other
			// type throws InvalidCastException.
			return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs[])_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 由生产计划生成领料单接口
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs[] BFMomProcess_AREMProcess(SelsaRo.U8.WELNOREN.Common.EnumMOSelType type, string sInvCode, string eInvCode, string[] sInvFree, string[] eInvFree, string sPerson, string ePerson, string sDept, string eDept, DateTime sDate, DateTime eDate, bool isProline, string moPrev, IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The range pairs are the same as in BFMomProcess_AMOProcess, minus the sales order,
			// Ex, customer and due-date ranges and the four flags. isProline is sent as
			// "IsProline".
			_parameterBase.Add("Type",type);
			_parameterBase.Add("SInvCode",sInvCode);
			_parameterBase.Add("EInvCode",eInvCode);
			_parameterBase.Add("SInvFree",sInvFree);
			_parameterBase.Add("EInvFree",eInvFree);
			_parameterBase.Add("SPerson",sPerson);
			_parameterBase.Add("EPerson",ePerson);
			_parameterBase.Add("SDept",sDept);
			_parameterBase.Add("EDept",eDept);
			_parameterBase.Add("SDate",sDate);
			_parameterBase.Add("EDate",eDate);
			_parameterBase.Add("IsProline",isProline);
			_parameterBase.Add("MoPrev",moPrev);
			
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs[])_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 获取调整状态时间所需要的初始数据
		/// </summary>
		/// <param name="args">查询条件</param>
		/// <param name="caller">调用者IContextContainer对象引用</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOProcessBaseDataDs BFMomProcess_GetMOProcessBaseData(System.Collections.Hashtable args, IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// The Hashtable of query conditions goes whole under lowercase "args". Its entries are
			// read by the action.
			_parameterBase.Add("args",args);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOProcessBaseDataDs)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 验证是否授权
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static bool BFMomProcess_IsMoExistsByAuthForSF(int modid,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			_parameterBase.Add("MoDId",modid);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// This is (bool) unboxing, so a null result throws NullReferenceException rather than
			// meaning "not authorised".
			return (bool)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 获取调整状态所需要的数据
		/// </summary>
		/// <param name="type">类型CLS或DCL</param>
		/// <param name="moDId">moDId集合</param>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static DataSet BFMomProcess_GetMOProcessDetailData(string type ,int[] moDId,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// type is passed as given. The summary names CLS or DCL, but nothing here rejects
			// other strings.
			_parameterBase.Add("Type",type);
			_parameterBase.Add("MoDId",moDId);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (System.Data.DataSet)_retVal.Datas.DataObject;
		}
        /// <summary>
        /// 获取关闭所需的数据
        /// </summary>
        /// <param name="moDId">moDId主键</param>
        /// <param name="caller">调用者IContextContainer对象引用</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOProcessCLSData BFMomProcess_GetMOProcessCLSData(int[] moDId, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            // The MoDId array is sent whole, and an empty array goes unchanged to the action.
            _parameterBase.Add("MoDId", moDId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOProcessCLSData)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 获取关闭撤销所需的数据
        /// </summary>
        /// <param name="moDId">moDId主键</param>
        /// <param name="caller">调用者IContextContainer对象引用</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOProcessDCLData BFMomProcess_GetMOProcessDCLData(int[] moDId, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            // The input is the same as for BFMomProcess_GetMOProcessCLSData. The method name
            // selects the close-undo action, and the result is cast to MOProcessDCLData, the type
            // that BFMomProcess_MODCLProcess accepts.
            _parameterBase.Add("MoDId", moDId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOProcessDCLData)_retVal.Datas.DataObject;
        }
		/// <summary>
		/// 生产订单导入保存
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
        public static int BFMomProcess_ExPortMOSave(SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs mOrderDs, SelsaRo.U8.WELNOREN.Common.AutoDocNoGenerateParam docNoGenParam, IContextContainer caller)
		{
            // The import save mirrors BFMomProcess_HMOSaveWithDocNoPara: Required option, the
            // doc-number parameter by name, the dataset as DataObject, and an Int32 result by
            // unboxing.
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            _parameterBase.Add("AutoDocNoGenerateParam", docNoGenParam);
            _parameterBase.DataObject = mOrderDs;
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (int)_retVal.Datas.DataObject;
		}
        /// <summary>
        /// 自制品被订单更新
        /// </summary>
        /// <param name="moDId">moDId</param>
        /// <param name="qty">qty</param>
        /// <param name="isDel">isDel</param>
        /// <param name="partId">partId</param>
        /// <param name="dueDate">交货日期</param>
        /// <param name="caller">caller</param>
        public static void BFMomProcess_ATOMoUpdNetDemand(int moDId, decimal qty, bool isDel, int partId,DateTime dueDate,byte soType,int soDId,bool isFromOrd, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
   			IPersistParameterBase _parameterBase =new PersistParameterBase();
			_parameterBase.Add("MoDId",moDId);
			_parameterBase.Add("Qty",qty);
			_parameterBase.Add("IsDel",isDel);
            _parameterBase.Add("PartId",partId);
            _parameterBase.Add("DueDate",dueDate);
            // soType is a byte here, while BFMom_GenerateMOFromExDoc takes soType as an int. Each
            // value keeps the type its signature declares.
            _parameterBase.Add("SoType",soType);
            _parameterBase.Add("SoDId",soDId);
            _parameterBase.Add("IsFromOrd",isFromOrd);
			// The method is void, so the IServiceReturn is discarded, and a failure surfaces only
			// as an exception thrown by Execute.
			BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);       
        }

        /// <summary>
        /// 检查手工录入。只更新计划投产日期，计划完工日期
        /// </summary>
        public static int BFMomProcess_UpdateStartEndDate(int moDId, DateTime start, DateTime end, string userId, DateTime modifyDate, byte[] ufts, IContextContainer caller)
        {
            // The date-only update runs under Required, like the save methods.
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            _parameterBase.Add("MoDId", moDId);
            _parameterBase.Add("StartDate", start);
            _parameterBase.Add("EndDate", end);
            _parameterBase.Add("UserId", userId);
            _parameterBase.Add("ModifyDate", modifyDate);
            // Ufts is sent as the byte array passed in, alongside the user id and modify date.
            _parameterBase.Add("Ufts", ufts);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            // The result is unboxed as an Int32, so a null or non-int result throws.
            return (int)_retVal.Datas.DataObject;
        }
#endregion
		#region 对应于业务对象中的静态方法，构造时缺省值为AutoComplete方式
		/// <summary>
		/// 根据编码装载业务对象
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static SelsaRo.U8.WELNOREN.DOSchema.MO.MoTypeDs BFMoType_LoadByCode(string code,IContextContainer caller)
		{
			// The MoType loaders use QueryParameterBase with the default option. The type code is
			// sent under "MoTypeCode".
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			_parameterBase.Add("MoTypeCode",code);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (SelsaRo.U8.WELNOREN.DOSchema.MO.MoTypeDs)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 根据标识ID装载业务对象
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static SelsaRo.U8.WELNOREN.DOSchema.MO.MoTypeDs BFMoType_LoadById(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// The numeric id is sent under "MoTypeId" instead of the code key.
			_parameterBase.Add("MoTypeId",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (SelsaRo.U8.WELNOREN.DOSchema.MO.MoTypeDs)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 装载所有业务对象
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static SelsaRo.U8.WELNOREN.DOSchema.MO.MoTypeDs BFMoType_LoadAll(IContextContainer caller)
		{
			// No key is added. An empty QueryParameterBase goes out, and the action name alone
			// selects the load-all behaviour.
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (SelsaRo.U8.WELNOREN.DOSchema.MO.MoTypeDs)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 根据代码取MoTypeId
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static Int32 BFMoType_GetIdByCode(string code,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// This shares the "MoTypeCode" key with BFMoType_LoadByCode but returns only the id,
			// through Convert.ToInt32, so it returns 0 when the action yields null.
			_parameterBase.Add("MoTypeCode",code);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return Convert.ToInt32(_retVal.Datas.DataObject);
		}

		/// <summary>
		/// 保存数据到存储器
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static Int32 BFMoType_Save(SelsaRo.U8.WELNOREN.DOSchema.MO.MoTypeDs moTypeDs,IContextContainer caller)
		{
			// The save runs under Required, with the dataset as DataObject and no named keys.
			IClientActionBase _clientActionBase=__ConstructClientActionBase(EnterpriseServiceOption.Required);
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			_parameterBase.DataObject =moTypeDs;
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// This uses Convert.ToInt32, unlike the (int) unboxing in the order save methods, so a
			// boxed long or decimal within Int32 range is also accepted, and null becomes 0.
			return Convert.ToInt32(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 根据自制品id得到工序前置表头id
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFPartProline_GetPartLineIdByPartId(int partid,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// The part id is sent under "PartId", and the header id returns through
			// Convert.ToInt32, giving 0 when null.
			_parameterBase.Add("PartId",partid);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return Convert.ToInt32(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 根据自制品id，工作中心取得工序前置表体id
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFPartProline_GetPartLineDIdByWcCode(int partid, string wccode, IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// The work-centre code joins the part id so the action can pick one detail row. Both
			// values are passed unchecked.
			_parameterBase.Add("PartId",partid);
			_parameterBase.Add("WcCode",wccode);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return Convert.ToInt32(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 通过数据装载业务对象
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.PartProlineDs BFPartProline_LoadData(string command, int partProLineId, IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// The command and the process-line id go as two keys, and the action decides what each
			// command loads.
			_parameterBase.Add("Command",command);
			_parameterBase.Add("PartProLineId",partProLineId);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (SelsaRo.U8.WELNOREN.DOSchema.MO.PartProlineDs)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 通过数据装载业务对象，根据物料代码查询
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static SelsaRo.U8.WELNOREN.DOSchema.MO.PartProlineDs BFPartProline_LoadDataByInvCode(string command, string invcode, IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// This has the same command key as BFPartProline_LoadData, but the filter is the
			// inventory code under "InvCode".
			_parameterBase.Add("Command",command);
			_parameterBase.Add("InvCode",invcode);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (SelsaRo.U8.WELNOREN.DOSchema.MO.PartProlineDs)_retVal.Datas.DataObject;
		}
		/// <summary>
		/// 保存到DB
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFPartProline_Save(SelsaRo.U8.WELNOREN.DOSchema.MO.PartProlineDs partlineDs,IContextContainer caller)
		{
			// This save also runs under Required, with the PartProlineDs as DataObject and the
			// result read through Convert.ToInt32.
			IClientActionBase _clientActionBase=__ConstructClientActionBase(EnterpriseServiceOption.Required);
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			_parameterBase.DataObject =partlineDs;
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return Convert.ToInt32(_retVal.Datas.DataObject);
		}
		/// <summary>
		/// 是否存在实例
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static bool BFPartProline_IsPartProLineIdExist(int id,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IQueryParameterBase _parameterBase =new QueryParameterBase();
			// The existence check keys on "PartProLineId", and a null result reads as false.
			_parameterBase.Add("PartProLineId",id);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return Convert.ToBoolean(_retVal.Datas.DataObject);
		}
		
		/// <summary>
		/// 获取构造函数中定义的默认缺省方法
		/// </summary>
        private static SelsaRo.U8.Framework.Common.IClientActionBase __ConstructClientActionBase()
		{
			// StackTrace(1, false) skips this helper's own frame, so frame 0 is the method that
			// called it, and no file or line information is gathered. When BFMoType_LoadAll calls
			// this, GetMethod().Name yields "BFMoType_LoadAll", which becomes the action name.
			// Because the name comes from the runtime stack, the helper must be called directly
			// from the public method; a call through a shared helper would send that helper's name
			// instead.
			System.Diagnostics.StackTrace st=new System.Diagnostics.StackTrace(1,false);
			System.Diagnostics.StackFrame sf=st.GetFrame(0);
			// The component "SelsaRo.U8.MO.BF" is the same for every method here, and this
			// overload always uses AutoComplete.
			return _ConstructClientActionBase("SelsaRo.U8.MO.BF",sf.GetMethod().Name,EnterpriseServiceOption.AutoComplete);
		}
		
		/// <summary>
		/// 指定默认缺省方法
		/// </summary>
        private static SelsaRo.U8.Framework.Common.IClientActionBase __ConstructClientActionBase(SelsaRo.U8.Framework.ServiceMarkable.EnterpriseServiceOption transType)
		{
			// This does the same stack lookup as the parameterless overload, also skipping one
			// frame, so it must also be called straight from the public method whose name should
			// become the action name.
			System.Diagnostics.StackTrace st=new System.Diagnostics.StackTrace(1,false);
			System.Diagnostics.StackFrame sf=st.GetFrame(0);
			// The only difference from the other overload is that the caller's transType is used,
			// for example Required for saves or NotSupported for BFMomProcess_Submit.
			return _ConstructClientActionBase("SelsaRo.U8.MO.BF",sf.GetMethod().Name,transType);
		}
		#endregion
		//以下是特殊的方法定义


        ///<summary>
        ///根据身份返回该身份的初始化值
        ///</summary>
        ///<param name="caller">调用者IContextContainer对象引用</param>
        public static System.Data.DataSet BFMomParameter_LoadById(int id,IContextContainer caller)
        {
            // The identity id is sent as "Id", and the initial values come back as a DataSet.
            IClientActionBase _clientActionBase=__ConstructClientActionBase();
            IQueryParameterBase _parameterBase =new QueryParameterBase();
            _parameterBase.Add("Id",id);
            IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
            return (System.Data.DataSet)_retVal.Datas.DataObject;
        } 

        ///<summary>
        ///装载所有参数配置
        ///</summary>
        ///<param name="caller">调用者IContextContainer对象引用</param>
        public static System.Data.DataSet BFMomParameter_LoadData(IContextContainer caller)
        {
            // No key is added; the action name alone asks for every parameter setting.
            IClientActionBase _clientActionBase=__ConstructClientActionBase();
            IQueryParameterBase _parameterBase =new QueryParameterBase();
            IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
            return (System.Data.DataSet)_retVal.Datas.DataObject;
        } 

        ///<summary>
        ///保存
        ///</summary>
        ///<param name="caller">调用者IContextContainer对象引用</param>
        public static bool BFMomParameter_Save(SelsaRo.U8.WELNOREN.DOSchema.MO.MomParameterDs ds,int val,System.Data.DataSet CheckAuthFlagDS,IContextContainer caller)
        {
            // Parameters are saved under Required. The dataset is the DataObject, and the int goes
            // under "Value".
            IClientActionBase _clientActionBase=__ConstructClientActionBase(SelsaRo.U8.Framework.ServiceMarkable.EnterpriseServiceOption.Required);
            IPersistParameterBase _parameterBase =new PersistParameterBase();
            _parameterBase.DataObject =ds;
            _parameterBase.Add("Value",val);
            // The auth-flag DataSet goes under "CheckAuthFlagDS". BFMomParameter_GetCheckAuthFlag
            // in this class returns a DataSet that can fill this slot.
            _parameterBase.Add("CheckAuthFlagDS",CheckAuthFlagDS);
            IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
            // This is (bool) unboxing, so a null result throws.
            return (bool)_retVal.Datas.DataObject;
        } 

        ///<summary>
        ///初始化默认值
        ///</summary>
        ///<param name="caller">调用者IContextContainer对象引用</param>
        public static int BFMomParameter_GetAccValue(IContextContainer caller)
        {
            IClientActionBase _clientActionBase=__ConstructClientActionBase();
            IQueryParameterBase _parameterBase =new QueryParameterBase();
            IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
            // DataConvertor.ToInt32 is used here in place of the Convert.ToInt32 that the other
            // int readers use.
            return DataConvertor.ToInt32(_retVal.Datas.DataObject);
        } 

        ///<summary>
        ///获取物料档案单位转换标识的数据集
        ///</summary>
        ///<param name="caller">调用者IContextContainer对象引用</param>
        public static System.Data.DataSet BFMomParameter_GetCheckAuthFlag(IContextContainer caller)
        {
            // Like BFMomParameter_LoadData, this sends an empty query container and relies on the
            // method name for dispatch.
            IClientActionBase _clientActionBase=__ConstructClientActionBase();
            IQueryParameterBase _parameterBase =new QueryParameterBase();
            IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
            return (System.Data.DataSet)_retVal.Datas.DataObject;
        } 

        /// <summary>
        /// 联机ATP查询
        /// </summary>
        /// <param name="guid">guid</param>
        /// <param name="partid">partid</param>
        /// <param name="caller">caller</param>
        /// <returns>return</returns>
        public static System.Data.DataSet BFMom_ATPQuery(string guid, int partid,IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            // The guid string and the part id go as "Guid" and "PartId". The same "Guid" key is
            // used by the ATP process and delete methods below.
            _parameterBase.Add("Guid", guid);
            _parameterBase.Add("PartId", partid);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (DataSet)_retVal.Datas.DataObject;
        }
        /// <summary>
		/// 制造单预警
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static DataSet BFMom_EarlyWarning(System.Collections.Hashtable args,IContextContainer caller)
	    {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _parameterBase = new PersistParameterBase();
			// The Hashtable goes under lowercase "args" in a PersistParameterBase, while
			// BFMom_MOAlert sends its Hashtable as "Args" in a QueryParameterBase.
			_parameterBase.Add("args",args);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
            return (DataSet)_retVal.Datas.DataObject;
	    }
        /// <summary>
        /// 制造单日志
        /// </summary>
        /// <param name="caller">调用者IContextContainer对象引用</param>
        public static DataSet BFMom_LogQuery(int modid,IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            // The log query sends only the order detail id and returns the DataSet as the action
            // built it.
            _parameterBase.Add("MoDId", modid);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (DataSet)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 制造单预警给MES提供
        /// </summary>
        /// <param name="caller">调用者IContextContainer对象引用</param>
        public static string BFMom_MOAlert(System.Collections.Hashtable args, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            _parameterBase.Add("Args", args);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            // This is a direct string cast. Null stays null, and a non-string result throws
            // InvalidCastException, unlike the Convert.ToString used by
            // BFMom_GetMoUnitGroupByMoDId.
            return (string)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// GetStatusByMoDId
        /// </summary>
        /// <param name="caller">调用者IContextContainer对象引用</param>
        public static int BFMom_GetStatusByMoDId(int modid, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            _parameterBase.Add("MoDId", modid);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            // The status is read through Convert.ToInt32, so it returns 0 when null, unlike
            // BFMom_GetWorkFlowState, which unboxes.
            return Convert.ToInt32(_retVal.Datas.DataObject);
        }
        /// <summary>
        /// 联机ATP入库
        /// </summary>
        /// <param name="guid">guid</param>
        /// <param name="modid">modid</param>
        /// <param name="caller">caller</param>
        /// <returns>return</returns>
        public static System.Data.DataSet BFMomProcess_ComponentATPProcess(string guid, int modid, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            _parameterBase.Add("Guid", guid);
           
            // The order detail id joins the guid under "MoDId". The sub-allocation variant below
            // sends "AllocateId" instead.
            _parameterBase.Add("MoDId", modid);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (System.Data.DataSet)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 联机ATP入库
        /// </summary>
        /// <param name="guid">guid</param>
        /// <param name="allocateid">allocateid</param>
        /// <param name="caller">caller</param>
        /// <returns>return</returns>
        public static System.Data.DataSet BFMomProcess_ComponentSubATPProcess(string guid, int allocateid, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            _parameterBase.Add("Guid", guid);
            // This differs from BFMomProcess_ComponentATPProcess only in the key and the id:
            // "AllocateId" here rather than "MoDId".
            _parameterBase.Add("AllocateId",allocateid);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (System.Data.DataSet)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 删除当前的当前的日志信息.
        /// </summary>
        /// <param name="guid">guid</param>
        public static bool BFMomProcess_DeleteATPDetail(string guid, IContextContainer caller)
        {
            // Deleting by guid runs under Required, unlike the two ATP process methods above,
            // which keep AutoComplete.
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase _parameterBase = new PersistParameterBase();           
            _parameterBase.Add("Guid", guid);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            // This is (bool) unboxing, so the action must return a boxed bool, not null.
            return (bool)_retVal.Datas.DataObject;
        }
		/// <summary>
		/// 制造单预计开完工，日成品数量刷新等处理，即制造单表头和MO_MoRouting表头数据处理
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
		public static int BFMomProcess_MORefreshProcess(System.Collections.Hashtable row,IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase(EnterpriseServiceOption.Required);
			IPersistParameterBase _parameterBase =new PersistParameterBase();
			// This uses the key "Row", the same name that BFMomProcess_MODeleteProcess uses for
			// its Hashtable.
			_parameterBase.Add("Row",row);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			return (int)_retVal.Datas.DataObject;
		}
        /// <summary>
        /// 工序跟踪暂存优化，更新数量，ATP量等
        /// </summary>
        public static int BFMomProcess_RefreshSfcData(System.Collections.Hashtable ht, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            // The Hashtable is sent under the lowercase key "ht".
            _parameterBase.Add("ht", ht);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (int)_retVal.Datas.DataObject;
        }
		/// <summary>
		/// 导入计划变更
		/// </summary>
		/// <param name="caller">调用者IContextContainer对象引用</param>
        public static int BFMomProcess_SaveVariation(int moid,string mocode, SelsaRo.U8.WELNOREN.Common.EnumVariationStatus status, SelsaRo.U8.WELNOREN.Common.EnumVariationMode mode, int detail, int allocate, IContextContainer caller)
		{
			IClientActionBase _clientActionBase=__ConstructClientActionBase();
			IPersistParameterBase _parameterBase =new PersistParameterBase();
            _parameterBase.Add("MoId", moid);
            _parameterBase.Add("MoCode", mocode);
			// Both enums are cast to int before they are added, so the action receives plain
			// integers rather than enum values.
			_parameterBase.Add("Status",(int)status);
			_parameterBase.Add("Mode",(int)mode);
			_parameterBase.Add("Detail",detail);
			_parameterBase.Add("Allocate",allocate);
			IServiceReturn _retVal= BFDExecutor.Execute(_clientActionBase,_parameterBase,caller);
			// The count is unboxed as an Int32, so a null result throws NullReferenceException.
			return (int)_retVal.Datas.DataObject;
		}

        /// <summary>
        /// 清除作业日志
        /// </summary>
        /// <param name="args">日志清除条件</param>
        /// <param name="caller">调用的服务端上下文</param>
        /// <returns>清除的数量</returns>
        public static int BFMomProcess_LogClear(System.Collections.Hashtable args, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            // The clearing conditions go whole under "args", and the action runs under the default
            // AutoComplete option.
            _parameterBase.Add("args", args);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            // The cleared count is unboxed, so the action must return an Int32.
            return (int)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 获取VO010031与VO010032中的ConfirmStage的值
        /// </summary>
        /// <param name="caller">调用者IContextContainer对象引用</param>
        public static bool BFMomProcess_GetSTFlag(int allocateid, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            _parameterBase.Add("AllocateId", allocateid);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            // A null result reads as false through Convert.ToBoolean.
            return Convert.ToBoolean(_retVal.Datas.DataObject);
        }

        /// <summary>
        /// 通过MoCode加载数据，供工序跟踪界面使用
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs BFMOrder_LoadDataByMoCode(string command, string mocode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();
            // The order is loaded by code under "MoCode" rather than by id, with the command
            // string passed through.
            _quParamterBase.Add("Command", command);
            _quParamterBase.Add("MoCode", mocode);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 通过MoCode加载数据，供工序跟踪界面使用
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs BFMOrder_LoadAuditDataByMoCode(string command, string mocode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();
            // The keys are the same as in BFMOrder_LoadDataByMoCode; the audit variant differs
            // only by its method name.
            _quParamterBase.Add("Command", command);
            _quParamterBase.Add("MoCode", mocode);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 通过MoCode加载数据，供工序跟踪界面使用
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs BFRemOrder_LoadDataByMoCode(string command, string mocode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();
            // This is the requisition counterpart of BFMOrder_LoadDataByMoCode, and its result is
            // cast to RemOrderDs.
            _quParamterBase.Add("Command", command);
            _quParamterBase.Add("MoCode", mocode);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 通过MoCode加载数据，供工序跟踪界面使用
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs BFRemOrder_LoadAuditDataByMoCode(string command, string mocode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();
            _quParamterBase.Add("Command", command);
            // The keys are identical to BFRemOrder_LoadDataByMoCode, and only the method name
            // changes the action.
            _quParamterBase.Add("MoCode", mocode);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// BF 生产制造单被生产订单联动
        /// </summary>
        public static bool BFMom_GenerateMOFromExDoc(int soType, string fromType, DataSet ds, int operation, IContextContainer caller)
        {
            // Generating from an external document keeps the default AutoComplete option.
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _persistParameter = new PersistParameterBase();
            // The keys here start in lowercase: "soType", "fromType", "ordDs" and "operation".
            _persistParameter.Add("soType", soType);
            _persistParameter.Add("fromType", fromType);
            _persistParameter.Add("ordDs", ds);
            _persistParameter.Add("operation", operation);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _persistParameter, caller);
            // This is (bool) unboxing, so a null result throws NullReferenceException.
            return (bool)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// Removes generated orders for an external document. It uses the same keys as
        /// BFMom_GenerateMOFromExDoc except "operation", the same AutoComplete option, and the same
        /// (bool) unboxing of the result.
        /// </summary>
        public static bool BFMom_DeleteMOFromExDoc(int soType, string fromType, DataSet ds, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _persistParameter = new PersistParameterBase();
            _persistParameter.Add("soType", soType);
            _persistParameter.Add("fromType", fromType);
            _persistParameter.Add("ordDs", ds);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _persistParameter, caller);
            return (bool)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 制造单驳回
        /// </summary>
        public static void BFMomProcess_Reject(int moDId, string moCode, int sortSeq, IContextContainer caller)
        {
            // NotSupported is passed here, as in BFMomProcess_Submit and BFMomProcess_UnSubmit.
            // The method is void, so any result is discarded.
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.NotSupported);
            IPersistParameterBase _persistParameter = new PersistParameterBase();
            _persistParameter.Add("MoDId", moDId);
            _persistParameter.Add("MoCode", moCode);
            _persistParameter.Add("SortSeq", sortSeq);
            BFDExecutor.Execute(_clientActionBase, _persistParameter, caller);
        }
        /// <summary>
        /// 制造单提交
        /// </summary>
        public static System.Collections.Hashtable BFMomProcess_Submit(int moDId, byte[] ufts, IContextContainer caller)
        {
            // Passes NotSupported, as BFMomProcess_UnSubmit and BFMomProcess_Reject do: the workflow
            // actions are in the facade BFMomProcess_N.
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.NotSupported);
            IPersistParameterBase _persistParameter = new PersistParameterBase();
            _persistParameter.Add("MoDId", moDId);
            // Ufts is sent as the byte array supplied, next to the order detail id.
            _persistParameter.Add("Ufts", ufts);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _persistParameter, caller);
            // The Hashtable is returned as the action built it, and null stays null.
            return (System.Collections.Hashtable)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 制造单收回
        /// </summary>
        public static System.Collections.Hashtable BFMomProcess_UnSubmit(int moDId, string docCode, byte[] ufts, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.NotSupported);
            IPersistParameterBase _persistParameter = new PersistParameterBase();
            _persistParameter.Add("MoDId", moDId);
            _persistParameter.Add("Ufts", ufts);
            // DocCode is added after Ufts. Unsubmit sends the document code, which
            // BFMomProcess_Submit does not.
            _persistParameter.Add("DocCode", docCode);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _persistParameter, caller);
            return (System.Collections.Hashtable)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 获取制造单detailUfts
        /// </summary>
        public static string BFMom_GetDetailUfts(int moDId, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameter = new QueryParameterBase();
            _parameter.Add("MoDId", moDId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameter, caller);
            // This is a direct string cast, so a null result returns null.
            return (string)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 获取制造单工作流状态
        /// </summary>
        public static int BFMom_GetWorkFlowState(int moDId, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameter = new QueryParameterBase();
            _parameter.Add("MoDId", moDId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameter, caller);
            // This is (int) unboxing, so a null result throws NullReferenceException instead of
            // returning 0.
            return (int)_retVal.Datas.DataObject;
        }


        /// <summary>
        /// 更新制造单工作流状态
        /// </summary>
        public static bool BFMom_UpdateWorkFlowState(int modid, int verifyState, IContextContainer caller)
        {
            // The workflow state update runs under the default AutoComplete option, not Required.
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            _parameterBase.Add("MoDId", modid);
            _parameterBase.Add("VerifyState", verifyState);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (bool)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 获取被代理人
        /// </summary>
        public static string BFMom_GetAgentUsers(IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            // The variable is declared as the concrete QueryParameterBase rather than an
            // interface, and nothing is added to it, so only the caller's context travels with the
            // call.
            QueryParameterBase _parameter = new QueryParameterBase();
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameter, caller);
            return (string)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 制造单手工录入获取
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOGenBaseDataDs BFMomProcess_GetMOGenBaseData(System.Collections.Hashtable args, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            // The conditions Hashtable goes under "args", and the result is cast to
            // MOGenBaseDataDs.
            _parameterBase.Add("args", args);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOGenBaseDataDs)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 制造单手工录入保存
        /// </summary>
        public static Hashtable BFBatchProcess_SaveMOGenQtyData(System.Collections.Hashtable args, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            // The save runs under Required, and its Hashtable result stays null if the action
            // returns null.
            _parameterBase.Add("args", args);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (System.Collections.Hashtable)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 取得质检驳回生产制造单后台接口的基本数据
        /// </summary>
        /// <param name="caller">调用者IContextContainer对象引用</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOQcRejectGenDataDs BFQcRejectGenProcess_GetGenData(System.Collections.Hashtable args, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            // The variable is declared through IParameterBase, which offers the Add used here,
            // while the object is a PersistParameterBase.
            IParameterBase _parameterBase = new PersistParameterBase();
            _parameterBase.Add("args", args);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOQcRejectGenDataDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 留样测试，保存生产留样产生的生产制造单
        /// </summary>
        /// <param name="qcds">检验单数据集</param>
        /// <param name="handDocNoPrefix">手工填写单号的前缀</param>
        /// <param name="caller">调用者IContextContainer对象引用</param>
        public static SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult BFQcRejectGenProcess_SaveGenData(SelsaRo.U8.WELNOREN.DOSchema.MO.MOQcRejectGenDataDs qcds, string handDocNoPrefix, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase _parameterBase = new PersistParameterBase();
            // The QC dataset goes under "QcDataSet", and the prefix is sent as given, even when it
            // is null or empty.
            _parameterBase.Add("QcDataSet", qcds);
            _parameterBase.Add("HandDocNoPrefix", handDocNoPrefix);
            // ByHandDocNo is derived from the prefix: "QC" gives true, while null or "" gives
            // false. The null test comes first, so Length is never read on a null string.
            if (handDocNoPrefix != null && handDocNoPrefix.Length > 0)
            {
                _parameterBase.Add("ByHandDocNo", true);
            }
            else
            {
                _parameterBase.Add("ByHandDocNo", false);
            }
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            // The result is cast to BatchProcessResult, so null stays null.
            return (SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult)_retVal.Datas.DataObject;
        }


        /// <summary>
        /// 制造订单流水账活动窗体，送其查询数据
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MO03005ListDs BFMomQuery_GetMO03005ListData(System.Collections.Hashtable args, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameter = new QueryParameterBase();
            // The conditions Hashtable goes to a query container under "args", and the result is
            // cast to MO03005ListDs.
            _queryParameter.Add("args", args);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _queryParameter, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MO03005ListDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 制造订单流水账活动窗体，分配子界面显示数据
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MO03005MoAllocatesDs BFMomQuery_GetMO03005MoAllocatesData(int moDId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameter = new QueryParameterBase();
            // The allocation sub-view is loaded by order detail id alone.
            _queryParameter.Add("MoDId", moDId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _queryParameter, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MO03005MoAllocatesDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 制造订单流水账活动窗体，工序子界面显示数据
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MO03005MoRoutingsDs BFMomQuery_GetMO03005MoRoutingsData(int moDId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _queryParameter = new QueryParameterBase();
            // The routing sub-view uses the same key as the allocation sub-view; only the method
            // name and the cast target differ.
            _queryParameter.Add("MoDId", moDId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _queryParameter, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MO03005MoRoutingsDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 制造单，状态处理判断
        /// </summary>
        public static System.Data.DataSet BFMomProcess_MOStatusProcess(string type, System.Data.DataSet ds, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // This overload has the same name as the Hashtable-returning
            // BFMomProcess_MOStatusProcess, so it sends the same action name. It differs by
            // sending "Type" and "ds" and by casting the result to DataSet.
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameterBase = new QueryParameterBase();
            _parameterBase.Add("Type", type);
            // The DataSet is placed in a QueryParameterBase under the lowercase key "ds".
            _parameterBase.Add("ds", ds);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameterBase, caller);
            return (System.Data.DataSet)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 关闭和强制关闭判断是否走工作流(制造单查询调用)
        /// </summary>
        public static bool BFMomProcess_MOStatusProcessWF(System.Collections.Hashtable Args, IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _parameter = new QueryParameterBase();
            // The Hashtable goes under "Args", and the answer is unboxed as bool, so a null result
            // throws.
            _parameter.Add("Args", Args);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _parameter, caller);
            return (bool)_retVal.Datas.DataObject;
        }
        /// <summary>
        /// 制造订单流水账查看窗体，加载数据
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs BFMOrder_LoadOrderDetailData(string command, int moDId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();

            // The command and "MoDId" keys are sent, unlike BFMOrder_LoadData, which sends "MoId".
            _quParamterBase.Add("Command", command);
            _quParamterBase.Add("MoDId", moDId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.MOrderDs)_retVal.Datas.DataObject;
        }

        /// <summary>
        /// 生产领料单流水账活动窗体，送其查询数据
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs BFRemOrder_LoadOrderDetailData(string command, int moDId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase _clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase _quParamterBase = new QueryParameterBase();

            // This has the same keys as BFMOrder_LoadOrderDetailData, with the result cast to
            // RemOrderDs.
            _quParamterBase.Add("Command", command);
            _quParamterBase.Add("MoDId", moDId);
            IServiceReturn _retVal = BFDExecutor.Execute(_clientActionBase, _quParamterBase, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.MO.RemOrderDs)_retVal.Datas.DataObject;
        }
	}
}
